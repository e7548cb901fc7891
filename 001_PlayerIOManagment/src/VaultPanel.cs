/*
 * Shows vault entries as slots in a draggable grid. `AddToItems(array)` clears existing children,
 * instantiates one prefab per `VaultData`, wires each slot's press to `OnVaultButtonPress`, then
 * resets the scroll and repositions. Hiding destroys all slots.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class VaultPanel : GuiPanel
{
    public Action<VaultData> OnVaultButtonPress;

    public GameObject vaultSlotPrefab;
    public UIDraggablePanel dragPanel;
    public UIGrid grid;
		
    protected override void OnShown()
    {
        GlobalPanel.SetStyles(GlobalPanel.Style.Default);
    }

    protected override void OnHidden()
    {
        this.RemoveAllItems();
    }
		
    public void SetCatalogueData(VaultCatalogue vaultCatalogue)
    {
        this.AddToItems(vaultCatalogue.data.ToArray());
    }

    public void AddToItems(VaultData[] vData, Action onComplete = null)
    {
        this.RemoveAllItems();
        for (int i = 0; i < vData.Length; i++)
        {
            this.AddToItems(vData[i]);
        }
        // Runs after all children exist, so scroll position and layout reflect the complete list
        // before `onComplete`.
        dragPanel.ResetPosition();
        grid.Reposition();

        if (onComplete != null) {
            onComplete();
        }

    }
		
    public void AddToItems(VaultData data)
    {
        GameObject gameObj = NGUITools.AddChild(grid.gameObject, vaultSlotPrefab);
        VaultSlot slot = gameObj.GetComponent<VaultSlot>();
        slot.SetData(data);
        // Subscribes the delegate held at this moment; reassigning `OnVaultButtonPress` later does
        // not reach slots already created.
        slot.OnPress += OnVaultButtonPress;
    }
		
    public void RemoveAllItems()
    {
        // Children are copied into a list first so the transform collection is not changed while
        // it is enumerated; `DestroyImmediate` removes them at once so a following `Reposition`
        // sees only new slots.
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in this.grid.transform)
        {
            children.Add(child.gameObject);
        }
        children.ForEach(child => DestroyImmediate(child));
    }
}
