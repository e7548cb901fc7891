/*
 * Drives an endless horizontal marquee of prize slots. Start clones one slot per prize from a
 * template, forwards the slots' click events through this panel's events, and sets a clip region
 * one screen wide and 150 units tall. Update scrolls the strip left while the user is not
 * dragging. FixedUpdate moves a slot that has gone off one edge to the other end, and _firstIndex
 * tracks which grid child is leftmost. When a slot is shown or hidden, the children after it shift
 * by one cell so the row stays packed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrizeMarqueePanel : GuiPanel
{
    public UIGrid prizeMarqueeGrid;
    public PrizeMarqueeSlot prizeMarqueeSlot;
    public UIDraggablePanel dragPanel;
    public UIPanel clippedPanel;
    /// <summary>
    /// Slots in prize order; ApplyImageAdjustments and UpdateUI address them by this index.
    /// </summary>
    private List<PrizeMarqueeSlot> _slots;

    /// <summary>
    /// Entry i gives the x, y and z passed to slot i's ApplyImageAdjustment.
    /// </summary>
    public Vector3[] imageAdjustments;

    public event Action<PrizeData> OnPrize;
    public event Action<PrizeData> OnPrizeDrawingAlert;

    /// <summary>
    /// Grid child index of the leftmost active slot. FixedUpdate moves it forward or back as slots
    /// wrap.
    /// </summary>
    private int _firstIndex = 0;
    
    public void Start()
    {
        _slots = new List<PrizeMarqueeSlot>();
        for(int i=0;i<Singleton<PrizeManager>.Instance.GetPrizes().Length;i++)
        {
            PrizeData prizeData = Singleton<PrizeManager>.Instance.GetPrizes()[i];
            PrizeMarqueeSlot clone = NGUITools.AddChild(prizeMarqueeGrid.gameObject, prizeMarqueeSlot.gameObject).GetComponent<PrizeMarqueeSlot>();
            clone.SetPrize(prizeData);
            clone.gameObject.SetActive(true);
            clone.OnPrizeSlotSetActive += HandleOnPrizeSetActive;
            clone.OnPrizeClicked += delegate(PrizeData prize)
            {
                OnPrize(prize);
            };
            // Forwards the clone's own prize rather than the event argument.
            clone.OnPrizeDrawingAlertClicked += delegate(PrizeData prize)
            {
                OnPrizeDrawingAlert(clone.GetPrize());
            };
            _slots.Add(clone);
        }
        ApplyImageAdjustments();

        //Set the clipping range equal to the width of the ui panel, the height of the prize slot, and centered at 0,0.
        clippedPanel.clipRange = new Vector4(0, 0, UIDisplay.ScreenWidth, 150f);


        prizeMarqueeGrid.repositionNow = true;
        dragPanel.repositionClipping = true;

        // Every prize data change refreshes the alerts and status labels of all slots; OnDestroy
        // removes this subscription.
        PrizeManager.OnPrizeDataChange += UpdateUI;
    }

    void OnDestroy()
    {
        PrizeManager.OnPrizeDataChange -= UpdateUI;
    }

    public void ApplyImageAdjustments()
    {
        // Stops at the shorter of the two lengths, so slots without an entry are left unadjusted.
        for (int i=0;i<_slots.Count;i++)
        {
            if (imageAdjustments.Length <= i)
            {
                break;
            }

            PrizeMarqueeSlot slot = _slots[i];
            slot.ApplyImageAdjustment(imageAdjustments[i].x, imageAdjustments[i].y, imageAdjustments[i].z);
        }
    }

    public void UpdateUI()
    {
        for (int i=0;i<_slots.Count;i++)
        {
            PrizeMarqueeSlot prizeMarqueeSlot = _slots[i];
            prizeMarqueeSlot.UpdateAlertsUI();
            prizeMarqueeSlot.UpdateStatusLabels();
        }
    }

    /// <summary>
    /// For example, with ScreenWidth 1024 and cellWidth 200, the limit is ±712. If the first slot
    /// is left of -712, it moves one cell right of the last slot and _firstIndex advances.
    /// Otherwise, if the last slot is right of 712, it moves one cell left of the first and
    /// _firstIndex steps back. At most one slot moves per step.
    /// </summary>
    void FixedUpdate()
    {
        Transform firstChild = prizeMarqueeGrid.transform.GetChild(_firstIndex);
        int lastIndex = GetPreviousIndex(_firstIndex);

        Vector3 viewPos = UIDisplay.GetPositionInUISpace(firstChild);
        if (viewPos.x < -(UIDisplay.ScreenWidth/2.0f+prizeMarqueeGrid.cellWidth))
        {
            //we are off screen.  Move this child from the beginning to the end.
            Transform lastChild = prizeMarqueeGrid.transform.GetChild(lastIndex);
            Vector3 newPosition = lastChild.transform.localPosition;
            newPosition.x += prizeMarqueeGrid.cellWidth;
            firstChild.localPosition = newPosition;
            _firstIndex = GetNextIndex(_firstIndex);
        }
        else
        {
            Transform lastChild = prizeMarqueeGrid.transform.GetChild(lastIndex);
            viewPos = UIDisplay.GetPositionInUISpace(lastChild);
            if (viewPos.x > UIDisplay.ScreenWidth/2.0f+prizeMarqueeGrid.cellWidth)
            {
                Vector3 newPosition = firstChild.transform.localPosition;
                newPosition.x -= prizeMarqueeGrid.cellWidth;
                lastChild.localPosition = newPosition;
                _firstIndex = GetPreviousIndex(_firstIndex);
            }
        }
    }

    void Update()
    {
            // Auto-scrolls only while the drag has no horizontal momentum. It moves 30 units per
            // second to the left, scaled by the frame time.
            if (dragPanel.currentMomentum.x == 0)
            {
                int speed = 30;
                dragPanel.MoveRelative(new Vector3(-Time.deltaTime*speed, 0));
            }
    }

    /// <summary>
    /// Wraps past the last child to 0 and skips inactive children by recursing. GetPreviousIndex
    /// mirrors it, wrapping below 0 to the last child.
    /// </summary>
    int GetNextIndex(int index)
    {
        int nextIndex = ++index;
        if (nextIndex >= prizeMarqueeGrid.transform.childCount) { nextIndex = 0; }

        if (!prizeMarqueeGrid.transform.GetChild(nextIndex).gameObject.activeSelf)
        {
            return GetNextIndex(nextIndex);
        }
        return nextIndex;
    }

    int GetPreviousIndex(int index)
    {
        int previousIndex = --index;
        if (previousIndex < 0) { previousIndex = prizeMarqueeGrid.transform.childCount - 1; }

        if (!prizeMarqueeGrid.transform.GetChild(previousIndex).gameObject.activeSelf)
        {
            return GetPreviousIndex(previousIndex);            
        }
        return previousIndex;
    }

    /// <summary>
    /// Children after the changed slot, in hierarchy order, shift one cell right when it is shown
    /// and one cell left when it is hidden. The slot itself and the children before it stay where
    /// they are.
    /// </summary>
    void HandleOnPrizeSetActive(PrizeMarqueeSlot slot, bool isActive)
    {
        bool begin = false;
        for (int i = 0; i < prizeMarqueeGrid.transform.childCount; ++i)
        {
            Transform child = prizeMarqueeGrid.transform.GetChild(i);
            if (slot.transform == child)
            {
                begin = true;
            }
            else
            if (begin)
            {
                Vector3 position = child.localPosition;
                if (isActive)
                {
                    child.localPosition = position + new Vector3(prizeMarqueeGrid.cellWidth, 0, 0);
                }
                else
                {
                    child.localPosition = position - new Vector3(prizeMarqueeGrid.cellWidth, 0, 0);
                }
            }
        }
    }
}
