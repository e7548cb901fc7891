/*
 * GuiManager's purchase confirmation: it hands on to the PurchaseConfirmationPanel.
 */
using System;

public partial class GuiManager {
	public PurchaseConfirmationPanel purchaseConfirmationPanel;

	public void ShowPurchaseConfirmation(string itemName, int cost, Action okCallback, Action cancelCallback, int yOffset = 0) {
		purchaseConfirmationPanel.ShowPanel(itemName, cost, okCallback, cancelCallback, yOffset);
	}

	public void CancelPurchaseConfirmation() {
		if(purchaseConfirmationPanel.isShown)
			purchaseConfirmationPanel.Cancel();
	}
}
