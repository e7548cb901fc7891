/*
 * A button that stays pressed: a click toggles it and raises OnToggle. Toggled, it shows its
 * toggle sprite and its label in the down tint; else its own sprite and a white label.
 */
using UnityEngine;
using System;

public class GuiButton : MonoBehaviour {
	public event Action<GuiButton, bool> OnToggle;

	public UILabel label;
	public Color labelDownColorTint = Color.yellow;
	public UISprite sprite;
	public string toggleSpriteName = string.Empty;
	public bool isToggled = false;

	private string _spriteName;

	void Awake() {
		_spriteName = sprite.spriteName;
	}

	void OnClick() {
		isToggled = !isToggled;
		SetToggledState(isToggled);
		if(OnToggle != null)
			OnToggle(this, isToggled);
	}

	public void SetToggledState(bool toggled) {
		sprite.spriteName = toggled ? toggleSpriteName : _spriteName;
		label.color = toggled ? labelDownColorTint : Color.white;
	}
}
