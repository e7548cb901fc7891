using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using UnityEngine;
using Xunit;

/// <summary>Notifications, sharing and capture, analytics and error reports (J19, J20, J21).</summary>
[Collection("Engine")]
public class SocialTests : SceneTest {
	// The reminders the device stand-in keeps: their times, by kind.
	Dictionary<string, DateTime> Reminders() {
		return JObject.Parse(File.ReadAllText(Path.Combine(save, "LocalNotifications.json"))).Properties()
			.Select(p => ((string)p.Value).Split(' ')).ToDictionary(w => w[2].TrimEnd(':'), w => DateTime.Parse(w[0] + " " + w[1]));
	}

	[Fact]
	public void J19_ServerMessageShowsAndEachPauseSchedulesTheRemindersOnceFromItsOwnTime() {
		lock (server.Sync) server.Store.Put("INTERNAL", "ServerStatus", new DatabaseObject().Set("message", "Maintenance tonight"));
		Run("wait 6; pause; wait 1");
		var first = Reminders();
		DateTime before = DateTime.Now.AddSeconds(-1);
		string output = Run("wait 6; screen; pause; wait 1");
		DateTime after = DateTime.Now;
		Assert.Contains("popupPanel/messageLabel  label \"Maintenance tonight\"", Shown(output));
		var reminders = Reminders();
		foreach (var (kind, days) in new[] { ("Engagement3Days", 3), ("Engagement7Days", 7), ("Engagement14Days", 14) }) {
			Assert.InRange(reminders[kind], before.AddDays(days), after.AddDays(days));
			Assert.True(reminders[kind] > first[kind]);
		}
	}

	// The next drawing in the game's PrizeListings data file.
	static DateTime NextDrawing() {
		string listings = Path.Combine(GameFolder(), "Resources", "PrizeListings.json");
		return JObject.Parse(File.ReadAllText(listings))["prizes"].SelectMany(p => p["times"]).Select(t => DateTime.Parse((string)t)).Where(t => t > DateTime.Now).Min();
	}

	[Fact]
	public void PrizeRemindersAreTakenFromTheNextDrawingAndTodayFallsOnItsDay() {
		Run("wait 6; pause; wait 1");
		var reminders = Reminders();
		DateTime drawing = NextDrawing();
		// scheduled in whole seconds from the moment of pausing, rounded up
		foreach (var (kind, time) in new[] { ("PrizeDrawingSoon", drawing.AddDays(-4)), ("PrizeDrawingTomorrow", drawing.AddDays(-1)),
				("PrizeDrawingToday", drawing.Date), ("PrizeDrawingAnnounced", drawing.AddDays(1)) })
			Assert.InRange(reminders[kind], time, time.AddSeconds(2));
	}

	[Fact]
	public void J20_AShotIsCapturedAndPostedThroughTwitterAndFacebook() {
		Camera cam = null;
		EngineHost.BuildScene(() => {
			new GameObject("Data").AddComponent<Data>();
			new GameObject("Social").AddComponent<Social>();
			new GameObject("ScreenshotManager").AddComponent<ScreenshotManager>();
			cam = new GameObject("screenShotCamera").AddComponent<Camera>();
		});
		EngineHost.Frame();
		Singleton<ScreenshotManager>.Instance.TakeScreenShot(cam);
		string shot = Path.Combine(Application.persistentDataPath, "Screenshot.png");
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(shot).Take(4));

		bool? tweeted = null, posted = null;
		Social.TwitterPostImage(shot, "What a goal!", ok => tweeted = ok);
		Social.FacebookPostImage(shot, "What a goal!", ok => posted = ok);
		Assert.True(tweeted);
		Assert.True(posted);
		string tweets = Path.Combine(Application.persistentDataPath, "Twitter");
		string last = Directory.GetFiles(tweets, "*.txt").OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Last();
		Assert.Equal("What a goal!", File.ReadAllText(last));
		Assert.Equal(File.ReadAllBytes(shot), File.ReadAllBytes(Path.ChangeExtension(last, ".png")));
	}

	[Fact]
	public void J21_ARoomThatCannotBeJoinedIsReportedToTheServersLogAndEventsReachFlurry() {
		int roomPort = server.Settings.RoomPort;
		server.Settings.RoomPort = FreePort();
		Run("wait 6");
		lock (server.Sync) {
			JObject error = server.Store.ErrorLog.Single();
			Assert.StartsWith("Error Joining Authentication room", (string)error["error"]);
			Assert.Equal("GetConnectionStep2();", (string)error["stacktrace"]);
		}
		server.Settings.RoomPort = roomPort;
		string output = Run("wait 6");
		Assert.Contains("Flurry event: Player IO initialized", output);
	}
}
