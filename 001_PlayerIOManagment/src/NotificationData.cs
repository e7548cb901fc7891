/*
 * Serializable record holding the last login as a string.
 */
using System;

[Serializable]
public class NotificationData
{
	public string lastLogin;
}
