/*
 * Rotates this transform about rotationAxis in the chosen space at angularVelocity degrees per
 * second, using either scaled time or real time.
 */
using UnityEngine;
public class SmoothSpin : BaseBehavior
{
	public Vector3 rotationAxis ;

	public Space space ;
	
	public float angularVelocity = 1.0f ;
	
	public bool ignoreTimeScale ;
	
	private float _lastTime ;
	
	void Update()
	{
		float deltaTime ;
		if( ignoreTimeScale )
		{
			// _lastTime starts at zero, so the first real-time frame covers everything since
			// startup.
			deltaTime = Time.realtimeSinceStartup - this._lastTime ;
			this._lastTime = Time.realtimeSinceStartup ;
		}
		else
		{
			deltaTime = Time.deltaTime ;
		}
		transform.Rotate( this.rotationAxis , this.angularVelocity * deltaTime, this.space );	
	}
	
	public void SetAxis( Vector3 axis ) { }
	public void Stop() { }
}
