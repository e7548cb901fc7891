/*
 * Debug screen that, once PlayerIOManager reports a connection, shows one button per prize and
 * sends a drawing request for that prize over the authenticated connection. Each request carries a
 * random six-character id, and the status callback is registered under that id with the manager's
 * callback system.
 */
using System;
using UnityEngine;
using PlayerIOClient;
using PlayerIOManagment;

public class Drawing : MonoBehaviour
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
			
			// Each prize gets an equal share of the height, so 4 prizes on a 600 px screen give
			// 150 px buttons.
			float buttonHight = (float)Screen.height / (float)prizes.Length;
			
			for (int i = 0; i < prizes.Length; i++)
			{
				PrizeData prize = prizes[i];
				
				if (GUILayout.Button(prize.idString, GUILayout.Height(buttonHight)))
				{
					// The prize's ticket type is sent as the drawing number, and both values go as
					// ints.
					DoServerDrawing((int)prize.ticketType, (int)prize.prizeType, status => { Debug.LogWarning("Drawing finished with status: "+status); });
				}
			}
			GUILayout.EndArea();
		}
	}
	
	void DoServerDrawing(DrawingType drawing, PrizeType prizeType, Action<bool> statusCallback)
	{
		DoServerDrawing((int)drawing, (int)prizeType, statusCallback);
	}
	
	void DoServerDrawing(int drawing, int prizeType, Action<bool> statusCallback)
	{
		Debug.LogError("DOING DRAWING");
		
		// A new id is made for each request and is sent first, ahead of the drawing and prize
		// values.
		string id = PlayerIOEncryption.RandomString(6);
		PlayerIOManager.CallbackSystem.AddCallback(id, statusCallback);
		
		PlayerIOManager.AuthenticatedConnection.Connection.Send("D6o1W1Rek25Km9UMUXTEx3wC49OMdxwslRyGjpVuRszMkh7yV6bKcDMBckOj", id, drawing, prizeType);
	}
}
