using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PlayerIOServer;
using Xunit;

/// <summary>
/// A scene run by the host in its own process, with its own save folder, against a server stand-in started here on
/// free ports with a fresh data file, the game's connection id and the ByType index of settings.json.
/// </summary>
public abstract class SceneTest : IDisposable {
	protected readonly Server server;
	protected readonly string dataFile = Path.Combine(Path.GetTempPath(), "scene-test-" + Guid.NewGuid().ToString("N") + ".json");
	protected readonly int apiPort = FreePort();
	protected readonly string save = NewSave();

	protected SceneTest() {
		var settings = new Settings { ApiPort = apiPort, RoomPort = FreePort(), DataFile = dataFile };
		settings.Connections["development"] = "YOUR_PLAYERIO_GAME_KEY";
		settings.Indexes["PayVaultItems"] = new Dictionary<string, string[]> { ["ByType"] = new[] { "Type" } };
		server = new Server(settings);
		server.Start();
	}

	public void Dispose() {
		server.Stop();
		File.Delete(dataFile);
	}

	internal static int FreePort() {
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	/// <summary>A new device's save folder; unless told otherwise, one that has played the first-time match.</summary>
	protected static string NewSave(bool finishedFTUE = true) {
		string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scene-save-" + Guid.NewGuid().ToString("N"))).FullName;
		if (finishedFTUE) File.WriteAllText(Path.Combine(folder, "gameLive001.json"), "{\"hasFinishedFTUE\": true}");
		return folder;
	}

	/// <summary>Runs the scene with the commands ("; " between them, quit added) and returns what it printed; port 0 is this server.</summary>
	protected string Run(string commands, string scene = "Main", string saveFolder = null, int port = 0) {
		saveFolder = saveFolder ?? save;
		var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "UnityPlayer.dll") + "\" " + scene) {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false, WorkingDirectory = saveFolder };
		start.Environment["PERSISTENT_DATA_PATH"] = saveFolder;
		start.Environment["UNITY_DATA_PATH"] = GameFolder();
		start.Environment["PLAYERIO_API_ENDPOINT"] = "http://127.0.0.1:" + (port == 0 ? apiPort : port);
		using (Process host = Process.Start(start)) {
			host.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
			host.StandardInput.Close();
			var output = host.StandardOutput.ReadToEndAsync();
			Assert.True(host.WaitForExit(180000), "the host did not quit");
			return output.Result;
		}
	}

	/// <summary>The game's folder (its data files under Resources).</summary>
	protected static string GameFolder([CallerFilePath] string path = "") {
		return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(path)), "001_PlayerIOManagment");
	}

	/// <summary>The game's save in a device's folder.</summary>
	protected static JObject Saved(string folder) {
		return JObject.Parse(File.ReadAllText(Path.Combine(folder, "gameLive001.json")));
	}

	/// <summary>The screen printed fromLast screens before the last one.</summary>
	protected static string Shown(string output, int fromLast = 0) {
		string[] screens = output.Split("== screen");
		return screens[screens.Length - 1 - fromLast];
	}

	/// <summary>In the background: once the server's table passes the check, waits delay milliseconds and acts.</summary>
	protected void WhenStored(string table, Func<Dictionary<string, JObject>, bool> check, int delay, Action act) {
		Task.Run(() => {
			while (true) {
				lock (server.Sync) if (check(server.Store.Table(table))) break;
				Thread.Sleep(100);
			}
			Thread.Sleep(delay);
			act();
		});
	}

	protected static string Label(string screen, string path) {
		return Regex.Match(screen, Regex.Escape(path) + "  label \"([^\"]*)\"").Groups[1].Value;
	}
}
