/*
 * Makes a GuiButton behave as one choice in a radio group. Awake registers the button with
 * GuiRadioGroupController under the root's name plus the group number. It also caches every
 * GuiRadioButton under the root with the same group number, itself included when it sits under
 * that root. Toggling any member turns that member on and the others off.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(GuiButton))]
public class GuiRadioButton : MonoBehaviour {
	public Transform radioGroupRoot;
	public int radioGroup = 0;
	public bool isDefault = false;
	
	private string _groupName;
	private GuiButton _button;
	private GuiRadioButton[] _radiosInGroup;
	
	public GuiButton button
	{
		get { return _button; }
	}
	
	public GuiRadioButton[] radiosInGroup
	{
		get { return _radiosInGroup; }
	}
	
	public string groupName
	{
		get { return _groupName; }
	}
	
	// Unity api
	
	void Awake() {
		if(radioGroupRoot == null) {
			radioGroupRoot = transform.parent;
		}
		
		_groupName = radioGroupRoot.name + radioGroup.ToString();
		GuiRadioGroupController.Subscribe(_groupName, this);
		
		// The set is fixed at Awake: radios added later, or inactive ones that
		// GetComponentsInChildren skips by default, are not in it.
		_radiosInGroup = FindAllInLocalGroup();
		_button = GetComponent<GuiButton>();
		_button.OnToggle += HandleOnButtonToggle;
	}
	
	void OnDestroy() {
		GuiRadioGroupController.Unsubscribe(_groupName, this);
	}
	
	// Radio Glue
	
	public void ResetDefaults()
	{
		if( isDefault )
		{
			SetButtonToggle( true );
		}
		else
		{
			SetButtonToggle( false );
		}
	}
	
	public void SetButtonToggle(bool toggle)
	{
		_button.isToggled = toggle;
		_button.SetToggledState( toggle );
	}
	
	private void HandleOnButtonToggle(GuiButton sender, bool toggle)
	{
		// The toggle flag is ignored: the sender always ends up on, so clicking the selected
		// button leaves it selected.
		for(int i = 0; i < _radiosInGroup.Length; i++)
		{
			GuiRadioButton r = _radiosInGroup[i];
			if( r.button != sender )
			{
				r.SetButtonToggle( false );
			}
			else
			{
				r.SetButtonToggle( true );
			}
		}
	}
	
	private GuiRadioButton[] FindAllInLocalGroup()
	{
		List<GuiRadioButton> radiosFound = new List<GuiRadioButton>();
		GuiRadioButton[] allRadiosInRoot = radioGroupRoot.GetComponentsInChildren<GuiRadioButton>();
		
		foreach( GuiRadioButton radio in allRadiosInRoot )
		{
			if( radio.radioGroup == radioGroup )
			{
				radiosFound.Add(radio);
			}
		}
		
		return radiosFound.ToArray();
	}
}
