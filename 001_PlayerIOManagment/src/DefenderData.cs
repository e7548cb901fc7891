/*
 * Unity-serializable record of a position and a two-state mode.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DefenderData
{
	public Vector3 position;
	/// <summary>
	/// Starts as Static unless assigned otherwise.
	/// </summary>
	public Mode mode = Mode.Static;

	public enum Mode
	{
		Static,
		Approaching,
	}
}
