/*
 * The player's own model outside the kicking scene, the twin of ChallengerModelAligner: it stands at
 * playerModelPosRef in the menus, the locker room and after a match, and is hidden while a match is played.
 */
using UnityEngine;

public class PlayerModelAligner : Singleton<PlayerModelAligner> {

	public Transform playerModelPosRef;

	void Awake() {
		RegisterSingleton(this);
		gameObject.SetActive(false);
	}

	public void SetPositionMode(PositionMode positionMode) {
		switch(positionMode) {
		case PositionMode.SinglePlayer:
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			gameObject.SetActive(false);
			break;
		default:
			transform.position = playerModelPosRef.position;
			transform.rotation = playerModelPosRef.rotation;
			gameObject.SetActive(true);
			break;
		}
	}
}
