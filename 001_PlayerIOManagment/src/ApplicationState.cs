/*
 * Serializable description of a named state: from and to flag masks, Enter and Exit callbacks,
 * target state behaviours and an index.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[System.Serializable]
public class ApplicationState
{
	public string name;
	[HideInInspector]public bool showFroms = false;
	[HideInInspector]public bool showTos = false;
	[HideInInspector]public bool configure = false;
	/// <summary>
	/// -1 sets every bit in both masks, and the constructor resets them to it.
	/// </summary>
	public int fromFlags = -1;
	public int toFlags = -1;
	public Action Enter;
	public Action Exit;
	
	[HideInInspector]
	public List<ApplicationStateBase> targets;
	
	[HideInInspector]
	public int index;
	
	public ApplicationState(string name)
	{
		this.name = name;
		this.fromFlags = this.toFlags = -1;
	}
			
}
