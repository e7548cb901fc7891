/*
 * Holds the crowd's loyalty and excitement levels, writes them into the stand materials as shader
 * floats and passes them on to listeners. CrowdManagerAdder supplies the materials, and
 * MatchInitialized records the match type. In a Career match, each ScenarioInitialized call works
 * out new levels from the stage's match state and copies the player's shirt colors onto the crowd.
 * Setting Loyalty or Excitement does work only when the value changes, so repeated equal
 * assignments fire no events.
 */
using UnityEngine;

public class CrowdManager : Singleton<CrowdManager> {
	[Range(0, 1)]
	public float testExcitement;
	[Range(0, 1)]
	public float testLoyalty;
	public bool testValues;
	
	#region Private Variables
	private float _excitement;
	private float _loyalty;
	private Material[] crowdMaterials = new Material[0];
	private MatchData.Type _currentMatchType;
	
	#endregion
	
	#region Public Events
	public event System.Action<float> OnExcitementUpdate;
	public event System.Action<float> OnLoyaltyUpdate;
	#endregion
	
	#region Public Constant
	/// <summary>
	/// Paired by index: shirt property i is copied to crowd property i, and UpdateCrowdColors reads
	/// the first five of each.
	/// </summary>
	private string[] SHIRT_PROPERTIES = new string[] {"_FanColor1", "_FanColor2", "_FanColor3", "_FanColor4", "_FanColor5"};
	private string[] CROWD_PROPERTIES = new string[] {"_HeroColor", "_Color1", "_Color2", "_Color3", "_Color4"};
	/// <summary>
	/// Range of the _Speed shader value that excitement 0 to 1 maps onto.
	/// </summary>
	private float MIN_CROWD_SPEED = 10;
	private float MAX_CROWD_SPEED = 25;
	private float MIN_CROWD_AMOUNT;
	private float MAX_CROWD_AMOUNT = 0.8f;
	private int COLOR_COUNT = 5;
	#endregion
	public float Loyalty {
		get{ return _loyalty; }
		set {
			// Exact float comparison; an equal value skips the material writes and the event.
			if(value != _loyalty) RefreshLoyalty(value);
		}
	}
	
	/// <summary>
	/// Replaces the previous set rather than adding to it, then applies the current levels and shirt
	/// colors straight away.
	/// </summary>
	public void UpdateCrowdMaterials(Material[] mats) {
		crowdMaterials = mats;
		RefreshLoyalty(_loyalty);
		RefreshExcitement(_excitement);
		UpdateCrowdColors();
	}
	
	public float Excitement {
		get{ return _excitement; }
		set {
			if(value != _excitement) RefreshExcitement(value);
		}
	}
	
	void Awake() {
		RegisterSingleton(this);
	}

	/// <summary>
	/// Once a match has been initialized, we need to setup the values for each match type
	/// </summary>
	public void MatchInitialized(MatchData.Type matchType) {
		// Kept for ScenarioInitialized, which updates levels only for Career matches.
		_currentMatchType = matchType;
	}
	
	public void ScenarioInitialized() {
		DalvarenDebug.Log("Crowd manager init in state: " + _currentMatchType, DalvarenDebug.Priority.Low);
		
		// The goal of the player is to make it through the match without losing, and try for perfects
		if(_currentMatchType == MatchData.Type.Career) {
			int currentScenario 	= StageManager.matchStateData.currentScenario;
			int totalScenarios 		= StageManager.matchStateData.ScenariosPerMatch;
			int misses 				= StageManager.matchStateData.misses;
			int winStreak 			= StageManager.matchStateData.goalStreak;
			
			// For example, scenario 4 with 1 miss out of 10 gives loyalty 0.3; a goal streak of 2
			// raises excitement to 0.5. Clamp01 keeps both within 0 to 1 when misses or streaks
			// push them past the ends.
			Loyalty = Mathf.Clamp01((currentScenario - misses)/(float)(totalScenarios));
			Excitement = Mathf.Clamp01((currentScenario - misses + winStreak)/(float)(totalScenarios));
			
			DalvarenDebug.Log("Win Streaks: " + winStreak, DalvarenDebug.Priority.Low);
			DalvarenDebug.Log("New Loyalty Level: " + Loyalty, DalvarenDebug.Priority.Low);
			DalvarenDebug.Log("New Excitement Level: " + Excitement, DalvarenDebug.Priority.Low);
			UpdateCrowdColors();
		}
	}
	
	private void RefreshLoyalty(float newLoyalty) {
		_loyalty = newLoyalty;
		// Calculate the normalized step
		float step = Mathf.Round(newLoyalty * COLOR_COUNT)/COLOR_COUNT;
		foreach(Material mat in crowdMaterials) {
			// Skips entries that are null or whose material was destroyed.
			if(mat == null) continue;
			mat.SetFloat("_Amount", step);
		}
		if(OnLoyaltyUpdate != null) OnLoyaltyUpdate(newLoyalty);
	}
	private void RefreshExcitement(float newExcitement) {
		_excitement = newExcitement;
		// For example, excitement 0.5 gives speed 17.5.
		float step = Mathf.Lerp(MIN_CROWD_SPEED, MAX_CROWD_SPEED, newExcitement);
		foreach(Material mat in crowdMaterials) {
			if(mat == null) continue;
			mat.SetFloat("_Speed", step);
		}
		if(OnExcitementUpdate != null) OnExcitementUpdate(newExcitement);
	}
	
	private void UpdateCrowdColors() {
		foreach(Material mat in crowdMaterials) {
			if(mat == null) continue;
			for(int i = 0; i < 5; ++i) {
				// A pair is copied only when both the shirt material and the crowd material have
				// the matching property. This reads the Mannequin singleton's shirt renderer,
				// which must exist whenever colors are refreshed.
				if(Singleton<Mannequin>.Instance.shirtRenderer.material.HasProperty(SHIRT_PROPERTIES[i])
						&& mat.HasProperty(CROWD_PROPERTIES[i])) {
					Color shirtColor = Singleton<Mannequin>.Instance.shirtRenderer.material.GetColor(SHIRT_PROPERTIES[i]);
					mat.SetColor(CROWD_PROPERTIES[i], shirtColor);
				}
			}
		}
	}
	
	void Update() {
		// Overwrites both levels from the inspector sliders every frame while this is on, so any
		// levels set by gameplay are lost.
		if(testValues) {
			Excitement = testExcitement;
			Loyalty = testLoyalty;
			UpdateCrowdColors();
		}
	}
}
