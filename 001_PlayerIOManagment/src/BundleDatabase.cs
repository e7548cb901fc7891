using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using XmlElement = System.Xml.XmlElement;

/// <summary>
/// Used to store a list of asset databases.
/// </summary>
[Serializable]
public class BundleDatabase : ScriptableObject
{
	public List<GameObject> bundles;
	
	void Start()
	{
	}
	
	void Update()
	{
	}
}
