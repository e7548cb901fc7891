/*
 * Edits the custom jersey name and number and slides the panel open or closed. Submitting either
 * input forwards its text through OnNameInput or OnNumberInput to JerseyManager, then writes both
 * fields and saves. The selection events are wired to JerseyManager.ToggleCaptureSystem. OnEnable
 * refills the inputs from JerseyManager, and OnDisable closes an open panel.
 */
using UnityEngine;
using System;

public class CustomJerseyPanel : MonoBehaviour {
	
	public UIInput inputName;
	public UIInput inputNumber;
	public UIGrid colorGrid;
	public GameObject toggleOpenButton;
		
	public event Action<string> OnNameInput;
	public event Action<string> OnNumberInput;
	public event Action<bool> OnNameInputSelected;
	public event Action<bool> OnNumberInputSelected;
	public event Action<bool> OnCustomJerseyToggle;

	private bool _isOpen = false;
	
    void Start() {
        UIEventListener.Get(toggleOpenButton).onClick += (GameObject obj) => 
        {
            HandleOnCustomJerseyToggle();
        };
		UIEventListener.Get(inputName.gameObject).onSubmit += (GameObject obj) => 
		{
			OnNameInput(inputName.text);
			SetJerseyNameAndNumberInDatabase();
		};
		UIEventListener.Get(inputNumber.gameObject).onSubmit += (GameObject obj) => 
		{
			OnNumberInput(inputNumber.text);
			SetJerseyNameAndNumberInDatabase();
		};
        // These subscriptions give the submit handlers above a listener before any submit can
        // happen.
        OnNameInput += new Action<string>(JerseyManager.UpdateJerseyName);
        OnNumberInput += new Action<string>(JerseyManager.UpdateJerseyNumber);
		OnNameInputSelected += new Action<bool>(JerseyManager.ToggleCaptureSystem);
		OnNumberInputSelected += new Action<bool>(JerseyManager.ToggleCaptureSystem);
    }

	void OnEnable() {
		inputName.text = JerseyManager.jerseyName;
		inputNumber.text = JerseyManager.jerseyNumber;
	}
	
	void OnDisable() {
		if(_isOpen) {
			SetCustomJerseyPanelOpen(false, true);
			// Plays the button's tween backward so the toggle button matches the closed panel.
			UIButtonTween bt = toggleOpenButton.GetComponent<UIButtonTween>();
			bt.Play(false);
		}
	}

    /// <summary>
    /// _isOpen is flipped first, so OnCustomJerseyToggle receives the state the panel had before
    /// the click, matching the broadcast in SetCustomJerseyPanelOpen.
    /// </summary>
    void HandleOnCustomJerseyToggle() {
        SetCustomJerseyPanelOpen(!_isOpen);
        if(OnCustomJerseyToggle != null) {
            OnCustomJerseyToggle(!_isOpen);
        }
    }
	
	public void SetCustomJerseyPanelOpen(bool isOpen, bool broadcastEvent = false) {
		if(broadcastEvent) {
			OnCustomJerseyToggle(_isOpen);
		}
		
		_isOpen = isOpen;
		
		// Tween the UI to open or close.
		TweenPosition tween = GetComponent<TweenPosition>();
		tween.Play(_isOpen);
	}
	
	private void SetJerseyNameAndNumberInDatabase() {
		JerseyManager.UpdateJerseyName(inputName.text);
		JerseyManager.UpdateJerseyNumber(inputNumber.text);
		Singleton<JerseyManager>.Instance.SaveToDatabase();
	}
}
