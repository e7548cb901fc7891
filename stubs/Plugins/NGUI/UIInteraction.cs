// Stand-in for NGUI 2.x input components (UIEventListener, UIButtonColor, UIButton, UIButtonTween, UICheckbox, UIInput): the host's clicks arrive as the OnClick message, typing as OnInput.
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;
	public VoidDelegate onSubmit;

	void OnClick() {
		if (onClick != null) onClick(gameObject);
	}

	void OnSubmit() {
		if (onSubmit != null) onSubmit(gameObject);
	}

	public static UIEventListener Get(GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

// Colour feedback on hover and press: nothing to show here.
public class UIButtonColor : MonoBehaviour {
}

// Marks a clickable widget; the click itself reaches the object's other components as the OnClick message.
public class UIButton : UIButtonColor {
}

// Plays the tweens on its own object when told to.
public class UIButtonTween : MonoBehaviour {
	public void Play(bool forward) {
		foreach (UITweener tw in GetComponents<UITweener>()) tw.Play(forward);
	}
}

public class UICheckbox : MonoBehaviour {
	bool mChecked = true;

	public bool isChecked { get { return mChecked; } set { mChecked = value; } }

	void OnClick() {
		if (enabled) isChecked = !isChecked;
	}
}

public class UIInput : MonoBehaviour {
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }

	// Typed text as NGUI's UICamera sends it: characters are appended, '\b' deletes one, Enter submits
	// (OnSubmit is sent to this object, where UIEventListener turns it into onSubmit).
	void OnInput(string input) {
		foreach (char c in input) {
			if (c == '\b') {
				if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1);
			} else if (c == '\n' || c == '\r') {
				gameObject.SendMessage("OnSubmit", mText, SendMessageOptions.DontRequireReceiver);
			} else {
				mText += c;
			}
		}
	}
}
