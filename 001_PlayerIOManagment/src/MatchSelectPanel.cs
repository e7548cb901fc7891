/*
 * Shows one slot per match of the current stage, a stage background image and friend overlays on
 * the slots. Slots are cloned from a template on the first show and reused afterwards, and each is
 * refreshed with its index on every show. A press that asks to load raises OnMatchButtonPressed
 * with that index, and the back button raises OnBackButtonPressed. Social info that arrives before
 * the slots exist is stored and applied on the next show.
 */
using UnityEngine;
using System.Collections.Generic;
using PlayerIOClient;

public class MatchSelectPanel : GuiPanel
{
    public event System.Action<int> OnMatchButtonPressed;
    public event System.Action OnBackButtonPressed;

    public UITable table;
    public MatchSlot matchSlot;
    public GameObject backButton;
    public UITexture stageTexture;

    private MatchSocialInfo[] _matchSocialInfoArray;

    private List<MatchSlot> _matchSlotList = new List<MatchSlot>();

    /// <summary>
    /// Presses with loadMatch false end here and raise nothing.
    /// </summary>
    private void HandleMatchSlotPress(bool loadMatch, int matchIndex)
    {
        if (loadMatch == true)
        {
            OnMatchButtonPressed(matchIndex);
        }
    }

    private void InitMatchSlots()
    {
        UIEventListener.Get(backButton).onClick += delegate(GameObject go)
        {
            OnBackButtonPressed();
        };

        matchSlot.gameObject.SetActive(false);

        for (int i = 0; i < StageManager.GetMatches().Length; i++)
        {
            MatchSlot match = NGUITools.AddChild(table.gameObject, matchSlot.gameObject).GetComponent<MatchSlot>();
            // Clone names get a three-digit, 1-based suffix: the first slot gets "001" and the
            // twelfth gets "012".
            match.name += (i + 1).ToString("000");
            match.panel.alpha = 0;

            // Starting invisible with a delay of 0.02 per index staggers the intro; the eleventh
            // slot (i = 10) gets 0.2.
            match.introAnim.delay = i * 0.02f;
            match.OnMatchSlotPressed += HandleMatchSlotPress;
            _matchSlotList.Add(match);
        }
        table.Reposition();
    }

    protected override void OnShown()
    {
        // first time init
        if (_matchSlotList.Count == 0)
        {
            InitMatchSlots();
        }
        
        GlobalPanel.SetStyles(default(GlobalPanel.Style));

        for (int i = 0; i < StageManager.GetMatches().Length; i++)
        {
            if (i >= _matchSlotList.Count) 
            { 
                DalvarenDebug.LogWarning("Do we have more matches than slots? match number is " + i);
                continue; 
            }
            _matchSlotList[i].InitWithData(i);
        }

        // Enum.GetName turns the current stage value into its name, so a stage named Forest loads
        // StagePreviews/ForestStageBG from a Resources folder.
        string stageFileName = System.Enum.GetName(typeof(Stage), StageManager.currentStage) + "StageBG";
        stageTexture.mainTexture = Resources.Load("StagePreviews/" + stageFileName) as Texture;

        UpdateSocialOverlay();
    }

    protected override void OnHidden()
    {
        stageTexture.mainTexture = null;
        // Clearing the texture reference first lets UnloadUnusedAssets free the preview image
        // while the panel is hidden.
        Resources.UnloadUnusedAssets();
    }

    public void SetMatchSocialInfoArray( MatchSocialInfo[] matchSocialInfoArray )
    {
        _matchSocialInfoArray = matchSocialInfoArray; 
        UpdateSocialOverlay();
    }

    public void ClearSocialOverlay()
    {
        // This is an empty array rather than null, so later UpdateSocialOverlay calls run but
        // apply nothing until new info is set.
        _matchSocialInfoArray = new MatchSocialInfo[0];
        foreach (MatchSlot match in _matchSlotList)
        {
            match.ClearSocialOverlay();
        }
    }

    public void UpdateSocialOverlay()
    {
        if (_matchSocialInfoArray == null) { return; }
        if (_matchSlotList == null || _matchSlotList.Count == 0) { return;}

        foreach (MatchSocialInfo matchSocialInfo in _matchSocialInfoArray)
        {
            // matchId is 1-based: matchId 1 maps to slot 0, while matchId 0 or any value above the
            // slot count is logged and skipped.
            int myMatchIndex = matchSocialInfo.matchId - 1;
            if (myMatchIndex >= _matchSlotList.Count || myMatchIndex < 0)
            {
                DalvarenDebug.LogWarning("Trying to add a friend at match : " + myMatchIndex);
                continue;
            }
            _matchSlotList[myMatchIndex].UpdateSocialOverlay(matchSocialInfo);
        }
    }
}
