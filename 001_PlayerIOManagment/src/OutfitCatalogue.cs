/*
 * Serializable list of outfits that can localize its own names and report the strings a
 * localization tool needs. Localize overwrites each name in place with the result of L.C.
 * GetLocData reports each outfit's name and Info under paths built from its ID.
 */
using System;
using System.Collections.Generic;
using Dalvaren.Loc;

[Serializable]
public class OutfitCatalogue : ReadOnlyScriptableObject<OutfitCatalogue>, ILocalizedObject
{
	public List<OutfitData> outfits;
	
    public OutfitCatalogue()
    {
		DalvarenDebug.Log("creating catalogue", DalvarenDebug.Priority.VeryLow);
        this.outfits = new List<OutfitData>();
    }

    public void Localize()
    {
        foreach (OutfitData outfit in this.outfits)
        {
            outfit.name = L.C(outfit.name);
        }
    }

    public List<LocHelperEntry> GetLocData()
    {
        List<LocHelperEntry> entries = new List<LocHelperEntry>();
        foreach (OutfitData item in this.outfits)
        {
            SourceInfo nameSource = new SourceInfo();
            nameSource.sourceKind = SourceKind.Object;
            nameSource.type = this.GetType().ToString();
            // Paths are keyed by ID, so an outfit with ID a1 gives entries at Name.a1 and Info.a1,
            // both tagged with this object's runtime type name.
            nameSource.path = string.Format("Name.{0}", item.ID);
            entries.Add(new LocHelperEntry(item.name, nameSource));

            SourceInfo infoSource = new SourceInfo();
            infoSource.sourceKind = SourceKind.Object;
            infoSource.type = this.GetType().ToString();
            infoSource.path = string.Format("Info.{0}", item.ID);
            entries.Add(new LocHelperEntry(item.Info, infoSource));
        }

        return entries;
    }

    public OutfitData this[int idx]
    {
        get
        {
            // An out-of-range index, such as -1 or Count, logs a warning and returns null instead
            // of throwing.
            if (idx < this.outfits.Count && idx >= 0)
            {
                return this.outfits[idx];
            }
            DalvarenDebug.LogWarning("Outfit index out of range", DalvarenDebug.Priority.Low);
            return null;
        }
    }


    /// <summary>
    /// Adds to whichever list is passed, not necessarily outfits, and returns the new entry for
    /// further editing.
    /// </summary>
    public OutfitData AddTo(List<OutfitData> list, string itemName)
    {
        OutfitData new_item = new OutfitData();
        new_item.name = itemName;
        list.Add(new_item);
        return new_item;
    }

    public void RemoveAtFrom(List<OutfitData> list, int idx)
    {
        // List.RemoveAt throws for an index outside the list.
        list.RemoveAt(idx);
    }


    public void Clear()
    {
        this.outfits.Clear();
    }
}
