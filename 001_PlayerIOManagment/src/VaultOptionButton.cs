/*
 * Fades its object from alpha 0 to 1 each time it is enabled, and turns the particle child on only
 * when that fade finishes; disabling turns the particles off.
 */
using UnityEngine;

[RequireComponent(typeof(TweenAlpha))]
public class VaultOptionButton : MonoBehaviour
{
    public GameObject particleSystem;

    private TweenAlpha _tweenAlpha;

    private void Awake()
    {
        this._tweenAlpha = GetComponent<TweenAlpha>();
        this._tweenAlpha.enabled = false;
        this._tweenAlpha.eventReceiver = (gameObject);
        // The finish callback is found by method name on this object, so it must match
        // `EnableParticles` exactly.
        this._tweenAlpha.callWhenFinished = "EnableParticles";

        this._tweenAlpha.from = 0.0f;
        this._tweenAlpha.to = 1.0f;

        this.particleSystem.SetActive(false);
    }

    private void OnEnable()
    {
        // Rewinds to the `from` value so every enable replays the full fade.
        this._tweenAlpha.Reset();
        this._tweenAlpha.enabled = true;
    }

    private void OnDisable()
    {
        this.particleSystem.SetActive(false);
    }

    private void EnableParticles()
    {
        this.particleSystem.SetActive(true);
    }
}
