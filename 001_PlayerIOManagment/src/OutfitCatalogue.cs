//Migrated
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
            SourceInfo info = new SourceInfo();
            info.sourceKind = SourceKind.Object;
            info.type = this.GetType().ToString();
            info.path = string.Format("Name.{0}", item.ID);
            LocHelperEntry entry = new LocHelperEntry(item.name, info);
            entries.Add(entry);

            SourceInfo info2 = new SourceInfo();
            info2.sourceKind = SourceKind.Object;
            info2.type = this.GetType().ToString();
            info2.path = string.Format("Info.{0}", item.ID);
            LocHelperEntry entry2 = new LocHelperEntry(item.Info, info2);
            entries.Add(entry2);
        }

        return entries;
    }

    public OutfitData this[int idx]
    {
        get
        {
            if (idx < this.outfits.Count && idx >= 0)
            {
                return this.outfits[idx];
            }
            DalvarenDebug.LogWarning("Outfit index out of range", DalvarenDebug.Priority.Low);
            return null;
        }
    }


    public OutfitData AddTo(List<OutfitData> list, string itemName)
    {
        OutfitData new_item = new OutfitData();
        new_item.name = itemName;
        list.Add(new_item);
        return new_item;
    }

    public void RemoveAtFrom(List<OutfitData> list, int idx)
    {
        list.RemoveAt(idx);
    }


    public void Clear()
    {
        this.outfits.Clear();
    }
}
