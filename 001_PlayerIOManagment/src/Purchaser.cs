/*
 * The player's paid actions outside the locker room. A power-up's price is the PriceCoins of the
 * PayVaultItems object named after it (0 when there is none); a caller that asks before the
 * player is connected hears back once the connection is authorized. The rainbow jersey text is
 * bought like a vault item, then the vault is reloaded.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;

public class Purchaser {
	private Action _whenConnected;

	public void GetPowerupPrices(Action<Dictionary<string, int>> callback) {
		if(PlayerIOManager.Database == null) {
			_whenConnected += () => GetPowerupPrices(callback);
			return;
		}
		string[] names = Enum.GetNames(typeof(PowerupType));
		PlayerIOManager.AuthenticatedConnection.Client.BigDB.LoadKeys("PayVaultItems", names, items => {
			Dictionary<string, int> prices = new Dictionary<string, int>();
			for(int i = 0; i < names.Length; i++)
				prices[names[i]] = items[i] == null ? 0 : items[i].GetInt("PriceCoins", 0);
			callback(prices);
		}, error => Debug.LogError("GetPowerupPrices: " + error.Message));
	}

	public void PurchaseRainbowText(Action<bool> callback) {
		PlayerIOManager.AuthenticationWrapper.Buy("RainbowText", success => {
			if(success)
				PlayerIOManager.AuthenticatedConnection.RefreshVault(refreshed => callback(true));
			else
				callback(false);
		});
	}

	// Runs what waited for the connection.
	public void Connected() {
		Action waiting = _whenConnected;
		_whenConnected = null;
		if(waiting != null)
			waiting();
	}
}
