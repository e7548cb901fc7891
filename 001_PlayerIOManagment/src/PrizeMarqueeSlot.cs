/*
 * Displays one prize in a marquee. SetPrize stores the PrizeData and refreshes the sprites, alerts
 * and status labels from it, and a coroutine started on enable rewrites the countdown label each
 * second. The look and the click routing depend on PrizeManager's per-prize-type answers: whether
 * the drawing was missed, whether the player opted in and whether a drawing is in progress.
 * UpdateStatusLabels can deactivate or reactivate the slot's own GameObject and reports each
 * change through OnPrizeSlotSetActive.
 */
using UnityEngine;
using System.Collections;
using System;
using Prime31;

public class PrizeMarqueeSlot : MonoBehaviour
{
	/*****************************************************************************
		PUBLIC PROPERTIES
	*****************************************************************************/
	
	/*****************************************************************************
		PUBLIC METHODS
	*****************************************************************************/
	
	/*****************************************************************************
		PUBLIC VARIABLES
	*****************************************************************************/
	
	/*****************************************************************************
		PRIVATE PROPERTIES
	*****************************************************************************/
	
	/*****************************************************************************
		PRIVATE METHODS
	*****************************************************************************/
	
	/*****************************************************************************
		PRIVATE VARIABLES
	*****************************************************************************/
	
	/*****************************************************************************
		INEDITOR VARIABLES
	*****************************************************************************/
	public UISprite prizeSprite;
	public UISprite ticketSprite;
	public UILabel timeLabel;
    public UILabel numLeftLabel;
    public UILabel statusLabel;
    public GameObject prizeDrawingAlert;
    public GameObject optInAlert;
    public UILabel optInLabel;
    public UIAtlas prizeAtlas;
    public UIAtlas prizeAtlasDesaturated;
	
	/*****************************************************************************
		GET / SET 
	*****************************************************************************/ 
	
	/*****************************************************************************
		EVENT HANDLERS
	*****************************************************************************/
    public event Action <PrizeData> OnPrizeClicked;
    public event Action<PrizeData> OnPrizeDrawingAlertClicked;

	/// <summary>
	/// Clicks on the slot or on the opt-in alert go through HandleOnPrizeClicked, while the drawing
	/// alert raises OnPrizeDrawingAlertClicked directly with the current prize.
	/// </summary>
	public void Awake()
	{
	    UIEventListener.Get(gameObject).onClick += (GameObject go) =>
		{
	        HandleOnPrizeClicked();
		};
        UIEventListener.Get(prizeDrawingAlert).onClick += (GameObject go) =>
        {
            OnPrizeDrawingAlertClicked(_prize);
        };
        UIEventListener.Get(optInAlert).onClick += (GameObject go) =>
        {
            HandleOnPrizeClicked();
        };
    }

	/*****************************************************************************
		UNITY METHODS
	*****************************************************************************/
	
	/*****************************************************************************
		MONOBEHAVIOUR METHODS
	*****************************************************************************/

    private PrizeData _prize;
    /// <summary>
    /// Raised with this slot and its new active state whenever UpdateStatusLabels toggles the
    /// GameObject.
    /// </summary>
    public event Action<PrizeMarqueeSlot, bool> OnPrizeSlotSetActive;
    /*****************************************************************************
		CLASS METHODS
	*****************************************************************************/
	public void SetPrize(PrizeData prize)
    {
        // UpdateUI reads _prize, so it must be set before any refresh; setting it also lets the
        // waiting countdown coroutine proceed.
        _prize = prize;
        UpdateUI();
    }

    public PrizeData GetPrize()
    {
        return _prize;
    }
	/*****************************************************************************
		ACCESSOR METHODS
	*****************************************************************************/
	
    public void UpdateUI()
    {
        // Sprite names are built from the prize id and the ticket type name plus a size suffix, so
        // the atlases need matching entries.
        prizeSprite.spriteName = _prize.idString + "Small";

        ticketSprite.spriteName = "Tix" + Enum.GetName(typeof(TicketType), _prize.ticketType) + "Large";

        UpdateAlertsUI();
        UpdateStatusLabels();
    }

    public void UpdateAlertsUI()
    {
        // needsOptIn can become true only when the drawing was not missed, so the drawing alert
        // and the opt-in alert never show together.
        bool needsOptIn = false;
        prizeDrawingAlert.SetActive(false);

        bool missedDrawing = PrizeManager.Instance.DidMissDrawing(_prize.prizeType);
        if (missedDrawing)
        {
            prizeDrawingAlert.SetActive(true);
        }
        else if (!PrizeManager.Instance.DidOptIn(_prize.prizeType))
        {
            needsOptIn = true;
        }

        // Desaturated art and a gray tint apply when opt-in is needed, or when none are left and
        // the drawing was not missed.
        bool isOutOfStock = (_prize.numLeft <= 0 && !missedDrawing);
        bool isDesaturated = needsOptIn || isOutOfStock;

        optInAlert.SetActive(needsOptIn);
        prizeSprite.atlas = isDesaturated ? prizeAtlasDesaturated : prizeAtlas;
        ticketSprite.atlas = isDesaturated ? prizeAtlasDesaturated : prizeAtlas;
                                  
        prizeSprite.color = isDesaturated ? Color.gray : Color.white;
        ticketSprite.color = isDesaturated ? Color.gray : Color.white;

        optInLabel.gameObject.SetActive(needsOptIn);
        numLeftLabel.gameObject.SetActive(!needsOptIn);
        timeLabel.gameObject.SetActive(!needsOptIn);
    }

    public void ApplyImageAdjustment(float xOffset, float yOffset, float scale)
    {
        // MakePixelPerfect first returns the sprite to its native size, so the scale multiplies
        // that size and not an earlier adjustment.
        prizeSprite.MakePixelPerfect();
        prizeSprite.transform.localScale *= scale;
        prizeSprite.transform.localPosition = new Vector3(xOffset, yOffset, prizeSprite.transform.localPosition.z);
    }

	/*****************************************************************************
		PUBLIC CLASS CONFIGURATION METHODS
	*****************************************************************************/

    public void UpdateStatusLabels()
    {
        string statusText = string.Empty;
        // The remaining count is shown only for English; other languages get an empty label.
        if (Localization.instance.currentLanguage == SystemLanguage.English.ToString())
        {
            numLeftLabel.text = "[808080]" + _prize.numLeft + " " + L.C(" LEFT");
        }
        else
        {
            numLeftLabel.text = string.Empty;
        }

        bool missedDrawing = PrizeManager.Instance.DidMissDrawing(_prize.prizeType);
        bool isDrawingInProgress = PrizeManager.Instance.IsDrawingInProgress(_prize.prizeType);
        // Here a drawing in progress also keeps the prize from counting as out of stock.
        bool isOutOfStock = (_prize.numLeft <= 0 && !(missedDrawing || isDrawingInProgress));
        
        // A drawing in progress shows a status text; an out-of-stock prize hides the whole slot;
        // any other prize makes sure the slot is active.
        if (isDrawingInProgress)
        {
            statusText = L.C("[00AA00]PICKING WINNER!");
        }
        else if (isOutOfStock)
        {
            statusText = L.C("[550000]OUT OF STOCK");
            // Checking activeSelf first makes the event fire only on a real change.
            if (gameObject.activeSelf == true)
            {
                gameObject.SetActive(false);
                if (OnPrizeSlotSetActive != null)
                    OnPrizeSlotSetActive(this, false);
            }
        }
        else
        {
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                if (OnPrizeSlotSetActive != null)
                    OnPrizeSlotSetActive(this, true);
            }
        }
       
        // A non-empty status hides the count, time and opt-in labels and overrides UpdateAlertsUI,
        // so this must run after it, as UpdateUI does.
        bool hasStatus = !string.IsNullOrEmpty(statusText);
        statusLabel.text = statusText;
        statusLabel.gameObject.SetActive(hasStatus);
        if (hasStatus == true)
        {
            numLeftLabel.gameObject.SetActive(false);
            timeLabel.gameObject.SetActive(false);
            optInLabel.gameObject.SetActive(false);
        }
    }

    /*****************************************************************************
		PUBLIC COROUTINES
	*****************************************************************************/
    
    /*****************************************************************************
		MONOBEHAVIOUR METHODS - NEXT ORDER OF OPERATIONS
	*****************************************************************************/
    
    /*****************************************************************************
		MONOBEHAVIOUR METHODS - UNITY ORDER OF OPERATIONS
	*****************************************************************************/
    private void OnEnable ()
    {
        // Started and stopped by the same string name, since a string StopCoroutine stops only
        // coroutines started that way.
        StartCoroutine("UpdateTimeString");
    }
    
    private void OnDisable ()
    {
        StopCoroutine("UpdateTimeString");
    }
    
    /*****************************************************************************
		METHOD COROUTINES
	*****************************************************************************/
    
    IEnumerator UpdateTimeString()
    {
        // Waits frame by frame until a prize is set, so the slot may be enabled before SetPrize.
        while (_prize == null)
        {
            yield return null;
        }
        while (true)
        {
            string timeString = TimeFormatter.GetTimeDiffString(_prize.dateTime);
        	timeLabel.text = "[ff6600]" + timeString;

            // Refreshes once per second of scaled time while the slot stays enabled.
            yield return new WaitForSeconds(1);
        }
    }

	/*****************************************************************************
		PUBLIC UTILITY METHODS
	*****************************************************************************/
	void HandleOnPrizeClicked()
	{
        //if player missed drawing
        if (PrizeManager.Instance.DidMissDrawing(_prize.prizeType) == true) 
        {
            // A missed drawing routes the click to the drawing-alert event instead of the normal
            // prize click.
            OnPrizeDrawingAlertClicked(_prize);
        }
        else
        {
            OnPrizeClicked(_prize);
        }
	}
}
