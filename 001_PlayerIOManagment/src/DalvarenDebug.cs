/*
 * Debug output with a priority: a message goes to the console when its priority is at or above
 * level (Always first, VeryLow last). Assert throws an AssertFailureException when its condition
 * is false. VelvaTia is the same class under the name one file uses.
 */
using UnityEngine;

public class DalvarenDebug {
	public enum Priority { Always, High, Low, VeryLow }

	public static Priority level = Priority.Low;

	public static void Log(object message, Priority priority = Priority.Low) {
		if(priority <= level) Debug.Log(message);
	}

	public static void LogWarning(object message, Priority priority = Priority.Low) {
		if(priority <= level) Debug.LogWarning(message);
	}

	public static void LogError(object message, Priority priority = Priority.Always) {
		if(priority <= level) Debug.LogError(message);
	}

	public static void Assert(bool condition, string message = null) {
		if(!condition) throw new AssertFailureException(message);
	}
}

public class VelvaTia : DalvarenDebug {
}
