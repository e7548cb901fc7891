/*
 * A defender placed by a scenario's obstacle data. A strafing defender walks side to side across
 * moveDistance, starting at normalizedPos of it; the others stand. The outfit is kept for the look.
 */
using UnityEngine;

public class Defender : MonoBehaviour {
	public float strafeSpeed = 1.5f;

	private ObstacleType type;
	private float moveDistance;
	private float normalizedPos;
	private DefenderOutfit outfit;
	private Vector3 origin;
	private float walked;
	private bool initialized;

	public void Initialize(ObstacleType type, float moveDistance, float normalizedPos, DefenderOutfit outfit) {
		this.type = type;
		this.moveDistance = moveDistance;
		this.normalizedPos = normalizedPos;
		this.outfit = outfit;
		origin = transform.position;
		walked = normalizedPos * moveDistance;
		initialized = true;
	}

	public void Deinitialize() {
		initialized = false;
	}

	void Update() {
		if(!initialized || type != ObstacleType.StrafingDefender || moveDistance <= 0f) {
			return;
		}
		walked += strafeSpeed * Time.deltaTime;
		transform.position = origin + transform.right * (Mathf.PingPong(walked, moveDistance) - normalizedPos * moveDistance);
	}
}
