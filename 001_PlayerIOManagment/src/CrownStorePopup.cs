/*
 * The crown store popup. Open shows it; its close button hides it and tells the caller no crowns
 * were bought. While it shows, isBlockingInput keeps kicks off. The store's packs come with their
 * job (J13).
 */
using UnityEngine;
using System;

public class CrownStorePopup : GuiPanel {
	public static bool isBlockingInput;

	public GameObject closeButton;

	public event Action OnShow = delegate { };
	public event Action OnHide = delegate { };

	private Action<bool> _onClose;

	void Start() {
		UIEventListener.Get(closeButton).onClick += go => {
			Hide(true);
			isBlockingInput = false;
			OnHide();
			if(_onClose != null)
				_onClose(false);
		};
	}

	public void Open(Action<bool> onClose = null, int crownsNeeded = 0) {
		_onClose = onClose;
		Show(true);
		isBlockingInput = true;
		OnShow();
	}
}
