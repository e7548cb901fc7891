/*
 * The game's popup: a message with an OK button, and when asked a cancel button and a text input.
 * Each button is a label showing its caption. A button hides the popup, then runs its callback.
 */
using UnityEngine;
using System;

public class PopupPanel : GuiPanel {
	public UILabel messageLabel;
	public UILabel btnOk;
	public UILabel btnCancel;
	public UIInput input;

	private Action _okCallback;
	private Action _cancelCallback;

	void Start() {
		UIEventListener.Get(btnOk.gameObject).onClick += (go) => Close(_okCallback);
		UIEventListener.Get(btnCancel.gameObject).onClick += (go) => Close(_cancelCallback);
	}

	public void ShowPanel(string message) {
		ShowPanel(message, false);
	}

	public void ShowPanel(string message, bool showCancel) {
		ShowPanel(message, L.C("OK"), null, showCancel);
	}

	public void ShowPanel(string message, string okText, bool showCancel) {
		ShowPanel(message, okText, null, showCancel);
	}

	public void ShowPanel(string message, Action okCallback, bool showCancel) {
		ShowPanel(message, L.C("OK"), okCallback, showCancel);
	}

	public void ShowPanel(string message, string okText, Action okCallback, bool showCancel) {
		ShowPanel(message, okText, okCallback, L.C("CANCEL"), null, showCancel, false);
	}

	public void ShowPanel(string message, string okText, Action okCallback, string cancelText, Action cancelCallback, bool showCancel, bool showInput) {
		messageLabel.text = message;
		btnOk.text = okText;
		btnCancel.text = cancelText;
		_okCallback = okCallback;
		_cancelCallback = cancelCallback;
		btnCancel.gameObject.SetActive(showCancel);
		input.gameObject.SetActive(showInput);
		if(showInput)
			input.text = string.Empty;
		Show(true);
	}

	private void Close(Action callback) {
		Hide(true);
		if(callback != null)
			callback();
	}
}
