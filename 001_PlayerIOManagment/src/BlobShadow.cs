/*
 * A flat shadow under a target: it keeps under the target at ground height (or where the target
 * first stood), sized as asked.
 */
using UnityEngine;

public class BlobShadow : MonoBehaviour {
	private Transform target;
	private bool useInitialPosition;
	private float groundHeight;
	private Vector3 initialPosition;

	public void Initialize(Vector3 size, Transform target, bool useInitialPosition, float groundHeight) {
		this.target = target;
		this.useInitialPosition = useInitialPosition;
		this.groundHeight = groundHeight;
		initialPosition = target.position;
		transform.localScale = size;
		LateUpdate();
	}

	void LateUpdate() {
		if(target == null) {
			return;
		}
		Vector3 p = useInitialPosition ? initialPosition : target.position;
		transform.position = new Vector3(p.x, groundHeight, p.z);
	}
}
