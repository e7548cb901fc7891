/*
 * Serializable asset listing the store items, with coin price and optional type, that
 * MiscPayvaultSync uploads.
 */
using UnityEngine;
using PlayerIOClient;
using System;

[System.Serializable]
public class PayvaultItem
{
    public string Name;
    public int Price;
    public string Type;
}


[System.Serializable]
public class MiscPayvault : ScriptableObject
{
    [SerializeField]
    public PayvaultItem[] items;


}
