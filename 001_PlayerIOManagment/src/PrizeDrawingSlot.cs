/*
 * Runs one reel of the drawing. SpinReel paints its sprites with win or blank art and starts a
 * coroutine. The coroutine loops the tweens at full speed, slows them over SLOW_DOWN_TIME, and
 * once no tween is enabled raises OnSpinFinished with the reel index, plays a click and, on
 * success, floats a payout label.
 */
using UnityEngine;
using System.Collections;

public class PrizeDrawingSlot : MonoBehaviour {
	
	public static float MAX_SPINS_PER_SECOND = 10f;
	public static float SLOW_DOWN_TIME = 1.5f;
	
	public float endTime;
	public UITweener[] anims;
	public UISprite[] sprites;
	public UILabel feedbackLabel;
	
	public event System.Action<int> OnSpinFinished;
	
	private float _time;
	private bool _success;
	public int _reelNum;
	private float _slowDownStartTime;
	private bool _stillSpinning = true;
	
	public void SpinReel(int reelNum, float time, bool success) {
		_time = time;
		_success = success;
		_reelNum = reelNum;
		
		SetSuccess(_success);
		
		_stillSpinning = true;
		StartCoroutine(SpinCoroutine()); 
	}
	
	public void SetSuccess(bool success) {
		bool isBlank = !success;
		foreach(UISprite graph in sprites) {
			// Sprites alternate: the first shows the X on success and the ball otherwise, and the
			// rest flip back and forth from there.
			graph.spriteName = isBlank ? "lotteryItemBall" : "lotteryItemX";
			graph.color = isBlank ? Color.white : new Color(.45f, 0, 0);
			graph.MakePixelPerfect();
			isBlank = !isBlank;
		}
	}

	
	private IEnumerator SpinCoroutine() {
		foreach(UITweener tweener in anims) {
			tweener.style = UITweener.Style.Loop;
			tweener.enabled = true;
			tweener.duration = 1.0f / MAX_SPINS_PER_SECOND;
		}
		
		// for a certain # of seconds, full speed ahead
		float secsToSpinFullSpeed = _time - SLOW_DOWN_TIME;
		_slowDownStartTime = Time.time + secsToSpinFullSpeed;
		if (secsToSpinFullSpeed > 0) {
			yield return new WaitForSeconds(secsToSpinFullSpeed);
		}
		
		// now chill the tweens until they stop
		while(_stillSpinning) {
			// Reset each frame and set again only while some tween is still enabled, so the loop
			// ends once all tweens have stopped.
			_stillSpinning = false;			
			
			float percentFinished = (Time.time - _slowDownStartTime) / SLOW_DOWN_TIME;
			// For example, halfway through the slow-down: 10 * 0.5 = 5 spins per second, so each
			// cycle lasts 0.2s; below 2 the tweens switch to a single run.
			float spinsPerSecond = MAX_SPINS_PER_SECOND * (1 - percentFinished);
			
			foreach(UITweener tweener in anims) {
				if (spinsPerSecond < 2) {
					tweener.style = UITweener.Style.Once;
				} else {
					tweener.duration = 1.0f / spinsPerSecond;
				}
				
				if (tweener.enabled) {
					_stillSpinning = true;
				}
			}
			
			yield return null;
		}
		
		StopCoroutine("SpinCoroutine");
		
		OnSpinFinished(_reelNum);
		
		if (!AudioController.Instance.DisableAudio)
			AudioController.Play("Roller Click");
		
		// payouts[0] is 0, so the first reel never shows a popup.
		if (_success && PrizeDrawingPanel.payouts[_reelNum] > 0) {
			string feedbackText = "" + PrizeDrawingPanel.payouts[_reelNum] + "[crown]";
			Singleton<GuiManager>.Instance.ShowFeedbackLabel(gameObject, feedbackLabel, feedbackText);
		}
	}
}
