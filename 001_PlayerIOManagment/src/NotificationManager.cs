/*
 * Singleton that works out when player notifications should appear and passes each kind and time
 * to RegisterNotification. Both entry points return early when
 * Data.Persistent.arePushNotificationsEnabled is false. UserPlayedBlitz queues a blitz result at
 * the next 20-minute boundary and a new-blitz notice one day later. Pausing queues reminders at 3,
 * 7 and 14 days and, if a next prize drawing exists, reminders around its date that are still in
 * the future. It also supplies notificationMessages as its localized strings.
 */
using UnityEngine;
using System;

public class NotificationManager : Singleton<NotificationManager>, Dalvaren.Loc.ILocProvider
{
	
	public string[] notificationMessages;
	
	void Awake()
	{
		RegisterSingleton(this);
	}

	public void UserPlayedBlitz()
	{
		if(Data.Persistent.arePushNotificationsEnabled == false)
			return;

		// We want to allow a single notification to exist at a time for
		// blitz results.

		// The blitz starts every 20 minutes, so it can start X*20 minutes
		// after midnight. We take the next such start after now.
		DateTime midnight = System.DateTime.Today;
		DateTime now = System.DateTime.Now;

		TimeSpan diff = now.Subtract(midnight);

		// At 13:47, 827 minutes / 20 floors to 41, so the result time is 42 * 20 = 840 minutes,
		// which is 14:00; exactly 13:40 also yields 14:00, never the current moment.
		int val = (int)System.Math.Floor(diff.TotalMinutes / 20);
		DateTime blitzDate = midnight.AddMinutes(20 * (val + 1)); // to get the close results

		RegisterNotification(Notification.BlitzResult, blitzDate);


		// We also allow for a single notification for notifying the
		// user of the next blitz availability.
		DateTime resetDate = System.DateTime.Now.AddDays(1);		
		// Measured from now, not from the blitz boundary.
		RegisterNotification(Notification.BlitzNew, resetDate);
	}
	
	
	public void ToggleNotificationState()
	{
		Data.Persistent.arePushNotificationsEnabled = !Data.Persistent.arePushNotificationsEnabled;
		DalvarenDebug.Log("Setting push notification state to: " + Data.Persistent.arePushNotificationsEnabled, DalvarenDebug.Priority.Low);
		if(Data.Persistent.arePushNotificationsEnabled == false)
		{
			// Turned off: the reminders already scheduled are cancelled.
			foreach(Notification notification in Enum.GetValues(typeof(Notification)))
				CancelNotification(notification);
		}

	}
	
	
	void OnApplicationPause(bool paused)
	{
		if(Data.Persistent.arePushNotificationsEnabled == false)
			return;
		
		if(paused)
		{
			
			DalvarenDebug.Log("User paused game - Registering Notifications", DalvarenDebug.Priority.Low);
			
			// When the user pauses the game.
			// Register notifications for when the user might return to the game.
			DateTime t1 = System.DateTime.Now.AddDays(3);
			// These offsets are measured from the moment of pausing, and they are computed again
			// each time the app pauses.
			RegisterNotification(Notification.Engagement3Days, t1);
			
			DateTime t2 = System.DateTime.Now.AddDays(7);
			RegisterNotification(Notification.Engagement7Days, t2);
			
			DateTime t3 = System.DateTime.Now.AddDays(14);
			RegisterNotification(Notification.Engagement14Days, t3);
			
			PrizeData[] prizes = PrizeManager.Instance.GetPrizes();
			PrizeData prize = PrizeManager.Instance.GetNextDrawing();
			// With no upcoming drawing, only the engagement reminders are queued.
			if(prize != null)
			{
				DateTime lt = prize.dateTime;
				
				// Offsets are taken from the drawing's own time; a drawing 2 days away skips the
				// 4-day reminder.
				DateTime t4 = lt.AddDays(-4); // 4 days before
				// Dont both with it if its in the past
				if(t4 > System.DateTime.Now)
				RegisterNotification( Notification.PrizeDrawingSoon, t4, prize.Title );
				
				DateTime t5 = lt.AddDays(-1); // "Tomorrow!"
				// Dont both with it if its in the past
				if(t5 > System.DateTime.Now)
				RegisterNotification( Notification.PrizeDrawingTomorrow, t5, prize.Title );
				
				DateTime t6 = lt.Date; // "Today!": the start of the drawing's day
				// Dont both with it if its in the past
				if(t6 > System.DateTime.Now)
				RegisterNotification( Notification.PrizeDrawingToday, t6, prize.Title );
				
				DateTime t7 = lt.AddDays(1); // One day after the drawing
				// Dont both with it if its in the past
				if(t7 > System.DateTime.Now)
				RegisterNotification( Notification.PrizeDrawingAnnounced, t7, prize.Title );
			}
		}
	}
	// ... could ask for more general "extra data" for maximum extensibility.
	private void RegisterNotification(Notification notification, DateTime time)
	{
		// Notifications without extra data pass an empty string.
		RegisterNotification(notification, time, string.Empty);
	}

	// ... could ask for more general "extra data" for maximum extensibility.
	private void RegisterNotification(Notification notification, DateTime time, string extraData)
	{
		// One notification of a kind at a time: the one scheduled before is replaced.
		CancelNotification(notification);
		int index = FindNotificationIndex(notification);
		string message = index < 0 ? notification.ToString() : string.Format(L.C(notificationMessages[index]), extraData);
		long seconds = (long)System.Math.Ceiling(time.Subtract(System.DateTime.Now).TotalSeconds);
		PlayerPrefs.SetInt("Notification" + notification, EtceteraAndroid.scheduleNotification(seconds, notification.ToString(), message, message));
	}

	private void CancelNotification(Notification notification)
	{
		string key = "Notification" + notification;
		if(PlayerPrefs.HasKey(key))
			EtceteraAndroid.cancelNotification(PlayerPrefs.GetInt(key));
	}
	
	// notificationMessages holds one message per Notification, in the enum's order.
	private int FindNotificationIndex(Notification notification)
	{
		int index = (int)notification;
		if(notificationMessages == null || index >= notificationMessages.Length)
			return -1;
		return index;
	}

	void Update()
	{
	}
	
	public string[] GetLocalizedStrings()
	{
		return notificationMessages;
	}
}
