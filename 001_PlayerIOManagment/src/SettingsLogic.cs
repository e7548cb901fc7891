/*
 * The settings overlay over the current screen. Its options come with their job (J17).
 */
using UnityEngine;

public class SettingsLogic : MonoBehaviour {
	[HideInInspector]
	public bool isOpen = false;

	public void HandleOnClose() {
		isOpen = false;
	}
}
