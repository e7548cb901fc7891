/*
 * Turns the object around the world Y axis in response to global drag input, then keeps it
 * spinning with decaying speed after release. UserInput drag events start the Tracking coroutine
 * and release events start Throwing, and _currentState keeps just one of them running. Init
 * subscribes to those events, and DeInit unsubscribes, stops both coroutines and resets the
 * rotation.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Swipe rotator.
/// </summary>
public class SwipeRotator : MonoBehaviour
{
	public  bool  InitOnAwake;

	private SwipeRotator.SwipeState _currentState;

    public float multiplier = 1.0f;
    /// <summary>
    /// Per-frame velocity factor while throwing: at 0.85, a speed of 20 falls below Unity's Vector2
    /// equality tolerance after about 90 frames, and a value of 1 or more never slows it.
    /// </summary>
    public float friction = 0.85f; // slippery when wet
	/// <summary>
	/// 0.005 * 90 gives 0.45 degrees of rotation per unit of drag delta on each axis.
	/// </summary>
	public Vector2 dragMultiplier = new Vector2(0.005f * 90.0f, 0.005f * 90.0f);

	private Vector2 previousTouchPosition = Vector2.zero;
	
	private Vector2 velocity = Vector2.zero;
    private float velocityMultiplier = 0.5f;

    /// <summary>
    /// Coroutines are started and stopped by these names, so they must match the Tracking and
    /// Throwing method names exactly.
    /// </summary>
    private string tracking = "Tracking";
    private string throwing = "Throwing";

    private enum SwipeState { None, Tracking, Throwing }
    
    public void Awake()
    {
        if (InitOnAwake) Init();
    }

	public void OnDestory()
	{
		DeInit();
	}

	public void Init()
	{
		RegisterEvents();
	}

	public void DeInit()
	{
		UnregisterEvents();
		StopAllCoroutines();
		_currentState = SwipeState.None;
		transform.rotation = Quaternion.identity;
	}

    private IEnumerator Tracking()
    {
        while (true)
        {
			if (UserInput.IsDrag)
			{
	            if (previousTouchPosition != UserInput.GetPosition())
				{
					Vector2 deltaPosition = -UserInput.DeltaPosition;
					
					transform.Rotate(new Vector3(deltaPosition.y * dragMultiplier.y, deltaPosition.x * (dragMultiplier.x * 1), 0), Space.World);
					
					// Screen X movement feeds velocity.y, the yaw speed used by Throwing, from the
					// difference between the last and current touch positions.
					velocity.y = (previousTouchPosition.x - UserInput.GetPosition().x) * velocityMultiplier;
	                velocity.x = (previousTouchPosition.y - UserInput.GetPosition().y) * velocityMultiplier;

					previousTouchPosition = UserInput.GetPosition();

					float moveAmount = deltaPosition.x * multiplier;

		    		// The rotation is rebuilt from the Y angle alone, so any pitch from the Rotate
		    		// call above is dropped and the object stays upright.
		    		transform.rotation = Quaternion.Euler(new Vector3(0, transform.eulerAngles.y + moveAmount, 0));
	            }		
	            yield return null;
			}
            yield return null;
        }
    }

    private IEnumerator Throwing()
    {
        while (true)
        {
            velocity *= friction;

            transform.Rotate(new Vector3(0, velocity.y * dragMultiplier.x, 0), Space.World);
			
			if(velocity == Vector2.zero)
			{
				_currentState = SwipeState.None;
				yield break;
			}
			
			yield return null;
        }
    }

    private void HandleOnDragEvent(Vector2 delta)
    {
        // Drag events arrive on every drag frame, and this guard keeps a running Tracking
        // coroutine from being restarted.
        if (_currentState == SwipeState.Tracking) return;
        _currentState = SwipeState.Tracking;

        StopCoroutine(throwing);
        StartCoroutine(tracking);
    }

    private void HandleOnReleaseEvent()
    {
        if (_currentState == SwipeState.Throwing) return;
        _currentState = SwipeState.Throwing;

        StopCoroutine(tracking);
        StartCoroutine(throwing);
    }

    private void OnDestroy()
    {
        UnregisterEvents();
    }

    private void RegisterEvents()
    {
        UserInput.OnDragEvent += HandleOnDragEvent;
        UserInput.OnReleaseEvent += HandleOnReleaseEvent;
    }

    private void UnregisterEvents()
    {
        UserInput.OnDragEvent -= HandleOnDragEvent;
        UserInput.OnReleaseEvent -= HandleOnReleaseEvent;
    }
}
