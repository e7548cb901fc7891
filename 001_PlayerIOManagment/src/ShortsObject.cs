/*
 * Shorts item whose Apply only records the mannequin's shortsRenderer in a private field.
 */
using System;
using UnityEngine;

[Serializable]
public class ShortsObject : CustomObject
{
	SkinnedMeshRenderer _renderer;

	public ShortsObject()
		: base()
	{
	}

	public ShortsObject(string n)
		: base(n)
	{
	}

	public override void Apply(Mannequin mannequin)
	{
		_renderer = mannequin.shortsRenderer;
	}
}
