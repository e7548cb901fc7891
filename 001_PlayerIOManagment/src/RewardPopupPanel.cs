/*
 * Plays a ticket reward popup when the user's ticket count update event fires. It stores the time
 * in the static lastActivated and points the position tween at the target for that ticket type. If
 * the popup is active, it also sets the text and sprite from the type name, restarts every tweener
 * on the object and plays a sound. The A, S and D keys trigger the same handler.
 */
using UnityEngine;
using System;

public class RewardPopupPanel : UIPanel
{
    public UISprite rewardSprite;
    public UILabel popupText;

    public Transform[] targets;

    public TweenPosition posAnim;

    private UITweener[] tweens;

    public static float lastActivated;

    void Start()
    {
        tweens = gameObject.GetComponents<UITweener>();
        PlayerIOManager.UserData.OnTicketCountUpdate += HandleOnTicketCountUpdate;
    }

    void OnDestroy()
    {
        PlayerIOManager.UserData.OnTicketCountUpdate -= HandleOnTicketCountUpdate;
    }

    private void Update()
    {
        if (Input.GetKeyDown("a"))
        {
            HandleOnTicketCountUpdate(TicketType.Common);
        }
        if (Input.GetKeyDown("s"))
        {
            HandleOnTicketCountUpdate(TicketType.Standard);
        }
        if (Input.GetKeyDown("d"))
        {
            HandleOnTicketCountUpdate(TicketType.Rare);
        }
    }

    void HandleOnTicketCountUpdate(TicketType type)
    {
        lastActivated = Time.realtimeSinceStartup;

        // The enum's integer value indexes targets, so targets must follow the enum order.
        var index = (int)type;
        var pos = targets[index].localPosition;
        // Moves the target left by half the screen width and up by half the height; on a 1280 by
        // 720 screen (100, -50) becomes (-540, 310).
        pos.x -= UIDisplay.ScreenWidth / 2f;
        pos.y += UIDisplay.ScreenHeight / 2f;

        posAnim.to = pos;


        // lastActivated and the tween target are updated even while inactive; only the visible
        // effects are skipped.
        if (gameObject.activeInHierarchy == false)
        {
            return;
        }

        var ticketTypeString = Enum.GetName(typeof(TicketType), type);

        popupText.text = L.C(ticketTypeString).ToUpper() + "!";
        rewardSprite.spriteName = "Tix" + ticketTypeString;

        foreach (UITweener t in tweens)
        {
            t.Reset();
            t.Play(true);
        }
        
        AudioController.Play("Ticket Win");
    }
}
