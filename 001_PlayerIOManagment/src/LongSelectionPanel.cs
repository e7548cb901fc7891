/*
 * Shows a scrollable list of strings by cloning a template label under a grid, one clone per
 * string, and reports the clicked string to one stored callback. A click invokes the callback,
 * destroys every grid child and deactivates the panel, so the clones last only until the next
 * click.
 */
using UnityEngine;
using System.Collections.Generic;

public class LongSelectionPanel : Singleton<LongSelectionPanel>
{
    public UILabel label;
    public UIGrid grid;
    public UIDraggablePanel draggablePanel;

    System.Action<string> _onSelected;

    public void OpenPanel(string[] stringList, System.Action<string> OnSelected)
    {
        gameObject.SetActive(true);
        draggablePanel.ResetPosition();
        draggablePanel.repositionClipping = true;
        draggablePanel.transform.localPosition = new Vector3(0,0,-1);
     
        // Only the latest callback is kept, and labels are removed only on a click, so opening
        // again before a click appends new labels to the old ones.
        _onSelected = OnSelected;

        foreach( string str in stringList)
        {
            UILabel newLabel = NGUITools.AddChild(grid.gameObject, label.gameObject).GetComponent<UILabel>();
            newLabel.gameObject.SetActive(true);
            newLabel.gameObject.transform.localScale = label.gameObject.transform.localScale;
            UIEventListener.Get(newLabel.gameObject).onClick += HandleLabelClicked;
            newLabel.text = str;
        }
        grid.repositionNow = true;
    }

    void HandleLabelClicked(GameObject go)
    {
        UILabel clickedLabel = go.GetComponent<UILabel>();
        if (clickedLabel == null)
        {
            DalvarenDebug.LogError("LongSelectionPanel got a click event from something that was not a label");
            return;
        }

        _onSelected(clickedLabel.text);

        // Children are gathered into a list first so that destroying them does not change the
        // transform's children while they are being enumerated.
        List<GameObject> labelsForDelete = new List<GameObject>();

        foreach(Transform child in grid.transform)
        {
            labelsForDelete.Add(child.gameObject);
        }

        labelsForDelete.ForEach((child)=>
        {
            DestroyImmediate(child);
        });

        gameObject.SetActive(false);
    }
}
