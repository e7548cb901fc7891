/*
 * ScriptableObject that holds shirt and shorts lists. Its generic helpers add to or remove from
 * whichever list is passed, and ToString gives a text listing of both lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class SerObj : ScriptableObject
{
	public List<ShirtObject> shirts;
	public List<ShortsObject> shorts;
	
	public SerObj()
	{
		shirts = new List<ShirtObject>();
		shorts = new List<ShortsObject>();
	}

	/// <summary>
	/// Returns the added item, so an item can be created and kept in one expression.
	/// </summary>
	public T Add<T>(List<T> list, T item) where T : CustomObject
	{
		list.Add(item);
		return item;
	}

	public void Remove<T>(List<T> list, T item) where T : CustomObject
	{
		list.Remove(item);
	}

	public void RemoveAt<T>(List<T> list, int index) where T : CustomObject
	{
		// List.RemoveAt throws if index is outside the list.
		list.RemoveAt(index);
	}

	public override string ToString()
	{
		string str = string.Empty;
		// Each section gives a count header and then one name : ID line per item.
		str += "[Shirts: " + shirts.Count + "] \n";
		for (int i = 0; i < shirts.Count; i++)
		{
			str += shirts[i].name + " : " + shirts[i].ID + "\n";
		}
		str += "[Shorts: " + shorts.Count + "] \n";
		for (int i = 0; i < shorts.Count; i++)
		{
			str += shorts[i].name + " : " + shorts[i].ID + "\n";
		}
		return str;
	}
}
