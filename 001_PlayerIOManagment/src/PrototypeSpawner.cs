/*
 * Picks random places on the pitch in front of the goal for generated scenarios.
 */
using UnityEngine;

public class PrototypeSpawner : MonoBehaviour {
	public Vector2 xRange = new Vector2(-12f, 12f);
	public Vector2 zRange = new Vector2(28f, 40f);

	public Vector3 GetPosition(Stage stage) {
		return new Vector3(Random.Range(xRange.x, xRange.y), 0f, Random.Range(zRange.x, zRange.y));
	}
}
