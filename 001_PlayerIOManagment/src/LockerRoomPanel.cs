/*
 * Controls the locker-room clothing UI: a row of article buttons, an outfits button, an OK button
 * and an item panel of options. Showing the panel displays the article buttons. Choosing an
 * article or outfits hides them and raises an event, and a listener can then fill the item panel
 * through SetOptionMode or SetOutfitMode. CloseItemPanel, reached from OK, empties the items and
 * raises OnSelectOk, and in outfit mode it also restores the article buttons and the custom jersey
 * panel. Item and outfit clicks from the item panel are forwarded as events.
 */
using UnityEngine;

public class LockerRoomPanel : GuiPanel
{
	// panel references
	public ArticleCatalogue articleCat;
	public Mannequin mannequin;

	public GameObject btnSelectHair;
	public GameObject btnSelectShirt;
	public GameObject btnSelectShorts;
	public GameObject btnSelectShoes;
	public GameObject btnSelectSocks;
	public GameObject btnSelectSkin;
	public GameObject btnSelectOk;
    public GameObject btnSelectOutfits;

    public UIPanel 	itemDragPanel;
    public ItemPanel itemPanel;
    public CustomJerseyPanel customJerseyPanel;

    /// <summary>
    /// Start-time local positions of the article buttons, written back whenever the buttons are
    /// hidden so that moved buttons reappear in place.
    /// </summary>
    private Vector3 btnHairPos = Vector3.zero;
    private Vector3 btnShirtPos = Vector3.zero;
    private Vector3 btnShortsPos = Vector3.zero;
    private Vector3 btnShoesPos = Vector3.zero;
    private Vector3 btnSocksPos = Vector3.zero;
    private Vector3 btnSkinPos = Vector3.zero;
	private Vector4 clipRange = Vector4.zero;

	/// <summary>
	/// True only between choosing outfits and CloseItemPanel or hiding; it decides whether closing
	/// the item panel brings the article buttons back.
	/// </summary>
	private bool outfitMode = false;

	// delegates
    public event System.Action OnSelectOutfits;
    public event System.Action OnSelectOk;
    public event System.Action<ItemSlot> OnSelectOption;
    public event System.Action<ItemSlot> OnOutfitSelected;
    public event System.Action<ArticleType> OnSelectArticle;

    // handler events
    void Start()
    {
        btnHairPos = btnSelectHair.transform.localPosition;
        btnShirtPos = btnSelectShirt.transform.localPosition;
        btnShortsPos = btnSelectShorts.transform.localPosition;
        btnShoesPos = btnSelectShoes.transform.localPosition;
        btnSocksPos = btnSelectSocks.transform.localPosition;
        btnSkinPos = btnSelectSkin.transform.localPosition;

        // NGUI clip range centred on the panel origin, the full screen width wide and 440 units
        // tall, which limits where dragged items are visible.
        clipRange = new Vector4(0, 0, UIDisplay.ScreenWidth, 440);
        itemDragPanel.clipRange = clipRange;

        // Each click delegate ignores the clicked object and routes its button to a fixed handler;
        // Start runs once per component, so they are attached once.
        UIEventListener.Get(btnSelectOk).onClick += delegate(GameObject obj) { HandleOnSelectOk(); };
        UIEventListener.Get(btnSelectHair).onClick += delegate(GameObject obj) { HandleOnSelectArticleType(ArticleType.hair); };
        UIEventListener.Get(btnSelectShirt).onClick += delegate(GameObject obj) { HandleOnSelectArticleType(ArticleType.shirt); };
        UIEventListener.Get(btnSelectShorts).onClick += delegate(GameObject obj) { HandleOnSelectArticleType(ArticleType.shorts); };
        UIEventListener.Get(btnSelectShoes).onClick += delegate(GameObject obj) { HandleOnSelectArticleType(ArticleType.shoes); };
        UIEventListener.Get(btnSelectSocks).onClick += delegate(GameObject obj) { HandleOnSelectArticleType(ArticleType.socks); };
        UIEventListener.Get(btnSelectSkin).onClick += delegate(GameObject obj) { HandleOnSelectArticleType(ArticleType.skin); };
        UIEventListener.Get(btnSelectOutfits).onClick += delegate(GameObject obj) { HandleOnSelectOutfits(); };

        itemPanel.OnItemClicked += HandleOnItemClicked;
        itemPanel.OnOutfitClicked += HandleOnOutfitClicked;
    }

    protected override void OnShown()
    {
        GlobalPanel.SetStyles(GlobalPanel.Style.BackgroundOff);
        SetArticleButtons(true);
        SetOptionButtons(false);
        customJerseyPanel.gameObject.SetActive(true);
    }

    protected override void OnHidden()
    {
		outfitMode = false;
        SetArticleButtons(false);
        SetOptionButtons(false);
    }

    public void SetArticleButtons(bool state)
    {
        btnSelectHair.SetActive(state);
        btnSelectShirt.SetActive(state);
        btnSelectShorts.SetActive(state);
        btnSelectShoes.SetActive(state);
        btnSelectSocks.SetActive(state);
        btnSelectSkin.SetActive(state);
        btnSelectOutfits.SetActive(state);

        // Hiding also puts the six article buttons back at their Start positions.
        if (state == false) ResetArticleSelectButtons();
    }

    public void SetOptionButtons(bool state)
    {
        btnSelectOk.SetActive(state);

        // Hiding OK also empties the item panel, so SetOptionButtons(false) alone discards all
        // options.
        if (!state) ClearAllDragItems();
    }

    public void SetOptionMode(ArticleType article, CachedData articleData)
    {
        SetOptionButtons(true);
        // articleCat is indexed by the article type to get that type's catalogue, which goes to
        // the item panel together with articleData.
        itemPanel.AddToItems(articleCat[article], articleData);
    }

    public void SetOutfitMode(OutfitData[] outfits)
    {
        SetOptionButtons(true);
        itemPanel.AddToItems(outfits);
    }

    public void ClearAllDragItems()
    {    
        itemPanel.RemoveAllItems();
    }

    private void ResetArticleSelectButtons()
    {
        btnSelectHair.transform.localPosition = btnHairPos;
        btnSelectShirt.transform.localPosition = btnShirtPos;
        btnSelectShorts.transform.localPosition = btnShortsPos;
        btnSelectShoes.transform.localPosition = btnShoesPos;
        btnSelectSocks.transform.localPosition = btnSocksPos;
        
        btnSelectSkin.transform.localPosition = btnSkinPos;
    }

	/// <summary>
	/// Outfit selection also hides the custom jersey panel, which only CloseItemPanel in outfit
	/// mode or the next OnShown reactivates.
	/// </summary>
	private void HandleOnSelectOutfits()
	{
		outfitMode = true;
        customJerseyPanel.gameObject.SetActive(false);
		SetArticleButtons(false);
        // Events on this panel are raised without a null check, so a listener must be attached
        // before the matching button or item is clicked.
        OnSelectOutfits();
	}

    private void HandleOnSelectArticleType(ArticleType type)
    {
        SetArticleButtons(false);
        OnSelectArticle(type);
    }

	private void HandleOnSelectOk()
	{
        CloseItemPanel();
	}

	/// <summary>
	/// After an article selection outfitMode is false, so the article buttons stay hidden here and
	/// return only on the next OnShown or a SetArticleButtons(true) call.
	/// </summary>
	public void CloseItemPanel()
	{
		SetOptionButtons(false);
		ClearAllDragItems();
		
		if (outfitMode == true)
		{
            customJerseyPanel.gameObject.SetActive(true);
			SetArticleButtons(true);
			outfitMode = false;
		}
        
        OnSelectOk();
	}

    private void HandleOnItemClicked(ItemSlot slot)
    {
        OnSelectOption(slot);
    }

    private void HandleOnOutfitClicked(ItemSlot slot)
    {
        OnOutfitSelected(slot);
    }
    
}
