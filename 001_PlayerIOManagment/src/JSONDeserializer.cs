using UnityEngine;
using System;
using System.Collections.Generic;
using JsonFx.Json;

/// <summary>
/// Helper class for (de)serializing JSON messages.
/// </summary>
public class JSONDeserializer
{
	/// <summary>
	/// Serialize the specified json_obj.
	/// </summary>
	/// <returns>The serialize.</returns>
	/// <param name="json_obj">The JSON object to serialize</param>
	/// <typeparam name="T">The type that we are serializing</typeparam>
	public static string Set<T> (T json_obj)
	{
		return JsonWriter.Serialize (json_obj);
	}

	/// <summary>
	/// Deserialize the specified json_data.
	/// </summary>
	/// <returns>The deserialize.</returns>
	/// <param name="json_data">JSON data.</param>
	/// <typeparam name="T">The generated type with values that were inside the JSON object</typeparam>
	public static T Get<T> (string json_data)
	{
		return JsonReader.Deserialize<T> (json_data);
	}

	/// <summary>
	/// Finds the in J S O N.
	/// </summary>
	/// <returns>The in J S O N.</returns>
	/// <param name="json_data">Json_data.</param>
	public static object FindInJSON (string json_data)
	{
		return FindInJSON (json_data, null);
	}

	/// <summary>
	/// Finds something in a JSON string and returns as an Object.
	/// </summary>
	/// <returns>Object </returns>
	/// <param name="json_data">String of JSON data to parse.</param>
	/// <param name="searchTargetName"> The Name or JSON key we are trying to search for</param>
	public static object FindInJSON (string json_data, string searchTargetName)
	{
		Dictionary<string, object> json_data_main = JsonReader.Deserialize<Dictionary<string, object>> (json_data);

		if ((searchTargetName == string.Empty) || (searchTargetName == null)) {
			return json_data_main;
		}

		return Search (json_data_main, searchTargetName);
	}

	private static object Search (Dictionary<string, object> searchObject, string searchTargetName)
	{
		if (searchObject.ContainsKey (searchTargetName)) {
			return searchObject [searchTargetName];
		}

		foreach (object value in searchObject.Values) {
			Dictionary<string, object> val;
			Dictionary<string, object>[] valArray;
			
			if ((val = value as Dictionary<string, object>) != null) {
				var res = Search (val, searchTargetName);
				
				if (res != null) {
					return res;
				}
			} else if ((valArray = value as Dictionary<string, object>[]) != null) {
				foreach (Dictionary<string, object> dict in valArray) {
					var res = Search (dict, searchTargetName);
					
					if (res != null) {
						return res;
					}
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// This is a generator of JSON. If you fed it a List containing a int, a bool, another list, and a dictionary, like so:
	/// JSONDeserializer.GenerateJsOn(new List<object>{ 1, true, new List<object>{1}, new Dictionary<string, object>{{"key", "value"}});
	/// The string it returns would be equal to 
	/// [1, true, [1], {"key" : "value"}]
	/// </summary>
	/// <param name="input">Any value, including a List or Dictionary is acceptable</param>
	/// <returns>a string containing the JSON generation</returns>
	public static string GenerateJSON (object input)
	{
		return JsonWriter.Serialize (input);
	}
}
