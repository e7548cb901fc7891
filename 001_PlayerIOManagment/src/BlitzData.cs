/*
 * Tournament state: whether and in how many seconds the player can enter, last winner, reward
 * package, and a stage with its match and scenario pairs.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlitzData {
	public bool canDoBlitz;
	public int secondsToBlitz;
	public string lastWinner;
	public string rewardPackage;
	public RandomBlitz randomBlitz;
	public BlitzData() {
	}
}

public class RandomBlitz {
	public int stage;
	public List<RandomScenarioData> randomScenarios = new List<RandomScenarioData>();
}

public class RandomScenarioData {
	public int match;
	public int scenario;
}
