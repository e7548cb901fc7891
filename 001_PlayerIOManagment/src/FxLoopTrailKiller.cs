/*
 * Clears every listed particle system and rewinds its time to zero.
 */
using UnityEngine;

public class FxLoopTrailKiller : MonoBehaviour {

	public ParticleSystem[] particleSystems ;

	public void KillFx( )
	{
		foreach( ParticleSystem fx in particleSystems )
		{
			fx.Clear( );
			fx.time = 0.0f;
		}
	}

}
