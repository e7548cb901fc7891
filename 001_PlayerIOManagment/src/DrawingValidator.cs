/*
 * Debug screen that works like the drawing tool but sends a validation request. After
 * PlayerIOManager init succeeds, it lists every prize as a Validate button. Each click sends the
 * prize's ticket type and prize type together with a random six-character id, and registers a
 * callback that logs the status under that id.
 */
using System;
using UnityEngine;
using PlayerIOClient;
using PlayerIOManagment;

public class DrawingValidator : MonoBehaviour
{
	[SerializeField]
	private enum DrawingType {Small, Med, Large}
	
	private bool _connected = false;
	
	void Awake()
	{
		PlayerIOManager.Init(InitFinish);	
	}
	
	void InitFinish(bool status)
	{
		_connected = status;
	}
	
	void OnGUI()
	{
		if(!_connected)
		{
			GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
			{
				GUILayout.Label("Loading");
			}
			GUILayout.EndArea();			
		}
		else
		{
			GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
			PrizeData[] prizes = Singleton<PrizeManager>.Instance.GetPrizes();
			
			// Buttons split the screen height evenly, so 5 prizes on 1000 px give 200 px each.
			float buttonHight = (float)Screen.height / (float)prizes.Length;
			
			for (int i = 0; i < prizes.Length; i++)
			{
				PrizeData prize = prizes[i];
				
				if (GUILayout.Button("Validate: "+prize.idString, GUILayout.Height(buttonHight)))
				{
					DoServerValidation((int)prize.ticketType, (int)prize.prizeType, status => { Debug.LogWarning("Validation Finished with status: "+status); });
				}
			}
			GUILayout.EndArea();
		}
	}
	
	void DoServerValidation(DrawingType drawing, PrizeType prizeType, Action<bool> statusCallback)
	{
		DoServerValidation((int)drawing, (int)prizeType, statusCallback);	
	}
	
	void DoServerValidation(int drawing, int prizeType, Action<bool> statusCallback)
	{
		Debug.LogError("DOING VALIDATION");
		
		// The same id is passed to the callback system and sent with the request.
		string id = PlayerIOEncryption.RandomString(6);
		PlayerIOManager.CallbackSystem.AddCallback(id, statusCallback);
		
		PlayerIOManager.AuthenticatedConnection.Connection.Send("ukrp7iz4kdmrivrj3u62nvfvf3as9do64nj4a8w06lhhnx1rvxll7u0m7zkhn9vke54abio38h8hy8v9", id, drawing, prizeType);
	}
}
