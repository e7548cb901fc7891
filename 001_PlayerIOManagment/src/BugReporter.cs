/*
 * Writes a bug report (the device and user details the error log gets, and the saved data) to a
 * file under the persistent data folder, and returns the file's path.
 */
using System.IO;
using System.Text;
using UnityEngine;

public static class BugReporter {
	public static string PrepareReport(bool timedOut) {
		StringBuilder report = new StringBuilder();
		report.AppendLine("timedOut: " + timedOut);
		foreach(var entry in PlayerIOManagment.PlayerIOAuthentication.GetExtraData())
			report.AppendLine(entry.Key + ": " + entry.Value);
		report.AppendLine(Data.GetPersistantData());
		string filename = Path.Combine(Application.persistentDataPath, "BugReport.txt");
		File.WriteAllText(filename, report.ToString());
		Debug.Log("Bug report written to " + filename);
		return filename;
	}
}
