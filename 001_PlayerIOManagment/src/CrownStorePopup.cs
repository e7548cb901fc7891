/*
 * The crown store popup. Open shows it with a button per crown pack (CoinValues), telling how many
 * crowns the caller lacks; a pack's button buys it from the App Store (StoreKit), and a purchase that
 * does not go through is told on messageLabel, with no crowns added. The close button hides it and
 * tells the caller no crowns were bought. While it shows, isBlockingInput keeps kicks off.
 */
using UnityEngine;
using System;

public class CrownStorePopup : GuiPanel {
	public static bool isBlockingInput;

	public GameObject closeButton;
	public UIGrid packGrid;
	public UILabel messageLabel;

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
		foreach(CoinValues pack in Enum.GetValues(typeof(CoinValues))) {
			if(pack == CoinValues.none)
				continue;
			GameObject button = new GameObject(pack.ToString());
			button.transform.parent = packGrid.transform;
			button.AddComponent<UILabel>().text = (int)pack + " [crown]";
			UIEventListener.Get(button).onClick += go => Purchase(pack);
		}
		packGrid.Reposition();
		StoreKitManager.purchaseFailedEvent += error => messageLabel.text = "Purchase failed: " + error + ". No crowns were added.";
	}

	public void Open(Action<bool> onClose = null, int crownsNeeded = 0) {
		_onClose = onClose;
		messageLabel.text = crownsNeeded > 0 ? "You need " + crownsNeeded + " more [crown]." : string.Empty;
		Show(true);
		isBlockingInput = true;
		OnShow();
	}

	void Purchase(CoinValues pack) {
		Flurry.LogEvent("Crown store pack selected: " + pack);
		StoreKitBinding.purchaseProduct(pack.ToString(), 1);
	}
}
