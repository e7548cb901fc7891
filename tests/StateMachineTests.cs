using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The job tests run the host in real time: one at a time, so that they do not starve each other of the two cores.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game's states as Scenes builds them: a DalvarenFSM with one StateBase child per state.</summary>
[Collection("Engine")]
public class StateMachineTests {
	static readonly List<string> log = new List<string>();

	class RecordingLogic : StateBase {
		protected override void Init() { log.Add("init " + stateName + (isRunning ? " running" : "")); }
		protected override void DeInit() { log.Add("deinit " + stateName + (isRunning ? " running" : "")); }
	}

	static DalvarenFSM Build(params int[] fromFlags) {
		DalvarenFSM fsm = null;
		EngineHost.BuildScene(() => {
			fsm = new GameObject("StateMachine").AddComponent<DalvarenFSM>();
			string[] names = { "Loading", "Home", "Vault" };
			for (int i = 0; i < names.Length; i++) {
				var state = new ApplicationState(names[i]) { targets = new List<ApplicationStateBase>() };
				state.fromFlags = fromFlags[i];
				fsm.states.Add(state);
				var go = new GameObject(names[i] + "Logic");
				go.transform.parent = fsm.transform;
				go.AddComponent<RecordingLogic>();
			}
			fsm.defaultState = 1;
		});
		log.Clear();
		EngineHost.Frame();
		return fsm;
	}

	[Fact]
	public void DefaultStateIsEnteredAndChangesRunExitBeforeEnter() {
		var fsm = Build(-1, -1, -1);
		Assert.Equal(new[] { "init loading" }, log);
		fsm.ChangeState("HOME");
		Assert.Equal(new[] { "init loading", "deinit loading running", "init home" }, log);
		Assert.Equal("Home", fsm.CurrentState.name);
		Assert.Equal("Loading", fsm.PreviousState.name);
		Assert.True(fsm.GetComponentsInChildren<RecordingLogic>()[1].isRunning);
		Assert.False(fsm.GetComponentsInChildren<RecordingLogic>()[0].isRunning);
	}

	[Fact]
	public void PermissionMasksCancelTransitionsInBothDirections() {
		// Vault may only be entered from Home (bit 1); Home's toFlags then bar going back to Loading.
		var fsm = Build(-1, -1, 1 << 1);
		int fromCancelled = 0, toCancelled = 0;
		fsm.OnStateChangeFromCancelled += () => fromCancelled++;
		fsm.OnStateChangeToCancelled += () => toCancelled++;
		fsm.ChangeState("Vault");
		Assert.Equal("Loading", fsm.CurrentState.name);
		Assert.Equal(1, fromCancelled);
		fsm.ChangeState("Home");
		fsm.states[1].toFlags = 1 << 2;
		fsm.ChangeState("Loading");
		Assert.Equal(1, toCancelled);
		fsm.ChangeState("Vault");
		Assert.Equal("Vault", fsm.CurrentState.name);
		Assert.Equal(3, fsm.History.Count);
	}

	[Fact]
	public void AStateDisabledAndEnabledAgainAndCallbacksRegisteredWithoutATargetBothRun() {
		var fsm = Build(-1, -1, -1);
		GameObject vault = fsm.transform.Find("VaultLogic").gameObject;
		vault.SetActive(false);
		vault.SetActive(true);
		int homeEntered = 0;
		fsm.Register("Home", () => homeEntered++, () => { });
		fsm.ChangeState("Vault");
		fsm.ChangeState("Home");
		fsm.ChangeState("Vault");
		Assert.Equal(new[] { "init loading", "deinit loading running", "init vault", "deinit vault running", "init home", "deinit home running", "init vault" }, log);
		Assert.Equal(1, homeEntered);
	}
}
