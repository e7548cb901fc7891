/*
 * The PrizeSelect state (the top bar's tickets lead here): reads the player object again, works
 * out the listings and shows the prize marquee with the chosen prize's card. Opting in or out is
 * sent with SetEligibility. A missed drawing's alert opens the drawing panel, which asks for the
 * drawing's result and spins its reels; its winnings are claimed as it opens, so the vault the
 * panel reloads on its last reel holds them. Continue goes back to the prizes.
 */
using UnityEngine;

public class PrizeSelectLogic : StateBase {
	public PrizeSelectPanel panel;
	public PrizeMarqueePanel marqueePanel;
	public PrizeDrawingPanel drawingPanel;

	protected override void OnAwake() {
		base.OnAwake();
		marqueePanel.OnPrize += panel.ShowPrize;
		marqueePanel.OnPrizeDrawingAlert += ShowDrawing;
		panel.OnEligibilityChange += SetEligibility;
		drawingPanel.OnContinuePressed += ShowPrizes;
	}

	protected override void Init() {
		base.Init();
		GlobalPanel.SetStyles(GlobalPanel.Style.Default);
		RefreshListings(ShowPrizes);
	}

	protected override void DeInit() {
		base.DeInit();
		panel.Hide(true);
		marqueePanel.Hide(true);
		drawingPanel.Hide(true);
	}

	void Update() {
		if(isRunning && Input.GetKeyDown(KeyCode.Escape)) {
			fsm.ChangeState(States.Home);
		}
	}

	void RefreshListings(System.Action done) {
		PlayerIOManager.AuthenticatedConnection.RefreshPlayerObject(delegate(bool ok) {
			Singleton<PrizeManager>.Instance.UpdateListings();
			if(isRunning && done != null) {
				done();
			}
		});
	}

	void ShowPrizes() {
		drawingPanel.Hide(true);
		panel.Show(true);
		marqueePanel.Show(true);
	}

	void SetEligibility(PrizeData prize, bool state) {
		PlayerIOManager.AuthenticationWrapper.SetEligibility(prize.prizeType, state, delegate(bool ok) {
			RefreshListings(null);
		});
	}

	void ShowDrawing(PrizeData prize) {
		Singleton<PrizeManager>.Instance.activeDrawingName = prize.idString;
		panel.Hide(true);
		marqueePanel.Hide(true);
		drawingPanel.Show(true);
		PlayerIOManager.AuthenticationWrapper.ClaimDrawingWinnings(prize.prizeType, delegate(bool ok) {
			RefreshListings(null);
		});
	}
}
