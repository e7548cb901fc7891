/*
 * Turns the span from now until a DateTime into text: a label for the largest nonzero unit, then
 * two-digit colon fields. Spans of more than 365 days show the COMING SOON string instead.
 */
using UnityEngine;
using System;

public class TimeFormatter
{
	public static string GetTimeDiffString(DateTime time)
	{
		var diff = time - System.DateTime.Now;
		string s = string.Empty;
		if (diff.Days > 365)
		{
			return L.C("COMING SOON");
		}

		int acceptedTimeDisplay = -1;
		if (diff.Days > 0)
		{
			s = diff.Days + " " + L.C("DAYS") + " ";
			acceptedTimeDisplay = 0;
		}
		else if (diff.Hours > 0)
		{
			s = diff.Hours + " " + L.C("HOURS") + " ";
			acceptedTimeDisplay = 1;
		}
		else if (diff.Minutes > 0)
		{
			s = diff.Minutes + " " + L.C("MINUTES") + " ";
			acceptedTimeDisplay = 2;
		}
		else if (diff.Seconds > 0)
		{
			s = diff.Seconds + " " + L.C("SECONDS") + " ";
			acceptedTimeDisplay = 3;
		}

		int[] times = new int[] { diff.Hours, diff.Minutes, diff.Seconds };
		for (int i = 0; i < times.Length; ++i)
		{
			if (i < acceptedTimeDisplay) continue;
			// Fields start at the labelled unit's index: 2 h 5 min 9 s gives "2 HOURS " plus
			// ":05:09"; a days label keeps all three fields and a seconds label keeps none.
			s += ":" + "" + times[i].ToString("D2");
		}

		return s;
	}
}
