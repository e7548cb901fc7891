// Stand-in for NGUI 2.x widgets and panels (UIWidget, UILabel, UISprite, UITexture, UIAtlas, UIPanel, UIRoot, UICamera, UISlider, Localization): they hold their values, nothing is drawn.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour {
	Color mColor = Color.white;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha { get { return mColor.a; } set { mColor.a = value; } }

	public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget {
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget {
	public string spriteName { get; set; }
	public UIAtlas atlas { get; set; }
}

public class UITexture : UIWidget {
	public Texture mainTexture { get; set; }
	public Shader shader { get; set; }
}

public class UIAtlas : MonoBehaviour {
	public Material spriteMaterial { get; set; }
}

public class UIDrawCall : MonoBehaviour {
	public enum Clipping { None, AlphaClip = 2 }
}

public class UIPanel : MonoBehaviour {
	float mAlpha = 1f;

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public UIDrawCall.Clipping clipping { get; set; }
	public Vector4 clipRange { get; set; }
	public Transform cachedTransform { get { return transform; } }
}

public class UIRoot : MonoBehaviour {
	public int manualHeight = 720;

	public int activeHeight { get { return manualHeight; } }
}

public class UICamera : MonoBehaviour {
	// The host sets these when it feeds touches; the game reads them.
	public static GameObject fallThrough;
	public static Vector2 lastTouchPosition = Vector2.zero;
}

public class UISlider : IgnoreTimeScale {
	float mValue = 1f;

	public float sliderValue { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class Localization : MonoBehaviour {
	static Localization mInst;

	public static Localization instance {
		get {
			if (mInst == null) mInst = FindObjectOfType(typeof(Localization)) as Localization;
			if (mInst == null) mInst = new GameObject("_Localization").AddComponent<Localization>();
			return mInst;
		}
	}

	public string currentLanguage { get; set; } = "English";

	protected void Awake() {
		if (mInst == null) mInst = this;
	}
}
