using UnityEngine;

public class GuiPanelControl : MonoBehaviour 
{   
}
