/*
 * Builds a horizontally dragged strip of stage slots, one per `Stage` value except FTUE, and fades
 * two background preview textures in and out by how near the two closest slots are to the visible
 * centre. `Start` clones the hidden template slot under the grid and re-raises each slot's press
 * through `OnStageButtonPressed`. `OnShown` refreshes every slot, then either centres on the last
 * unlocked stage or runs the firework show-off while centring on `celebrationStage`. `FixedUpdate`
 * finds the nearest two grid children each physics step and reloads a preview texture only when
 * one of those indices changes. `CenterOnStage` waits for the grid layout before it recentres.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class StageSelectPanel : GuiPanel
{
#region Delegates

    /// <summary>
    /// Raised with the stage of a pressed slot; slots only forward presses for unlocked stages.
    /// </summary>
    public event Action<Stage> OnStageButtonPressed;

#endregion

    public FireworkManager fireworkSpawner;

    public UIGrid grid;
		
    /// <summary>
    /// Template only: `Start` deactivates it and uses it as the clone source for every real slot.
    /// </summary>
    public StageSlot stageSlot;

    public UITexture stagePreviewTextureClosest;

    public UITexture stagePreviewTextureNextClosest;

    public UIDraggablePanel dragPanel;

    public UITweener bOverlay;

    /// <summary>
    /// When true at show time, `OnShown` plays the celebration sequence and centres on
    /// `celebrationStage` instead of the latest unlocked stage.
    /// </summary>
    public bool celebrationTime = false;

    public Stage celebrationStage;

    /// <summary>
    /// Last nearest and second-nearest grid child indices seen by `FixedUpdate`; kept so the
    /// preview textures load only when these change.
    /// </summary>
    private int _closestIndex;

    private int _nextClosestIndex;

#region Monobehaviour

    public void Start()
    {
        stageSlot.gameObject.SetActive(false);
			
        // Spawn the detailed boxes as children of the grid object
        Array stageSetValues = Enum.GetValues(typeof(Stage));
        int numStages = 0;
        // `Enum.GetValues` yields values in ascending numeric order, so grid children are added in
        // stage order with FTUE left out.
        foreach (Stage stageId in stageSetValues)
        {
            if (stageId == Stage.FTUE) { continue; } // Skip FTUE
				
            GameObject stageSlotGo = NGUITools.AddChild(grid.gameObject, this.stageSlot.gameObject);
                        
            StageSlot detailed = stageSlotGo.GetComponent<StageSlot>();
            detailed.SetStage(stageId);
            detailed.gameObject.SetActive(true);
            // Each slot's event is forwarded straight into this panel's event, so listeners only
            // need to subscribe here.
            detailed.OnStagePress += pressedStage => OnStageButtonPressed(pressedStage);
                        
            numStages += 1;
        }
        // Asks the grid to lay out on its next update rather than now, which is why
        // `CenterOnStage` waits before looking up slot positions.
        grid.repositionNow = true;
				
				
        // Clip centre offset (0,0), width of the whole screen and a fixed height of 800.
        Vector4 adjustedClipRange = new Vector4(0, 0, UIDisplay.ScreenWidth, 800f);
        dragPanel.panel.clipRange = adjustedClipRange;
    }

    private void Update()
    {
    }

    protected override void OnShown()
    {
        GlobalPanel.SetStyles(GlobalPanel.Style.Default);
		
        UpdateSlotUI();
		
        // Both coroutines run side by side; `HandleShowOff` recentres on the latest stage again
        // once its waits are over.
        if (celebrationTime == true)
        {
            StartCoroutine(HandleShowOff(6f));
            StartCoroutine(CenterOnStage(celebrationStage));
        }
        else
        {
            CenterOnLatestStage();
        }
    }

    /// <summary>
    /// Walks stage values from 0 upward and keeps the last one before the first locked stage,
    /// defaulting to Backlot. Example: stages 0 and 1 unlocked and 2 locked gives stage 1; stage 0
    /// locked leaves Backlot.
    /// </summary>
    private void CenterOnLatestStage()
    {
        var stage = Stage.Backlot;
        for (var i = 0; ; i++)
        {
            if (StageManager.Instance.IsStageLocked((Stage)i))
            {
                break;
            }
            else
            {
                stage = (Stage)i;
            }
        }

        StartCoroutine(CenterOnStage(stage));
    }

    /// <summary>
    /// After 0.15 s plus one more frame, the grid has repositioned and the slots have run
    /// `OnEnable`; then the slot holding `stage` is forced to the centre. If the grid has no
    /// `UICenterOnChild`, nothing moves.
    /// </summary>
    public IEnumerator CenterOnStage(Stage stage)
    {
        yield return new WaitForSeconds(0.15f); // Wait for Slot to be positioned.
        yield return null; // Wait for slot to finish turning active (OnEnable needs to be called.)
			
        var slots = this.grid.gameObject.GetComponentsInChildren<StageSlot>();
        foreach (var stageSlot in slots)
        {
            if (stageSlot.GetStage() == stage)
            {	
                UICenterOnChild centerOnChild = grid.GetComponent<UICenterOnChild>();
                if (centerOnChild != null)
                {
                    centerOnChild.forcedCenterObject = stageSlot.gameObject;
                    centerOnChild.Recenter();

                    // Cleared right after the call, so the forced target applies to this one
                    // `Recenter` only.
                    centerOnChild.forcedCenterObject = null;
                }
            }
        }
    }
	
    // Callback for turning on and off the panel collider when the slot movement tween is finished (or shut off). 
    public void HandleTweenPositionFinished()
    {
        // Clipping is switched on once the slot tween ends, and `OnHidden` switches it off again.
        dragPanel.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.AlphaClip; 
    }
	
    protected override void OnHidden()
    {
        dragPanel.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None; 
    }

    /// <summary>
    /// Plays the overlay, fireworks and trophy for `waitTime` seconds, then stops the overlay and
    /// trophy and refreshes the slots. It waits `waitTime / 1.85` more (about 3.24 s for 6 s),
    /// clears the fireworks and recentres. Finally it may prompt for a store rating.
    /// </summary>
    public IEnumerator HandleShowOff(float waitTime)
    {
        bOverlay.Play(true);
        fireworkSpawner.ToggleCameras(true);
        fireworkSpawner.SpawnFires(true);
        fireworkSpawner.panel.AnimateTrophy(true);
        yield return new WaitForSeconds(waitTime);
        bOverlay.Play(false);
        fireworkSpawner.panel.AnimateTrophy(false);
		
        UpdateSlotUI();
        yield return new WaitForSeconds(waitTime / 1.85f);
        DalvarenDebug.Log("EVERYTHING IS OVER NOW!!!!", DalvarenDebug.Priority.Low);


        fireworkSpawner.ToggleCameras(false);
        fireworkSpawner.ClearFires();

        CenterOnLatestStage();

        // The flag is set before prompting, so the rating request appears at most once for this
        // persisted data.
        if (Data.Persistent.hasBeenPromptedToRate == false)
        {
            Data.Persistent.hasBeenPromptedToRate = true;
            string title = L.C("Having Fun?");
            string body = L.C("Please rate us in the Google Play Store");
            EtceteraAndroid.askForReviewNow(title, body, false);
        }
    }
	
    private void UpdateSlotUI()
    {
        var slots = this.grid.gameObject.GetComponentsInChildren<StageSlot>();
        foreach (var stageSlot in slots)
        {
            stageSlot.UpdateUI();
        }
    }

    protected void FixedUpdate()
    {
        // This is a repurposing of the UIGrid.arrangement.CellSnap script
        // Before, they try to get the "nearest" object to anchor to for the panel. 
        // Instead of anchoring, we just want to feed the data to the module. but we need to get the nearest at the same time

        Vector4 clipRange = dragPanel.panel.clipRange;
        Transform trans = dragPanel.panel.cachedTransform;
        Vector3 localCenter = trans.localPosition;
        // Adds the clip-range offset to the panel's local position, then converts through the
        // parent to world space so it can be compared with the children's world positions.
        localCenter.x += clipRange.x;
        localCenter.y += clipRange.y;

        localCenter = trans.parent.TransformPoint(localCenter);

        // We no longer need the momentum, so remove it. This will stop the UIDraggablePanel Script spazzing out when 
        // it goes over the leftmost, and last objects.
        dragPanel.currentMomentum = Vector3.zero;

        float smallestMagnitude = float.MaxValue;
        float nextSmallestMagnitude = float.MaxValue;

        int closestIndex = -1;
        int nextClosestIndex = -1;
		
        Transform gridTrans = grid.transform;
        // A single pass keeps the two smallest distances. Example: distances 0.9, 0.2 and 0.5 give
        // closest=0 and then closest=1 with next=0, and finally next=2 (0.5 beats 0.9 but not
        // 0.2).
        for (int i = 0, imax = gridTrans.childCount; i < imax; ++i)
        {
            Transform t = gridTrans.GetChild(i);

            float mag = Vector3.Magnitude(t.position - localCenter);
			
            if (mag < nextSmallestMagnitude)
            {
                if (mag < smallestMagnitude)
                {
                    nextSmallestMagnitude = smallestMagnitude;
                    nextClosestIndex = closestIndex;
						
                    smallestMagnitude = mag;
                    closestIndex = i;
                }
                else
                {
                    nextSmallestMagnitude = mag;
                    nextClosestIndex = i;
                }
            }
        }
			
        // Preview textures are reloaded only on a change of index, not every physics step.
        if (_closestIndex != closestIndex)
        {
            _closestIndex = closestIndex;
            LoadClosestTexture();
        }
			
        if (_nextClosestIndex != nextClosestIndex)
        {
            _nextClosestIndex = nextClosestIndex;
            LoadNextClosestTexture();
        }
			
        // Alpha falls linearly with distance: 0 gives 1, 0.375 gives 0.5 and 0.75 gives 0; larger
        // distances give negative values.
        float threshholdMag = 0.75f;
        float closestValue = (threshholdMag - smallestMagnitude) / threshholdMag;
        float secondValue = (threshholdMag - nextSmallestMagnitude) / threshholdMag;

        this.stagePreviewTextureClosest.alpha = closestValue;
        this.stagePreviewTextureNextClosest.alpha = secondValue;
    }

    /// <summary>
    /// Treats the grid child index as a `Stage` value and loads
    /// "StagePreviews/&lt;name&gt;StageBG".
    /// </summary>
    public void LoadClosestTexture()
    {
        string name = Enum.GetName(typeof(Stage), (Stage)_closestIndex) + "StageBG";
        this.stagePreviewTextureClosest.mainTexture = Resources.Load("StagePreviews/" + name) as Texture;
    }

    public void LoadNextClosestTexture()
    {
        string name = Enum.GetName(typeof(Stage), (Stage)_nextClosestIndex) + "StageBG";
        this.stagePreviewTextureNextClosest.mainTexture = Resources.Load("StagePreviews/" + name) as Texture;
    }

#endregion
}
