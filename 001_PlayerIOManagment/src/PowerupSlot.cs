/*
 * Shows a power-up slot's price, blank when it is zero, and lets the slot stretch horizontally.
 * CalculateInitialPercents stores each child's x position as a fraction of the 142-unit width.
 * ResizeWidth multiplies those fractions by a new width and widens the button collider to match.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerupSlot : MonoBehaviour
{
    public int _price = 5;

    public UILabel costLabel;
    public BoxCollider buttonCollider;

    public PowerupType type;

    // neccessary to resize the grid
    private List<float> initialPercents;
    public const int initialWidth = 142;

    private void Awake()
    {
        UpdateUI();
    }

    public void UpdateUI()
    {
        if (_price == 0)
        {
            costLabel.text = string.Empty;
        }
        else
        {
            costLabel.text = _price.ToString();
        }  
    }

    public UISprite dividerB;
    public UISprite dividerW;
    public UISprite powerIcon;
    public UISprite crownsIcon;

    public void CalculateInitialPercents()
    {
        // for NGUI
        initialPercents = new List<float>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            // For example a child at x = 71 gives 0.5, which ResizeWidth places at 160 for a width
            // of 320.
            float percent = (child.localPosition.x / initialWidth);
            initialPercents.Add(percent);
        }
    }

    public void ResizeWidth(float width)
    {
        // Requires CalculateInitialPercents to have run first on the same children, because
        // fractions are read by child index.
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            float percent = initialPercents[i];
            Vector3 p = child.localPosition;
            p.x = percent * width;
            child.localPosition = p;
        }

        Vector3 size = buttonCollider.size;
        size.x = width;
        buttonCollider.size = size;
    }

    public void UpdatePrice(int price)
    {
        _price = price;
        UpdateUI();
    }
}
