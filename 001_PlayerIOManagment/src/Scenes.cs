/*
 * The scenes the game's code implies, one method each. A method creates the GameObjects and
 * components its scene holds, with the values set in the inspector; the engine wires the
 * references left empty.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Scenes {
	// The game: the [UI] root, the managers and the state machine with a child per state.
	public static void Main() {
		new GameObject("Data").AddComponent<Data>();
		new GameObject("AudioController").AddComponent<AudioController>();
		new GameObject("PauseManager").AddComponent<PauseManager>();
		new GameObject("Flurry").AddComponent<Flurry>();
		new GameObject("Social").AddComponent<Social>();
		new GameObject("ChallengerModelAligner", typeof(Animation)).AddComponent<ChallengerModelAligner>();
		new GameObject("ImageCameraManager").AddComponent<ImageCameraManager>();
		new GameObject("CatalogueManager").AddComponent<CatalogueManager>();
		new GameObject("ContentLoader").AddComponent<ContentLoader>();
		new GameObject("Mannequin").AddComponent<Mannequin>();
		new GameObject("ChallengerMannequin").AddComponent<ChallengerMannequin>();
		new GameObject("BlobShadowManager").AddComponent<BlobShadowManager>();
		new GameObject("TutorialManager").AddComponent<TutorialManager>();
		new GameObject("PlayerModelAligner").AddComponent<PlayerModelAligner>();
		new GameObject("ScreenshotManager").AddComponent<ScreenshotManager>();
		new GameObject("AchievementManager").AddComponent<AchievementManager>();
		new GameObject("NotificationManager").AddComponent<NotificationManager>();
		new GameObject("JerseyManager").AddComponent<JerseyManager>();
		new GameObject("CrowdManager").AddComponent<CrowdManager>();
		new GameObject("StageManager").AddComponent<StageManager>();
		new GameObject("PlayerIOManager").AddComponent<PlayerIOManager>();
		new GameObject("TriviaManager").AddComponent<TriviaManager>();
		new GameObject("FTUEManager").AddComponent<FTUEManager>();
		new GameObject("PrizeManager").AddComponent<PrizeManager>();

		var ui = new GameObject("[UI]");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<UIDisplay>();
		Child<GuiManager>(ui, "GuiManager");
		Child<GlobalPanel>(ui, "GlobalPanel");
		Child<LoadingPanel>(ui, "LoadingPanel");
		Child<AccountCreationPanel>(ui, "AccountCreationPanel");
		Child<HomePanel>(ui, "HomePanel");
		// The top bar's ticket counters play a scale tween before they show a new count; the reward
		// popup flies to them.
		GlobalPanel topBar = ui.transform.Find("GlobalPanel").GetComponent<GlobalPanel>();
		topBar.smallTicketsAnim = Child<TweenScale>(topBar.gameObject, "smallTicketsAnim").gameObject;
		topBar.medTicketsAnim = Child<TweenScale>(topBar.gameObject, "medTicketsAnim").gameObject;
		topBar.largeTicketsAnim = Child<TweenScale>(topBar.gameObject, "largeTicketsAnim").gameObject;
		Child<RewardPopupPanel>(topBar.gameObject, "rewardPopupPanel").targets = new Transform[] {
			topBar.smallTicketsAnim.transform, topBar.medTicketsAnim.transform, topBar.largeTicketsAnim.transform };

		// The inspector's state list; Loading is first and the default (defaultState is one-based).
		var fsm = new GameObject("StateMachine").AddComponent<DalvarenFSM>();
		foreach(string name in new string[] { States.Loading, States.AccountCreation, States.Home, States.StageSelect,
			States.MatchSelect, States.SinglePlayer, States.BlitzPreMatch, States.Blitz, States.PostMatch, States.PostChallenge,
			States.ChallengePreMatch, States.Leaderboard, States.PrizeSelect, States.LockerRoom, States.Vault }) {
			var state = new ApplicationState(name);
			state.targets = new List<ApplicationStateBase>();
			fsm.states.Add(state);
		}
		fsm.defaultState = 1;
		State<LoadingLogic>(fsm);
		State<AccountCreationLogic>(fsm);
		State<HomeLogic>(fsm);
		State<StageSelectLogic>(fsm);
		State<MatchSelectLogic>(fsm);
		State<SinglePlayerLogic>(fsm);
		State<BlitzLogic>(fsm);
		State<PostMatchLogic>(fsm);
	}

	static T Child<T>(GameObject parent, string name) where T : Component {
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	// A state's child is named "<Name>Logic", and Awake takes the state's name from it.
	static void State<T>(ApplicationStateMachine fsm) where T : ApplicationStateBase {
		Child<T>(fsm.gameObject, typeof(T).Name);
	}
}
