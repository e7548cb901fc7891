/*
 * What the top bar and the shops show of the signed-in player: crowns (the vault's coins), the
 * career score (the sum of the high scores in the score object) and the three ticket counts (the
 * player object's ticketsmall, ticketmed and ticketlarge). RefreshData reads them again after each
 * load and raises the update event of each value that changed.
 */
using System;
using PlayerIOManagment;

public class UserData {
	public event Action OnCrownsUpdate = delegate { };
	public event Action OnScoreUpdate = delegate { };
	public event Action<TicketType> OnTicketCountUpdate = delegate { };

	public int Crowns { get; private set; }
	public int Score { get; private set; }
	public int TicketsCommon { get; private set; }
	public int TicketsStandard { get; private set; }
	public int TicketsRare { get; private set; }

	public void RefreshData() {
		PlayerIOAuthentication auth = PlayerIOManager.AuthenticatedConnection;
		if(auth == null || auth.Client == null || PlayerIOManager.Database == null)
			return;
		if(Crowns != auth.Client.PayVault.Coins) {
			Crowns = auth.Client.PayVault.Coins;
			OnCrownsUpdate();
		}
		int score = 0;
		foreach(Stage stage in Enum.GetValues(typeof(Stage)))
			foreach(MatchInfo info in PlayerIOManager.Database.GetStageData(stage))
				score += (int)info.highScore;
		if(Score != score) {
			Score = score;
			OnScoreUpdate();
		}
		int common = (int)auth.PlayerObject.GetUInt("ticketsmall", 0);
		int standard = (int)auth.PlayerObject.GetUInt("ticketmed", 0);
		int rare = (int)auth.PlayerObject.GetUInt("ticketlarge", 0);
		if(TicketsCommon != common) {
			TicketsCommon = common;
			OnTicketCountUpdate(TicketType.Common);
		}
		if(TicketsStandard != standard) {
			TicketsStandard = standard;
			OnTicketCountUpdate(TicketType.Standard);
		}
		if(TicketsRare != rare) {
			TicketsRare = rare;
			OnTicketCountUpdate(TicketType.Rare);
		}
	}
}
