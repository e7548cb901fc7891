/*
 * A data asset read through ReadOnlyCopy, a deep copy, so the asset itself stays unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class ReadOnlyScriptableObject<T> : ScriptableObject where T : ReadOnlyScriptableObject<T> {
	public T ReadOnlyCopy { get { return ObjectCopier.Clone((T)this); } }
}
