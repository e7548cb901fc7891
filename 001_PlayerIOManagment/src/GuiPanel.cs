/*
 * Base of the game's screens. Show activates the panel and calls OnShown, Hide calls OnHidden and
 * deactivates it. Nothing is tweened: the tween-in counts as complete on the next frame, after the
 * panel's Start. A panel that wakes without having been shown starts hidden.
 */
using UnityEngine;
using System;
using System.Collections;

public class GuiPanel : MonoBehaviour {
	public event Action OnTweenInComplete;

	[HideInInspector]
	public bool isShown = false;

	protected virtual void Awake() {
		if(!isShown)
			gameObject.SetActive(false);
	}

	public virtual void Init() {
	}

	public void Show() {
		Show(true);
	}

	public void Show(bool tween) {
		isShown = true;
		gameObject.SetActive(true);
		OnShown();
		if(gameObject.activeInHierarchy)
			StartCoroutine(TweenIn());
	}

	IEnumerator TweenIn() {
		yield return null;
		if(OnTweenInComplete != null)
			OnTweenInComplete();
	}

	public void Hide(bool tween) {
		isShown = false;
		OnHidden();
		gameObject.SetActive(false);
	}

	protected virtual void OnShown() {
	}

	protected virtual void OnHidden() {
	}
}
