/*
 * Drives the tutorial overlay for `TutorialManager`; `InitTutorialPanel` must run first to
 * subscribe to the start and finish events and to the blocker click. On start it records the
 * target collider's depth and moves it in z next to the input blocker, then notes the start
 * positions. `Update` eases the arrow toward the target and drags the instruction panel behind it
 * inside a clamped rectangle, and it ends timed tutorials. On finish it restores the collider
 * depth; linked tutorials keep the panel active and switch to the curve that starts from zero.
 */
using UnityEngine;

public class TutorialPanel : GuiPanel
{
    private const float TUTORIAL_ANIMATION_LENGTH = 0.7f;
    private const float ARROW_Z_DEPTH = -40;    // Z depth of the arrow. It is fixed so that it is always above the in game UI.

    public GameObject arrow;
    public GameObject inputBlocker;
    public GameObject instructionsPanel;
    public UILabel feedbackLabel;
    public UILabel instructionsLabel;
    public Transform uiRoot;

    private int feedbackCount = 0;

    private Tutorial _tutorial;
    private float _tutorialTargetZ;
    private float _tutorialStartTime;
    private Vector3 _tutorialStartArrowPos;
    private Vector3 _tutorialStartInstructionPanelPos;
    /// <summary>
    /// The unlinked curve starts at 0.5, so the arrow jumps halfway at once. Linked tutorials use
    /// the 0-to-1 curve and ease from where the previous arrow stopped, since a linked finish does
    /// not reset positions.
    /// </summary>
    private AnimationCurve _unlinkedAnimCurve = AnimationCurve.EaseInOut(0, 0.5f, 1, 1);
    private AnimationCurve _linkedAnimCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
    private AnimationCurve _animCurve;

    public void InitTutorialPanel()
    {
        TutorialManager.Instance.OnTutorialStarted += HandleTutorialManagerOnTutorialStarted;
        TutorialManager.Instance.OnTutorialFinsihed += HandleTutorialMangerOnTutorialFinished;

        UIEventListener.Get(inputBlocker).onClick += HandleBlockerOnClick;
        _animCurve = _unlinkedAnimCurve;
    }

    public void HandleTutorialManagerOnTutorialStarted(Tutorial tutorial)
    {
        _tutorial = tutorial;
        if (_tutorial.blocksInput) { inputBlocker.SetActive(true); }

        if (tutorial.target != null)
        {
            // Saved so `HandleTutorialMangerOnTutorialFinished` can put the collider back at its
            // own depth.
            _tutorialTargetZ = tutorial.target.center.z;
            // The target collider goes to z -41 and the blocker one unit further along z, to -40.
            MoveTargetColiderInZ(_tutorial.target, ARROW_Z_DEPTH - 1.0f);

            inputBlocker.SetActive(true);
            arrow.SetActive(true);
        }
        else
        {
            arrow.SetActive(false);
            // With no target, the arrow is hidden and the instructions sit at the vertical
            // position given by `screenPos` cast to int.
            instructionsPanel.transform.localPosition = new Vector3(0, (int)tutorial.screenPos, ARROW_Z_DEPTH);
        }

        if (!string.IsNullOrEmpty(_tutorial.Instructions))
        {
            instructionsPanel.SetActive(true);
            instructionsLabel.text = _tutorial.Instructions;
        }
        else
        {
            instructionsPanel.SetActive(false);
        }

        // Recorded after any repositioning, so `Update` eases from exactly these positions.
        _tutorialStartTime = Time.realtimeSinceStartup;
        _tutorialStartArrowPos = arrow.transform.localPosition;
        _tutorialStartInstructionPanelPos = instructionsPanel.transform.localPosition;

        this.Show(true);
    }

    private void HandleTutorialMangerOnTutorialFinished(Tutorial tutorial)
    {
        inputBlocker.SetActive(false);
        // Reads the stored `_tutorial`, not the argument, to undo the depth change made at start.
        if (_tutorial.target != null)
        {
            MoveTargetColiderInZ(_tutorial.target, _tutorialTargetZ);
        }

        if (_tutorial.nextTutorial)
        {
            _animCurve = _linkedAnimCurve;
        }
        else
        {
            // With no follow-up tutorial, the panel is deactivated and the arrow and instructions
            // are reset to the origin for the next unlinked start.
            this.gameObject.SetActive(false);
            arrow.transform.localPosition = Vector3.zero;
            instructionsPanel.transform.localPosition = Vector3.zero;
            _animCurve = _unlinkedAnimCurve;
        }

        // Cleared so `Update` stops animating until the next start.
        _tutorial = null;
    }

    private void Update()
    {
		if (_tutorial == null) { return; }

        if (_tutorial.target)
        {
            Vector3 destination = GetDestinationInScreenSpace(_tutorial.target);

            // Seconds since start divided by 0.7 feed the curve, so 0.35 s evaluates at 0.5; the
            // result is capped at 1.
            float lerpVal = (Time.realtimeSinceStartup - _tutorialStartTime);
            float normLerpVal = _animCurve.Evaluate(lerpVal / TUTORIAL_ANIMATION_LENGTH);
            if (normLerpVal > 1.0f)
            {
                normLerpVal = 1.0f;
            }
            arrow.transform.localPosition = Vector3.Lerp(_tutorialStartArrowPos, destination, normLerpVal);

            // The direction from the UI root origin to the arrow in the XY plane rotates the arrow
            // so its +x axis points along it.
            Vector3 arrowDir = arrow.transform.localPosition;
            arrowDir.z = 0;
            arrowDir.Normalize();
            arrow.transform.localRotation = Quaternion.FromToRotation(Vector3.right, arrowDir);

            // The panel sits 330 units back along that direction, then is clamped to x 20..150 and
            // y -430..383. Example: an arrow at (400,0) gives (70,0); one at (600,0) gives
            // (270,0), clamped to x=150.
            Vector3 offset = arrow.transform.localPosition - arrowDir * 330;
			
            int screenLeftBorder = 20;
            int screenRightBorder = 150;
            int screenBottomBorder = -430;
            int screenTopBorder = 383;

            offset.x = (offset.x > screenLeftBorder ? offset.x : screenLeftBorder);
            offset.x = (offset.x < screenRightBorder ? offset.x : screenRightBorder);

            offset.y = (offset.y > screenBottomBorder ? offset.y : screenBottomBorder);
            offset.y = (offset.y < screenTopBorder ? offset.y : screenTopBorder);

            offset.z = ARROW_Z_DEPTH;

            instructionsPanel.transform.localPosition = Vector3.Lerp(_tutorialStartInstructionPanelPos, offset, normLerpVal);
        }

        // A positive `time` makes the tutorial finish by itself after that many seconds.
        if (_tutorial.time > 0)
        {
            if (Time.realtimeSinceStartup - _tutorialStartTime > _tutorial.time)
            {

                Singleton<TutorialManager>.Instance.FinishTutorial(_tutorial.name);
            }
        }
    }

    /// <summary>
    /// Cycles NICE, GREAT, PERFECT and AWESOME through the counter modulo 4. The label rises from
    /// 200 to 300 units above the target while fading to transparent over 0.5 s.
    /// </summary>
    private void PlayFeedbackAnimation()
    {
        feedbackLabel.gameObject.SetActive(true);
        string label;
        switch (feedbackCount)
        {
            case 0:
                label = L.C("NICE!");
                break;
            case 1:
                label = L.C("GREAT!");
                break;
            case 2:
                label = L.C("PERFECT");
                break;
            default:
                label = L.C("AWESOME");
                break;
        }

        feedbackLabel.text = label;
        Vector3 targetPos = GetDestinationInScreenSpace(_tutorial.target);
        feedbackLabel.transform.position = targetPos;
        feedbackLabel.alpha = 1;
        TweenPosition tp = TweenPosition.Begin(feedbackLabel.gameObject, 0.5f, targetPos + Vector3.up * 300);
        tp.from = targetPos + Vector3.up * 200;
        TweenAlpha ta = TweenAlpha.Begin(feedbackLabel.gameObject, 0.5f, 0);
        ta.from = 1;

        feedbackCount++;
        feedbackCount = feedbackCount % 4;
    }

    /// <summary>
    /// Puts the target collider at `zDepth` and the blocker collider at `zDepth + 1`, changing only
    /// the z of each centre.
    /// </summary>
    private void MoveTargetColiderInZ(BoxCollider bc, float zDepth)
    {
        //Set the z depth of the target and the input blocker
        Vector3 targetPos = bc.center;
        targetPos.z = zDepth;
        Vector3 blockerPos = inputBlocker.GetComponent<BoxCollider>().center;
        blockerPos.z = zDepth + 1;

        inputBlocker.GetComponent<BoxCollider>().center = blockerPos;
        bc.center = targetPos;
    }

    void HandleBlockerOnClick(GameObject go)
    {
        // Blocker clicks are forwarded as target clicks only when a target exists and is not on
        // the "UI" layer.
        if (_tutorial.target != null && _tutorial.target.gameObject.layer != LayerMask.NameToLayer("UI"))
        {
            Singleton<TutorialManager>.Instance.OnTutorialTargetClicked(_tutorial.target.gameObject);
        }
    }

    /// <summary>
    /// Sums local positions from the collider up to, but not including, `uiRoot` (rotation and
    /// scale ignored), then adds the collider centre's x and y and forces z to the arrow depth. If
    /// `uiRoot` is not an ancestor, the sum runs to the top of the hierarchy.
    /// </summary>
    private Vector3 GetDestinationInScreenSpace(BoxCollider collider)
    {
        Vector3 screenPos = Vector3.zero;
        Transform t = collider.transform;
        do
        {
            screenPos += t.localPosition;
            t = t.parent;
        } while (t != null && t != uiRoot);

        screenPos.x += collider.center.x;
        screenPos.y += collider.center.y;
        screenPos.z = ARROW_Z_DEPTH;

        return screenPos;
    }
}
