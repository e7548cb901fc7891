/*
 * A teammate paired with a strafing defender: it keeps beside the defender it marks.
 */
using UnityEngine;

public class Teammate : MonoBehaviour {
	public Vector3 offset = new Vector3(1.2f, 0f, 0f);

	private Defender defender;

	public void Initialize(Defender defender) {
		this.defender = defender;
	}

	public void Deinitialize() {
		defender = null;
	}

	void LateUpdate() {
		if(defender != null) {
			transform.position = defender.transform.position + defender.transform.rotation * offset;
		}
	}
}
