/*
 * Spins a sprite around its local Z axis at rotationSpeed degrees per second. It fades the sprite
 * in from alpha 0 to 1 through the TweenAlpha each time the object is enabled, and it can start
 * from a random angle.
 */
using UnityEngine;

[RequireComponent(typeof(TweenAlpha))]
public class SpriteRotator : MonoBehaviour 
{
	private TweenAlpha _tweenAlpha;

	public float rotationSpeed = 1.0f;
    public bool randomStartRotation = true;
    
    private Vector3 _rotationAxis = new Vector3(0, 0, 1);

	void Awake()
	{
		_tweenAlpha = GetComponent<TweenAlpha>();
		if (_tweenAlpha == null)
		{
			_tweenAlpha = gameObject.AddComponent<TweenAlpha>();
		}

		_tweenAlpha.enabled = false;
		_tweenAlpha.from = 0;
		_tweenAlpha.to = 1;
	}

    void Start()
    {
        if (randomStartRotation) RandomizeStartRotation();
    }

	void OnEnable()
	{
		_tweenAlpha.Reset();
		_tweenAlpha.enabled = true;
	}

	void Update () 
	{
		transform.Rotate(_rotationAxis, Time.deltaTime * rotationSpeed);
	}

    private void RandomizeStartRotation()
    {
        // The int overload excludes the upper bound, so the start angle is a whole number from 0
        // to 360.
        int zRot = Random.Range(0, 361);
        transform.localEulerAngles = new Vector3(0, 0, zRot);
    }
}
