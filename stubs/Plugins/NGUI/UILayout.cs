// Stand-in for NGUI 2.x layout helpers (UIGrid, UITable, UIDraggablePanel, UICenterOnChild, NGUITools): children are laid out plainly, panels move by offsets.
using UnityEngine;

public class UIGrid : MonoBehaviour {
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow = false;

	void Start() {
		Reposition();
	}

	void Update() {
		if (repositionNow) {
			repositionNow = false;
			Reposition();
		}
	}

	// Active children in a row (or a column), one cell apart, in child order.
	public void Reposition() {
		Transform myTrans = transform;
		int n = 0;
		for (int i = 0; i < myTrans.childCount; ++i) {
			Transform t = myTrans.GetChild(i);
			if (!t.gameObject.activeSelf) continue;
			float depth = t.localPosition.z;
			t.localPosition = (arrangement == Arrangement.Horizontal) ? new Vector3(cellWidth * n, 0f, depth) : new Vector3(0f, -cellHeight * n, depth);
			++n;
		}
	}
}

public class UITable : MonoBehaviour {
	const float RowHeight = 100f;

	public bool repositionNow = false;

	void Start() {
		Reposition();
	}

	void LateUpdate() {
		if (repositionNow) {
			repositionNow = false;
			Reposition();
		}
	}

	// Active children in a column, one row apart, in child order (no widget bounds are measured).
	public void Reposition() {
		Transform myTrans = transform;
		int n = 0;
		for (int i = 0; i < myTrans.childCount; ++i) {
			Transform t = myTrans.GetChild(i);
			if (!t.gameObject.activeSelf) continue;
			Vector3 p = t.localPosition;
			t.localPosition = new Vector3(p.x, -RowHeight * n, p.z);
			++n;
		}
	}
}

[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : IgnoreTimeScale {
	public bool repositionClipping = false;
	public Vector3 currentMomentum = Vector3.zero;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	// Nothing is dragged here: only the momentum is dropped.
	public void ResetPosition() {
		currentMomentum = Vector3.zero;
	}

	// Moves the panel's content, keeping the clipped area where it was on the screen.
	public void MoveRelative(Vector3 relative) {
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p == null) return;
		Vector4 cr = p.clipRange;
		cr.x -= relative.x;
		cr.y -= relative.y;
		p.clipRange = cr;
	}
}

public class UICenterOnChild : MonoBehaviour {
	public GameObject forcedCenterObject { get; set; }

	// Moves the draggable panel above so that the forced object (else the first child) sits in its centre.
	public void Recenter() {
		UIDraggablePanel dp = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		Transform target = (forcedCenterObject != null) ? forcedCenterObject.transform : (transform.childCount > 0 ? transform.GetChild(0) : null);
		if (dp == null || target == null) return;
		Vector4 cr = dp.panel.clipRange;
		Vector3 p = dp.transform.InverseTransformPoint(target.position);
		dp.MoveRelative(new Vector3(cr.x - p.x, cr.y - p.y, 0f));
	}
}

public static class NGUITools {
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null) {
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	// "RRGGBB" at the given offset.
	public static Color ParseColor(string text, int offset = 0) {
		int r = System.Convert.ToInt32(text.Substring(offset, 2), 16);
		int g = System.Convert.ToInt32(text.Substring(offset + 2, 2), 16);
		int b = System.Convert.ToInt32(text.Substring(offset + 4, 2), 16);
		return new Color(r / 255f, g / 255f, b / 255f);
	}

	public static T FindInParents<T>(GameObject go) where T : Component {
		for (Transform t = go.transform; t != null; t = t.parent) {
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}
}
