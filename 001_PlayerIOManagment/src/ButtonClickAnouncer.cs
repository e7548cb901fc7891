/*
 * Turns NGUI's OnClick message on this object into the OnPress event, and lets callers show or
 * hide its label and background together.
 */
using UnityEngine;
using System;

[RequireComponent( typeof(UIButton) )]
public class ButtonClickAnouncer : MonoBehaviour {
	public event Action OnPress;
	
	public UIButton button;
	public UILabel label;
	public UISprite bg;
	
	void Awake()
	{
		if( button == null )
		{
			button = GetComponent<UIButton>();
		}
	}
	
	void OnClick()
	{
		if( OnPress != null )
		{
			OnPress();
		}
	}
	
	public void Enable()
	{
		label.enabled = true;
		bg.enabled = true;
	}
	
	public void Disable()
	{
		label.enabled = false;
		bg.enabled = false;
	}
}
