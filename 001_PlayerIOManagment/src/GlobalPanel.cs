/*
 * Drives the singleton top bar that sits over the other screens. Start wires its buttons and
 * subscribes to user-data events, so the crown, score and ticket labels follow the stored values,
 * often through a scale animation. Sign-in state and the Facebook profile picture are shown from
 * alias updates. The bar switches between regular and challenge score panels, and SetStyles
 * chooses which parts are visible. Two flags gate its actions: _linkButtonsDisabled, written by
 * SetStyles, blocks the link buttons, and _crownsPanelOpen, tracked from the crown store popup,
 * blocks ChangeToHomeState. Going home closes open HUD panels, waits, then changes the FSM state.
 */
using UnityEngine;
using System.Collections;
using System;

public class GlobalPanel : Singleton<GlobalPanel>
{
    // Ui
    public GameObject closeButton;
    public GameObject settingsButton;
    public GameObject backgroundPanel;
    public GameObject crownsButton;
    public GameObject scoreButton;
    public GameObject ticketsButton;
    public GameObject topBar;
    public GameObject signIn;
    public BoxCollider signInCollider;
    public GameObject fbProfile;
    public WebTexture fbProfilePicture;
    public UILabel loggedInText;

    public GameObject[] regularScorePanel;
    public GameObject[] challengeScorePanel;
    public GameObject challengerScoreButton;
    public GameObject challengeScoreButton;

    public UILabel opponentName;
    public UILabel opponentScore;
    public UILabel challengeScore;

    // Ui references
    public AccountCreationPanel accountCreationPanel;
    public SettingsLogic settingsLogic;
    public Hud hud;
    public RewardPopupPanel rewardPopupPanel;
    public PrizeSelectPanel prizeSelectPanel;

    // Score and ticket values
    public UILabel crownCount;
    public UILabel careerScore;

    public UILabel smallTickets, medTickets, largeTickets;

    public GameObject smallTicketsAnim, medTicketsAnim, largeTicketsAnim;

    public GameObject scoreSuffix;

    public UILabel versionLabel;

    public DalvarenFSM fsm;

    /// <summary>
    /// Set by UpdateLoginStatus and read by HandleSignInClicked. When true, a click on the sign-in
    /// area only logs instead of opening account creation.
    /// </summary>
    private bool signedIn = false;
    /// <summary>
    /// Written only by SetStyles. While true, the crowns, tickets, score and sign-in clicks return
    /// at once; the close button is not gated by it.
    /// </summary>
    private bool _linkButtonsDisabled = false;

    /// <summary>
    /// Kept in step with the crown store popup's OnShow and OnHide events. While true,
    /// ChangeToHomeState does nothing.
    /// </summary>
    private bool _crownsPanelOpen = false;

    /// <summary>
    /// SetStyles moves the current set into _lastStyles before storing the new one.
    /// </summary>
    public Style[] _curStyles, _lastStyles;
    /// <summary>
    /// SetStyles only tests whether a value is present, so Default, or a call with no arguments,
    /// shows every part and leaves the link buttons enabled.
    /// </summary>
    public enum Style
    {
        Default,
        Off,
        BackgroundOff,
        CloseOff,
        SignInOff,
        LinkButtonsDisabled,
        SettingsOff,
        TopBarOff,
    }


    public bool SettingsIsOpen { get { return settingsLogic.isOpen; } }

    /// <summary>
    /// Awake registers the singleton before any Start runs, so Instance is ready for Start and the
    /// static helpers. Subscribing to alias updates here means one raised before Start is still
    /// handled.
    /// </summary>
    void Awake()
    {
        this.RegisterSingleton(this);
        loggedInText.text = L.C("Sign In");
        PlayerIOManagment.PlayerIOAuthentication.OnAliasUpdate += HandleOnAliasUpdate;
    }

    void Start()
    {
        UIEventListener.Get(Instance.signIn).onClick += HandleSignInClicked;
        UIEventListener.Get(Instance.closeButton).onClick += HandleCloseButtonClicked;
        // The link buttons use lambdas because their handlers take no GameObject argument.
        UIEventListener.Get(Instance.crownsButton).onClick +=
            (obj) => HandleCrownsClicked();
        UIEventListener.Get(Instance.scoreButton).onClick +=
            (obj) => HandleScoreClicked();
        UIEventListener.Get(Instance.ticketsButton).onClick +=
            (obj) => HandleTicketsClicked();

        PlayerIOManager.UserData.OnCrownsUpdate += HandleCrownsUpdate;
        PlayerIOManager.UserData.OnScoreUpdate += HandleScoresUpdate;
        PlayerIOManager.UserData.OnTicketCountUpdate += HandleTicketCountUpdate;

        // The labels are filled once here from the current user data. After this they change only
        // through the update handlers subscribed above.
        Instance.smallTickets.text = PlayerIOManager.UserData.TicketsCommon.ToString();
        Instance.medTickets.text = PlayerIOManager.UserData.TicketsStandard.ToString();
        Instance.largeTickets.text = PlayerIOManager.UserData.TicketsRare.ToString();
        Instance.crownCount.text = PlayerIOManager.UserData.Crowns.ToString();
        Instance.careerScore.text = PlayerIOManager.UserData.Score.ToString();

        Instance.versionLabel.text = VersionHelper.RetrieveLinkerTimestamp().ToString();

        // The popup's show and hide events keep _crownsPanelOpen current. A stall panel timeout
        // sends the FSM to Loading.
        Singleton<GuiManager>.Instance.crownStorePopup.OnShow += HandleCrownStorePopUpShow;
        Singleton<GuiManager>.Instance.crownStorePopup.OnHide += HandleCrownStorePopUpHide;
        Singleton<GuiManager>.Instance.stallPanel.OnTimeOut += HandleOnTimeOut;
    }

    void HandleCrownStorePopUpShow()
    {
        _crownsPanelOpen = true;
    }

    void HandleCrownStorePopUpHide()
    {
        _crownsPanelOpen = false;
    }

    public void HandleOnAliasUpdate(string alias)
    {
        UpdateLoginStatus(alias);
    }

    /// <summary>
    /// There are three outcomes. If Facebook is linked, the label is cleared, the profile is shown
    /// and signedIn becomes true. If it is not linked and the alias is empty, the label returns to
    /// "Sign In" and signedIn becomes false. If the alias is non-empty, signedIn becomes true, but
    /// the label and jersey are updated only when the alias differs from DEFAULT_ALIAS, so a
    /// default alias leaves the label as it was.
    /// </summary>
    public void UpdateLoginStatus(string alias = "")
    {
        Debug.Log("HandleOnAliasUpdate: " + alias);
        if (PlayerIOManager.IsFacebookLinked)
        {
            signedIn = true;
            loggedInText.text = string.Empty;
            fbProfile.SetActive(true);
            if (PlayerIOManager.Database != null)
            {
                // The picture URL arrives through a callback, and the texture is set only when it
                // comes back. The request is skipped when Database is null.
                Social.GetFacebookProfilePictureUrl(
                    delegate(string url) {
                        fbProfilePicture.SetWebTextureUrl(url);
                    }
                );
            }
        }
        else
        {
            fbProfile.SetActive(false);
            if (string.IsNullOrEmpty(alias))
            {
                loggedInText.text = L.C("Sign In");
                signedIn = false;
            }
            else
            {
                if (alias != PlayerIOManagment.PlayerIOData.DEFAULT_ALIAS)
                {
                    loggedInText.text = alias;
                    // The jersey name is replaced only while it is still the default, so a name
                    // already set is kept.
                    if (Singleton<JerseyManager>.Instance.IsDefaultJerseyName())
                    {
                        JerseyManager.UpdateJerseyName(alias);
                    }
                }
                signedIn = true;
            }
        }
    }

    void HandleCrownsUpdate()
    {
        Instance.crownCount.text = PlayerIOManager.UserData.Crowns.ToString();
    }

    void HandleScoresUpdate()
    {
        // RefreshScore is called with its default career=true, so the career label is redrawn from
        // user data.
        Data.Persistent.score = PlayerIOManager.UserData.Score;
        GlobalPanel.RefreshScore();
    }

    /// <summary>
    /// Shows one of the two panel sets by match type. A challenge match also requests challenge
    /// data, which is answered in HandleOnChallengeDataReceived. RefreshScore then gets career=true
    /// only for Career matches; a Challenge match takes its challenge branch and any other type
    /// takes the scenario-sum branch.
    /// </summary>
    public static void RefreshScoringMode()
    {
        if (StageManager.CurrentMatchType == MatchData.Type.Challenge)
        {
            foreach (GameObject obj in Instance.regularScorePanel)
            {
                obj.SetActive(false);
            }
            foreach (GameObject obj in Instance.challengeScorePanel)
            {
                obj.SetActive(true);
            }
            PlayerIOManager.Database.GetChallengeData(Instance.HandleOnChallengeDataReceived, String.Empty);
        }
        else
        {
            foreach (GameObject obj in Instance.regularScorePanel)
            {
                obj.SetActive(true);
            }
            foreach (GameObject obj in Instance.challengeScorePanel)
            {
                obj.SetActive(false);
            }
        }
        RefreshScore(StageManager.CurrentMatchType == MatchData.Type.Career);
    }

    /// <summary>
    /// Restores the regular panels whatever the match type and redraws the career score from user
    /// data.
    /// </summary>
    public static void HideChallengeScoring()
    {
        foreach (GameObject obj in Instance.regularScorePanel)
        {
            obj.SetActive(true);
        }
        foreach (GameObject obj in Instance.challengeScorePanel)
        {
            obj.SetActive(false);
        }
        RefreshScore(true);
    }

    private void HandleOnChallengeDataReceived(ChallengeData challengeData)
    {
        // Null data and data without an opponent are treated alike. The popup's close action
        // returns the FSM to ChallengePreMatch.
        if (challengeData == null || !challengeData.opponentFound)
        {
            //classified as bad data
            Singleton<GuiManager>.Instance.popupPanel.ShowPanel(L.C("We're sorry, we are experiencing connectivity issues. Please try again later."), L.C("Close"), () =>
            {
                fsm.ChangeState(States.ChallengePreMatch);
            }, false);
            return;
        }
        // The name is upper-cased and prefixed with an NGUI colour tag.
        Instance.opponentName.text = "[ff6600]"+challengeData.opponentName.ToUpper();
    }

    /// <summary>
    /// Each int.Parse below needs its label to hold integer text; the labels are only ever written
    /// here and in Start with integer strings. In the challenge and scenario branches, a label
    /// changes only after PlayValueChangeAnimation finishes.
    /// </summary>
    public static void RefreshScore(bool career = true)
    {
        DalvarenDebug.Log("Refreshing GlobalPanel Score. Career? "+career, DalvarenDebug.Priority.Low);
        if (career)
        {
            Data.Persistent.score = PlayerIOManager.UserData.Score;
            Instance.careerScore.text = Data.Persistent.score.ToString();
        }
        else if (StageManager.CurrentMatchType == MatchData.Type.Challenge)
        {
            int currentScore = int.Parse(Instance.challengeScore.text);
            if (currentScore != Data.Persistent.challengeScore)
            {
                Singleton<GlobalPanel>.Instance.PlayValueChangeAnimation(Singleton<GlobalPanel>.Instance.challengeScoreButton,delegate {
                    Instance.challengeScore.text = Data.Persistent.challengeScore.ToString();
                });
            }
            currentScore = int.Parse(Instance.opponentScore.text);
            if (currentScore != Data.Persistent.challengerScore)
            {
                Singleton<GlobalPanel>.Instance.PlayValueChangeAnimation(Singleton<GlobalPanel>.Instance.challengerScoreButton,delegate {
                    Instance.opponentScore.text = Data.Persistent.challengerScore.ToString();
                });
            }
            // Unlike the two labels above, careerScore takes the challenge score at once, without
            // an animation.
            Data.Persistent.score = Data.Persistent.challengeScore;
            Instance.careerScore.text = Data.Persistent.score.ToString();
        }
        else
        {
            // Sums the scenario scores of the current match. For example, scores 120 and 80 give
            // 200. If the label shows 150, the score button animates and the label then becomes
            // 200. If it already shows 200, nothing happens.
            int currentScore = 0;
            foreach (ScenarioScoreRecord sm in StageManager.matchStateData.matchScoreRecord.scenarioScores)
            {
                currentScore += sm.score;
            }
            int displayScore = int.Parse(Instance.careerScore.text);
            if (displayScore != currentScore)
            {
                  Singleton<GlobalPanel>.Instance.PlayValueChangeAnimation(
                    Singleton<GlobalPanel>.Instance.scoreButton,
                    delegate {
                        Instance.careerScore.text = currentScore.ToString();
                    });
            }
        }
    }

    /// <summary>
    /// Each ticket type animates its own object. The count is read from user data when the
    /// animation finishes, not when the event arrives. Types other than these three are ignored.
    /// </summary>
    void HandleTicketCountUpdate(TicketType type)
    {
        switch (type)
        {
            case TicketType.Common:
                {
                    Instance.PlayValueChangeAnimation(Instance.smallTicketsAnim, delegate
                    {
                        Instance.smallTickets.text = PlayerIOManager.UserData.TicketsCommon.ToString();
                    });
                    break;
                }
            case TicketType.Standard:
                {
                    Instance.PlayValueChangeAnimation(Instance.medTicketsAnim, delegate
                    {
                        Instance.medTickets.text = PlayerIOManager.UserData.TicketsStandard.ToString();
                    });
                    break;
                }
            case TicketType.Rare:
                {
                    Instance.PlayValueChangeAnimation(Instance.largeTicketsAnim, delegate
                    {
                        Instance.largeTickets.text = PlayerIOManager.UserData.TicketsRare.ToString();
                    });
                    break;
                }
        }
    }

    void HandleCrownsClicked()
    {
        if (_linkButtonsDisabled) { return; }
        Singleton<GuiManager>.Instance.crownStorePopup.Open();
    }

    void HandleTicketsClicked()
    {
        if (_linkButtonsDisabled) { return; }
        // Ignored while the prize select panel is already active, so the same state is not entered
        // again.
        if (prizeSelectPanel.gameObject.activeInHierarchy) { return; }

        fsm.ChangeState(States.PrizeSelect);
    }

    void HandleScoreClicked()
    {
        if (_linkButtonsDisabled) { return; }

        fsm.ChangeState(States.Leaderboard);
    }

    /// <summary>
    /// Each part is on unless its Style value is present. For example, SetStyles(Style.CloseOff,
    /// Style.LinkButtonsDisabled) shows the background, sign-in, settings and top bar, hides the
    /// close button and blocks link clicks. With Off, the whole object is deactivated and the child
    /// toggles are skipped, so the children keep their previous states.
    /// </summary>
    public static void SetStyles(params Style[] styles)
    {
        Instance._lastStyles = Instance._curStyles;
        Instance._curStyles = styles;

        bool IsGlobalPanelOn = Array.IndexOf(styles, Style.Off) == -1;
        bool IsBackgroundOn = Array.IndexOf(styles, Style.BackgroundOff) == -1;
        bool IsCloseButtonOn = Array.IndexOf(styles, Style.CloseOff) == -1;
        bool IsSettingsOn = Array.IndexOf(styles, Style.SettingsOff) == -1;
        bool IsTopBarOn = Array.IndexOf(styles, Style.TopBarOff) == -1;
        bool IsSignInOn = Array.IndexOf(styles, Style.SignInOff) == -1;
        Instance._linkButtonsDisabled = (Array.IndexOf(styles, Style.LinkButtonsDisabled) != -1);

        GlobalPanel gp = Instance;
        gp.gameObject.SetActive(IsGlobalPanelOn);
        if (IsGlobalPanelOn)
        {
            gp.backgroundPanel.SetActive(IsBackgroundOn);
            gp.closeButton.SetActive(IsCloseButtonOn);
            gp.signIn.SetActive(IsSignInOn);
            gp.settingsButton.SetActive(IsSettingsOn);
            gp.topBar.SetActive(IsTopBarOn);
            if (PlayerIOManager.IsFacebookLinked)
            {
                // Re-runs the login display with an empty alias. Because Facebook is linked, the
                // linked branch is taken and the profile is shown again.
                Instance.UpdateLoginStatus(string.Empty);
            }
        }
    }

    /// <summary>
    /// The close button calls TryGoHome directly, so only this static route is blocked while the
    /// crown store is open.
    /// </summary>
    public static void ChangeToHomeState()
    {
        if (Instance._crownsPanelOpen) { return; }
        Instance.TryGoHome();
    }

    void HandleCloseButtonClicked(GameObject go)
    {
        TryGoHome();
    }

    /// <summary>
    /// Picks the exit coroutine by whether the lives panel is open. Both coroutines end in the Home
    /// state.
    /// </summary>
    void TryGoHome()
    {
        if (hud.lifeCountPanel._isPanelOpen)
        {
            StartCoroutine(HandleExitGameCloseLives());
        }
        else
        {
            StartCoroutine(HandleExitGame());
        }
    }

    /// <summary>
    /// Hides the lives, power-up and (if shown) mulligan panels. The change to Home comes only
    /// after a 0.75-second wait following those calls.
    /// </summary>
    public IEnumerator HandleExitGameCloseLives()
    {
        hud.lifeCountPanel.HidePanel();
        hud.lifeCountPanel.ToggleLivesPanelOpen(false);
        hud.powerUpPanel.TogglePowerupPanelOpen(false);
        if (hud.mulliganPanel.mulliganShown)
        {
            hud.mulliganPanel.AnimateMulliganOut();
            hud.mulliganPanel.mulliganShown = false;
        }
        yield return new WaitForSeconds(0.75f);
        fsm.ChangeState(States.Home);
    }
    
    /// <summary>
    /// Same as HandleExitGameCloseLives, except that it closes the blitz timer instead of the lives
    /// panel.
    /// </summary>
    public IEnumerator HandleExitGame()
    {
        hud.powerUpPanel.TogglePowerupPanelOpen(false);
        hud.blitzTimerPanel.ToggleTimerOpen(false);
        if (hud.mulliganPanel.mulliganShown)
        {
            hud.mulliganPanel.AnimateMulliganOut();
            hud.mulliganPanel.mulliganShown = false;
        }
        yield return new WaitForSeconds(0.75f);
        fsm.ChangeState(States.Home);
    }

    void HandleSignInClicked(GameObject go)
    {
        if (_linkButtonsDisabled) { return; }

        if (signedIn)
        {
            DalvarenDebug.Log("You are signed in and tried to sign in by clicking your username collider again", DalvarenDebug.Priority.Low);
        }
        else
        {
            // Settings are closed before the state change. The login screen is selected after
            // AccountCreation is entered, with the prompt hidden and the create screen off.
            settingsLogic.HandleOnClose();
            fsm.ChangeState(States.AccountCreation);
            accountCreationPanel.accountPromptPanel.Hide(true);
            accountCreationPanel.createScreen.SetActive(false);
            accountCreationPanel.loginScreen.SetActive(true);
        }
    }

    void HandleOnTimeOut()
    {
        fsm.ChangeState(States.Loading);
    }

    /// <summary>
    /// If the object has no TweenScale, it returns at once and onFinished never runs, so the
    /// caller's label is not updated. Otherwise the tween is reset, its onFinished is replaced by
    /// this callback, and it plays forward.
    /// </summary>
    void PlayValueChangeAnimation(GameObject go, Action onFinished = null)
    {
        TweenScale ts = go.GetComponent<TweenScale>();
        if (ts == null) { return; }

        ts.Reset();
        ts.onFinished = delegate(UITweener tween)
        {
            if (onFinished != null)
            {
                onFinished();
            }
        };
        ts.Play(true);
    }
}
