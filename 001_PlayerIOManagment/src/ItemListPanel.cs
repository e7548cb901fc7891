/*
 * Fills an NGUI grid with one cloned slot per ItemListData entry and destroys all grid children
 * when closed or disabled. The template slot stays inactive, and each clone is activated only
 * after its data is set. The drag panel is reset only while the object is active in the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

/*******************************
 *  ITEM LIST DATA STRUCTURE
 *******************************/
[Serializable]
public class ItemListData
{
    public string idString;
    public int quantity;
    public ItemListType itemType;
    [NonSerialized]
    public string extraName;
    [NonSerialized]
    public bool isLocked = false;
    [NonSerialized] //this thing turns button back to red from purple
    public bool isNew = false;
}

/**************************
 *  ITEMLISTPANEL CLASS
 **************************/
public class ItemListPanel : MonoBehaviour
{
    public UIGrid grid;
    public ItemListSlot slot;
    public UIDraggablePanel dragPanel;

    List<ItemListData> _dataList;

    public void OnDisable()
    {
        Close();
    }

    public void SetDataList(List<ItemListData> dataList)
    {
        _dataList = dataList;

        slot.gameObject.SetActive(false); //this removes an offset issue
        foreach (ItemListData data in _dataList)
        {
            // Each entry adds a new child without clearing earlier ones, so Close has to run
            // before a list is replaced.
            var newSlot = NGUITools.AddChild(grid.gameObject, this.slot.gameObject).GetComponent<ItemListSlot>();
            newSlot.SetData(data);
            newSlot.gameObject.SetActive(true);
        }
        
        grid.repositionNow = true;
        
        if (gameObject.activeInHierarchy == true)
            dragPanel.ResetPosition();
    }

    public void Close()
    {
        //destroy all children
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in grid.transform)
        {
            children.Add(child.gameObject);
        }

        // Children are gathered first and destroyed afterwards, so the grid transform is not
        // changed while it is being enumerated.
        children.ForEach(child => GameObject.DestroyImmediate(child));

        if (gameObject.activeInHierarchy == true)
            dragPanel.ResetPosition();
    }
}
