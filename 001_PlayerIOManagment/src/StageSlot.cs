/*
 * A single stage tile holds a `Stage` and shows its preview, name, lock state, unlock cost and
 * completion mark, all queried from StageManager on each `UpdateUI`. Clicks raise `OnStagePress`
 * only for unlocked stages. The preview texture loads on enable and is unloaded on disable.
 */
using UnityEngine;
using System;

public class StageSlot : MonoBehaviour
{
    #region Delegates
    public event Action<Stage> OnStagePress;
    #endregion
	
    public UITexture stageTexture;

    public UISprite completionSprite;
		
    public UISprite trophySprite;

    public UILabel stageNameLabel;
		
    public UILabel challengeCountLabel;

    public GameObject challengeGroup;
		
    public UITweener trophyAnimation;
		
    public GameObject stageLockedGroup;

    public GameObject stageComingSoonGroup;

    public string stageName;

    private Stage _stage;
		

#region Monobehaviour
    public void Awake()
    {
        // Hooked once in `Awake`, so each slot has exactly one click handler.
        UIEventListener.Get(this.gameObject).onClick += OnStagePressed;
    }

    public void OnEnable()
    {
        this.LoadStageTexture();
    }

    public void OnDisable()
    {
        // Frees the texture loaded by `LoadStageTexture`; the next `OnEnable` loads it again.
        Resources.UnloadAsset(this.stageTexture.mainTexture);
    }

#endregion
	
    public void SetStage(Stage stage)
    {
        this._stage = stage; 
        this.UpdateUI();
    }

    public Stage GetStage()
    {
        return this._stage;
    }

    /// <summary>
    /// Rebuilds the whole tile so the upper-cased name and the match-ball text follow the current
    /// language.
    /// </summary>
    private void OnLocalize(Localization loc)
    {
        this.UpdateUI(); 
    }

    private void LoadStageTexture()
    {
        // Loads "StagePreviews/<name>Stage", the tile image, as opposed to the "StageBG"
        // backgrounds used by the select panel.
        string name = Enum.GetName(typeof(Stage), _stage) + "Stage";
        this.stageTexture.mainTexture = Resources.Load("StagePreviews/" + name) as Texture;
    }

    public void UpdateUI()
    {
        DalvarenDebug.Log("updatecalled", DalvarenDebug.Priority.VeryLow);

        // Beach always shows the coming-soon group in place of the challenge group.
        bool isBeach = (this._stage == Stage.Beach);
        stageComingSoonGroup.SetActive(isBeach);
        challengeGroup.SetActive(!isBeach);

        LoadStageTexture();

        stageNameLabel.text = L.C(this._stage).ToUpper();

        bool stageLocked = StageManager.Instance.IsStageLocked(_stage);
        stageLockedGroup.SetActive(stageLocked);

        // Locked tiles are dimmed to 25% grey and get a grey name.
        stageTexture.color = (stageLocked) ? new Color(0.25f, 0.25f, 0.25f) : Color.white;
        stageNameLabel.color = (stageLocked) ? Color.gray : Color.white;

        if (stageLocked == false) { trophyAnimation.Play(true); }

        // The ball count is written only for locked stages other than Beach; otherwise the label
        // keeps whatever text it had.
        if ((stageLocked == true) && (isBeach == false))
        {
            int ballsNeeded = StageManager.Instance.GetBallsNeededToUnlockStage(this._stage);
            this.challengeCountLabel.text = ballsNeeded.ToString() + " " + L.C(" MATCH BALLS");
        }

        bool stageCompleted = StageManager.Instance.IsStageCompleted(_stage);
        completionSprite.gameObject.SetActive(stageCompleted);
    }

    private void OnStagePressed(GameObject go)
    {
        // Presses on locked stages are swallowed here, so listeners only ever see unlocked stages.
        if (StageManager.Instance.IsStageLocked(this._stage)) { return; }
		
        this.OnStagePress(this._stage);
    }
}
