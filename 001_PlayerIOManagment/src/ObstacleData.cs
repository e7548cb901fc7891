/*
 * Serializable record of one obstacle in a scenario: its id, type, position, move distance, and a
 * normalized position that the four-argument constructor sets to 0.5.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ObstacleData {
    public int id;
    public ObstacleType type;
    public Vector3 position;
    public float moveDistance;
    public float normalizedPos;
    


	public ObstacleData(int id, ObstacleType type, Vector3 position, float moveDistance) // param lists primarily for ease use in editor
		: this(id, type, position, moveDistance, 0.5f) {}

	public ObstacleData(int id, ObstacleType type, Vector3 position, float moveDistance, float normalizedPos) {
        this.id = id;
        this.type = type;
        this.position = position;
        this.moveDistance = moveDistance;
        this.normalizedPos = normalizedPos;
    }

	public ObstacleData self {
		get {
			return this;
		}
	}
	
	/// <summary>
	/// normalizedPos is left out of this text.
	/// </summary>
	public override string ToString() {
        return "ObstacleData - ID: " + id + ", Type: " + type + ", Pos: " + position + ", MoveDistance" + moveDistance;
    }
}
