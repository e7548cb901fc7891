// Stand-in for the Prime31 StoreKit plugin (the App Store's in-app purchases): no store and no payment here, so every
// purchase answers unpaid: purchaseFailedEvent fires with the reason and nothing is bought.
using System;

public static class StoreKitBinding {
	public static void purchaseProduct(string productIdentifier, int quantity) {
		UnityEngine.Debug.Log("StoreKit: purchase of " + quantity + " x " + productIdentifier + " not paid");
		StoreKitManager.Fail("Payment not completed (no store here)");
	}
}

public static class StoreKitManager {
	public static event Action<string> purchaseFailedEvent;

	internal static void Fail(string error) {
		if (purchaseFailedEvent != null) purchaseFailedEvent(error);
	}
}
