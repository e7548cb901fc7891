/*
 * The first-time match. Until its job (J18) brings the guided match, StartFTUE hands on to the
 * screen the loading screen picks after it: the account prompt for a guest, else Home.
 */
using UnityEngine;

public class FTUEManager : Singleton<FTUEManager> {
	[HideInInspector]
	public bool isActive = false;

	void Awake() {
		RegisterSingleton(this);
	}

	public void StartFTUE() {
		Singleton<GlobalPanel>.Instance.fsm.ChangeState(PlayerIOManager.AuthenticatedConnection.IsGuestAccount ? States.AccountCreation : States.Home);
	}

	public void HandleOnKick() {
	}
}
