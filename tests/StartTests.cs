using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using PlayerIOServer;
using Xunit;

/// <summary>
/// The start (J1, J2, J3, J22): the Main scene run by the host in its own process, with its own save folder, against
/// a server stand-in started here on free ports with a fresh data file and the game's connection id.
/// </summary>
public class StartTests : SceneTest {
	[Fact]
	public void J1_NewGuestGetsALastingIdAndTheAccountPromptAndRetriesWhenTheServerIsDown() {
		string save = NewSave();
		string first = Run("wait 6; screen", "Main", save);
		Assert.Contains("accountPromptPanel/continueButton", Shown(first));
		Assert.Equal("_user0", (string)Saved(save)["username"]);
		Run("wait 6", "Main", save);
		Assert.Equal(1u, server.Store.Get("PlayerObjects", "User").GetUInt("count"));
		string down = Run("wait 6; screen", "Main", NewSave(), FreePort());
		Assert.Contains("Failed to connect to server", Shown(down));
		Assert.Contains("RETRY", Shown(down));
	}

	[Fact]
	public void J2_AccountIsCreatedThenLoggedInWithWrongAndRightPassword() {
		string created = Run("wait 6; click accountPromptPanel/createAccountButton; type userName alice; type email alice@example.com; "
			+ "type password secret1; click createButton; wait 3; screen", "Main", NewSave());
		Assert.Contains("HomePanel/singlePlayer", Shown(created));
		string save = NewSave(), other;
		TextWriter console = Console.Out;
		var mail = new StringWriter();	// the server stand-in prints the reset password's mail
		Console.SetOut(mail);
		try {
			other = Run("wait 6; click accountPromptPanel/createAccountButton; type userName alice; type email bob@example.com; "
				+ "type password secret1; click createButton; wait 2; screen; click btnOk; click backButton; click accountPromptPanel/loginButton; "
				+ "type loginUserName ALICE; type loginPassword wrong12; click loginPanel/loginButton; wait 3; screen; click btnOk; "
				+ "click forgotPasswordLink; type popupPanel/input alice@example.com; click btnOk; wait 3; screen", "Main", save);
		} finally {
			Console.SetOut(console);
		}
		Assert.Contains("Username taken", other);
		Assert.Contains("Login failed, please check password", other);
		Assert.Equal("Email Sent", Label(Shown(other), "popupPanel/messageLabel"));
		string mailed = Regex.Match(mail.ToString(), "new password of _user0 is (\\S+)").Groups[1].Value;
		string relogin = Run("wait 6; click accountPromptPanel/loginButton; type loginUserName ALICE; type loginPassword " + mailed
			+ "; click loginPanel/loginButton; wait 3; screen", "Main", save);
		Assert.Contains("HomePanel/singlePlayer", Shown(relogin));
		Assert.Equal("_user0", (string)Saved(save)["username"]);

		// A log-in whose room never answers: once the new device is in (its guest made), rooms go to a listener that
		// takes the connection and stays silent; the log-in times out after its retries and says so.
		var silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		var held = new List<TcpClient>();
		Task.Run(() => { while (true) held.Add(silent.AcceptTcpClient()); });
		int accounts;
		lock (server.Sync) accounts = server.Store.Table("Accounts").Count;
		WhenStored("Accounts", table => table.Count > accounts, 3000, () => server.Settings.RoomPort = ((IPEndPoint)silent.LocalEndpoint).Port);
		string timedOut = Run("wait 14; click accountPromptPanel/loginButton; type loginUserName alice; type loginPassword secret1; "
			+ "click loginPanel/loginButton; wait 62; screen", "Main", NewSave());
		Assert.Contains("LoginWithUsernamePassword: TimedOut", timedOut);
		Assert.Equal("Failed to connect to server", Label(Shown(timedOut), "popupPanel/messageLabel"));
	}

	[Fact]
	public void J3_TopBarShowsTheServersValuesAndHomeButtonsChangeState() {
		string save = NewSave();
		Run("wait 6", "Main", save);
		lock (server.Sync) {
			server.Store.VaultOf("_user0").Coins = 250;
			server.Store.Put("PlayerObjects", "_user0", server.Store.Get("PlayerObjects", "_user0").Set("ticketsmall", 3u).Set("ticketlarge", 1u));
			var match = new DatabaseArray().Add(1200u).Add(new byte[] { 1, 0, 0 });
			server.Store.Put("Scores", "_user0", new DatabaseObject().Set("stage0", new DatabaseArray().Add(match)));
		}
		string output = Run("wait 6; click continueButton; wait 2; screen; click singlePlayer; wait 1", "Main", save);
		string home = Shown(output);
		Assert.Contains("crownCount  label \"250\"", home);
		Assert.Contains("careerScore  label \"1200\"", home);
		Assert.Contains("smallTickets  label \"3\"", home);
		Assert.Contains("largeTickets  label \"1\"", home);
		Assert.Contains("Entered State: StageSelect", output);
	}

	[Fact]
	public void J22_SavedDataIsReadBackOnTheNextRun() {
		string save = NewSave();
		Run("wait 6; click continueButton; wait 1", "Main", save);
		Assert.Equal(1, (int)Saved(save)["numTimesEnteringTheHomeMenu"]);
		Run("wait 6; click continueButton; wait 1", "Main", save);
		Assert.Equal(2, (int)Saved(save)["numTimesEnteringTheHomeMenu"]);
		Assert.Equal("_user0", (string)Saved(save)["username"]);
	}
}
