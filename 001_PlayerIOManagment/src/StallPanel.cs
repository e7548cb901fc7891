/*
 * Reference-counted blocking overlay: each `Open` bumps a counter and shows the object, and each
 * `Close` lowers it without going below zero. Once the count is zero, `Update` hides it after at
 * least `_minHoldTime` (0.5 s) since it appeared. While timeouts are allowed and the count is
 * positive, outlasting the longest requested hold hides it and shows a "Lost Connection." popup
 * whose confirm calls `OnTimeOut`.
 */
using UnityEngine;

using System.Linq;

public class StallPanel : MonoBehaviour
{
    public System.Action OnTimeOut;

    private int _openCount;

    private float _openTime;

    private const float MIN_HOLD_TIME = 5.0f;

	public const float DEFAULT_HOLD_TIME = 25.0f;
	
    private float _minHoldTime = 0.50f;

    private float _maxHoldTime = 5.0f;
	
    private bool canTimeOut = true;
	
    public void Open(float holdTime, bool canTimeOut)
    {
        this.canTimeOut = canTimeOut;
        // Overlapping opens keep the longest requested hold; `Update` resets it to 5 s when the
        // overlay hides normally.
        this._maxHoldTime = Mathf.Max(this._maxHoldTime, holdTime);

        this._openCount++;

        // The start time is recorded only when the overlay becomes visible, so nested opens do not
        // push the timeout back.
        if ((this._openCount > 0) && (!gameObject.activeSelf)) {
            this._openTime = Time.realtimeSinceStartup;
            if (!gameObject.activeSelf) { gameObject.SetActive(true); }
        }
		
    }

    public void Close()
    {
        this._openCount--;
        this._openCount = Mathf.Max(0, this._openCount);
    }
		
    private void Update()
    {
        if (this._openCount <= 0)
        {
            // Hides only after the overlay has been shown for at least `_minHoldTime`, resetting
            // the timeout flag and hold time for the next open.
            if ((this._openTime + this._minHoldTime) < Time.realtimeSinceStartup) {
                this.canTimeOut = true;
                this._maxHoldTime = 5.0f;
                gameObject.SetActive(false);

            }
            return;
        }

        if (canTimeOut)
        {
            if (Time.realtimeSinceStartup > (this._openTime + this._maxHoldTime))
            {
                // The counter is dropped to zero so later `Close` calls have nothing left to
                // cancel.
                this._openCount = 0;
                gameObject.SetActive(false);
				
                Singleton<GuiManager>.Instance.popupPanel.ShowPanel(L.C("Lost Connection."), () => { 
                    OnTimeOut(); 
                }, false);
            }
        }
    }

    private void OnDisable()
    {
        fxKiller.KillFx();
    }

    public FxLoopTrailKiller fxKiller;
}
