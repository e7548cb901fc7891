/*
 * Names of the game's states, as the state machine's list holds them (looked up ignoring case).
 */
public static class States {
	public const string Loading = "Loading";
	public const string AccountCreation = "AccountCreation";
	public const string Home = "Home";
	public const string StageSelect = "StageSelect";
	public const string MatchSelect = "MatchSelect";
	public const string SinglePlayer = "SinglePlayer";
	public const string BlitzPreMatch = "BlitzPreMatch";
	public const string Blitz = "Blitz";
	public const string PostMatch = "PostMatch";
	public const string PostChallenge = "PostChallenge";
	public const string ChallengePreMatch = "ChallengePreMatch";
	public const string Leaderboard = "Leaderboard";
	public const string PrizeSelect = "PrizeSelect";
	public const string LockerRoom = "LockerRoom";
	public const string Vault = "Vault";
}
