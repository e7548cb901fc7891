/*
 * The prize list screen: the card of the prize chosen in the marquee (the next drawing's at
 * first), with its countdown and its legal-terms opt-in. Agreeing or opting out is handed on as
 * OnEligibilityChange; the legal-terms link turns the card to its info side.
 */
using System;

public class PrizeSelectPanel : GuiPanel {
	public PrizeSlot prizeSlot;

	public event Action<PrizeData, bool> OnEligibilityChange;

	protected override void Awake() {
		base.Awake();
		prizeSlot.OnPrizeSelected += slot => { };
		prizeSlot.OnOpenLegalTerms += slot => slot.Flip();
		prizeSlot.OnAgreeToLegalTerms += slot => OnEligibilityChange(slot.Prize, true);
		prizeSlot.OnOptOutOfLegalTerms += slot => OnEligibilityChange(slot.Prize, false);
		PrizeManager.OnPrizeDataChange += UpdateUI;
	}

	protected override void OnShown() {
		if(prizeSlot.Prize == null)
			ShowPrize(PrizeManager.Instance.GetNextDrawing());
		else
			UpdateUI();
	}

	public void ShowPrize(PrizeData prize) {
		if(prize == null)
			return;
		prizeSlot.gameObject.SetActive(true);
		prizeSlot.Prize = prize;
	}

	void UpdateUI() {
		if(this != null && gameObject.activeInHierarchy && prizeSlot.Prize != null)
			ShowPrize(prizeSlot.Prize);
	}
}
