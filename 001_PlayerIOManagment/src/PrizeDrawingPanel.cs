/*
 * Shows the outcome of a prize drawing as a row of spinning reels. When shown, it reads the active
 * drawing's prize from PrizeManager, fills the prize labels and asks the database for drawing
 * info. The callback works out how many reels succeed, starts each reel with a staggered spin time
 * and sets the payout text. Each reel reports back through OnSpinFinished, and the handler narrows
 * the shown ticket counts; after the last reel it refreshes the vault, stops the loop sound and
 * reveals the winner box. _howManySucceeded, _myTixInPlay, _allTixInPlay and _myPlace are written
 * by the callback and read by the reel handler.
 */
using UnityEngine;

public class PrizeDrawingPanel : GuiPanel {

	/// <summary>
	/// Indexed by reel: the share of tickets still shown after that reel stops, and also the
	/// position cut-offs used in GetHowManySucceeded.
	/// </summary>
	public static float[] chopThresholds = {.97f, .8f, .6f, .25f, 0};
	/// <summary>
	/// Indexed by success count minus one for the total won, and by reel number in PrizeDrawingSlot
	/// for each reel's popup; for example, 3 successes pay payouts[2] = 5.
	/// </summary>
	public static int[] payouts = {0, 1, 5, 10, 100};
	
	public UIButton btnContinue;
	public PrizeDrawingSlot[] slots;
	
	public UISprite prizeSprite;
	public UILabel titleLabel;
	public UILabel decriptionLabel;
	public UISprite ticketSprite;
	
	public UILabel ticketCountLabel;
	public UILabel placeLabel;
	public UILabel totalEntriesLabel;
	
	public UILabel youWonLabel;
	
	public GameObject winnerBox;
	public UILabel winnerNameLabel;
	public WebTexture winnerTexture;
	
	public event System.Action OnContinuePressed;
	
	private UITweener[] _winnerTweens;
	
	private int _howManySucceeded;
	
	private int _myTixInPlay;
	private int _allTixInPlay;
	
	private int _myPlace;
	
	private string _prizeName;
	private PrizeData _prizeData;
	
	// Use this for initialization
	protected override void Awake () {
		base.Awake ();
		
		UIEventListener.Get(btnContinue.gameObject).onClick += (g) => {
			if (OnContinuePressed != null) {
				OnContinuePressed();
			}
		};
		
		foreach(PrizeDrawingSlot slot in slots) {
			slot.OnSpinFinished += HandleOnReelSpinFinish;
		}
		
		// Cached once so OnShown can reset these tweens and the last reel can enable them for the
		// reveal.
		_winnerTweens = winnerBox.GetComponents<UITweener>();
	}	
	
	protected override void OnShown() {
		_prizeName = Singleton<PrizeManager>.Instance.activeDrawingName;
		_prizeData = Singleton<PrizeManager>.Instance.GetPrizeData(_prizeName);
		
		// Hidden and reset on every show so the reveal replays; the activeSelf check in the reel
		// handler depends on the box starting inactive.
		winnerBox.SetActive(false);
		foreach(UITweener tweener in _winnerTweens) {
			tweener.Reset();
		}
		
		UpdateUI();
		
		// The reply arrives later in HandleOnDrawingInfoRetreieved, which starts the reels.
		PlayerIOManager.Database.GetDrawingInfo(_prizeData.prizeType, HandleOnDrawingInfoRetreieved);
	}
	
	public void UpdateUI() {
		prizeSprite.spriteName = _prizeName + "Small";
		prizeSprite.MakePixelPerfect();
		// Scaled after MakePixelPerfect, so the sprite ends at 70% of its native size on every
		// call rather than shrinking again each time.
		prizeSprite.transform.localScale *= .7f;
		
		decriptionLabel.text = _prizeData.Description;
		titleLabel.text = "[ff6600]" + _prizeData.Title;
		ticketSprite.spriteName = "Tix" + System.Enum.GetName(typeof(TicketType), _prizeData.ticketType) + "Large";
	}
	
	private void HandleOnReelSpinFinish(int reel) {	
		int myTicketsToShow = _myTixInPlay;
		int tickesToShow = _allTixInPlay;
		// Failed reels show zero of my tickets and my place in line. The last successful reel
		// shows 1 and 1. Other reels round up the threshold share; for example, 40 and 1000
		// tickets after reel 1 (0.8) show 32 and 800.
		if (reel >= _howManySucceeded) {
			myTicketsToShow = 0;
			tickesToShow = _myPlace;
		} else 	if (reel == slots.Length - 1) {
			myTicketsToShow = 1;
			tickesToShow = 1;
		} else {
			myTicketsToShow = Mathf.CeilToInt(_myTixInPlay * chopThresholds[reel]);
			tickesToShow = Mathf.CeilToInt(_allTixInPlay * chopThresholds[reel]);
		}
		
		ticketCountLabel.text = myTicketsToShow.ToString();
		placeLabel.text = tickesToShow.ToString();
		
		if (reel == slots.Length - 1) {
			PlayerIOManager.AuthenticatedConnection.RefreshVault();
			
			if (!AudioController.Instance.DisableAudio)
				AudioController.Stop("Spinner Loop");
			
			// The activeSelf check stops the reveal and the bell from running twice if the last
			// reel reports again.
			if (!winnerBox.activeSelf) {
				winnerBox.SetActive(true);
				foreach(UITweener tweenr in _winnerTweens) {
					tweenr.enabled = true;
				}
				
				// The bell rings only when every reel succeeded.
				if (_howManySucceeded == slots.Length && !AudioController.Instance.DisableAudio) {
					AudioController.Play("Winner Bell");
				}
			}
		}
	}
	
	private void HandleOnDrawingInfoRetreieved(DrawingData drawingData) {
		// highRange is exclusive, so low 100 and high 140 gives 40 tickets.
		_myTixInPlay = (drawingData.highRange - drawingData.lowRange);
		_allTixInPlay = drawingData.totalTickets;
		
		winnerNameLabel.text = drawingData.winnerName;
		winnerTexture.SetWebTextureUrl(drawingData.winnerIcon);
		
		ticketCountLabel.text = _myTixInPlay.ToString();
		placeLabel.text = _allTixInPlay.ToString();
		
		totalEntriesLabel.text = L.C(" OUT OF\n ") + _allTixInPlay.ToString();
		
		int reel = 0;
		_howManySucceeded = GetHowManySucceeded(drawingData);
		foreach(PrizeDrawingSlot slot in slots) {
			bool success = reel < _howManySucceeded;
			// Successful reels stop one second apart, starting at 2s; failing ones stop after
			// them, 0.3s apart. With 2 successes, reels 0 to 4 spin for 2, 3, 4.6, 4.9 and 5.2
			// seconds.
			float spinTime = success ? reel + 2 : _howManySucceeded + 2 + reel * .3f;
			slot.SpinReel(reel, spinTime, success);
			++reel;
		}
		
		if (!AudioController.Instance.DisableAudio)
			AudioController.Play("Spinner Loop");
		
		// No successes pays 0; otherwise payouts[n-1], so 5 successes pay 100.
		int wonAmount = _howManySucceeded > 0 ? payouts[_howManySucceeded-1] : 0;
		youWonLabel.text = L.C("You won ") + wonAmount + "[crown]";
	}
	
	private int GetHowManySucceeded(DrawingData data) {
		int myTix = data.highRange - data.lowRange;
		int total = data.totalTickets;
		int winning = data.winningTicket;
		
		// first, check if I win
		if (winning >= data.lowRange && winning < data.highRange) {
			return 5;
		}
		
		// we aren't the winner, so compute what we would be lined up by moving the range
		// up or down (whichever is less)
		total -= myTix;
		if (winning < data.highRange) {
			winning += (total - data.highRange); // move up
		} else {
			winning -= data.highRange; // move down
		}
		
		float position = (float)winning / (float)total;
		
		// Shown by the reel handler on failed reels as my place in line.
		_myPlace = winning;
		
		// setup my place in line for the end
		if (position > chopThresholds[0]) {
			return 0;
		} else if (position > chopThresholds[1]) {
			return 1;
		} else if (position > chopThresholds[2]) {
			return 2;
		} else if (position > chopThresholds[3]) {
			return 3;
		} else {
			return 4;
		}
	}
}
