// Stands in for the game server: starts the web API and the room listener on loopback.
using System;
using System.Threading;

namespace PlayerIOServer {
	public static class Program {
		public static void Main(string[] args) {
			Settings settings = Settings.Load(args);
			new Server(settings).Start();
			Console.WriteLine("listening on http://" + settings.Host + ":" + settings.ApiPort + "/api/ and rooms on " + settings.Host + ":" + settings.RoomPort + ", data " + settings.DataFile);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
