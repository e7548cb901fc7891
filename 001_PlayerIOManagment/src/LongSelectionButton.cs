/*
 * Opens the shared long selection panel with newline-separated options and shows the picked option
 * in the label; selection starts as the label's text. For example, "Red", a newline and "Blue"
 * split into two entries, and a trailing newline would add an empty third entry.
 */
using UnityEngine;

public class LongSelectionButton : MonoBehaviour 
{
    public string options;
    public UILabel label;
    public LongSelectionPanel longSelectionPanel;

    string[] _stringArray;

    public string selection;
    
	// Use this for initialization
	void Start () 
    {
        _stringArray = options.Split(new char[] {'\n'});
        UIEventListener.Get(this.gameObject).onClick += HandleOnClick;

        selection = label.text;
    }

    void HandleOnClick(GameObject go)
    {
        longSelectionPanel.OpenPanel(_stringArray, HandleOnSelected);
    }

    void HandleOnSelected(string selectedString)
    {
        selection = selectedString;
        label.text = selection;
    }
}
