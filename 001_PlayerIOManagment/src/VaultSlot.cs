/*
 * Displays one `VaultData` and re-renders whenever that object's `OnDataChanged` fires, raising
 * `OnPress` with the data when clicked. It subscribes in `SetData` and unsubscribes in
 * `OnDestroy`.
 */
using UnityEngine;
using System;

public class VaultSlot : MonoBehaviour
{
    public event Action<VaultData> OnPress;

    public string videoPath = string.Empty;
    public UILabel title;
    public UILabel description;
    public UISprite videoFrame;
    public UISprite playVideoIcon;
    public UISprite videoLockedIcon;
    public int id;

    private VaultData _vaultData;
    private bool _locked;

    public bool locked
    {
        get { return _locked;}
        // The private setter goes through `ToggleLock`, so the icons and frame colour change
        // together with the flag.
        private set {ToggleLock(value); }
    }

    public void SetData(VaultData data)
    {
        _vaultData = data;
        // After this, any `broadcastChangeEvent` on the data refreshes this slot.
        _vaultData.OnDataChanged += UpdateUI;
        UpdateUI();
    }

    private void UpdateUI()
    {
        title.text = _vaultData.title;
        description.text = _vaultData.description;
        videoPath = _vaultData.videoPath;

        id = _vaultData.id;

        locked = _vaultData.locked;

        // After setting the data.
        // Set the according thumb
        videoFrame.spriteName = "Vault_Thumb_" + (id + 1).ToString("00");
    }

    private void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick += delegate(GameObject obj)
        {
            OnPress(_vaultData);
        };
    }

    private void OnDestroy()
    {
        if (_vaultData != null)
            _vaultData.OnDataChanged -= UpdateUI;
    }

    public void ToggleLock(bool lockValue)
    {
        // Unlocked shows a white frame and the play icon; locked shows a grey frame and the lock
        // icon.
        _locked = lockValue;
        videoFrame.color = !_locked ? Color.white : Color.gray;
        playVideoIcon.gameObject.SetActive(!_locked);
        videoLockedIcon.gameObject.SetActive(_locked);
    }
}
