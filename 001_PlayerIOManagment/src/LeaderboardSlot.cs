using UnityEngine;

public class LeaderboardSlot : MonoBehaviour {
	public UILabel playerRank;
	public UILabel playerName;
	public UILabel playerScore;
	public WebTexture playerIcon;

	public UITable dataTable;
	
	public GameObject isMeHighlight;
	
	private bool IsMe {
		get {
			// If I am a guest, then my identity is kind of cloudy... 
			// Make sure to turn the "_user" part into "Player"
			string me = string.Empty;
			if( PlayerIOManager.AuthenticatedConnection.IsGuestAccount )
			{
				me = PlayerIOManager.AuthenticatedConnection.Username.Replace( "_user", "Player" );
			} else {
				me = PlayerIOManager.AuthenticatedConnection.Alias;
			}
			return me == _data.Name;
		}
	}
	
	LeaderboardData _data;

	public void SetData(LeaderboardData data)
	{
		_data = data;
		UpdateUI();
	}
	
	public void UpdateUI()
	{
		playerRank.text = (_data.Rank + 1).ToString() + ".";
		playerScore.text = _data.Score.ToString();
		
		playerName.text = _data.Name;
		playerIcon.SetWebTextureUrl(_data.Icon);

		dataTable.Reposition();
		
		isMeHighlight.SetActive( IsMe );
	}
}
