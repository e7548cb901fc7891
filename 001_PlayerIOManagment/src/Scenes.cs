/*
 * The game's scenes, one method each. A method creates the GameObjects and
 * components its scene holds, with the values set in the inspector; the engine wires the
 * references left empty.
 */
using UnityEngine;
using System.Collections.Generic;
using JsonFx.Json;

public static class Scenes {
	// The game: the [UI] root, the managers and the state machine with a child per state.
	public static void Main() {
		new GameObject("Data").AddComponent<Data>();
		new GameObject("AudioController").AddComponent<AudioController>();
		new GameObject("PauseManager").AddComponent<PauseManager>();
		new GameObject("Flurry").AddComponent<Flurry>();
		new GameObject("Social").AddComponent<Social>();
		// The challenger's model: its body geometry carries the face animation and the skin, its shirt geometry the shirt.
		var challenger = new GameObject("ChallengerModelAligner", typeof(Animation)).AddComponent<ChallengerModelAligner>();
		var challengerBody = Child<SkinnedMeshRenderer>(challenger.gameObject, "Player_Geo");
		challenger.playerGeoAnimation = challengerBody.gameObject.AddComponent<Animation>();
		new GameObject("ImageCameraManager").AddComponent<ImageCameraManager>();
		new GameObject("CatalogueManager").AddComponent<CatalogueManager>();
		new GameObject("ContentLoader").AddComponent<ContentLoader>();
		new GameObject("Mannequin").AddComponent<Mannequin>();
		var challengerDress = new GameObject("ChallengerMannequin").AddComponent<ChallengerMannequin>();
		challengerDress.skinRenderer = challengerBody;
		challengerDress.shirtRenderer = Child<SkinnedMeshRenderer>(challenger.gameObject, "Shirt_Geo");
		new GameObject("BlobShadowManager").AddComponent<BlobShadowManager>();
		// The tutorial steps of the first-time match, children of the manager that plays them by name.
		var tutorials = new GameObject("TutorialManager").AddComponent<TutorialManager>();
		TutorialStep(tutorials, FlurryEvents.FTUE_FLICK, "Swipe up across the ball to kick it into the goal!");
		TutorialStep(tutorials, FlurryEvents.FTUE_CURL, "Swipe in an arc to curl the ball!");
		TutorialStep(tutorials, FlurryEvents.FTUE_TARGET, "Aim away from the centre: shots near the posts score more!");
		new GameObject("PlayerModelAligner").AddComponent<PlayerModelAligner>();
		new GameObject("ScreenshotManager").AddComponent<ScreenshotManager>();
		new GameObject("AchievementManager").AddComponent<AchievementManager>().availableAchievements = Achievements();
		// The reminders' messages, in the order of Notification; {0} is a prize's title.
		new GameObject("NotificationManager").AddComponent<NotificationManager>().notificationMessages = new string[] {
			"Your blitz score is in.", "The blitz results are in: see your rank!", "A new blitz is open: play now!",
			"The drawing for {0} is in 4 days.", "The drawing for {0} is tomorrow!", "The drawing for {0} is today!",
			"The winner of {0} is announced!", "Your team misses you: come back and play!", "Come back for a match!",
			"Your next match is waiting!" };
		new GameObject("JerseyManager").AddComponent<JerseyManager>();
		new GameObject("CrowdManager").AddComponent<CrowdManager>();
		new GameObject("StageManager").AddComponent<StageManager>();
		new GameObject("PlayerIOManager").AddComponent<PlayerIOManager>();
		new GameObject("TriviaManager").AddComponent<TriviaManager>();
		Child<FTUEGestureFxHelper>(new GameObject("FTUEManager").AddComponent<FTUEManager>().gameObject, "gestureFx");
		new GameObject("PrizeManager").AddComponent<PrizeManager>();
		new GameObject("RewardManager").AddComponent<RewardManager>();
		// The skin loader's material sets, one per skin type (blank art): the mannequin's skin needs them.
		SkinLoader skinLoader = new GameObject("SkinLoader").AddComponent<SkinLoader>();
		List<SkinMaterialSet> skinSets = new List<SkinMaterialSet>();
		foreach(SkinType type in System.Enum.GetValues(typeof(SkinType)))
			skinSets.Add(new SkinMaterialSet { type = type, skin = new Material(Shader.Find("Diffuse")), eyes = new Material(Shader.Find("Diffuse")) });
		skinLoader.skinSets = skinSets.ToArray();

		Pitch();

		var ui = new GameObject("[UI]");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<UIDisplay>();
		Child<GuiManager>(ui, "GuiManager");
		GlobalPanel topBar = Child<GlobalPanel>(ui, "GlobalPanel");
		Child<LoadingPanel>(ui, "LoadingPanel");
		Child<AccountCreationPanel>(ui, "AccountCreationPanel");
		Child<HomePanel>(ui, "HomePanel");
		// NGUI draws [UI] with a camera of its own; with two cameras in the scene, no other Camera field
		// (the jersey's) is wired to the pitch's camera, which it would turn off.
		Child<Camera>(ui, "Camera");
		// A UITweener is abstract, so the engine wires none: the stage list's tweens and its slot template's.
		var stages = Child<StageSelectPanel>(ui, "StageSelectPanel");
		stages.bOverlay = Child<TweenAlpha>(stages.gameObject, "bOverlay");
		stages.stageSlot = Child<StageSlot>(stages.gameObject, "stageSlot");
		stages.stageSlot.trophyAnimation = Child<TweenScale>(stages.stageSlot.gameObject, "trophyAnimation");
		Child<MatchSelectPanel>(ui, "MatchSelectPanel");
		Child<PostMatchPanel>(ui, "PostMatchPanel");
		Child<TutorialPanel>(ui, "TutorialPanel");
		// The settings overlay that the top bar's settings button opens. The account, Facebook, password change and debug
		// widgets sit in the groups its UpdateUI shows or hides (each wired to the object of its name).
		var settings = Child<SettingsPanel>(Child<SettingsLogic>(ui, "SettingsLogic").gameObject, "SettingsPanel");
		Node(Node(settings.gameObject, "createNewAccountPanel"), "createNewAccountButton");
		Node(Node(settings.gameObject, "facebookPanel"), "facebookButton");
		GameObject password = Node(settings.gameObject, "pcPanel"), debug = Node(settings.gameObject, "debugPanel");
		foreach(string name in new string[] { "pcButton", "pcOldPassInput", "pcNewPassInput" }) {
			Node(password, name);
		}
		foreach(string name in new string[] { "debugClearButton", "unlockAllMatchesCheck", "debugOverlaysCheck", "debugHardGoalies" }) {
			Node(debug, name);
		}
		Child<BlitzPreMatchPanel>(ui, "BlitzPreMatchPanel");
		Child<ChallengePreMatchPanel>(ui, "ChallengePreMatchPanel");
		Child<PostChallengePanel>(ui, "PostChallengePanel");
		// The Hud's feedback and timer panels are the ones ScenarioLogic and BlitzLogic show too; the
		// power-up bar slides in, LifeCountPanel plays a tween per life.
		var hud = Child<Hud>(ui, "Hud");
		// The gesture's path loops for the first-time match's hint that walks it.
		var gesture = Child<GesturePanel>(hud.gameObject, "GesturePanel");
		gesture.spline = Child<BaseSpline>(gesture.gameObject, "spline");
		gesture.spline.wrapMode = BaseSpline.SplineWrapMode.Repeat;
		Child<ShotFeedbackPanel>(hud.gameObject, "ShotFeedbackPanel");
		Child<BlitzTimerPanel>(hud.gameObject, "BlitzTimerPanel");
		var powerUps = Child<PowerUpPanel>(hud.gameObject, "PowerUpPanel");
		powerUps.powerupPanelAnimation = new TweenPosition[] { Child<TweenPosition>(powerUps.gameObject, "powerupPanelAnimation") };
		// One slot per power-up in the bar's grid, named for its type, with its price label and button (with two
		// grids made here, no other grid field is wired to this one).
		stages.grid = Child<UIGrid>(stages.gameObject, "grid");
		powerUps.powerUpGrid = Child<UIGrid>(powerUps.gameObject, "powerUpGrid");
		foreach(PowerupType type in new PowerupType[] { PowerupType.FireBall, PowerupType.MagnetBall, PowerupType.GoldenBall, PowerupType.FreezeBall, PowerupType.MultiBall }) {
			var slot = Child<PowerupSlot>(powerUps.powerUpGrid.gameObject, type.ToString());
			slot.type = type;
			slot.costLabel = Child<UILabel>(slot.gameObject, "costLabel");
			slot.buttonCollider = slot.gameObject.AddComponent<BoxCollider>();
		}
		new GameObject("PowerupAudioController").AddComponent<PowerupAudioController>();
		var life = Child<LifeCountPanel>(hud.gameObject, "LifeCountPanel");
		life.lifeAnimations = new UITweener[3];
		for(int i = 0; i < 3; i++) life.lifeAnimations[i] = Child<TweenAlpha>(life.gameObject, "Life" + i);
		// The top bar's ticket counters play a scale tween before they show a new count; the reward
		// popup flies to them.
		topBar.smallTicketsAnim = Child<TweenScale>(topBar.gameObject, "smallTicketsAnim").gameObject;
		topBar.medTicketsAnim = Child<TweenScale>(topBar.gameObject, "medTicketsAnim").gameObject;
		topBar.largeTicketsAnim = Child<TweenScale>(topBar.gameObject, "largeTicketsAnim").gameObject;
		// The challenge's two scores start at 0 and, like the tickets, play a scale tween before they change.
		topBar.challengeScoreButton = Child<TweenScale>(topBar.gameObject, "challengeScoreButton").gameObject;
		topBar.challengerScoreButton = Child<TweenScale>(topBar.gameObject, "challengerScoreButton").gameObject;
		topBar.challengeScore = Child<UILabel>(topBar.gameObject, "challengeScore");
		topBar.opponentScore = Child<UILabel>(topBar.gameObject, "opponentScore");
		topBar.challengeScore.text = topBar.opponentScore.text = "0";
		Child<RewardPopupPanel>(topBar.gameObject, "rewardPopupPanel").targets = new Transform[] {
			topBar.smallTicketsAnim.transform, topBar.medTicketsAnim.transform, topBar.largeTicketsAnim.transform };
		Leaderboard(ui);
		// The achievement toasts: GuiManager starts AchievementPanel; each takes an earned achievement's text.
		Child<AchievementPanel>(ui, "AchievementPanel");
		Child<AchievementFeedbackPanel>(ui, "AchievementFeedbackPanel");

		LockerRoomAndVault(ui);
		// The prize screens: the marquee (its slot template held inactive, its grid and panels set), the prize card and the drawing panel's five
		// reels, each spinning a tween over its symbols.
		var prizeSlot = Child<PrizeSlot>(Child<PrizeSelectPanel>(ui, "PrizeSelectPanel").gameObject, "prizeSlot");
		prizeSlot.prizeAtlasDesaturated = Child<UIAtlas>(prizeSlot.gameObject, "prizeAtlasDesaturated");
		prizeSlot.prizeAtlasDesaturated.spriteMaterial = new Material(Shader.Find("Diffuse"));
		var marquee = Child<PrizeMarqueePanel>(ui, "PrizeMarqueePanel");
		marquee.prizeMarqueeSlot = Child<PrizeMarqueeSlot>(marquee.gameObject, "prizeMarqueeSlot");
		marquee.prizeMarqueeSlot.gameObject.SetActive(false);
		marquee.prizeMarqueeGrid = Child<UIGrid>(marquee.gameObject, "prizeMarqueeGrid");
		marquee.dragPanel = Child<UIDraggablePanel>(marquee.gameObject, "dragPanel");
		marquee.clippedPanel = Child<UIPanel>(marquee.gameObject, "clippedPanel");
		var drawing = Child<PrizeDrawingPanel>(ui, "PrizeDrawingPanel");
		drawing.slots = new PrizeDrawingSlot[5];
		for(int i = 0; i < 5; i++) {
			drawing.slots[i] = Child<PrizeDrawingSlot>(drawing.gameObject, "Reel" + i);
			drawing.slots[i].anims = new UITweener[] { Child<TweenPosition>(drawing.slots[i].gameObject, "spin") };
			drawing.slots[i].sprites = new UISprite[] { Child<UISprite>(drawing.slots[i].gameObject, "symbol0"), Child<UISprite>(drawing.slots[i].gameObject, "symbol1") };
		}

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
		State<BlitzPreMatchLogic>(fsm);
		State<BlitzLogic>(fsm);
		State<PostMatchLogic>(fsm);
		State<PostChallengeLogic>(fsm);
		State<ChallengePreMatchLogic>(fsm);
		State<LockerRoomLogic>(fsm);
		State<VaultLogic>(fsm);
		State<PrizeSelectLogic>(fsm);
		State<LeaderboardLogic>(fsm);
	}

	// The admin tools for the prize drawings: each connects the player (PlayerIOManager) and reads the listings (PrizeManager).
	public static void PrizeSync() {
		PrizeAdmin().AddComponent<PrizeSync>();
	}

	public static void TicketRemove() {
		new GameObject("TicketRemove").AddComponent<TicketRemove>();
	}

	public static void Drawing() {
		PrizeAdmin().AddComponent<Drawing>();
	}

	public static void DrawingValidator() {
		PrizeAdmin().AddComponent<DrawingValidator>();
	}

	static GameObject PrizeAdmin() {
		new GameObject("Data").AddComponent<Data>();
		new GameObject("PlayerIOManager").AddComponent<PlayerIOManager>();
		new GameObject("PrizeManager").AddComponent<PrizeManager>();
		return new GameObject("Admin");
	}

	// The locker room: its panel (the item list with its slot template, the jersey panel with a slot per colour), its
	// camera's dolly nodes; the video vault's panel with its slot template and the unlock popup. Templates wait under an
	// inactive holder, as prefabs wait outside a scene. Each grid and drag panel is set, so none is wired to another's.
	static void LockerRoomAndVault(GameObject ui) {
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		var locker = Child<LockerRoomPanel>(ui, "LockerRoomPanel");
		var items = Child<ItemPanel>(locker.gameObject, "itemPanel");
		items.gameObject.AddComponent<UIDraggablePanel>();
		items.itemGrid = Child<UIGrid>(items.gameObject, "itemGrid");
		items.itemSlotPrefab = Child<ItemSlot>(prefabs, "itemSlot").gameObject;
		var jersey = Child<CustomJerseyPanel>(locker.gameObject, "customJerseyPanel");
		jersey.gameObject.AddComponent<TweenPosition>();
		jersey.toggleOpenButton = Child<UIButtonTween>(jersey.gameObject, "toggleOpenButton").gameObject;
		jersey.colorGrid = Child<UIGrid>(jersey.gameObject, "colorGrid");
		foreach(CustomJerseyColor color in System.Enum.GetValues(typeof(CustomJerseyColor)))
			Child<CustomJerseyColorSlot>(jersey.colorGrid.gameObject, color.ToString()).jerseyColor = color;
		var dolly = new GameObject("LockerRoomCamera").AddComponent<LockerRoomCamera>().GetComponent<CameraDolly>();
		foreach(string node in new string[] { "Default", "Head", "Shirt", "Shorts", "Shoes", "Skin", "Custom Jersey" })
			dolly.Add(node);
		var vault = Child<VaultPanel>(ui, "VaultPanel");
		vault.vaultSlotPrefab = Child<VaultSlot>(prefabs, "vaultSlot").gameObject;
		vault.grid = Child<UIGrid>(vault.gameObject, "grid");
		vault.dragPanel = vault.grid.gameObject.AddComponent<UIDraggablePanel>();
		Child<UnlockPopup>(ui, "UnlockPopup").gameObject.SetActive(false);
	}

	// The leaderboard: two radio groups (category: Career by default; range: User by default) and the slot list, whose
	// slot template waits under an inactive holder as a prefab would.
	static void Leaderboard(GameObject ui) {
		var board = Child<LeaderboardPanel>(ui, "LeaderboardPanel");
		GameObject categories = Node(board.gameObject, "categories"), ranges = Node(board.gameObject, "ranges");
		board.btnCareer = RadioButton(categories, "btnCareer", "CAREER", true);
		board.btnBlitz = RadioButton(categories, "btnBlitz", "BLITZ", false);
		board.btnChallenge = RadioButton(categories, "btnChallenge", "CHALLENGE", false);
		board.btnUserScores = RadioButton(ranges, "btnUserScores", "ME", true);
		board.btnFriendScores = RadioButton(ranges, "btnFriendScores", "FRIENDS", false);
		board.btnTopScores = RadioButton(ranges, "btnTopScores", "TOP", false);
		board.buttonColliders = board.GetComponentsInChildren<BoxCollider>();
		board.blitzCountdown = Node(board.gameObject, "blitzCountdown");
		board.countdownLabel = Child<UILabel>(board.blitzCountdown, "countdownLabel");
		var slots = Child<LeaderboardSlotPanel>(board.gameObject, "leaderboardSlotPanel");
		slots.gameObject.AddComponent<UIDraggablePanel>();
		slots.leaderBoardSlotGrid = Child<UIGrid>(slots.gameObject, "grid");
		GameObject templates = Node(slots.gameObject, "templates");
		templates.SetActive(false);
		slots.leaderBoardSlotPrefab = Child<LeaderboardSlot>(templates, "leaderboardSlot").gameObject;
	}

	static GameObject RadioButton(GameObject group, string name, string caption, bool isDefault) {
		var radio = Child<GuiRadioButton>(group, name);
		radio.radioGroupRoot = group.transform;
		radio.isDefault = isDefault;
		radio.gameObject.AddComponent<BoxCollider>();
		var button = radio.GetComponent<GuiButton>();
		button.label = Child<UILabel>(radio.gameObject, "label");
		button.label.text = caption;
		button.sprite = Child<UISprite>(radio.gameObject, "sprite");
		button.sprite.spriteName = "button";
		button.toggleSpriteName = "buttonDown";
		return radio.gameObject;
	}

	// The pitch: the goal at the origin, its mouth facing -z (the match data files use these coordinates), the ball, the
	// player, the goalie, the camera with a match intro per stage, and one Match that SinglePlayerLogic and BlitzLogic share.
	static void Pitch() {
		var ball = new GameObject("Ball");
		ball.AddComponent<TrailRenderer>();
		ball.AddComponent<CollisionAnnouncer>();
		var player = new GameObject("Player").AddComponent<PrototypePlayer>();
		player.ballRigidbody = ball.AddComponent<Rigidbody>();
		player.ghostBall = new GameObject("GhostBall");
		var goal = new GameObject("Goal").AddComponent<Goal>();
		new GameObject("Goalie").AddComponent<GoalieController>();
		var cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		var fc = cam.AddComponent<FieldCameraController>();
		fc.m_player = player;
		fc.m_playerFollowBone = player.transform;
		fc.m_goal = goal.transform;
		fc.m_ghostBall = player.ghostBall.transform;
		fc.m_ball = ball.transform;
		fc.m_kickCameraOffset = new Vector3(0, 2.5f, -5f);
		fc.m_kickCameraPitch = 8f;
		for(int i = 0; i < 4; i++) {
			var rec = new FieldCameraController.StageCameraRecord();
			rec.matchIntroDuration = 1.5f;
			rec.matchIntroKeyframes = new FieldCameraController.Keyframe[] {
				new FieldCameraController.Keyframe { position = new Vector3(-15, 10, -10), rotation = Quaternion.LookRotation(new Vector3(15, -9, -5)) },
				new FieldCameraController.Keyframe { position = new Vector3(0, 6, -40), rotation = Quaternion.LookRotation(new Vector3(0, -3, 25)) } };
			fc.m_stageCameraRecords.Add(rec);
		}
		// The spectators' stand, raised behind the goal, and a water jug beside the goal: a ball flying into either (a shot
		// high over the bar, one low and wide of the post) earns its achievement.
		ball.tag = "Ball";
		ball.AddComponent<SphereCollider>().radius = 0.11f;
		var spectators = new GameObject("Spectators");
		spectators.transform.position = new Vector3(0, 6, 6);
		var stand = spectators.AddComponent<BoxCollider>();
		stand.size = new Vector3(24, 6, 6);
		stand.isTrigger = true;
		spectators.AddComponent<SpectatorBall>();
		var jug = new GameObject("WaterJug");
		jug.transform.position = new Vector3(-5, 0.3f, 1);
		jug.AddComponent<BoxCollider>().isTrigger = true;
		jug.AddComponent<AchievementCollisionHandler>().achievementToUnlock = AchievementType.WaterJug;
		var match = new GameObject("Match");
		match.AddComponent<ScenarioLogic>().screenShotCamera = cam.GetComponent<Camera>();
		match.AddComponent<MatchLogic>();
	}

	// The admin tool writing the game's data to the server: AllSync with a child per SyncBase.
	public static void AllSync() {
		new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("AchievementManager").AddComponent<AchievementManager>().availableAchievements = Achievements();
		var all = new GameObject("AllSync").AddComponent<global::AllSync>();
		all.syncs = new SyncBase[] { Sync<AchievementSync>(all, "Achievements"), Sync<ClothingSync>(all, "Clothing"),
			Sync<MatchSync>(all, "Matches"), Sync<MiscPayvaultSync>(all, "MiscPayvault"), Sync<RewardSync>(all, "Rewards"), Sync<VaultSync>(all, "Videos") };
	}

	static SyncBase Sync<T>(global::AllSync all, string syncName) where T : SyncBase {
		T sync = Child<T>(all.gameObject, typeof(T).Name);
		sync.syncName = syncName;
		return sync;
	}

	// The achievements as the inspector lists them (title, description, reward package from RewardDatabase.json), kept in
	// Resources/Achievements.json.
	static AchievementData[] Achievements() {
		return JsonReader.Deserialize<AchievementData[]>(Resources.Load<TextAsset>("Achievements").text);
	}

	// Sends a test push notification as the admin.
	public static void NotificationAdmin() {
		new GameObject("Data").AddComponent<Data>();
		new GameObject("PlayerIOManager").AddComponent<PlayerIOManager>();
		new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("NotificationAdmin").AddComponent<global::NotificationAdmin>();
	}

	// Test scene: dresses the mannequin from the article catalogue, one toolbar tab per article list.
	public static void MannequinUI() {
		new GameObject("Mannequin").AddComponent<Mannequin>();
		new GameObject("MannequinUI").AddComponent<global::MannequinUI>();
	}

	// Test scene: prints the article catalogue.
	public static void SerObjGUI() {
		new GameObject("SerObjGUI").AddComponent<global::SerObjGUI>();
	}

	// Test scene: the image camera's capture buttons, with a custom camera and a turning object.
	public static void ImageCameraTest() {
		new GameObject("ImageCameraManager").AddComponent<ImageCameraManager>();
		new GameObject("customCamera").AddComponent<Camera>();
		new GameObject("ImageCameraTest").AddComponent<global::ImageCameraTest>().animatedObject = new GameObject("Cube");
	}

	// Test scene: a shot scenario's layout (gizmos, drawn in the editor only).
	public static void ScenarioSceneController() {
		var player = new GameObject("Player").transform;
		var ball = new GameObject("Ball").transform;
		var scene = new GameObject("ScenarioSceneController").AddComponent<global::ScenarioSceneController>();
		scene.player = player;
		scene.ball = ball;
	}

	static T Child<T>(GameObject parent, string name) where T : Component {
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	static void TutorialStep(TutorialManager manager, string name, string instructions) {
		var step = Child<Tutorial>(manager.gameObject, name);
		step.Instructions = instructions;
		step.screenPos = Tutorial.ScreenPosition.Top;
	}

	static GameObject Node(GameObject parent, string name) {
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// A state's child is named "<Name>Logic", and Awake takes the state's name from it.
	static void State<T>(ApplicationStateMachine fsm) where T : ApplicationStateBase {
		Child<T>(fsm.gameObject, typeof(T).Name);
	}
}
