/*
 * Abstract serializable outfit item. Its constructors draw a fresh Guid, use the Guid text as the
 * name unless a name is given, and take an int ID from hashing the Guid.
 */
using UnityEngine;
using System;

[Serializable]
public abstract class CustomObject
{
	[SerializeField]
	int _id;

	public abstract void Apply(Mannequin mannequin);

	[SerializeField]
	string _name = string.Empty;

	public CustomObject()
	{
		Guid g = Guid.NewGuid();
		_name = g.ToString();
		_id = g.GetHashCode();
	}
	
	public CustomObject(string name)
	{
		Guid g = Guid.NewGuid();
		_name = name;
		_id = g.GetHashCode();
	}

	public string name
	{
		get { return _name; }
	}

	public int ID
	{
		get { return _id; }
	}
}
