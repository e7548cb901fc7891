/*
 * Reads the link time stamped in the calling assembly's PE header.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;

/// <summary>
/// Helper functions for managing version levels.
/// </summary>
public class VersionHelper
{
	/// <summary>
	/// Retrieves the linker timestamp.
	/// </summary>
	/// <returns>The linker timestamp.</returns>
	public static DateTime RetrieveLinkerTimestamp ()
	{
		string filePath = Assembly.GetCallingAssembly ().Location;
		// Offset 60 holds the PE header's position; the timestamp sits 8 bytes past it.
		int PeHeaderOffset = 60;
		int LinkerTimestampOffset = 8;
		byte[] b = new byte[2048];
		System.IO.Stream s = null;

		try {
			s = new System.IO.FileStream (filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			s.Read (b, 0, 2048);
		} finally {
			if (s != null) {
				s.Close ();
			}
		}
		
		int i = System.BitConverter.ToInt32 (b, PeHeaderOffset);
		int SecondsSince1970 = System.BitConverter.ToInt32 (b, i + LinkerTimestampOffset);
		DateTime dt = new DateTime (1970, 1, 1, 0, 0, 0);
		dt = dt.AddSeconds (SecondsSince1970);
		// The result is moved from UTC to local time by the current zone's offset.
		dt = dt.AddHours (TimeZone.CurrentTimeZone.GetUtcOffset (dt).TotalHours);
		return dt;
	}
}
