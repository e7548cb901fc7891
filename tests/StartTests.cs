using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using PlayerIOServer;
using Xunit;

/// <summary>
/// The start (J1, J2, J3, J22): the Main scene run by the host in its own process, with its own save folder, against
/// a server stand-in started here on free ports with a fresh data file and the game's connection id.
/// </summary>
public class StartTests : IDisposable {
	readonly Server server;
	readonly string dataFile = Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N") + ".json");
	readonly int apiPort = FreePort();

	public StartTests() {
		var settings = new Settings { ApiPort = apiPort, RoomPort = FreePort(), DataFile = dataFile };
		settings.Connections["development"] = "YOUR_PLAYERIO_GAME_KEY";
		server = new Server(settings);
		server.Start();
	}

	public void Dispose() {
		server.Stop();
		File.Delete(dataFile);
	}

	static int FreePort() {
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	static string NewSave() {
		return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "start-save-" + Guid.NewGuid().ToString("N"))).FullName;
	}

	/// <summary>Runs the Main scene with the commands (quit added) and returns what it printed.</summary>
	string Run(string save, string commands, int port = 0) {
		string dir = AppContext.BaseDirectory, root = Path.GetDirectoryName(Path.GetDirectoryName(SourceFile()));
		var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(dir, "UnityPlayer.dll") + "\" Main") {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false, WorkingDirectory = save };
		start.Environment["PERSISTENT_DATA_PATH"] = save;
		start.Environment["UNITY_DATA_PATH"] = Path.Combine(root, "001_PlayerIOManagment");
		start.Environment["PLAYERIO_API_ENDPOINT"] = "http://127.0.0.1:" + (port == 0 ? apiPort : port);
		using (Process host = Process.Start(start)) {
			host.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
			host.StandardInput.Close();
			var output = host.StandardOutput.ReadToEndAsync();
			Assert.True(host.WaitForExit(90000), "the host did not quit");
			return output.Result;
		}
	}

	static string SourceFile([CallerFilePath] string path = "") {
		return path;
	}

	static string LastScreen(string output) {
		return output.Substring(output.LastIndexOf("== screen"));
	}

	static JObject Saved(string save) {
		return JObject.Parse(File.ReadAllText(Path.Combine(save, "gameLive001.json")));
	}

	[Fact]
	public void J1_NewGuestGetsALastingIdAndTheAccountPromptAndRetriesWhenTheServerIsDown() {
		string save = NewSave();
		string first = Run(save, "wait 6; screen");
		Assert.Contains("accountPromptPanel/continueButton", LastScreen(first));
		Assert.Equal("_user0", (string)Saved(save)["username"]);
		Run(save, "wait 6");
		Assert.Equal(1u, server.Store.Get("PlayerObjects", "User").GetUInt("count"));
		string down = Run(NewSave(), "wait 6; screen", FreePort());
		Assert.Contains("Failed to connect to server", LastScreen(down));
		Assert.Contains("RETRY", LastScreen(down));
	}

	[Fact]
	public void J2_AccountIsCreatedThenLoggedInWithWrongAndRightPassword() {
		string created = Run(NewSave(), "wait 6; click accountPromptPanel/createAccountButton; type userName alice; type email alice@example.com; "
			+ "type password secret1; click createButton; wait 3; screen");
		Assert.Contains("HomePanel/singlePlayer", LastScreen(created));
		string save = NewSave();
		string other = Run(save, "wait 6; click accountPromptPanel/createAccountButton; type userName alice; type email bob@example.com; "
			+ "type password secret1; click createButton; wait 2; screen; click btnOk; click backButton; click accountPromptPanel/loginButton; "
			+ "type loginUserName ALICE; type loginPassword wrong12; click loginPanel/loginButton; wait 3; screen; click btnOk; "
			+ "type loginPassword secret1; click loginPanel/loginButton; wait 3; screen");
		Assert.Contains("Username taken", other);
		Assert.Contains("Login failed, please check password", other);
		Assert.Contains("HomePanel/singlePlayer", LastScreen(other));
		Assert.Equal("_user0", (string)Saved(save)["username"]);
	}

	[Fact]
	public void J3_TopBarShowsTheServersValuesAndHomeButtonsChangeState() {
		string save = NewSave();
		Run(save, "wait 6");
		lock (server.Sync) {
			server.Store.VaultOf("_user0").Coins = 250;
			server.Store.Put("PlayerObjects", "_user0", server.Store.Get("PlayerObjects", "_user0").Set("ticketsmall", 3u).Set("ticketlarge", 1u));
			var match = new DatabaseArray().Add(1200u).Add(new byte[] { 1, 0, 0 });
			server.Store.Put("Scores", "_user0", new DatabaseObject().Set("stage0", new DatabaseArray().Add(match)));
		}
		string output = Run(save, "wait 6; click continueButton; wait 2; screen; click singlePlayer; wait 1");
		string home = LastScreen(output);
		Assert.Contains("crownCount  label \"250\"", home);
		Assert.Contains("careerScore  label \"1200\"", home);
		Assert.Contains("smallTickets  label \"3\"", home);
		Assert.Contains("largeTickets  label \"1\"", home);
		Assert.Contains("Entered State: StageSelect", output);
	}

	[Fact]
	public void J22_SavedDataIsReadBackOnTheNextRun() {
		string save = NewSave();
		Run(save, "wait 6; click continueButton; wait 1");
		Assert.Equal(1, (int)Saved(save)["numTimesEnteringTheHomeMenu"]);
		Run(save, "wait 6; click continueButton; wait 1");
		Assert.Equal(2, (int)Saved(save)["numTimesEnteringTheHomeMenu"]);
		Assert.Equal("_user0", (string)Saved(save)["username"]);
	}
}
