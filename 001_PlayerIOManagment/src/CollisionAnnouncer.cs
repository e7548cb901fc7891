/*
 * Passes this object's collisions on to listeners, with the object that was hit.
 */
using UnityEngine;
using System;

public class CollisionAnnouncer : MonoBehaviour {
	public event Action<Collision, GameObject> OnCollision;

	void OnCollisionEnter(Collision collision) {
		if(OnCollision != null) {
			OnCollision(collision, gameObject);
		}
	}
}
