/*
 * Runs the locker room state, where the player dresses a mannequin and buys locked items with
 * crowns. Init loads the stage bundle, and HandleStageLoaded then shows the panel, camera and
 * rotator. Picking an article type fetches its items from the database or reuses a per-type
 * CachedData in cachedVault, then zooms the camera in; the zoom-in callback fills the panel's
 * options. Selecting a locked option previews it, then goes through confirmation, an optional
 * crown top-up and purchase, and cancelling restores the earlier outfit. OK writes the worn items
 * to the database and zooms out, and backButtonHandle tracks what Escape does at each step.
 */
using System.Collections;
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;

public class LockerRoomLogic :  StateBase
{
    public OutfitCatalogue outfitCat;
    public ArticleCatalogue articleCat;
    public LockerRoomPanel panel;
    public Mannequin mannequin;
	
	public LockerRoomCamera lockerRoomCamera;
	
	public SwipeRotator swipeRotator;
	
    /// <summary>
    /// Time to live given to each new CachedData; it only counts down while UpdateCacheLifetime
    /// runs, which needs enableCacheTimeout.
    /// </summary>
    public float cacheRefreshTime = 10.0f;
	
    /// <summary>
    /// The article type being edited. It is null before any type is picked and after the custom
    /// jersey zoom; the single-item paths read .Value and need it set.
    /// </summary>
    private ArticleType? currentArticle; //question mark means the DataType is nullable
    /// <summary>
    /// Exit sends Escape home, AllDone makes Escape close the item panel while its OK button shows,
    /// and Other makes Escape do nothing, as during a purchase.
    /// </summary>
    private BackButtonHandleType backButtonHandle = BackButtonHandleType.Exit;

	public bool enableCacheTimeout = false;

    System.Action<ArticleType> OnCameraZoomIn;
    System.Action OnCameraZoomOut;
	AssetInfo loadedStage;
    /// <summary>
    /// Item data fetched per article type during this visit; DeInit clears it, so the next visit
    /// fetches again.
    /// </summary>
    Dictionary<ArticleType, CachedData> cachedVault;
    CachedData currentArticleData;
    
	
    protected override void OnAwake()
    {
        panel.mannequin = mannequin;
        cachedVault = new Dictionary<ArticleType, CachedData>();
		// The camera stays off until the stage bundle has loaded.
		lockerRoomCamera.gameObject.SetActive(false);
    }
    
    private void Start()
    {
        // OnOutfitSelected and OnSelectOption share one handler, so outfits and single items take
        // the same preview and purchase path.
        panel.OnOutfitSelected += HandlePanelOnSelectOption;
        panel.OnSelectOutfits += HandlePanelOnSelectOutfits;
        panel.OnSelectArticle += HandlePanelOnSelectArticle;
        panel.OnSelectOption += HandlePanelOnSelectOption;
        panel.OnSelectOk += HandleOnSelectOk;

        panel.customJerseyPanel.OnCustomJerseyToggle += HandleOnCustomJerseyToggle;
		
		lockerRoomCamera.OnCameraZoomInComplete += HandleCameraZoomInComplete;
        lockerRoomCamera.OnCameraZoomOutComplete += HandleCameraZoomOutComplete;
    }
    
    private void Update()
    {
        // Escape is ignored while the state isn't running or a tutorial is active.
        if (isRunning && Input.GetKeyDown(KeyCode.Escape) && !Singleton<TutorialManager>.Instance.IsTutorialActive)
        {
            if (backButtonHandle == BackButtonHandleType.AllDone && panel.btnSelectOk.activeInHierarchy)
            {
                panel.CloseItemPanel();
            }
            else if (backButtonHandle == BackButtonHandleType.Exit)
            {
                GlobalPanel.ChangeToHomeState();
            }
        }
    }

    protected override void Init()
    {
        base.Init();
        // The panel gets the read-only catalogue copy, the same one UpdateMannequinItem reads
        // items from.
        panel.articleCat = articleCat.ReadOnlyCopy;
        Singleton<PlayerModelAligner>.Instance.SetPositionMode(PositionMode.LockerRoom);
        // The stall panel stays up until HandleStageLoaded runs.
        Singleton<GuiManager>.Instance.SetStallPanelActive(true);
        BundleManager.Load(HandleStageLoaded, "StageModels/LockerRoom");
        // Paired with the removal in DeInit, so the handler is subscribed only between Init and
        // DeInit.
        SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio += HandleOnDisableAudio;
        StartLockerRoomMusic();
    }

    void HandleStageLoaded(AssetInfo info)
    {
		DalvarenDebug.Log("Handle LockerRoom Stage Loaded", DalvarenDebug.Priority.Low);
		loadedStage = info;
        info.Instantiate();
        Singleton<GuiManager>.Instance.SetStallPanelActive(false);
		
		backButtonHandle = BackButtonHandleType.Exit;
		
		// Without this flag nothing in this class ages the cached entries.
		if (enableCacheTimeout)
			StartCoroutine (UpdateCacheLifetime());
		
        panel.Show(true);
		// The camera is turned on and initialised only once the stage exists; DeInit reverses
		// these steps.
		lockerRoomCamera.gameObject.SetActive(true);
		lockerRoomCamera.Init();
		swipeRotator.Init();
    }

    protected override void DeInit()
    {
		// Any purchase confirmation still showing is cancelled before the rest of the teardown.
		Singleton<GuiManager>.Instance.CancelPurchaseConfirmation();
		
        base.DeInit();
		
		if (loadedStage != null)
		{
			loadedStage.DestroyInstance();
		}
        // This also stops UpdateCacheLifetime before the cache it loops over is cleared.
        StopAllCoroutines();
        cachedVault.Clear();
        currentArticleData = null;
        panel.Hide(true);
		lockerRoomCamera.gameObject.SetActive(false);
		lockerRoomCamera.DeInit();
		swipeRotator.DeInit();

        SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio -= HandleOnDisableAudio;
    }

    void PlayAudioOnClothingChange(ArticleType? type, ItemSlot slot)
    {
        if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
            return;

        // A null type plays the generic change voice line and picks the effect by outfit ID.
        // Otherwise the sound depends on the article type and the item keyID.
        if (type == null)
        {
            AudioController.Play("VO Clothes Change");
            switch (slot.outfit.ID)
            {
                case "Powerup_Fireball":
                    AudioController.Play("Fireball Ignite Short");
                    break;
                default:
                    AudioController.Play("Clothing Change");
                    break;
            }
        }
        else
        {
            // An ArticleType with no case below plays nothing.
            switch (type)
            {
                case ArticleType.shirt:
                    {
                        AudioController.Play("VO Clothes Change");

                        switch (slot.keyID)
                        {
                            case "Fire_01_Shirt":
                                {
                                    AudioController.Play("Fireball Ignite Short");
                                    break;
                                }
                            case "Ice_01_Shirt":
                                {
                                    AudioController.Play("Iceball Freeze");
                                    break;
                                }
                            case "Magnet_01_Shirt":
                                {
                                    AudioController.Play("Magnetball Charge");
                                    break;
                                }
                            case "Multi_01_Shirt":
                                {
                                    AudioController.Play("Multiball Ignite");
                                    break;
                                }
                            default:
                                {
                                    AudioController.Play("Clothing Change");                        
                                    break;
                                }
                        }

                        break;
                    }
                // Shoes play the item sound and then a voice line; only CowBoy_Shoes uses the
                // boots voice line.
                case ArticleType.shoes:
                    {
                        switch (slot.keyID)
                        {
                            case "Clown_01_Shoes":
                                {
                                    AudioController.Play("Clown Shoes Change");
                                    AudioController.Play("VO Clothes Change");
                                    break;
                                }
                            case "CowBoy_Shoes": 
                                {
                                    AudioController.Play("Cowboy Boots Change");
                                    AudioController.Play("VO Boots Change");
                                    break;
                                }
                            case "Fire_01_Shoes":
                                {
                                    AudioController.Play("Fireball Ignite Short");
                                    AudioController.Play("VO Clothes Change");
                                    break;
                                }
                            case "Ice_01_Shoes":
                                {
                                    AudioController.Play("Iceball Freeze");
                                    AudioController.Play("VO Clothes Change");
                                    break;
                                }
                            case "Magnet_01_Shoes":
                                {
                                    AudioController.Play("Magnetball Charge");
                                    AudioController.Play("VO Clothes Change");
                                    break;
                                }
                            case "Multi_01_Shoes":
                                {
                                    AudioController.Play("Multiball Ignite");
                                    AudioController.Play("VO Clothes Change");
                                    break;
                                }
                            default:
                                {
                                    AudioController.Play("Footwear");
                                    AudioController.Play("VO Clothes Change");
                                    break;
                                }
                        }

                        break;
                    }
                case ArticleType.shorts:
                    {
                        AudioController.Play("VO Clothes Change");
                        switch (slot.keyID)
                        {
                            case "Fire_01_Shorts":
                                {
                                    AudioController.Play("Fireball Ignite Short");
                                    break;
                                }
                            case "Ice_01_Shorts":
                                {
                                    AudioController.Play("Iceball Freeze");
                                    break;
                                }
                            case "Magnet_01_Shorts":
                                {
                                    AudioController.Play("Magnetball Charge");
                                    break;
                                }
                            case "Multi_01_Shorts":
                                {
                                    AudioController.Play("Multiball Ignite");
                                    break;
                                }
                            default:
                                {
                                    AudioController.Play("Clothing Change");
                                    break;
                                }
                        }

                        break;
                    }
                case ArticleType.socks:
                    {
                        AudioController.Play("VO Clothes Change");

                        switch (slot.keyID)
                        {
                            case "Fire_01_Socks":
                                {
                                    AudioController.Play("Fireball Ignite Short");
                                    break;
                                }
                            case "Ice_01_Socks":
                                {
                                    AudioController.Play("Iceball Freeze");
                                    break;
                                }
                            case "Magnet_01_Socks":
                                {
                                    AudioController.Play("Magnetball Charge");
                                    break;
                                }
                            case "Multi_01_Socks":
                                {
                                    AudioController.Play("Multiball Ignite");
                                    break;
                                }
                            default:
                                {
                                    AudioController.Play("Clothing Change");
                                    break;
                                }
                        }

                        break;
                    }
                // Skin plays a single sound and no voice line.
                case ArticleType.skin:
                    {
                        AudioController.Play("Skin Change");
                        break;
                    }
                // Hair plays its voice line before the item sound.
                case ArticleType.hair:
                    {
                        AudioController.Play("VO Hair Change");
                        switch (slot.keyID)
                        {
                            case "hairSombrero":
                                {
                                    AudioController.Play("Sombrero Haircut");
                                    break;
                                }
                            case "hairCowboy": 
                                {
                                    AudioController.Play("Cowboy Boots Change");
                                    break;
                                }
                            case "hairClownWig":
                                {
                                    AudioController.Play("Clown Shoes Change");
                                    break;
                                }
                            case "hairWooly":
                                {
                                    AudioController.Play("Clothing Change");
                                    break;
                                }
                            case "hairViking":
                                {
                                    AudioController.Play("Viking Haircut");
                                    break;
                                }
                            default:
                                {
                                    AudioController.Play("Haircut");
                                    break;
                                }
                        }
                        
                        break;
                    }
            }
        }

    }
    void PlayAudioOnCameraZoom(bool zoomIn)
    {
    }
    
    void StartLockerRoomMusic()
    {
        if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
            return;

        // Any other music track fades out over one second. The theme starts only if it isn't
        // already playing, so coming back to the state keeps it running.
        var tracks = AudioController.GetPlayingAudioObjectsInCategory("Music", false);
        foreach (var track in tracks)
        {
            if (track.audioID != "Locker Room Theme")
                track.Stop(1.0f);   
        }

        if (!AudioController.IsPlaying("Locker Room Theme"))
            AudioController.Play("Locker Room Theme");
    }
    
    private void HandleOnDisableAudio(bool disabled)
    {
        if( disabled )
        {
            AudioController.StopAll(1.0f);
        }
        else
        {
            // Stopping the theme first makes StartLockerRoomMusic play it from the start when
            // audio comes back on.
            if (AudioController.IsPlaying("Locker Room Theme"))
                AudioController.Stop("Locker Room Theme");

            StartLockerRoomMusic();
        }
    }

    private void SetOutfitItemsInDatabase(System.Action<bool> OnComplete = null)
    {
        // Sends one WearItem per article type, with an empty keyID for an empty slot. OnComplete
        // is passed to every call, not just once.
        foreach (ArticleType type in mannequin.articleTypes)
        {
            string keyID = string.Empty;
            if (mannequin[type])
                keyID = mannequin[type].ID;
            PlayerIOManager.AuthenticationWrapper.WearItem(type, keyID, true, OnComplete);
        }
    }

    /// <summary>
    /// Decrements the timeout counter in the cache for each member.
    /// </summary>
    IEnumerator UpdateCacheLifetime()
    {
        while (true)
        {
            // Each frame, every entry is given that frame's deltaTime through DecrementTimeToLive.
            foreach (CachedData cd in cachedVault.Values)
            {
                cd.DecrementTimeToLive(Time.deltaTime);
            }
            yield return 0;
        }
    }
    private void UpdateMannequinItem(ItemSlot slot)
    {
        DalvarenDebug.Log("Updating mannequin. Is Outfit? " + slot.isOutfit, DalvarenDebug.Priority.Low);
        if (slot.isOutfit)
        {
            // The whole outfit goes on the mannequin; currentArticle is passed to the sound choice
            // unchanged.
            slot.outfit.WearOutfit(mannequin, true);
            PlayAudioOnClothingChange(currentArticle, slot);
        }
        else
        {
            // Needs currentArticle set; the item is looked up by keyID in the read-only catalogue
            // copy.
            mannequin[currentArticle.Value] = articleCat.ReadOnlyCopy.GetArticle(currentArticle.Value, slot.keyID);

            if (currentArticle == ArticleType.shirt)
            {
                // A new shirt also updates the jersey texture.
                JerseyManager.SetJerseyTexture((Shirt)mannequin[ArticleType.shirt]);
            }

            PlayAudioOnClothingChange(currentArticle, slot);
        }
    }
    
    private void SetItemPanel(bool status)
    {
        // The item panel and its OK button are shown and hidden together; UpdateUI runs only when
        // showing.
        panel.itemPanel.gameObject.SetActive(status);
        panel.btnSelectOk.SetActive(status);
        if (status)
            panel.itemPanel.UpdateUI();
    }
    
    private int GetDifference(int cost)
    {
        // Crowns still needed. For example, a cost of 500 with 320 crowns gives 180; the result is
        // zero or negative when the player can afford the item.
        return cost - PlayerIOManager.UserData.Crowns;
    }
    
    private string GetDifferenceMessage(int cost)
    {
        string msg = "You need "+GetDifference(cost)+" [crown].\n\tWould you like to purchase them?";
        return msg;
    }

    private void AttemptPurchaseOrEquip(ItemSlot slot, List<AbstractArticle> oldOutfit)
    {    	
		Debug.LogWarning("AttemptPurchaseOrEquip");
        // Both branches show the same confirmation and differ only in the OK action. When crowns
        // are short, OK opens the crown store; otherwise OK buys the item directly. Cancel
        // restores oldOutfit in both.
        if (slot.cost > PlayerIOManager.UserData.Crowns)
        {
			Singleton<GuiManager>.Instance.ShowPurchaseConfirmation(slot.nameLabel.text, slot.cost, () => HandleLackingCreditsPurchaseAttempt(oldOutfit, slot), () => HandlePurchasePopupCancel(oldOutfit), -600);
        }
        else
        {
            Singleton<GuiManager>.Instance.ShowPurchaseConfirmation(slot.nameLabel.text, slot.cost, () => HandlePurchasePopupOkay(slot), () => HandlePurchasePopupCancel(oldOutfit), -600);
        }
    }

    private void HandlePanelOnSelectOption(ItemSlot slot)
    {
		Debug.LogWarning("HandlePanelOnSelectOption");
        // The item is marked seen and added to clothingHistory before the equipped check, so
        // selecting an item already worn still records it.
        if (slot.IsNew)
            slot.IsNew = false;

        if (!Data.Persistent.clothingHistory.Contains(slot.keyID))
            Data.Persistent.clothingHistory.Add(slot.keyID);
		
		if (slot.IsEquipped)
			return;

        // A locked item is previewed first: the current outfit is saved, the item is put on, the
        // item panel is hidden, and Escape does nothing until the purchase ends.
        if (slot.Locked)//locked
        {
            backButtonHandle = BackButtonHandleType.Other;
            var oldOutfit = mannequin.GetArticleList();
            UpdateMannequinItem(slot);
            SetItemPanel(false);
            AttemptPurchaseOrEquip(slot, oldOutfit);
        }
        else
        {
            UpdateMannequinItem(slot);
        }
    }

    private void HandleLackingCreditsPurchaseAttempt(List<AbstractArticle> oldOutfit, ItemSlot slot)
    {
		Debug.LogWarning("HandleLackingCreditsPurchaseAttempt");
		// The crown store opens for the shortfall, and its result reaches HandleCrownsPurchased
		// along with the saved outfit.
		Singleton<GuiManager>.Instance.crownStorePopup.Open((bool status) => HandleCrownsPurchased(oldOutfit, slot, status), GetDifference(slot.cost));
    }
    private void HandleCrownsPurchased(List<AbstractArticle> oldOutfit, ItemSlot slot, bool status)
    {
		Debug.LogWarning("HandleCrownsPurchased");
        if (status)
        {
            // After a successful top-up the balance is checked again. If it is still short, the
            // confirmation shows again; if it is enough, the purchase goes ahead. A top-up that
            // fails restores the saved outfit.
            if (slot.cost > PlayerIOManager.UserData.Crowns)
                AttemptPurchaseOrEquip(slot, oldOutfit);
            else
            {
				HandlePurchasePopupOkay(slot);
            }
        }
        else
        {
            mannequin.SetArticleList(oldOutfit);
            SetItemPanel(true);
        }
    }

    private void HandlePurchasePopupOkay(ItemSlot slot)
    {
		Debug.LogWarning("HandlePurchasePopupOkay");

        // This case is only logged; the purchase is still attempted.
        if (slot.cost > PlayerIOManager.UserData.Crowns)
            DalvarenDebug.LogError("Not enough crowns! UI/Logic shouldn't have let this happen.", DalvarenDebug.Priority.Always);

        if (slot.isOutfit)
        {
            slot.PurchaseOutfit((bool success) => HandleItemPurchase(success, slot));
        }
        else
        {
            // Single items are bought through currentArticleData, the cache entry set by
            // HandleCacheDataRefreshComplete.
            currentArticleData.PurchaseItem(slot.keyID, (bool success) => HandleItemPurchase(success, slot));
        }
    }

    private void HandlePurchasePopupCancel(List<AbstractArticle> oldOutfit)
    {
		Debug.LogWarning("HandlePurchasePopupCancel");
        mannequin.SetArticleList(oldOutfit);
        SetItemPanel(true);
        // Escape goes back to closing the item panel.
        backButtonHandle = BackButtonHandleType.AllDone;
    }

    private void HandleItemPurchase(bool success, ItemSlot slot)
    {
		Debug.LogWarning("HandleItemPurchase");
        DalvarenDebug.Log("Purchase complete. Success? " + success + " Item: " + slot.keyID + " Is Outfit? " + slot.isOutfit, DalvarenDebug.Priority.Low);
        if (success)
        {
            // On success the slot is unlocked, the outfit's or article's cached data is refreshed
            // and then the vault, and the item is applied again. Failure is only logged. In both
            // cases the item panel comes back and Escape closes it.
            slot.Locked = false;
            //Update the vault cache
            if (slot.isOutfit)
            {
                slot.outfit.RefreshCachedData(() => { PlayerIOManager.AuthenticatedConnection.RefreshVault(null); });
            }
            else
            {
                cachedVault[currentArticle.Value].RefreshCachedData(() => { PlayerIOManager.AuthenticatedConnection.RefreshVault(null); });
            }
            UpdateMannequinItem(slot);
        }
        else
        {
            DalvarenDebug.LogWarning("Error while purchasing item: " + slot.keyID, DalvarenDebug.Priority.Low);
        }
        SetItemPanel(true);
        backButtonHandle = BackButtonHandleType.AllDone;
    }

    private void HandlePanelOnSelectOutfits()
    {
        panel.SetArticleButtons(false);
		panel.customJerseyPanel.gameObject.SetActive(false);
		
        // Every outfit's IDs go into one request in catalogue order;
        // HandleDatabaseOutfitsLoadComplete splits the results back in that same order.
        List<string> itemIDs = new List<string>();
        foreach (OutfitData outfitData in outfitCat.ReadOnlyCopy.outfits)
            itemIDs.AddRange(outfitData.GetOutfitIds());

        // With no outfits, no request is made and the stall panel does not appear.
        if (outfitCat.ReadOnlyCopy.outfits.Count > 0)
        {
            Singleton<GuiManager>.Instance.SetStallPanelActive(true);
            PlayerIOManager.Database.GetOutfits(itemIDs.ToArray(), HandleDatabaseOutfitsLoadComplete);
        }
    }
    
    private void HandlePanelOnSelectArticle(ArticleType type)
    {
        Flurry.LogEvent("Locker room article selected: " + type.ToString());
        currentArticle = type;
        panel.SetArticleButtons(false);
		panel.customJerseyPanel.gameObject.SetActive(false);

        // A cached type is reused, and refreshed first if it has timed out. An uncached type is
        // fetched and then cached in HandleDatabaseLoadComplete. Every path ends in
        // HandleCacheDataRefreshComplete.
        if (cachedVault.ContainsKey(currentArticle.Value))
        {
            if (cachedVault[currentArticle.Value].isTimedOut)
            {
                cachedVault[currentArticle.Value].RefreshCachedData(HandleCacheDataRefreshComplete);
            }
            else
            {
                HandleCacheDataRefreshComplete();
            }
        }
        else
        {
            PlayerIOManager.Database.GetItems(type, HandleDatabaseLoadComplete);
        }
    }
    
    private void HandleDatabaseOutfitsLoadComplete(DatabaseObject[] objects)
    {
        Singleton<GuiManager>.Instance.SetStallPanelActive(false);
        List<DatabaseObject> objList = new List<DatabaseObject>(objects);
        int start = 0;
        OutfitCatalogue outfits = outfitCat.ReadOnlyCopy; // one copy: the data set here is what the panel shows
        foreach (OutfitData outfitData in outfits.outfits)
        {
            int count = outfitData.GetOutfitIds().Length;
            // For example, outfits with 3 and 2 IDs take objects 0–2 and 3–4. The array must hold
            // the objects in request order and at least as many as there are IDs, or GetRange
            // throws.
            DatabaseObject[] outfitObjects = objList.GetRange(start, count).ToArray();
            start += count;
            outfitData.SetData(outfitObjects);
        }
        panel.SetOutfitMode(outfits.outfits.ToArray());
    }
    
    private void HandleDatabaseLoadComplete(DatabaseObject[] objects)
    {
        // The key is currentArticle at the time of the callback. Add is reached only after
        // HandlePanelOnSelectArticle found no entry for that type.
        CachedData cd = new CachedData(currentArticle.Value, objects, cacheRefreshTime);
        cachedVault.Add(currentArticle.Value, cd);
        currentArticleData = cd;
        HandleCacheDataRefreshComplete();
    }
    
    private void HandleCacheDataRefreshComplete()
    {
        currentArticleData = cachedVault[currentArticle.Value];
        // Once the zoom finishes, HandleCameraZoomInComplete fills the panel from
        // currentArticleData.
        lockerRoomCamera.ZoomCameraIn(currentArticle.Value);
        backButtonHandle = BackButtonHandleType.AllDone;

        PlayAudioOnCameraZoom(true);
    }
    
    private Quaternion _oldRotation;
    private void HandleOnCustomJerseyToggle(bool isOpen)
    {
        // When isOpen is false, currentArticle is cleared, the rotator's rotation is saved and
        // turned to face right, and the camera zooms to the jersey node. When it is true, the
        // camera zooms out and the saved rotation is restored.
        if (!isOpen)
        {
            Flurry.LogEvent("Locker room customize selected");
            currentArticle = null;
            panel.SetArticleButtons(false);

            _oldRotation = swipeRotator.transform.localRotation;
            swipeRotator.transform.localRotation = Quaternion.LookRotation(Vector3.right);
			lockerRoomCamera.ZoomCameraIn(lockerRoomCamera.customJerseyNode);
        }
        else
        {
            lockerRoomCamera.ZoomCameraOut();
			swipeRotator.transform.localRotation = _oldRotation;
        }
    }
    
    private void HandleCameraZoomOutComplete()
    {
		// After any zoom out, the jersey panel and the article buttons come back.
		panel.customJerseyPanel.gameObject.SetActive(true);
        panel.SetArticleButtons(true);
    }
    
    private void HandleOnSelectOk()
    {
        // What the mannequin wears is saved before zooming out, and Escape then leaves the state
        // again.
        SetOutfitItemsInDatabase();
        lockerRoomCamera.ZoomCameraOut();
        PlayAudioOnCameraZoom(false);
        backButtonHandle = BackButtonHandleType.Exit;
    }
    
    private void HandleCameraZoomInComplete()
    {
        // Null after the custom jersey zoom, so that zoom shows no options.
        if (currentArticle != null)
		{
            panel.SetOptionMode((ArticleType)currentArticle, currentArticleData);
		}
    }
    
    private enum BackButtonHandleType
    {
        Other,
        AllDone,
        Exit
    }
}
