/*
 * Shirt item whose Apply only records the mannequin's shirtRenderer in a private field.
 */
using System;
using UnityEngine;

[Serializable]
public class ShirtObject : CustomObject
{
	SkinnedMeshRenderer _renderer;

	public ShirtObject()
		: base()
	{
	}

	public ShirtObject(string n)
		: base(n)
	{
	}

	public override void Apply(Mannequin mannequin)
	{
		_renderer = mannequin.shirtRenderer;
	}
}
