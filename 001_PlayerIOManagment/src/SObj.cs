/*
 * Component with empty Start and Update methods.
 */
using UnityEngine;

public class SObj : MonoBehaviour {

	void Start()
	{
	}

	void Update()
	{
	}
}
