/*
 * The reward packages (crowns, tickets, equipment, videos) that achievements, blitzes and drawings
 * pay out, from the RewardDatabase data asset. RewardSync writes them to the server.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RewardManager : Singleton<RewardManager> {
	public RewardDatabase rewardDatabase;

	void Awake() {
		RegisterSingleton(this);
	}

	public RewardPackage LookupReward(string packageName) {
		return rewardDatabase == null ? null : rewardDatabase.RewardPackages.Find(package => package.name == packageName);
	}
}

public class RewardDatabase : ScriptableObject {
	public List<RewardPackage> RewardPackages = new List<RewardPackage>();
}

[Serializable]
public class RewardPackage {
	public string name;
	public List<ItemListData> items = new List<ItemListData>();
	public bool blitzUsable;
	public int weight;

	public int TotalCrowns {
		get {
			int crowns = 0;
			foreach(ItemListData item in items)
				if(item.itemType == ItemListType.CROWNS)
					crowns += item.quantity;
			return crowns;
		}
	}
}
