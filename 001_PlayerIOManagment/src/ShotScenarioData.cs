/*
 * A shot scenario's layout as ScenarioSceneController edits it: the player's and the ball's positions
 * (offsets from the area's world anchor), the ball's yaw in degrees, and the defenders.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ShotScenarioData
{
	public Vector3 playerPosition;
	public Vector3 ballPosition;
	public float ballDirection;
	public List<DefenderData> defenders = new List<DefenderData>();
}
