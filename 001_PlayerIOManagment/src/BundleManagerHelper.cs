/*
 * Empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;
using System.Xml;
using XmlElement = System.Xml.XmlElement;

public class BundleManagerHelper : MonoBehaviour
{
}
