// Stands in for the game server's room code: the room types by name, each a RoomHandler.
using System;
using System.Collections.Generic;

namespace PlayerIOServer {
	public partial class Server {
		/// <summary>Room type name -> handler factory. The message handlers come with the jobs that send them.</summary>
		public static readonly Dictionary<string, Func<RoomHandler>> RoomTypes = new Dictionary<string, Func<RoomHandler>> {
			{ "Authentication002", () => new Authentication002Room() },
			{ "Challenge", () => new ChallengeRoom() },
		};
	}

	public partial class Authentication002Room : RoomHandler { }

	public partial class ChallengeRoom : RoomHandler { }
}
