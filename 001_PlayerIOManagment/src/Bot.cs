/*
 * Holds a bot's inspector-set configuration: a difficulty level, a multiplayer tier whose values
 * run 1 to 3, shot and input delay values, and references to a state machine and four challenge
 * states.
 */
using UnityEngine;

public class Bot : MonoBehaviour
{
	public enum BotDifficulty
	{
		easy,
		med,
		hard,
		bounme,
	}

	public enum MutiplayerType
	{
		beginner = 1,
		veteran = 2,
		king = 3,
	}

	public BotDifficulty botDifficulty;
	public MutiplayerType mutiplayerType = MutiplayerType.beginner;
	
	[SerializeField]
	float shotDelay = 4.8f;
	[SerializeField]
	float inputDelay = 3f;

	
	[SerializeField] 
	private DalvarenFSM mainFSM;
	
	[SerializeField]
	private StateBase challengePreState;
	[SerializeField]
	private StateBase challengeSearching;
	[SerializeField]
	private StateBase challengeBlitz;
	[SerializeField]
	private StateBase challengePost;
}
