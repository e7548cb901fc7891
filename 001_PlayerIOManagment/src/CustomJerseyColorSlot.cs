/*
 * Draws one jersey color swatch and handles its selection. The rainbow swatch starts locked unless
 * the PayVault holds "RainbowText", and it fetches its price from the database. Clicking an
 * unlocked swatch applies and saves the color. Clicking a locked one previews the color and opens
 * a purchase confirmation, then unlocks the swatch on success or restores the previous color on
 * cancel or failure.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CustomJerseyColorSlot : MonoBehaviour {
	
	public UISprite colorSprite;
	public UISprite lockSprite;
	public UILabel costLabel;

	public CustomJerseyColor jerseyColor = CustomJerseyColor.WHITE;
	public int cost;
	public bool editorUpdateUI = false;
	
	private bool isLocked = false;
	private bool costRetrieved = false;
	
	/// <summary>
	/// Static, so it is shared by every slot: while any purchase popup or purchase is pending,
	/// clicks on all slots are ignored.
	/// </summary>
	private static bool purchaseInProgress = false;
	
	void Start() {
		if(!costRetrieved && jerseyColor == CustomJerseyColor.RAINBOW) {
			// The price may arrive after Start's own UpdateUI, so the callback redraws to show the
			// cost.
			PlayerIOManager.Database.GetItemPrice("RainbowText", delegate(int price) {
				cost = price;
				costRetrieved = true;
				UpdateUI();
			});
		} else {
			costRetrieved = true;
		}
        
		UIEventListener.Get(colorSprite.gameObject).onClick += (GameObject GameObject) => {
		    HandleOnClick();
		};
		
		isLocked = false;		
		if(jerseyColor == CustomJerseyColor.RAINBOW 
			&& !PlayerIOManager.AuthenticatedConnection.Client.PayVault.Has("RainbowText")) {
			isLocked = true;
		}
		
		UpdateUI();	
	}
	
	void UpdateUI() {		
		Color normalColor = NGUITools.ParseColor(CustomJerseyColorStrings.colorStrings[(int)jerseyColor]);
		Color color = Color.Lerp(normalColor, Color.white, 0.1f);
		colorSprite.color = color;

		lockSprite.gameObject.SetActive(isLocked);
		
		if(isLocked) {
			colorSprite.color = Color.gray;
		}
		
		// The cost label appears only for a locked swatch with a known positive price.
		if(cost > 0 && isLocked) {
			costLabel.gameObject.SetActive(true);
			costLabel.text = cost.ToString() + "[crown]";
		} else {
			costLabel.gameObject.SetActive(false);
		}
	}
	
	// Helper function for tweaking UI in editor without the need to enter play mode :)
	void Update() {
		if(editorUpdateUI) {
			editorUpdateUI = false;
			UpdateUI();
		}
	}
	
	void HandleOnClick() {
		if(purchaseInProgress) {
			return;
		}
		
		if(isLocked) {			
			purchaseInProgress = true;
			// The current color is saved before the preview so cancel or a failed purchase can put
			// it back.
			CustomJerseyColor lastColor = Singleton<JerseyManager>.Instance.jerseyColor;
			JerseyManager.SetJerseyColor(jerseyColor);
			Singleton<GuiManager>.Instance.ShowPurchaseConfirmation(L.C("Rainbow Colors"), cost, delegate() {
				HandlePurchasePopupOkay(lastColor);
			}, delegate() {
				HandlePurchasePopupCancel(lastColor);
			});
		} else {			
			SetColor(jerseyColor, false);
		}
	}
	
	void HandlePurchasePopupOkay(CustomJerseyColor lastColor) {
		PlayerIOManager.Purchaser.PurchaseRainbowText(delegate(bool success) {
			purchaseInProgress = false;
			if(success) {
				SetColor(jerseyColor, true);
			} else {
				JerseyManager.SetJerseyColor(lastColor);
			}
		});
	}
	
	void SetColor(CustomJerseyColor color, bool justUnlocked) {
		JerseyManager.SetJerseyColor(jerseyColor);
		Flurry.LogEvent("Locker room color selected");
		Singleton<JerseyManager>.Instance.SaveToDatabase();	
		if(justUnlocked) {
			isLocked = false;
			UpdateUI();		
		}
	}
	
	void HandlePurchasePopupCancel(CustomJerseyColor lastColor) {
		purchaseInProgress = false;
		JerseyManager.SetJerseyColor(lastColor);
	}
}
