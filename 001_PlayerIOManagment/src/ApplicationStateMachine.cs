/*
 * Keeps a list of named screen states, a history of the states entered, and Enter and Exit
 * callbacks plus running targets for each state. ChangeState finds the destination by
 * case-insensitive name and checks permission bitmasks in both directions against the current
 * state. It then runs the old state's Exit callbacks and stops its targets, appends the new state
 * to history, runs its Enter callbacks, starts its targets, and raises OnStateChanged. Register
 * and UnRegister only attach callbacks and targets to states already in the list. Start calls
 * Initialize, which enters the configured default state if there is one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ApplicationStateMachine : MonoBehaviour {
	
	/// <summary>
	/// defaultState is one-based: 0 means no default, and 3 selects states[2] in Initialize.
	/// </summary>
	[HideInInspector]
	public int defaultState = 0;
	public bool debugstates = true;
	public List<ApplicationState> states = new List<ApplicationState>();
	public bool initDefault = true;
	
	/// <summary>
	/// Every successful ChangeState appends one entry, so the same state can appear many times, and
	/// the last entry is always the current state.
	/// </summary>
	private List<ApplicationState> history = new List<ApplicationState>();
	
	public ApplicationState CurrentState {
		get {
			if(history.Count >= 1)
				return history[history.Count - 1];
			else
				return null;
		}
	}
	/// <summary>
	/// Because the new state is appended before its Enter callbacks run, PreviousState inside an
	/// Enter handler is the state just left.
	/// </summary>
	public ApplicationState PreviousState {
		get {
			if(history.Count > 1)
				return history[history.Count - 2];
			else
				return null;
		}
	}
	
	public List<ApplicationState> History {
		get {
			return history;
		}
	}
	
	void Start () {
		Initialize();
	}
	
	public void Register(string stateName, Action callOnEnter, Action callOnExit) {
		Register(stateName, callOnEnter, callOnExit, null);
	}
	
	public void Register(string stateName, Action callOnEnter, Action callOnExit, ApplicationStateBase target) {
		var index = Index(stateName);
		if(index > -1) {
			states[index].Enter += callOnEnter;
			states[index].Exit += callOnExit;
			if(target != null)
				states[index].targets.Add(target);
		}
		else
			DalvarenDebug.LogError("No state in state machine '"+name+"' by the name "+stateName+" was found while registering a state!", DalvarenDebug.Priority.Always);
	}
	
	public void UnRegister(string stateName, Action callOnEnter, Action callOnExit) {
		UnRegister(stateName, callOnEnter, callOnExit, null);
	}
	
	public void UnRegister(string stateName, Action callOnEnter, Action callOnExit, ApplicationStateBase target) {
		var index = Index(stateName);
		if(index > -1) {
			states[index].Enter -= callOnEnter;
			states[index].Exit -= callOnExit;
			states[index].targets.Remove(target);
		}
		else
			DalvarenDebug.LogError("No state in state machine '"+name+"' by the name "+stateName+" was found while unregistering a state!", DalvarenDebug.Priority.Always);
	}
	
	public event Action OnStateChanged;
	public event Action OnStateChangeFromCancelled;
	public event Action OnStateChangeToCancelled;
	
	/// <summary>
	/// Both permission checks are skipped while nothing has been entered yet, so the first change
	/// may go to any state.
	/// </summary>
	public void ChangeState(string stateName) {
		var index = Index(stateName);
		
		//Do not allow transition if destination state doesn't allow transition from current state...
		if(CurrentState != null && index > -1) {
			int current = Index(CurrentState.name);
			
			// The destination's fromFlags must have the bit at the current state's index set.
			// Example: current index 1 and fromFlags 5 (binary 101) give 5 & 2 = 0, so the change
			// is cancelled and OnStateChangeFromCancelled fires.
			if(!LayerMaskContainsLayer(states[index].fromFlags, current)) {
				var newStateName = states[index].name;
				if(debugstates) DalvarenDebug.Log("Transition from " + CurrentState.name + " to " + newStateName + " is not allowed as set by " + newStateName + "'s list of valid from states. State change has been canceled.", DalvarenDebug.Priority.Low);
				if(OnStateChangeFromCancelled != null) OnStateChangeFromCancelled();
				return;
			}
			//...and vice versa
			if(!LayerMaskContainsLayer(states[current].toFlags, index)) {
				var newStateName = states[index].name;
				if(debugstates) DalvarenDebug.Log("Transition from " + CurrentState.name + " to " + newStateName + " is not allowed as set by " + newStateName + "'s list of valid destination states. State change has been canceled.", DalvarenDebug.Priority.Low);
				if(OnStateChangeToCancelled != null) OnStateChangeToCancelled();
				return;
			}
		}
		
		if(index > -1) {
			//Do Clean-Up from previous state
			if(history.Count >= 1) {
				var current = Index(CurrentState.name);
			
				if(debugstates) DalvarenDebug.Log("(-) Exited State: " + states[current].name, DalvarenDebug.Priority.Low);
				if(states[current].Exit != null) {
					states[current].Exit();
				}
				else
					if(debugstates) DalvarenDebug.Log("No objects subscribed to exit phase of " + states[current].name, DalvarenDebug.Priority.Low);
				
				for(int x = 0; x < states[current].targets.Count; x++) {
					states[current].targets[x].isRunning = false;
				}
			}
			
			history.Add(states[index]);
			
			//Apply new state
			if(debugstates) DalvarenDebug.Log("(+) Entered State: " + states[index].name, DalvarenDebug.Priority.Low);
			if(states[index].Enter != null) {
				states[index].Enter();
			}
			else
				if(debugstates) DalvarenDebug.Log("No objects subscribed to enter phase of " + stateName, DalvarenDebug.Priority.Low);
			// Targets are started only after the Enter callbacks have run, and the old targets
			// were stopped before the history changed.
			for(int x = 0; x < states[index].targets.Count; x++) {
				states[index].targets[x].isRunning = true;
			}
			
			// Broadcast State Changement
			if(OnStateChanged != null)
				OnStateChanged();
		}
		else
			DalvarenDebug.LogError("No state by that name was found in the state machine!", DalvarenDebug.Priority.Always);
	}
	
	public void Initialize() {
		// Example: defaultState 2 enters states[1] by its name, so the usual checks and callbacks
		// apply.
		if(initDefault && defaultState > 0)
			ChangeState(states[defaultState-1].name);
	}
	
	private int Index(string stateName) {
		// Returns the first match ignoring case, or -1 when no state has that name, and callers
		// treat -1 as not found.
		return states.FindIndex(delegate(ApplicationState x) {
       		return x.name.ToLower() == stateName.ToLower();
   		});
	}
	
	private bool LayerMaskContainsLayer(int mask, int layer) {
     	// Example: mask 5 (binary 101) with layer 2 gives 5 & 4 = 4, so true; with layer 1 it
     	// gives 5 & 2 = 0, so false.
     	return ((mask & (1 << layer)) != 0);
	}
}
