/*
 * The challenge's waiting screen: searching, the opponent found, or none found.
 */
using UnityEngine;

public class ChallengePreMatchPanel : GuiPanel {
	public UILabel statusLabel;
	public UILabel opponentLabel;

	public void SetSearching() {
		statusLabel.text = L.C("SEARCHING FOR AN OPPONENT...");
		opponentLabel.text = string.Empty;
	}

	public void SetNotFound() {
		statusLabel.text = L.C("NO OPPONENT FOUND");
	}

	public void SetOpponent(string opponentName) {
		statusLabel.text = L.C("GET READY!");
		opponentLabel.text = opponentName;
	}
}
