/*
 * The video vault's state: VaultPanel lists the VaultCatalogue's videos, each locked when the
 * catalogue locks it and the player's vault lacks its item "Video<id>". An unlocked video plays full screen; a locked one asks
 * through UnlockPopup, whose yes buys the item (at its PriceCoins) and then unlocks the slot.
 */
using UnityEngine;

public class VaultLogic : StateBase {
	public VaultPanel panel;
	public UnlockPopup unlockPopup;

	void Start() {
		panel.OnVaultButtonPress += HandleVaultButtonPress;
		unlockPopup.OnUnlock += HandleUnlock;
	}

	protected override void Init() {
		base.Init();
		unlockPopup.gameObject.SetActive(false);
		VaultCatalogue catalogue = Singleton<CatalogueManager>.Instance.vaultCatalogue.ReadOnlyCopy;
		foreach(VaultData video in catalogue.data)
			video.locked = video.locked && !PlayerIOManager.AuthenticatedConnection.Client.PayVault.Has("Video" + video.id);
		panel.Show(true);
		panel.SetCatalogueData(catalogue);
	}

	protected override void DeInit() {
		base.DeInit();
		unlockPopup.gameObject.SetActive(false);
		panel.Hide(true);
	}

	void HandleVaultButtonPress(VaultData video) {
		if(video.locked)
			unlockPopup.Open(video);
		else
			Handheld.PlayFullScreenMovie(video.videoPath, Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
	}

	void HandleUnlock(VaultData video) {
		Singleton<GuiManager>.Instance.SetStallPanelActive(true);
		PlayerIOManager.AuthenticationWrapper.Buy("Video" + video.id, success => {
			if(!success) {
				Singleton<GuiManager>.Instance.SetStallPanelActive(false);
				Singleton<GuiManager>.Instance.popupPanel.ShowPanel(L.C("Could not unlock the video."));
				return;
			}
			PlayerIOManager.AuthenticatedConnection.RefreshVault(refreshed => {
				Singleton<GuiManager>.Instance.SetStallPanelActive(false);
				video.locked = false;
				video.broadcastChangeEvent();
			});
		});
	}
}
