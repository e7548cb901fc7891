/*
 * Base for state behaviours that hook their Enter and Exit into an ApplicationStateMachine. Awake,
 * which Unity runs before OnEnable, fills in a missing state name and takes the parent's machine
 * when none is set. This ordering means OnEnable already has a machine to register with.
 */
using UnityEngine;
using System;

public abstract class ApplicationStateBase : MonoBehaviour
{
	public ApplicationStateMachine stateMachine;
	public string stateName;
	private bool initialized = false;
	
	[HideInInspector]
	public bool isRunning = false;

	protected abstract void Enter();

	protected abstract void Exit();

	void OnEnable()
	{
		// Registration happens on every enable, as OnDisable unregisters every time; the OnEnabled
		// hook runs only on the first.
		if(stateMachine != null)
		{
			stateMachine.Register(stateName, Enter, Exit, this);
		}
		if (initialized)
			return;

		initialized = true;
		OnEnabled();
	}

	void OnDisable()
	{
		if (stateMachine != null)
		{
			stateMachine.UnRegister(stateName, Enter, Exit, this);
		}
	}
	
	void Awake()
	{
		if(stateName == string.Empty)
		{
			stateName = this.gameObject.name;
			// Cuts the lowercased name at "logic", so "MenuLogic" becomes "menu"; a name that
			// starts with "logic" is kept whole.
			int logicIndex = stateName.ToLower().IndexOf("logic");
			if(logicIndex > 0)
				stateName = stateName.ToLower().Substring(0,logicIndex);
			DalvarenDebug.LogWarning("Gameobject '"+name+"' registered name as state name since one was not provided.", DalvarenDebug.Priority.Low);
		}
		
		// transform.parent must exist at this point.
		ApplicationStateMachine stateMachine = transform.parent.GetComponent<ApplicationStateMachine>();
		if(this.stateMachine == null && stateMachine != null){
			this.stateMachine = stateMachine;
			DalvarenDebug.LogWarning("Gameobject '"+name+"' registered to parent's state machine since one was not provided.", DalvarenDebug.Priority.Low);
		}
		else if(this.stateMachine == null){
			DalvarenDebug.LogWarning("Gameobject '" + name +  "' state machine not set and parent is not a state machine to allow for automatic setup.  This state will not respond to state changes.", DalvarenDebug.Priority.Low);

		}		
	}

	protected virtual void OnEnabled()
	{
	}
}
