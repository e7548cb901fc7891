/*
 * Draws the target catalogue's ToString text in a GUI text area.
 */
using UnityEngine;

public class SerObjGUI : MonoBehaviour
{
	public ArticleCatalogue target;

	void Awake ()
	{
	
	}

	void OnGUI()
	{
		GUILayout.TextArea(target.ToString());
	}
}
