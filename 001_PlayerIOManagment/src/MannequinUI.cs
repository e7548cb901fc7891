/*
 * Test screen for dressing a Mannequin from an ArticleCatalogue with IMGUI. Awake puts the first
 * shirt, shorts and shoes on it. Each OnGUI pass draws a toolbar, and the chosen tab decides which
 * list DrawCollection shows as buttons. A pressed button writes its item back through a setter
 * delegate.
 */
using UnityEngine;
using System.Collections.Generic;

public class MannequinUI : MonoBehaviour
{
    public ArticleCatalogue cat;
    public Mannequin mann;

    private int toolbar = 0;
    void Awake()
    {
        // Each catalogue list must hold at least one item, or indexing 0 throws.
        mann.shirt = cat.shirts[0];
        mann.shorts = cat.shorts[0];
        mann.shoes = cat.shoes[0];
    }

    void OnGUI()
    {
        Matrix4x4 restoreGUIMatrix = GUI.matrix;

        // Controls are drawn four times larger when both screen sides exceed 1024 pixels and twice
        // as large otherwise, scaled from the top-left corner.
        if (Screen.width > 1024 && Screen.height > 1024)
        {
            GUIUtility.ScaleAroundPivot(Vector2.one * 4, Vector2.zero);
        }
        else
        {
            GUIUtility.ScaleAroundPivot(Vector2.one * 2, Vector2.zero);
        }
        toolbar = GUILayout.Toolbar(toolbar, new string[]{"Balls", "Shirts", "Shorts", "Shoes"});

        switch (toolbar)
        {
            case 1:
            {
                DrawCollection(cat.shirts, mann.shirt, delegate(Shirt a)
                {
                    mann.shirt = a;
                });
                break;
            }
            case 2:
            {
                DrawCollection(cat.shorts, mann.shorts, delegate(Shorts a)
                {
                    mann.shorts = a;
                });
                break;
            }
            case 3:
            {
                DrawCollection(cat.shoes, mann.shoes, delegate(Shoes a)
                {
                    mann.shoes = a;
                });
                break;
            }
        }
        GUI.matrix = restoreGUIMatrix;
    }

    void DrawCollection<T>(List<T> list, T worn, System.Action<T> setter) where T : AbstractArticle
    {
        for (int i = 0; i < list.Count; i++)
        {
            // The item already worn is compared with == and drawn disabled; enabled is reset after
            // each button so later controls stay live.
            GUI.enabled = !(worn == list[i]);
            if (GUILayout.Button(list[i].name))
            {
                setter(list[i]);
            }
            GUI.enabled = true;
        }
    }
}
