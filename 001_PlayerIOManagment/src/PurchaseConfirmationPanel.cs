/*
 * A purchase confirmation dialog showing the item name and its cost. ShowPanel stores the OK and
 * cancel callbacks; the OK button, the cancel button or Escape runs one of them and hides the
 * panel.
 */
using UnityEngine;

public class PurchaseConfirmationPanel : GuiPanel {
	
	public GameObject btnOkay;
	public GameObject btnCancel;

	public UILabel lblOkayText;
	public UILabel lblItemName;
	
	private System.Action _okCallback;
	private System.Action _cancelCallback;
	private int _yOffset = 0;
	
	private void Start() {
		UIEventListener.Get(btnOkay).onClick += HandleBtnOkayOnClicked;
		UIEventListener.Get(btnCancel).onClick += HandleBtnCancelOnClicked;
	}
	
	private void Update() {
		// Escape counts as cancel unless a tutorial is running.
		if (Input.GetKeyDown(KeyCode.Escape) && !TutorialManager.Instance.IsTutorialActive) {
			HandleBtnCancelOnClicked(null);
		}
	}
	
	public void ShowPanel(string itemName, int cost, System.Action okCallback, System.Action cancelCallback, int yOffset = 0) {
		// Removes the previous offset before applying the new one, so repeated shows don't stack;
		// an old 50 is subtracted before the new yOffset is added.
		ApplyYOffset(false);
		_yOffset = 0;
		
		Show(true);

		_okCallback = okCallback;
		_cancelCallback = cancelCallback;
		lblItemName.text = itemName;
		lblOkayText.text = cost.ToString();
		
		_yOffset = yOffset;
		ApplyYOffset(true);
	}
	
	private void HandleBtnOkayOnClicked(GameObject obj) {
		if (_okCallback != null)
			_okCallback();
		// The callback may already have hidden the panel, so Hide runs only if it is still shown.
		if(isShown)
			Hide(true);
	}
	
	private void HandleBtnCancelOnClicked(GameObject obj) {
		Cancel();
	}
	
	public void Cancel() {
		if (_cancelCallback != null)
			_cancelCallback();
		// Cancel hides the panel unconditionally after its callback.
		Hide(true);
	}
	
	private void ApplyYOffset(bool apply) {
		Vector3 pos = gameObject.transform.localPosition;
		if (apply)
			pos.y += _yOffset;
		else
			pos.y -= _yOffset;
		
		gameObject.transform.localPosition = pos;
	}

}
