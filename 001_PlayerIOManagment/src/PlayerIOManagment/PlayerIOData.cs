/*
 * Fixed settings shared by the Player.IO client code: connection identifiers, channel names for
 * the main and challenge rooms, the message types the server may send back, temporary user names
 * and limits. All are compile-time constants except USE_DEV_SERVERS and DEFAULT_ALIAS. Those two
 * are static fields, so any code can change them at run time and every later reader sees the new
 * value.
 */
namespace PlayerIOManagment {
	public static class PlayerIOData {

		public const string PLAY_IO_GAME_ID = "YOUR_PLAYERIO_GAME_ID"; 			//Player.IO game id
		public const string SHARED_SECRET = "YOUR_SHARED_SECRET"; 		//Shared secret of the application

		public const string GAME_CHANNEL = "Authentication002"; 				//Default game channel
		public const string GAME_CHALLENGE = "Challenge"; 						//Default challenge channel
		public const string CONNECTION_ID = "development";						//Development connection id

		/// <summary>
		/// These strings are compared against what the server sends, so their spelling must match
		/// the server's exactly or the replies go unrecognized.
		/// </summary>
		public const string OPCODE_USER_NOT_FOUND = "usernotfound";
		public const string OPCODE_NOT_AUTHORIZED = "notauthorized";
		public const string OPCODE_REAUTHORIZED = "reauthorize";
		public const string OPCODE_AUTHORIZED = "authorized";
		
		public const string OPCODE_FACEBOOK_SUCCESS = "facebooksuccess";
		public const string OPCODE_FACEBOOK_FAILURE = "facebookfailure";

		public const string OPCODE_REGISTERED_SUCCESS = "registersuccess";
		public const string OPCODE_REGISTERED_FAILURE = "registerfailure";
		public const string OPCODE_REGISTERED_USERNAME_TAKEN = "registerusernametaken";
		public const string OPCODE_REGISTERED_EMAIL_USED = "registeremailused";
		
		public const string OPCODE_REQUEST_SUCCESS = "requestsuccess";
		public const string OPCODE_REQUEST_FAIL = "requestfail";
		
		public const string OPCODE_HIGHSCORES = "highscores";
		
		public const string OPCODE_MESSAGE = "message";

		public const string OPCODE_CHALLENGE_COMPLETE = "challengecomplete";
		public const string OPCODE_CHALLENGE_UPDATE = "challengeupdate";
		public const string OPCODE_CHALLENGE_NOT_ALLOWED = "groupdisallowedjoin";
		public const string OPCODE_CHALLENGE_MATCH_FULL = "matchfull";
		public const string OPCODE_GET_CHALLENGE_DATA = "getchallengedata";
		public const string OPCODE_CHALLENGE_READY = "challengeready";
		
		public const string TEMP_FACEBOOK_USER_NAME = "_facebookuser";
		public const string TEMP_USER_NAME = "!user";
		
		public const string DEV_SERVER_ADRESS = "10.1.10.111";	//Development server target
		public const int		 DEV_SERVER_PORT = 8184;
		
		public const int RANDOM_PASSWORD_LENGTH = 25; 			//Length passwords will be created within the GameManager.
		
		public static bool		 USE_DEV_SERVERS = false;
		public static string DEFAULT_ALIAS = "Unregistered";
		public const int CCOMPATIBLE_SERVER_VERSION = 6;
        public const int CHALLENGE_RETRIES = 3;
	}
}
