/*
 * Requests power-up prices on Awake, and in the callback spreads the grid's slots evenly across
 * the screen width. It hooks each typed slot's click and sets its price, looked up by enum name. A
 * click raises OnPowerUpActivated with the slot's type, and disabling the panel plays the slide
 * tween in reverse.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PowerUpPanel : GuiPanel
{
    public event Action<PowerupType> OnPowerUpActivated;
    public UIGrid powerUpGrid;
    public TweenPosition[] powerupPanelAnimation;
    public bool _isPanelOpen = false;


    private Dictionary<string, int> _priceDictionary;

    protected override void Awake()
    {
        PlayerIOManager.Purchaser.GetPowerupPrices(priceDictionary =>
        {
            // Every child gets an equal share; for example a 1280-wide screen with 4 children
            // gives 320 per slot.
            float width = UIDisplay.ScreenWidth / powerUpGrid.transform.childCount;
            powerUpGrid.cellWidth = width;

            DalvarenDebug.Log("slot width" + width, DalvarenDebug.Priority.VeryLow);

            for (int i = 0; i < powerUpGrid.transform.childCount; i++)
            {
                Transform child = powerUpGrid.transform.GetChild(i);
                PowerupSlot slot = child.GetComponent<PowerupSlot>();
                // Child fractions are recorded before resizing, because ResizeWidth scales from
                // them.
                slot.CalculateInitialPercents();
                slot.ResizeWidth(width);

                // Undefined slots are still resized but get no click handler and no price.
                if (slot.type == PowerupType.Undefined)
                    continue;

                UIEventListener.Get(slot.gameObject).onClick += OnPowerUpButtonClicked;

                string enumNameString = Enum.GetName(typeof(PowerupType), slot.type);
                // Keys are PowerupType names, so a type missing from the dictionary throws
                // KeyNotFoundException.
                int price = priceDictionary[enumNameString];
                slot.UpdatePrice(price);
            }

            powerUpGrid.Reposition();
        });
    }

    public void OnEnable()
    { }

    public void OnDisable()
    {
        TogglePowerupPanelOpen(false);
    }

    private void OnPowerUpButtonClicked(GameObject go)
    {
        PowerupSlot slot = go.GetComponent<PowerupSlot>();
        OnPowerUpActivated(slot.type);
    }

    public void TogglePowerupPanelOpen(bool direction)
    {
        _isPanelOpen = direction;
        var powerUpTween = powerupPanelAnimation[0];
        powerUpTween.enabled = true;
        powerUpTween.Play(direction);
    }

    public void Deinit()
    { }
}
