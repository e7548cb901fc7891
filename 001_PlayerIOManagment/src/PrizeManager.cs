/*
 * The prize drawings' listings (the PrizeListings data file) and the player's part in them: the
 * prizes opted in to (the player object's "eligible", a bool per PrizeType, that seteligibility
 * sets) and the drawings run but not yet watched (missed) or still running (in progress), from the
 * player object's "drawings". UpdateListings works them out again and raises OnPrizeDataChange.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;

public class PrizeManager : Singleton<PrizeManager> {
	public static event Action OnPrizeDataChange;

	public PrizeListings listings;
	// The idString of the prize whose drawing the drawing panel shows.
	public string activeDrawingName;

	private PrizeData[] _prizes = new PrizeData[0];
	private List<PrizeType> _missedDrawings = new List<PrizeType>();
	private List<PrizeType> _inProgressDrawings = new List<PrizeType>();

	void Awake() {
		RegisterSingleton(this);
		if(listings != null)
			_prizes = listings.prizes;
		UpdateListings();
	}

	public void UpdateListings() {
		DateTime now = DateTime.Now;
		foreach(PrizeData prize in _prizes) {
			prize.numLeft = 0;
			prize.dateTime = DateTime.MaxValue;
			foreach(DateTime time in prize.times) {
				if(time > now) {
					prize.numLeft++;
					if(time < prize.dateTime)
						prize.dateTime = time;
				}
			}
			if(prize.numLeft == 0)
				prize.dateTime = prize.times.Length > 0 ? prize.times[prize.times.Length - 1] : now;
		}
		if(PlayerIOManager.Database != null)
			PlayerIOManager.Database.FillDrawingsLists(out _missedDrawings, out _inProgressDrawings);
		if(OnPrizeDataChange != null)
			OnPrizeDataChange();
	}

	public PrizeData[] GetPrizes() {
		return _prizes;
	}

	public PrizeData GetPrizeData(string idString) {
		return Array.Find(_prizes, prize => prize.idString == idString);
	}

	public PrizeData GetNextDrawing() {
		PrizeData next = null;
		foreach(PrizeData prize in _prizes)
			if(prize.dateTime > System.DateTime.Now && (next == null || prize.dateTime < next.dateTime))
				next = prize;
		return next;
	}

	public bool DidOptIn(PrizeType type) {
		DatabaseObject player = PlayerIOManager.AuthenticatedConnection == null ? null : PlayerIOManager.AuthenticatedConnection.PlayerObject;
		return player != null && player.Contains("eligible") && player.GetArray("eligible").GetBool((int)type, false);
	}

	public bool DidMissDrawing(PrizeType type) {
		return _missedDrawings.Contains(type);
	}

	public bool IsDrawingInProgress(PrizeType type) {
		return _inProgressDrawings.Contains(type);
	}
}

public class PrizeListings : UnityEngine.ScriptableObject {
	public PrizeData[] prizes = new PrizeData[0];
}
