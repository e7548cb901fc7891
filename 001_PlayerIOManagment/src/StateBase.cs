/*
 * Base of the game's state logic, joined to ApplicationStateBase: the machine's Enter runs Init
 * and its Exit runs DeInit, and fsm is the machine the state registered with. OnAwake runs once,
 * on the first enable, after Awake has found the machine.
 */
using UnityEngine;

public class StateBase : ApplicationStateBase {
	protected ApplicationStateMachine fsm { get { return stateMachine; } }

	protected virtual void OnAwake() {
	}

	protected virtual void Init() {
	}

	protected virtual void DeInit() {
	}

	protected override void Enter() {
		Init();
	}

	protected override void Exit() {
		DeInit();
	}

	protected override void OnEnabled() {
		OnAwake();
	}
}
