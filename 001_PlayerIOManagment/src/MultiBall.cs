/*
 * The multi-ball power-up's extra balls: they take the same kick and curl as the main ball.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiBall : MonoBehaviour {
	public List<Rigidbody> balls = new List<Rigidbody>();

	public void ApplyKick(Vector3 impulse) {
		foreach(Rigidbody ball in balls) {
			ball.isKinematic = false;
			ball.velocity = impulse;
		}
	}

	public void ApplyCurl(Vector3 curl) {
		foreach(Rigidbody ball in balls) {
			ball.velocity += curl;
		}
	}
}
