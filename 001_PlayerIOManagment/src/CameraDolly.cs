/*
 * Keeps a list of named camera poses and moves camTransform between them with coroutines. nodes
 * and nodeNames are parallel lists that Add and RemoveAt keep index-aligned, so a name's index in
 * nodeNames is its node's index. TruckIn stores the target in _node and animates from the camera's
 * current pose to it. TruckOut animates from _node back to the default node and then clears _node,
 * so it only works after a TruckIn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CameraDolly : MonoBehaviour {
	
	public event Action<string> TruckInComplete;
	public event Action<string> TruckOutComplete;
	
	public float globalInTime;
	public float globalOutTime;
	public AnimationCurve globalInCurve;
	public AnimationCurve globalOutCurve;
	public Transform camTransform;
	
	private CameraNode _node;
	private bool _animating = false;
	private string _currentNodeName = string.Empty;
	[SerializeField]
	private List<CameraNode> nodes = new List<CameraNode>();
	[SerializeField]
	private List<string> nodeNames = new List<string>();
	/// <summary>
	/// -1 means no default has been chosen; the defaultNode getter then settles on index 0.
	/// </summary>
	[SerializeField]
	private int _defaultNode = -1;

	public bool isAnimating
	{ get { return _animating; } }
	
	public bool hasNode
	{ get { return _node != null; } }
	
	public bool isTrucking
	{ get { return isAnimating; } }
	
	public string currentNodeName
	{ get { return _currentNodeName; } }
	
	public int Length
	{ get { return nodes.Count; } }
	
	public CameraNode this[string n]
	{ get { int i = nodeNames.IndexOf(n); return i < 0 ? null : nodes[i]; } }
	
	public CameraNode this[int i]
	{ get { return nodes[i]; } }
	
	public CameraNode defaultNode
	{
		get {
			if( _defaultNode == -1 )
			{
				_defaultNode = 0;
			}
			return nodes[_defaultNode];
		}
	}
	
	/// <summary>
	/// Only read while _node is set, inside a running truck routine; useGlobalCurves also switches
	/// the duration to the global one.
	/// </summary>
	public float inTime
	{
		get {
			if(_node.useGlobalCurves) {
				return globalInTime;
			} else {
				return _node.inTime;
			}
		}
	}
	
	public float outTime
	{
		get {
			if(_node.useGlobalCurves) {
				return globalOutTime;
			} else {
				return _node.outTime;
			}
		}
	}
	
	public AnimationCurve inCurve
	{
		get {
			if( _node == null )
			{
				return new AnimationCurve();
			}
			if(_node.useGlobalCurves || _node.inCurve == null) {
				return globalInCurve;
			} else {
				return _node.inCurve;
			}
		}
	}
	
	public AnimationCurve outCurve
	{
		get {
			if( _node == null )
			{
				return new AnimationCurve();
			}
			if(_node.useGlobalCurves || _node.outCurve == null) {
				return globalOutCurve;
			} else {
				return _node.outCurve;
			}
		}
	}
	
	/* Public api */
	
	void Awake()
	{
	    // Snaps the camera to the default node, so at least one node must exist by Awake.
	    Reset();	
	}
	
	public void DeInit()
	{
		DeInit( false );	
	}
	
	public void DeInit(bool reset)
	{
		// Stopping the routines means a truck cut short raises no completion event or callback.
		StopAllCoroutines();
		if( reset )
		{
			Reset();
		}
		_node = null;
		_animating = false;
	}
	
	// This function assumes the camera is already at the source node's position
	// and the camera only gets moved to the destination node named by id.
	public void TruckIn(string id, Action OnComplete = null)
	{
		// An unknown id still overwrites _node with null, so a following TruckOut only logs a
		// warning; _currentNodeName changes when the move starts, not when it ends.
		_node = this[id];
		
		if( _node != null )
		{
			_currentNodeName = id;
			StartCoroutine( TruckInRoutine( OnComplete ) );	
		}
		else
		{
			DalvarenDebug.LogWarning( "Dolly node is null.", DalvarenDebug.Priority.Low );
		}
	}
	
	IEnumerator TruckInRoutine(Action OnComplete)
	{
		_animating = true;
		
		// realtimeSinceStartup keeps the move running at full speed even when Time.timeScale is 0
		// or slowed.
		float startTime = Time.realtimeSinceStartup;
		float endTime = startTime + inTime;
		float length = endTime - startTime;
		
		Vector3 sP = camTransform.position;
		Vector3 eP = _node.position;
		Quaternion sR = camTransform.rotation;
		Quaternion eR = _node.rotation;
		
		while(true) {
			
			float interval = Time.realtimeSinceStartup - startTime;
			if(interval >= length) {
				break;
			}
			
			// p is the elapsed fraction: with inTime 2 and 0.5 s elapsed, p is 0.25, and the
			// curve's value at 0.25 drives both lerps, which clamp it to 0..1.
			float p = interval / length;
			float t = inCurve.Evaluate( p );
			
			camTransform.position = Vector3.Lerp(sP, eP, t);
			camTransform.rotation = Quaternion.Lerp(sR, eR, t);
			
			yield return 0;
		}
		
		// The loop leaves before p reaches 1, so the end pose is set exactly here; a zero or
		// negative duration skips the loop and lands here at once.
		camTransform.position = eP;
		camTransform.rotation = eR;
		
		_animating = false;
		
		if( TruckInComplete != null ) {
			TruckInComplete( _node.name );
		}
		
		if( OnComplete != null ) {
			OnComplete();
		}
	}
	
	// like TruckIn, this function assumes the camera is already at the node you
	// specify for whence you start from but does your bidding to move back to the
	// default node
	public void TruckOut(Action OnComplete = null) {
		if( _node != null ) {
			_currentNodeName = defaultNode.name;
			StartCoroutine( TruckOutRoutine( OnComplete ) );	
		}
		else {
			DalvarenDebug.LogWarning( "Dolly node is null.", DalvarenDebug.Priority.Low );
		}
	}
	
	IEnumerator TruckOutRoutine(Action OnComplete)
	{
		_animating = true;
		
		float startTime = Time.realtimeSinceStartup;
		float endTime = startTime + outTime;
		float length = endTime - startTime;
		
		// Starts from the stored node's pose rather than the camera's actual one, so the camera
		// jumps there first if it had been moved.
		Vector3 sP = _node.position;
		Vector3 eP = defaultNode.position;
		Quaternion sR = _node.rotation;
		Quaternion eR = defaultNode.rotation;
		
		while(true) {
			
			float interval = Time.realtimeSinceStartup - startTime;
			if(interval >= length) {
				break;
			}
			
			float p = interval / length;
			float t = outCurve.Evaluate( p );
			
			camTransform.position = Vector3.Lerp(sP, eP, t);
			camTransform.rotation = Quaternion.Lerp(sR, eR, t);
	
			yield return 0;
		}		
		
		camTransform.position = eP;
		camTransform.rotation = eR;
		
		_animating = false;
		
		if( TruckOutComplete != null ) {
			// Reports the node being left, not the default node the camera arrived at.
			TruckOutComplete( _node.name );
		}
		
		if( OnComplete != null ) {
			OnComplete();
		}
		
		_node = null;
	}
	
	public void SetDefault(CameraNode node)
	{
		_defaultNode = IndexOf(node);
	}
	
	public void SetDefault(int node)
	{
		_defaultNode = node;
	}
	
	public bool ContainsKey(string key)
	{
	    return nodeNames.Contains( key );
	}
	
	public bool HasNode()
	{
		return _node != null;
	}
	
	public void Add(string n)
	{
	    nodes.Add( new CameraNode(n) );
	    nodeNames.Add( n );
		
	    if( Length == 1 || defaultNode == null ) {
	        SetDefault( nodes[0] );
	    }
	}
	
	public void RemoveAt(int i)
	{
	    nodes.RemoveAt( i );
	    nodeNames.RemoveAt(i);
	    // Keeps the default on the same node when an earlier one is removed, or pulls it back in
	    // range. With nodes A, B, C and default 2, RemoveAt(0) gives default 1 (still C), while
	    // RemoveAt(2) gives 1 (now B).
	    if( i < _defaultNode || _defaultNode >= Length ) {
	        _defaultNode--;
	    }
	}
		
	public int IndexOf(CameraNode node)
	{
	    if( nodes.Contains(node) ) {
	        return nodes.IndexOf( node );
	    } else {
	        return -1;
	    }
	}
	
	public int IndexOf(string n)
	{
	    if( nodeNames.Contains( n ) ) {
	        return nodeNames.IndexOf( n );
	    } else {
	        return -1;
	    }
	}
	
	/* Private api */
	
	private void Reset()
	{
	    camTransform.position = defaultNode.position;
	    camTransform.rotation = defaultNode.rotation;
	}	
}

/// <summary>
/// One serialized camera pose with optional per-node duration and curves; euler reads and writes
/// rotation as Euler angles.
/// </summary>
[System.Serializable]
public class CameraNode
{
	[SerializeField]
	private string _name = string.Empty;

	public bool useGlobalCurves;
	public bool lookAtTarget;
	public Vector3 lookAtTargetPosition;
	public Vector3 position;
	public Quaternion rotation;
	public AnimationCurve inCurve;
	public AnimationCurve outCurve;
	public float inTime;
	public float outTime;
	
	public CameraNode(string name)
	{
		position = Vector3.zero;
		rotation = Quaternion.identity;
		_name = name;
	}
	
	public string name
	{ get { return _name; } }
	
	public Vector3 euler
	{
		get { return rotation.eulerAngles; }
		set { rotation = Quaternion.Euler( value ); }
	}
}
