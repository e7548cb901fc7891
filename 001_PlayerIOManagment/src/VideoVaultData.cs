/*
 * `VaultCatalogue` is a read-only scriptable asset holding an ordered list of `VaultData` entries,
 * with helpers to add, remove and reorder entries, translate their text in place, and export title
 * and description strings keyed by entry id for localization tooling. `VaultData` is a
 * serializable record whose `OnDataChanged` event, raised by `broadcastChangeEvent`, lets views
 * such as `VaultSlot` refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class VaultCatalogue : ReadOnlyScriptableObject<VaultCatalogue>, Dalvaren.Loc.ILocalizedObject
{
    public List<VaultData> data;

    public VaultData this[int index]
    {
        get { return data[index]; }
    }

    public VaultCatalogue()
    {
        DalvarenDebug.Log("creating video catalogue", DalvarenDebug.Priority.VeryLow);
        this.data = new List<VaultData>();
    }

    public void Localize()
    {
        // Replaces each title and description with its translation in place, so calling it a
        // second time passes already translated text to `L.C`.
        foreach (VaultData d in data)
        {
            d.title = L.C(d.title);
            d.description = L.C(d.description);
        }
    }

    public List<Dalvaren.Loc.LocHelperEntry> GetLocData()
    {
        var entries = new List<Dalvaren.Loc.LocHelperEntry>();
        foreach (VaultData d in data)
        {
            var titleInfo = new Dalvaren.Loc.SourceInfo();
            titleInfo.sourceKind = Dalvaren.Loc.SourceKind.Object;
            titleInfo.type = this.GetType().ToString();
            // Source paths are "TITLE.<id>" and "DESCRIPTION.<id>"; entries sharing an id produce
            // identical paths.
            titleInfo.path = "TITLE." + d.id;
            var titleEntry = new Dalvaren.Loc.LocHelperEntry(d.title, titleInfo);
            entries.Add(titleEntry);

            var descInfo = new Dalvaren.Loc.SourceInfo();
            descInfo.sourceKind = Dalvaren.Loc.SourceKind.Object;
            descInfo.type = this.GetType().ToString();
            descInfo.path = "DESCRIPTION." + d.id;
            var descEntry = new Dalvaren.Loc.LocHelperEntry(d.description, descInfo);
            entries.Add(descEntry);
        }

        return entries;
    }

    /// <summary>
    /// Creates a new `T` and appends it to whichever list is passed in, returning it so the caller
    /// can fill it in.
    /// </summary>
    public T AddTo<T>(List<T> list) where T : VaultData, new()
    {
        T vaultData = VaultData.Create<T>();
        list.Add(vaultData);
        return vaultData;
    }

    public void RemoveAtFrom<T>(List<T> from, int at) where T : VaultData
    {
        from.RemoveAt(at);
    }

    /// <summary>
    /// Moves the item at `itemID` one place: a positive `dir` swaps with the next index, a negative
    /// one with the previous, and zero does nothing. Example: [A,B,C] with `Shift(list, 1, 0)`
    /// becomes [B,A,C]; `Shift(list, 1, 2)` changes nothing because index 3 is out of range.
    /// </summary>
    public void Shift<T>(List<T> list, int dir, int itemID) where T : VaultData
    {
        if (dir > 0)
        {
            Swap(list, itemID, itemID + 1);
        }
        else if (dir < 0)
        {
            Swap(list, itemID, itemID - 1);
        }
    }

    //swap two elements, via their indices
    private void Swap<T>(List<T> list, int indexA, int indexB) where T : VaultData
    {
        // Any out-of-range index leaves the list unchanged instead of throwing.
        if (indexA < 0 || indexA >= list.Count || indexB < 0 || indexB >= list.Count)
            return;

        T tmp = list[indexA];
        list[indexA] = list[indexB];
        list[indexB] = tmp;
    }

    public void Clear()
    {
        this.data.Clear();
    }

    public override string ToString()
    {
        string result = "[Vault Catalogue] \n";
        result += "[Data: " + data.Count + " ] \n";

        for (int i = 0; i < data.Count; i++)
        {
            result += data[i].title + "\n";
        }

        return result;
    }
}


[Serializable]
public class VaultData
{
    public event Action OnDataChanged;

    public bool locked;
    public string title = string.Empty;
    public string description = string.Empty;
    public string videoPath = string.Empty;
    public string iconName = string.Empty;
    /// <summary>
    /// -1 marks an entry that has not been given an id.
    /// </summary>
    public int id = -1;

    public static T Create<T>() where T : VaultData, new()
    {
        return new T();
    }

    public VaultData()
    {
        
    }
    
    public void broadcastChangeEvent()
    {
        // With no subscribers the event is null, so the call does nothing.
        if (this.OnDataChanged != null)
        {
            this.OnDataChanged();
        }
    }
}
