/*
 * Yes/no confirmation: `Open` shows the popup and remembers a `VaultData`. Yes raises `OnUnlock`
 * with it and hides the popup; no only hides it.
 */
using UnityEngine;
using System;

public class UnlockPopup : MonoBehaviour
{
    public event Action<VaultData> OnUnlock;

    public UIButton yesButton;
		
    public UIButton noButton;

    private void Awake()
    {
        UIEventListener.Get(this.yesButton.gameObject).onClick += delegate(GameObject g)
        {
            OnUnlock(focused);
            this.gameObject.SetActive(false);
        };

        UIEventListener.Get(this.noButton.gameObject).onClick += delegate(GameObject g)
        {
            this.gameObject.SetActive(false);
        };
    }

    /// <summary>
    /// Set by `Open`; the yes handler passes whatever was opened most recently.
    /// </summary>
    private VaultData focused;
		
    public void Open(VaultData vaultData)
    {
        this.gameObject.SetActive(true);
        this.focused = vaultData;
    }
}
