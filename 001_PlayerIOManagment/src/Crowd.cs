/*
 * Follows CrowdManager's excitement and loyalty events for as long as this object lives. It
 * subscribes in Awake and unsubscribes in OnDestroy, so the singleton keeps no handler of a
 * destroyed object. Each handler scales its 0 to 1 level by 3 and rounds it to pick a case.
 */
using UnityEngine;

public class Crowd : MonoBehaviour {
	Material crowdMat;
	
	void Awake() {
		Singleton<CrowdManager>.Instance.OnExcitementUpdate += HandleExcitementUpdate;
		Singleton<CrowdManager>.Instance.OnLoyaltyUpdate += HandleLoyaltyUpdate;
	}
	
	void OnDestroy() {
		Singleton<CrowdManager>.Instance.OnExcitementUpdate -= HandleExcitementUpdate;
		Singleton<CrowdManager>.Instance.OnLoyaltyUpdate -= HandleLoyaltyUpdate;
	}
	
	private void HandleLoyaltyUpdate(float loyalty) {
		// For example, loyalty 0.4 gives 1.2, which rounds to 1; a level of 1.0 gives 3, which
		// matches no case.
		int value = (int) Mathf.Round(loyalty * 3f);
		switch(value) {
		case 0: // Far away from loyal, "TOO FAR AWAY!"
			break;
		case 1: // Really Close to loyal, "QUICK, SUCK UP TO THEM!"
			break;
		case 2: // Very loyal, "WE LOVE you!"
			break;
		}
	}
	
	private void HandleExcitementUpdate(float excitement) {
		int value = (int) Mathf.Round(excitement * 3f);
		switch(value) {
		case 0: // Far away from excitement, "GET EVEN UP TO HERE!"
			break;
		case 1: // Really Close to excited, "Just need that little bit XTRA!"
			break;
		case 2: // At Extreme LEVELS, "YOUR THE BEST! We are all OVER you!!"
			break;
		}
	}
}
