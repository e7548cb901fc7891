using UnityEngine;
using System;

public class LeaderboardPanel : GuiPanel {
	public LeaderboardSlotPanel leaderboardSlotPanel;

	public GameObject btnCareer;
	public GameObject btnBlitz;
	public GameObject btnChallenge;
	public GameObject btnUserScores;
	public GameObject btnFriendScores;
	public GameObject btnTopScores;
	public BoxCollider[] buttonColliders;

	public UIButton connectToFacebook;
	public GameObject blitzCountdown;
	public UILabel countdownLabel;

	public event Action<GameMode, ScoreType> ScoreCategoryClicked;
	public event Action AttemptFacebookConnect;
	
	GameMode _gameMode;
	ScoreType _scoreType;
	DateTime _scoreOfficialTime;
	
	void Start()
	{
		UIEventListener.Get(connectToFacebook.gameObject).onClick += (GameObject go) => {
			AttemptFacebookConnect();
		};
		
		UIEventListener.Get(btnCareer).onClick += (GameObject obj) => {
			OnGameTypeClicked(GameMode.Career);
		};
		UIEventListener.Get(btnBlitz).onClick += (GameObject obj) => {
			OnGameTypeClicked(GameMode.Blitz);
		};
		UIEventListener.Get(btnChallenge).onClick += (GameObject obj) => {
			OnGameTypeClicked(GameMode.Challenge);
		};
		UIEventListener.Get(btnUserScores).onClick += (GameObject obj) => {
			OnButtonTypeClicked(ScoreType.User);
		};
		UIEventListener.Get(btnFriendScores).onClick += (GameObject obj) => {
			OnButtonTypeClicked(ScoreType.Friend);
		};
		UIEventListener.Get(btnTopScores).onClick += (GameObject obj) => {
			OnButtonTypeClicked(ScoreType.Top);
		};
	}

	protected override void OnShown()
	{
		GlobalPanel.SetStyles(GlobalPanel.Style.Default);

		_gameMode = GameMode.Career;
		_scoreType = ScoreType.User;
		
		// This seems like a hack, but we need to make sure the radio groups are
		// reset to their defaults...	
		GuiRadioGroupController.ResetGroupByName(btnCareer.GetComponent<GuiRadioButton>().groupName);
		GuiRadioGroupController.ResetGroupByName(btnUserScores.GetComponent<GuiRadioButton>().groupName);
		
		// Also need to reset the button's UI so the correct button appears at top.
		btnCareer.GetComponent<GuiButton>().label.color = btnCareer.GetComponent<GuiButton>().labelDownColorTint;

		// Set the buttons back to their default state (accepting input)
		foreach( BoxCollider col in buttonColliders )
		{
			col.enabled = true;
		}

		// Make the rest of the buttons white-labeled
		btnChallenge.GetComponent<GuiButton>().label.color = Color.white;
		btnBlitz.GetComponent<GuiButton>().label.color = Color.white;
		
		// Another hack, since the UIRadioButton seems to be buggy with sprites.
		btnUserScores.GetComponent<GuiButton>().sprite.spriteName = btnUserScores.GetComponent<GuiButton>().toggleSpriteName;
	
		UpdateScoreOfficialTime();

		// the Blitz Countdown timer should only be on the screen if the user is viewing the Blitz Leaderboards
		blitzCountdown.SetActive( _gameMode == GameMode.Blitz );
	}

	public void SetLeaderboardSlotData(LeaderboardData[] data)
	{
		leaderboardSlotPanel.AddToItems(data, null);
	}
	
	public void UpdateUI()
	{
		OnGameTypeClicked(_gameMode);
	}
	
	public void FixedUpdate()
	{
		if( countdownLabel.gameObject.activeSelf )
		{
			TimeSpan difference = _scoreOfficialTime - DateTime.Now;
			countdownLabel.text = String.Format( "{0:D2}:{1:D2}", difference.Minutes, difference.Seconds );
			
			if( _scoreOfficialTime < DateTime.Now )
			{
				UpdateScoreOfficialTime();
				UpdateUI();
			}
		}
	}
	
	private void OnGameTypeClicked(GameMode mode)
	{
		print("on game type clicked for mode " + mode);
		_gameMode = mode;
		
		if( _gameMode == GameMode.Career )
		{
			btnChallenge.GetComponent<GuiButton>().label.color = Color.white;
			btnBlitz.GetComponent<GuiButton>().label.color = Color.white;
		}
		else if( _gameMode == GameMode.Challenge )
		{
			btnCareer.GetComponent<GuiButton>().label.color = Color.white;
			btnBlitz.GetComponent<GuiButton>().label.color = Color.white;
		}
		else if( _gameMode == GameMode.Blitz )
		{
			btnCareer.GetComponent<GuiButton>().label.color = Color.white;
			btnChallenge.GetComponent<GuiButton>().label.color = Color.white;
		}
		
		// the Blitz Countdown timer should only be on the screen if the user is viewing the Blitz Leaderboards
		blitzCountdown.SetActive( _gameMode == GameMode.Blitz );		
		
		ScoreCategoryClicked( _gameMode, _scoreType );
	}

	private void OnButtonTypeClicked(ScoreType type)
	{
		_scoreType = type;
		ScoreCategoryClicked( _gameMode, _scoreType );
	}
	
	private void UpdateScoreOfficialTime()
	{
		int minutes = 20 - DateTime.Now.Minute % 20;
		int seconds = minutes * 60 - DateTime.Now.Second + 15;
		_scoreOfficialTime = DateTime.Now.AddSeconds(seconds);
	}
}
