/*
 * Challenge details for both players plus difficulty and a RandomBlitz layout; opponentFound
 * starts false until filled.
 */
using UnityEngine;

public class ChallengeData {
	public bool opponentFound;
	public string opponentName;
	public string opponentOutfit;
	public string opponentIcon;
	public string yourIcon;
	public string yourName;
	public int difficulty;
	public RandomBlitz randomBlitz;
	public ChallengeData () {
		opponentFound = false;
	}
}
