/*
 * Presents one PrizeData as a card. The front shows the image, ticket type, title, description and
 * countdown; the back shows info text, reached through a flip animation. An opt-in overlay handles
 * the legal terms. Setting Prize redraws the whole card, and clicks go out through the four
 * delegate fields with this slot as the argument. While enabled, a coroutine refreshes the
 * countdown each second; the prize texture loads from Resources on enable and unloads on disable.
 */
using UnityEngine;
using System.Collections;

public class PrizeSlot : MonoBehaviour {
	
	/// <summary>
	/// Invoked from Awake's click handlers without null checks, so each must be assigned before its
	/// control can be clicked.
	/// </summary>
	public System.Action<PrizeSlot> OnPrizeSelected;
	public System.Action<PrizeSlot> OnOpenLegalTerms;
	public System.Action<PrizeSlot> OnAgreeToLegalTerms;
	public System.Action<PrizeSlot> OnOptOutOfLegalTerms;
	
	public GameObject normalSide;
	public UITexture prizeTexture;
	public UISprite ticketSprite;
	public UILabel titleLabel;
	public UILabel descriptionLabel;
	public UILabel timeLabel;
	public UILabel numLeftLabel;
	public UILabel statusLabel;
	public GameObject infoButton;
	
	public GameObject flipSide;
	public UILabel flipTitleLabel;
	public UILabel infoLabel;
	
	public TweenScale flipAnim;
	
	public Shader transparentColoredAlphaShader;
	public UIAtlas prizeAtlas;
	public UIAtlas prizeAtlasDesaturated;

	public GameObject optInOverlay;
	public GameObject optInPanel;
	public GameObject legalTermsLink;
	public GameObject agreeToTermsButton;
	public GameObject optOutButton;
	
	private PrizeData _prize;
	private bool _isFlipped = false;
	
	private bool _needsOptIn;

	public void Awake () {
		UIEventListener.Get(infoButton).onClick += (go) => {
			Flip();
		};
		
		UIEventListener.Get(gameObject).onClick += (go) => {
			OnPrizeSelected(this);
		};
		
		UIEventListener.Get(legalTermsLink).onClick += (go) => {
			OnOpenLegalTerms(this);
		};
		
		UIEventListener.Get(agreeToTermsButton).onClick += (go) => {
			OnAgreeToLegalTerms(this);
		};
		
		UIEventListener.Get(optOutButton).onClick += (go) => {
			OnOptOutOfLegalTerms(this);
		};
	}
	
	private void OnEnable() {
		// Started by name so OnDisable can stop it by the same name.
		StartCoroutine("UpdateTimeString");
		LoadPrizeTexture();
	}

	private void OnDisable() {
		StopCoroutine("UpdateTimeString");
		Resources.UnloadAsset(prizeTexture.mainTexture);
	}
	
	private void LoadPrizeTexture() {
		// Prize may not be set yet when first enabled; the Prize setter loads the texture later
		// through UpdateUI.
		if (_prize == null)
			return;
		prizeTexture.mainTexture = Resources.Load("Prizes/" + _prize.idString) as Texture;
	}
	
	public PrizeData Prize {
		get {
			return _prize;
		}
		set {
			_prize = value;
			UpdateUI();
		}
	}
	
	public void UpdateUI() {
		// Opt-in state is read fresh on each update; UpdateOptInUI relies on this field.
		_needsOptIn = !Singleton<PrizeManager>.Instance.DidOptIn(_prize.prizeType);
		UpdateOptInUI();

		// prize
		LoadPrizeTexture();
		prizeTexture.MakePixelPerfect();
		ticketSprite.spriteName = "Tix" + System.Enum.GetName(typeof(TicketType), _prize.ticketType) + "Large";
		titleLabel.text = _prize.Title.ToUpper();
		flipTitleLabel.text = _prize.Title.ToUpper();
		descriptionLabel.text = _prize.Description;
		infoLabel.text = _prize.Info;
		
		UpdateStatusLabels();
		
		// Applies the flip state at once without animation, as SetFlipped needs.
		normalSide.SetActive(!_isFlipped);
		flipSide.SetActive(_isFlipped);
	}
	
	public void UpdateStatusLabels() {
		string statusText = string.Empty;
		
		numLeftLabel.text = "[808080]" + _prize.numLeft + " " + L.C(" LEFT");
		
		bool isOutOfStock = _prize.numLeft <= 0;
		bool isDrawingInProgress = Singleton<PrizeManager>.Instance.IsDrawingInProgress(_prize.prizeType);

		// Drawing in progress takes priority, so a card with none left stays visible while its
		// winner is picked.
		if (isDrawingInProgress) {
			statusText = L.C("[00AA00]PICKING WINNER!");
		} else if (isOutOfStock) {
			statusText = L.C("[550000]OUT OF STOCK");
			// Deactivating the card also triggers OnDisable, which stops the countdown and unloads
			// the texture.
			gameObject.SetActive(false);
		}
		
		bool hasStatus = !string.IsNullOrEmpty(statusText);
				
		statusLabel.text = statusText;
		statusLabel.gameObject.SetActive(hasStatus);
		
		// Either the status text or the count and countdown are shown, never both.
		numLeftLabel.gameObject.SetActive(!hasStatus);
		timeLabel.gameObject.SetActive(!hasStatus);
	}
	
	public void UpdateOptInUI() {
		bool isOutOfStock = _prize.numLeft <= 0;
		// Out of stock greys the card even after opting in, but the overlay and buttons follow
		// opt-in alone.
		bool mustOptInFirst = _needsOptIn || isOutOfStock;
		
		prizeTexture.shader = (mustOptInFirst) ? prizeAtlasDesaturated.spriteMaterial.shader
											   : transparentColoredAlphaShader;
		prizeTexture.color = (mustOptInFirst) ? Color.gray
											  : Color.white;
		
		ticketSprite.atlas = (mustOptInFirst) ? prizeAtlasDesaturated
											  : prizeAtlas;
		ticketSprite.color = (mustOptInFirst) ? Color.gray
											  : Color.white;
		
		optInOverlay.SetActive(_needsOptIn);
		agreeToTermsButton.SetActive(_needsOptIn);
		optOutButton.SetActive(!_needsOptIn);
	}
	
	public void SetFlipped(bool isFlipped) {
		_isFlipped = isFlipped;
		UpdateUI();
	}
	
	public void Flip() {
		// The flag flips at once, but the sides swap only when the forward tween finishes; the
		// tween then plays back. onFinished is replaced on every flip.
		_isFlipped = !_isFlipped;
		flipAnim.Play(true);
		flipAnim.onFinished = (tween) => {
			normalSide.SetActive(!_isFlipped);
			flipSide.SetActive(_isFlipped);
			flipAnim.Play(false);
		};
	}
	
	private IEnumerator UpdateTimeString() {
		while(true) {
			// Polls once a second until a prize is assigned.
			if (_prize == null) {
				yield return new WaitForSeconds(1);
				continue;
			}
			
			string timeString = TimeFormatter.GetTimeDiffString(_prize.dateTime);
			timeLabel.text = L.C("[CCCCCC]CHANCE TO ENTER IN: [FF9933]") + timeString;
			
			yield return new WaitForSeconds(1);
		}
	}
}
