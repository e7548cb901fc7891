using UnityEngine;

public class GenericGuiPanel : GuiPanel
    {
        protected override void OnShown()
        {
        }
    }
