/*
 * Keeps a shadow object above a rigidbody every frame. The transform is cached in Awake, and
 * trackingTarget must be assigned before Update runs. While the body sleeps, the shadow stays at
 * its last position.
 */
using UnityEngine;

//This component makes sure that the objetct with this script is constantly at a specified height and tracking a specified rigidbody.

public class TrackingShadow : MonoBehaviour
{
	public Rigidbody trackingTarget;
	/// <summary>
	/// Added to the target's Y: with 5 and a puck at (1, 0.1, 3), the shadow sits at (1, 5.1, 3).
	/// </summary>
	public float height = 5.0f;
    private Transform m_transform;

	void Awake()
 	{
        m_transform = transform;
    }
	
	//Every frame, we constant track the position of the object we are following (in this case, the hockey puck). 
	//We take its X and Z as they are, and offset its Y by the height float
	//in the class to move the plane up and down.
	//
	void Update ()
	{	
		//Everything we are doing here is constructing the values into a vector3 to assign to this.transform.position
		//We use the X and Z of the hockey puck, and its Y raised by the height (parameterized in the inspector).
		//This is only done while the rigidbody is awake.
		
		if(!trackingTarget.IsSleeping())
			m_transform.position = new Vector3(trackingTarget.position.x,  
			                                   trackingTarget.position.y + height, 
	                                           trackingTarget.position.z);
	}
}
