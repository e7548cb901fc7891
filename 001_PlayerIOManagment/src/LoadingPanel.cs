using UnityEngine;
using System;

public class LoadingPanel : GuiPanel {
	public event Action OnLogoTrainFinished;
	public UILabel triviaTypeLabel;
	public UILabel triviaLabel;
	
	public GuiPanel triviaPanel;
	
	float _timeShown;
	bool _isAnimatingOut;
	float TIP_HOLD_LENGTH_SECONDS = 7f;
	float TIP_LEAVE_LENGTH_SECONDS = 1f;

	public void HandleLogoTrainFinished()
	{
		OnLogoTrainFinished();	
	}
	
	protected override void OnShown()
	{
		ShowNewTrivia();	
	}
	
	// Cycles trivia on/off: hides the current tip after it has been held long
	// enough, then shows a new one once it has had time to leave
	void Update()
	{
		if( _isAnimatingOut == false )
		{
			if( _timeShown + TIP_HOLD_LENGTH_SECONDS < Time.realtimeSinceStartup )
			{
				triviaPanel.Hide(true);
				_isAnimatingOut = true;
			}
		}
		else if( _timeShown + TIP_HOLD_LENGTH_SECONDS + TIP_LEAVE_LENGTH_SECONDS < Time.realtimeSinceStartup )
		{
			ShowNewTrivia();
		}
	}
	
	private void ShowNewTrivia()
	{
		_isAnimatingOut = false;
		_timeShown = Time.realtimeSinceStartup;
		
		Trivia trivia = Singleton<TriviaManager>.Instance.GetTrivia();
		triviaTypeLabel.text = trivia.type;
		triviaLabel.text = trivia.text;
		
		triviaPanel.Show(true);
	}
}
