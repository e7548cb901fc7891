/*
 * Runs one kick scenario on the field: it places the player, defenders, teammates and goalie from
 * ScenarioData, plays the approach animation with an optional bullet-time gesture, accepts a
 * swipe, then turns the kick into a goal or miss. Player animation events drive the flow:
 * HandleOnBulletTimeStart slows the animation and serves the gesture, and HandleOnApproachComplete
 * freezes the player, sets up powerups and the goal and tries to enable swipes. Swipes begin only
 * when the approach is done and the camera is PreKickUnlocked; KickHandler then supplies kick data
 * and the player's impact event releases the ball. The goal's OnGoal and OnMiss events feed
 * HandleGoal and HandleMiss, which raise this class's events and end the scenario through
 * EndScenario. The kicked, goalHappened, misshappened, _acceptingSwipes, isInBulletTime and
 * initialized flags gate every step, and Cancel resets them and destroys spawned objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FenveDex.AudioService;
using UnityEngine;
[RequireComponent(typeof (KickHandler))]
public class ScenarioLogic : BaseBehavior
{
    public static event Action<string> OnScenarioStart;
    public event Action<ScenarioLogic, float, Vector2> OnGoal;
    public event Action<ScenarioLogic> OnMiss;
    public event Action<ScenarioLogic> OnScenarioComplete;
    public event Action OnKick;
    private const float minTimeBeforeAudioScrub = 0.8f;

    /// <summary>
    /// Seconds after ball impact before FailMissCountdown forces a miss.
    /// </summary>
    public float goalTimeout = 1f;
    public float ballTrailTime = 0.42f;
    public float bulletTimeScale = 0.05f;
    public float bulletTimeTransitionSpeed = 3f;
    /// <summary>
    /// The main camera eases toward this field of view in bullet time and back to normalFOV
    /// afterwards, FOVToNormalDamp times faster.
    /// </summary>
    public float bulletTimeFOV = 55f;
    public float normalFOV = 43.5f;
    public float FOVToNormalDamp = 2.5f;
    public Goal goal;
    public PrototypePlayer player;
    public FieldCameraController cam;
    public GameObject defenderPrefab;
    public GameObject teammatePrefab;
    public GoalieController goalieController;
    public CrowdAudioController matchCrowdAudio;
    /// <summary>
    /// Animation-rate curves over normalized bullet-time progress, blended by gestureDifficulty in
    /// CalcWeightedAnimRate.
    /// </summary>
    public AnimationCurve btAnimRate_Easy;
    public AnimationCurve btAnimRate_Hard;
    public GesturePanel gesturePanel;
    public ShotFeedbackPanel shotFeedbackPanel;
    public Transform animatedBallRoot;
    /// <summary>
    /// Result of the last gesture; reset to null when a scenario ends.
    /// </summary>
    public GestureResult? gestureResult;
    public Camera screenShotCamera;
    public Hud hud;
    /// <summary>
    /// Spawned objects owned by this component; RemoveDefendersAndTeammates destroys them before
    /// each setup and on Cancel.
    /// </summary>
    private List<GameObject> defenders = new List<GameObject>();
    private List<GameObject> teammates = new List<GameObject>();
    private Rigidbody ball;
    private bool isInBulletTime;
    private ScenarioData data;
    private KickHandler kickHandler;
    private bool initialized;
    private float currentApproachAnimLength;
    private bool kicked;
    private bool goalHappened;
    private bool misshappened;
    private bool _acceptingSwipes;
    private KickData lastKick;
    private float bulletAudioScaleDownSeconds = 1f;
    private float bulletAudioScaleUpSeconds = 0.3f;
    private AudioObject bulletTimeStartAudioObject;
    private AudioObject bulletTimeLoopAudioObject;
    private float animTimeWhenBulletTimeStarted;
    /// <summary>
    /// Animation time from bullet-time start to the end of the approach; divisor of
    /// NormalizedBulletTimeStamp.
    /// </summary>
    private float BulletTimeLength;
    private DefenderOutfit defenderOutfit;
    /// <summary>
    /// Seconds spent accepting swipes; scrub updates are ignored until it reaches 0.5.
    /// </summary>
    private float timeSinceAcceptingSwipes;
    /// <summary>
    /// Counts good-goal visual events over the match; reset on scenario 0 and compared with
    /// ScenariosPerMatch for the GreatAim achievement.
    /// </summary>
    private int goodGoalCount;

    private bool ShouldDoBulletTime
    {
        get
        {
            if (data == null)
                return false;
            return data.HasBulletTimeGesture;
        }
    }

    private float NormalizedBulletTimeStamp
    {
        get
        {
            // E.g. bullet time starting at anim time 1.2 in a 2.0 approach gives a length of 0.8;
            // at anim time 1.6 this returns 0.5.
            return this.TimeInBulletTime/this.BulletTimeLength;
        }
    }

    private float TimeInBulletTime
    {
        get
        {
            return this.player.AnimTime - this.animTimeWhenBulletTimeStarted;
        }
    }

    public bool Kicked
    {
        get
        {
            return this.kicked;
        }
    }

    /// <summary>
    /// True when either outcome is recorded; the setter writes both flags, so assigning false
    /// clears both.
    /// </summary>
    public bool GoalMissHappened
    {
        get
        {
            if (!this.goalHappened)
                return this.misshappened;
            return true;
        }
        set
        {
            this.goalHappened = this.misshappened = value;
        }
    }

    public bool GoalHappened
    {
        get
        {
            return this.goalHappened;
        }
        set
        {
            this.goalHappened = value;
        }
    }

    public bool Misshappened
    {
        get
        {
            return this.misshappened;
        }
        set
        {
            this.misshappened = value;
        }
    }

    public bool AcceptingSwipes
    {
        get
        {
            // Swipes count only before a kick, before any outcome, while enabled, and not while a
            // bullet-time gesture is playing.
            return !this.kicked && !this.GoalMissHappened && (this._acceptingSwipes && !(this.ShouldDoBulletTime && this.isInBulletTime));
        }
        set
        {
            // Enabling opens HUD panels on scenario index 0 or 1 (the lives panel only in Career),
            // resets the swipe timer and arms KickHandler with ball, player and goal position;
            // disabling deinitializes KickHandler.
            if (value)
            {
                if (StageManager.matchStateData.currentScenario <= 1)
                {
                    if (StageManager.CurrentMatchType == MatchData.Type.Career)
                    {
                        this.hud.powerUpPanel.TogglePowerupPanelOpen(true);
                        this.hud.lifeCountPanel.ToggleLivesPanelOpen(true);
                    }
                    else
                    {
                        this.hud.powerUpPanel.TogglePowerupPanelOpen(true);
                        Debug.Log("Blitz playing~~~~~~~~~~~");
                    }
                }
                DalvarenDebug.LogWarning("Now Accepting Swipes", DalvarenDebug.Priority.Low);
                this.timeSinceAcceptingSwipes = 0.0f;
                this.kickHandler.Initialize(this.ball, this.player.transform, this.player.GhostBallPosition, this.data.kickType == KickType.Header, false, this.goal.bottomCenter.position);
            }
            else
                this.kickHandler.Deinitialize();
            this._acceptingSwipes = value;
        }
    }

    /// <summary>
    /// Wires once every handler that drives a scenario (player animation events, KickHandler,
    /// camera, gesture panel, goal) and resets the player.
    /// </summary>
    private void Awake()
    {
        this.ball = this.player.ballRigidbody;
        this.kickHandler = this.GetComponent<KickHandler>();
        this.kickHandler.OnKickDataReady += new Action(this.HandleOnKickDataReady);
        this.player.OnBulletTimeAnimTrigger += new Action(this.HandleOnBulletTimeStart);
        this.player.OnApproachAnimationStart += new Action<float>(this.HandleOnApproachAnimationStart);
        this.player.OnApproachAnimationComplete += new Action(this.HandleOnApproachComplete);
        this.player.OnKickImpactTrigger += new Action(this.HandlePlayerOnKickImpactTrigger);
        if ((bool) this.cam)
            this.cam.OnPreKickUnlockedStart += new Action(this.HandleCameraOnPreKickUnlockedStart);
        this.gesturePanel.OnGestureComplete += new Action<GestureResult>(this.HandleMapOnGestureComplete);
        this.goal.OnGoal += new Action<Rigidbody>(this.HandleGoal);
        this.goal.OnMiss += new Action(this.HandleMiss);
        this.goal.OnGoodGoalViz += new Action(this.HandleOnGoodGoalViz);
        this.player.Reset();
    }

    private void HandleOnGoodGoalViz()
    {
        ++this.goodGoalCount;
    }

    private void Start()
    {
        this.kickHandler.OnKickScrubUpdate += new Action<float>(this.HandleOnKickScrubUpdate);
    }

    public void Initialize(ScenarioData newData, DefenderOutfit defenderOutfit = null)
    {
        // A null outfit keeps the one set by an earlier call.
        if (defenderOutfit != null)
            this.defenderOutfit = defenderOutfit;
        this.DoInitialization(newData);
    }

    private void DoInitialization(ScenarioData newData)
    {
        DalvarenDebug.Log("Starting Scenario Initialization", DalvarenDebug.Priority.Low);
        // SetupScenario must store data first, since ShouldDoBulletTime and ApproachStart read it.
        this.SetupScenario(newData);
        if (StageManager.matchStateData.currentScenario == 0)
            this.goodGoalCount = 0;
        this.AcceptingSwipes = false;
        this.GoalMissHappened = false;
        this.kicked = false;
        this.isInBulletTime = false;
        this.ApproachStart();
        this.CameraOnStartScenario();
        PowerupManager.Deinitialize();
        Singleton<CrowdManager>.Instance.ScenarioInitialized();
        // Stops coroutines from the previous shot, such as FailMissCountdown, so they cannot end
        // this scenario.
        this.StopAllCoroutines();
        if (OnScenarioStart != null)
            OnScenarioStart(newData.name);
        GlobalPanel.RefreshScore(false);
        this.initialized = true;
        DalvarenDebug.Log("Scenario Initialized", DalvarenDebug.Priority.Low);
    }

    private void CameraOnStartScenario()
    {
        DalvarenDebug.Assert(this.cam != null);
        // The stage intro plays once; the flag is cleared as soon as it starts.
        if (StageManager.shouldIntroduceStage)
        {
            this.cam.StartMatchIntro(StageManager.currentStage);
            StageManager.shouldIntroduceStage = false;
        }
        else
            this.cam.StartScenarioIntro();
    }

    private void RemoveDefendersAndTeammates()
    {
        // Takes from the front until empty, deinitializing each object before destroying it.
        while (this.teammates.Count > 0)
        {
            GameObject gameObject = this.teammates[0];
            this.teammates.Remove(gameObject);
            gameObject.GetComponent<Teammate>().Deinitialize();
            UnityEngine.Object.Destroy(gameObject);
        }
        while (this.defenders.Count > 0)
        {
            GameObject gameObject = this.defenders[0];
            this.defenders.Remove(gameObject);
            gameObject.GetComponent<Defender>().Deinitialize();
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    private void SetupScenario(ScenarioData newData)
    {
        // Scenarios not marked positionFixed are shifted 53 units back on z; the same offset
        // applies to player, obstacles and goalie.
        Vector3 offset = new Vector3(0f, 0f, !newData.positionFixed ? -53f : 0.0f);
        this.data = newData;
        this.player.SetPosition(newData.playerPosition + offset, newData.lookAt + offset);
        this.RemoveDefendersAndTeammates();
        foreach (ObstacleData current in newData.obstacles)
        {
            // Each defender is rotated to face the player.
            Quaternion rotation = Quaternion.LookRotation(this.player.transform.position - (current.position + offset));
            GameObject defenderObject = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object) this.defenderPrefab, current.position + offset, rotation);
            defenderObject.transform.parent = Singleton<ContentLoader>.Instance.contentParent;
            this.defenders.Add(defenderObject);
            Defender defender = defenderObject.GetComponent<Defender>();
            defender.Initialize(current.type, current.moveDistance, current.normalizedPos, this.defenderOutfit);
            // A strafing defender gets a teammate at the same spot, linked to that defender.
            if (current.type == ObstacleType.StrafingDefender)
            {
                GameObject teammateObject = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object) this.teammatePrefab, current.position + offset, rotation);
                teammateObject.transform.parent = Singleton<ContentLoader>.Instance.contentParent;
                this.teammates.Add(teammateObject);
                teammateObject.GetComponent<Teammate>().Initialize(defender);
            }
        }
        // A goalie difficulty of 0 or less parks the goalie at z = -1000 instead of initializing
        // it.
        if (newData.goalieDifficulty > 0)
        {
            this.goalieController.SetGoaliePosition(newData.goaliePos + offset, Quaternion.LookRotation(newData.goaliePos + offset - (newData.playerPosition + offset)));
            this.goalieController.SetGoalieDifficulty(newData.goalieDifficulty);
            this.goalieController.Init(this.kickHandler);
        }
        else
            this.goalieController.SetGoaliePosition(new Vector3(0.0f, 0.0f, -1000f));
    }

    public void Cancel()
    {
        DalvarenDebug.Log("Canceling Scenario", DalvarenDebug.Priority.High);
        // With three or more misses the powerup panel is closed.
        if (StageManager.matchStateData.misses >= 3)
            this.hud.powerUpPanel.TogglePowerupPanelOpen(false);
        this.StopAllCoroutines();
        this.isInBulletTime = false;
        this.kicked = false;
        this.GoalMissHappened = false;
        this.initialized = false;
        this.AcceptingSwipes = false;
        this.RemoveDefendersAndTeammates();
        this.goalieController.DeInit("Scenario Cancel");
        this.player.Reset();
        PowerupManager.Deinitialize();
        this.gesturePanel.RemoveMap();
        this.goal.Deinitialize();
        DalvarenDebug.Log("Canceled Scenario", DalvarenDebug.Priority.Low);
    }

    private void HandleOnKickScrubUpdate(float progress)
    {
        // Scrubbing is ignored in the first half second of swipe input and after the kick.
        if (this.timeSinceAcceptingSwipes < 0.5f || this.kicked)
            return;
        this.player.SetScrubGoal(progress);
        this.matchCrowdAudio.UpdateCrowdPitch(progress);
    }

    public void SetAnimationSpeeds(float speed)
    {
        this.player.AnimSpeed = speed;
        for (int index = 0; index < this.defenders.Count; ++index)
        {
            if (index > 15)
                DalvarenDebug.LogWarning("Lots of Defenders to loop through", DalvarenDebug.Priority.Low);
        }
    }

    private void Update()
    {
        if (this.initialized && this.AcceptingSwipes)
            this.timeSinceAcceptingSwipes += Time.deltaTime;
        // Lerp with Time.deltaTime closes a fraction of the remaining FOV gap each frame rather
        // than a fixed step.
        if (Camera.main != null && this.isInBulletTime)
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, this.bulletTimeFOV, Time.deltaTime);
        else if (Camera.main != null)
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, this.normalFOV, Time.deltaTime*this.FOVToNormalDamp);
        this.DoApproachBulletTime();
    }

    private void FixedUpdate()
    {
        // Forces an early miss once the kicked ball is not moving toward larger z and is still
        // short of the goal line's z, unless an outcome exists or MagnetBall or MultiBall is
        // active.
        if (!this.kicked || this.GoalMissHappened || (PowerupManager.PowerupIsActive(PowerupType.MagnetBall) || PowerupManager.PowerupIsActive(PowerupType.MultiBall)) || (this.ball.velocity.z > 0.0f || this.ball.position.z >= this.goal.bottomCenter.position.z))
            return;
        this.goal.TriggerMissHelper(1);
    }

    private void ApproachStart()
    {
        // The ball stays kinematic through the approach; the impact trigger releases it.
        this.ball.isKinematic = true;
        this.player.ResetAndStart(this.data.kickType);
        this.SetAnimationSpeeds(1f);
    }

    private void HandleOnApproachAnimationStart(float len)
    {
        this.currentApproachAnimLength = len;
    }

    private void HandleOnKickDataReady()
    {
        // Once swipe data is ready the player animation takes over the kick, the goalie reacts and
        // further flicks are blocked.
        this.player.FlickKickTakeover();
        this.goalieController.PlayerKicked();
        this.kickHandler.StopNewFlicks();
    }

    private void HandlePlayerOnKickImpactTrigger()
    {
        DalvarenDebug.Assert(this.kickHandler.TheKickData.isValid);
        // Releases the ball, shows its trail and locks powerup purchasing; FailMissCountdown then
        // forces a miss if no outcome arrives within goalTimeout.
        this.ball.isKinematic = false;
        TrailRenderer trail = this.ball.GetComponent<TrailRenderer>();
        trail.enabled = true;
        trail.time = this.ballTrailTime;
        this.matchCrowdAudio.UpdateCrowdPitch(1f);
        PowerupManager.DisablePurchasing();
        if (this.hud.mulliganPanel.mulliganShown && !(this.hud.mulliganPanel.mulliganActive && StageManager.matchStateData.currentScenario == StageManager.matchStateData.ScenariosPerMatch - 1))
            DalvarenDebug.Log("working as intended", DalvarenDebug.Priority.Low);
        // Setting kicked turns off AcceptingSwipes and scrub updates and enables FixedUpdate's
        // early-miss check.
        this.kicked = true;
        PowerupManager.HandleOnKick();
        this.StartCoroutine(this.FailMissCountdown());
        this.kickHandler.ApplyKickImpact();
        // Career scenarios with a bullet-time gesture capture a screenshot 0.2 s after impact.
        if (StageManager.CurrentMatchType == MatchData.Type.Career && this.data.HasBulletTimeGesture)
            this.StartCoroutine(this.TakeScreenShot());
        this.cam.StartPostKick(this.ball.velocity.magnitude, this.kickHandler.GetWorldTarget());
        Singleton<FTUEManager>.Instance.HandleOnKick();
        if (this.OnKick == null)
            return;
        this.OnKick();
    }

    private IEnumerator TakeScreenShot()
    {
        yield return new WaitForSeconds(0.2f);
        Singleton<ScreenshotManager>.Instance.TakeScreenShot(this.screenShotCamera);
    }

    private void HandleOnApproachComplete()
    {
        // Holds the player still at the end of the approach until the swipe is taken.
        this.SetAnimationSpeeds(0f);
        // Without a bullet-time gesture the bullet-time audio starts here instead of in
        // HandleOnBulletTimeStart.
        if (!this.data.HasBulletTimeGesture)
            this.matchCrowdAudio.StartBulletTimeAudio();
        PowerupManager.Initialize(this.ball.transform, this.player.ImpactBone, this.goal.bottomCenter.position);
        // Random powerups arrive through a callback and are activated in DoSetItemPowerups.
        PlayerIOManager.AuthenticationWrapper.GetRandomPowerups(new Action<string[]>(this.DoSetItemPowerups));
        PowerupManager.FreeType = this.data.grantedPowerup;
        // A granted powerup outside Blitz and Challenge shows the powerup panel if hidden and
        // starts that powerup's tutorial.
        if (this.data.grantedPowerup != PowerupType.Undefined && StageManager.CurrentMatchType != MatchData.Type.Blitz && StageManager.CurrentMatchType != MatchData.Type.Challenge)
        {
            if (!this.hud.powerUpPanel.gameObject.activeSelf)
            {
                this.hud.powerUpPanel.gameObject.SetActive(true);
                this.hud.powerUpPanel.TogglePowerupPanelOpen(true);
            }
            Singleton<TutorialManager>.Instance.StartPowerupTutorial(this.data.grantedPowerup);
        }
        // Swipes are enabled by whichever of this call and the camera event comes second, since
        // both conditions must hold.
        this.TryStartAcceptingSwipes();
        this.isInBulletTime = false;
        this.ball.GetComponent<TrailRenderer>().time = 0.0f;
        this.goal.Initialize();
    }

    private void HandleCameraOnPreKickUnlockedStart()
    {
        this.TryStartAcceptingSwipes();
    }

    private void TryStartAcceptingSwipes()
    {
        // E.g. if the camera reaches PreKickUnlocked mid-approach, this returns and
        // HandleOnApproachComplete enables swipes later; the first check prevents re-arming
        // KickHandler.
        if (this._acceptingSwipes || this.player.IsApproaching || this.cam.GetState() != FieldCameraController.State.PreKickUnlocked)
            return;
        this.player.ghostBall.transform.position = this.player.GhostBallPosition;
        this.AcceptingSwipes = true;
        this.cam.StartPreKickLocked();
    }

    private void DoSetItemPowerups(string[] freePowerups)
    {
        if (freePowerups == null)
            return;
        foreach (string powerup in freePowerups)
        {
            // Enum.Parse throws on a name that is not a PowerupType.
            PowerupType type = (PowerupType) Enum.Parse(typeof (PowerupType), powerup);
            PowerupManager.ActivatePowerup(type, true);
        }
    }

    private void DoApproachBulletTime()
    {
        if (!this.initialized || !this.data.HasBulletTimeGesture || !this.isInBulletTime)
            return;
        this.SetAnimationSpeeds(this.CalcWeightedAnimRate());
    }

    private float CalcWeightedAnimRate()
    {
        // Linear blend of both curves at the same progress; e.g. difficulty 0.25 with easy 0.4 and
        // hard 0.2 gives 0.4×0.75 + 0.2×0.25 = 0.35.
        return this.btAnimRate_Easy.Evaluate(this.NormalizedBulletTimeStamp)*(1f - this.data.gestureDifficulty) + this.btAnimRate_Hard.Evaluate(this.NormalizedBulletTimeStamp)*this.data.gestureDifficulty;
    }

    private void HandleOnBulletTimeStart()
    {
        if (!this.data.HasBulletTimeGesture)
            return;
        DalvarenDebug.Log("ScenarioLogic Handling BulletTime Anim Event", DalvarenDebug.Priority.Low);
        this.matchCrowdAudio.StartBulletTimeAudio();
        this.animTimeWhenBulletTimeStarted = this.player.AnimTime;
        // Bullet time spans the rest of the approach animation.
        this.BulletTimeLength = this.currentApproachAnimLength - this.animTimeWhenBulletTimeStarted;
        this.isInBulletTime = true;
        // The gesture is served at the scenario's difficulty; its completion arrives in
        // HandleMapOnGestureComplete.
        this.gesturePanel.Serve(this.data.gesture, this.data.gestureDifficulty);
    }

    private void HandleMapOnGestureComplete(GestureResult result)
    {
        DalvarenDebug.Log("ScenarioLogic - Handling Gesture Complete", DalvarenDebug.Priority.Low);
        // Only a fully completed gesture grants a GoldenBall.
        if (result.percentComplete == 1f)
            PowerupManager.ActivatePowerup(PowerupType.GoldenBall, true, this.ball.transform, this.player.ImpactBone, this.goal.bottomCenter.position);
        this.gestureResult = new GestureResult?(result);
        this.isInBulletTime = false;
        this.SetAnimationSpeeds(1f);
    }

    public void EndBulletTime()
    {
        this.SetAnimationSpeeds(1f);
        this.matchCrowdAudio.StopBulletTimeAudio();
    }

    private IEnumerator FailMissCountdown()
    {
        // Fires after goalTimeout; HandleMiss ignores it if an outcome already followed the kick,
        // and StopAllCoroutines cancels it on reset.
        yield return new WaitForSeconds(this.goalTimeout);
        this.goal.TriggerMissHelper(3);
    }

    private void HandleGoal(Rigidbody scoredBall)
    {
        // Ignored before initialization or when an outcome already exists after a kick.
        if (!this.initialized || this.GoalMissHappened && this.kicked)
            return;
        float multiplier = 1f;
        // GoldenBall doubles the multiplier passed to OnGoal.
        if (PowerupManager.PowerupIsActive(PowerupType.GoldenBall))
            multiplier = 2f;
        // The hit point is expressed in the local space of the goal's bottomCenter.
        Vector3 relativeTarget = this.goal.bottomCenter.InverseTransformPoint(scoredBall.position);
        if (this.OnGoal != null)
            this.OnGoal(this, multiplier, relativeTarget);
        this.goal.ShowHitPointSprite(relativeTarget, scoredBall.position);
        PowerupManager.HandleOnGoal();
        this.matchCrowdAudio.AddGoal();
        this.EndScenario(true);
        Data.Persistent.Goals += 1;
        this.shotFeedbackPanel.HandleOnGoal();
        this.goal.Deinitialize();
    }

    private void HandleMiss()
    {
        if (!this.initialized || this.GoalMissHappened && this.kicked)
            return;
        if (this.OnMiss != null)
            this.OnMiss(this);
        PowerupManager.HandleOnMiss();
        this.matchCrowdAudio.AddMiss();
        this.EndScenario(false);
        this.shotFeedbackPanel.HandleOnMiss();
        this.goal.Deinitialize();
    }

    private void EndScenario(bool goal)
    {
        // The first outcome wins; later calls change no flags and raise no OnScenarioComplete.
        if (this.GoalMissHappened)
            return;
        this.goalHappened = goal;
        this.misshappened = !goal;
        PowerupManager.HandleScenarioEnd();
        this.ball.GetComponent<TrailRenderer>().time = 0.0f;
        this.gestureResult = new GestureResult?();
        // GreatAim is granted when good-goal events reach the match's scenario count.
        if (this.goodGoalCount >= StageManager.matchStateData.ScenariosPerMatch)
            AchievementManager.Achieve(AchievementType.GreatAim);
        if (this.OnScenarioComplete == null)
            return;
        this.OnScenarioComplete(this);
    }

    public void OnFinalScenarioOver()
    {
        // Only the goalie is deinitialized here.
        this.goalieController.DeInit("OnFinalScenarioOver");
    }
}
