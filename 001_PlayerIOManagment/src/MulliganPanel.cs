/*
 * Raises HandleMulliganOnPress when the mulligan button is clicked and animates the button in and
 * out. Two flags track whether it has been shown this match and whether it is active now.
 * OnMatchStart clears only the shown flag, and Deinit resets the in-tweens.
 */
using UnityEngine;
using System;

public class MulliganPanel : GuiPanel
{
    public UITweener[] mulliganAnimateIn;
    public UITweener[] mulliganAnimateOut;

    public UIButton mulliganButton;

    public UILabel priceLabel;

    public bool mulliganShown = false;
    public bool mulliganActive = false;

    public event Action HandleMulliganOnPress;

    private void Start()
    {
        // The click handler is added once in Start; the event is raised only when a listener is
        // attached.
        UIEventListener.Get(mulliganButton.gameObject).onClick += (GameObject go) =>
        {   
            HandleMulliganPress();
        };
    }

    public void SetPrice(int price)
    {
        priceLabel.text = price.ToString();
    }

    public void OnEnable()
	{
        StageManager.matchStateData.OnChange += HandleMulliganUpdate;
	}

	public void OnDisable()
	{
        StageManager.matchStateData.OnChange -= HandleMulliganUpdate;
	}

	public void OnMatchStart ()
	{
        mulliganShown = false;
	}

    private void HandleMulliganUpdate(MatchChangeType type)
    {
    }

    public void AnimateMulliganIn()
    {
        // The in-tweens play when the button is not active or not yet shown this match; both flags
        // are then set.
        if (mulliganShown == false || mulliganActive == false) //mulligan has not appeared
        {
            GuiManager.PlayTweenArray(mulliganAnimateIn);
            mulliganShown = true;
            mulliganActive = true;
        }
    }

    public void AnimateMulliganOut()
    {
        GuiManager.PlayTweenArray(mulliganAnimateOut);
        mulliganActive = false;
    }

    void HandleMulliganPress()
    {
        if (HandleMulliganOnPress != null)
            HandleMulliganOnPress();
    }

    public void Deinit()
    {
        foreach (UITweener t in mulliganAnimateIn) t.Reset();
    }
}
