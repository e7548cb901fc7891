/*
 * Admin screen that connects to PlayerIO with an admin auth key and runs each configured SyncBase
 * to push local data into the server database. Start initializes PlayerIOManager, and its callback
 * opens the admin connection. That connection reads INTERNAL/ServerStatus to learn whether the
 * server is live, hands the client to every sync, and only then sets _isInitialized so OnGUI shows
 * the buttons. _isWorking hides the buttons while a sync runs, so a new sync cannot be started
 * from the GUI until the current one reports back.
 */
using UnityEngine;
using PlayerIOClient;
using System;

public class AllSync : MonoBehaviour
{
	private const string ADMIN_SHARED_SECRET = @"ADMIN_SHARED_SECRET_PLACEHOLDER";
	private const string ADMIN_USERNAME = @"ADMINADMIN";

	public Camera backgroundCamera;
	public SyncBase[] syncs;

	private Client _client;
	private bool _IsConnected = false;
	
	private string _currentStatus;
	private bool _isInitialized;
	private bool _isLiveConnection;
	private Color _color;
	private bool _isWorking = false;
	
	void Start ()
	{
		_currentStatus = "Loading";
		PlayerIOManager.Init(HandlePlayerIOInit, connectAsAnonymous: false, autoauth: false);
	}
	
	void OnGUI()
	{
		// Saves the current GUI colour so DisplayText can restore it after tinting each label.
		_color = GUI.color;
		
		if(_isLiveConnection) 
		{
			backgroundCamera.backgroundColor = Color.yellow;
		}	
		
		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		{
			GUILayout.BeginVertical();
			{
				DisplayText("Status: "+_currentStatus, Color.blue);
				
				// The live warning is drawn both above and below the buttons when the server type
				// is "live".
				if(_isLiveConnection) DisplayText("!!WARNING!! LIVE SERVER !!WARNING!!", Color.red);
				
				if(_isInitialized && !_isWorking) DisplaySyncs();
				
				if(_isLiveConnection) DisplayText("!!WARNING!! LIVE SERVER !!WARNING!!", Color.red);
			}
			GUILayout.EndVertical();
		}
		GUILayout.EndArea();
	}
	
	void DisplayText(string text, Color color)
	{
		GUI.color = color;
		
		GUILayout.BeginHorizontal();
		{
			GUILayout.FlexibleSpace();
			GUILayout.Label(text);
			GUILayout.FlexibleSpace();
		}
		GUILayout.EndHorizontal();
		
		GUI.color = _color;
	}
	
	void UpdateStatus(string status)
	{
		Debug.Log(status);
		_currentStatus = status;
	}

	void DisplaySyncs()
	{
		// Splits the screen height into syncs.Length + 3 equal rows: one for Sync All, one per
		// sync, and two left over for the labels. With 3 syncs on a 600 px screen, each button is
		// 100 px tall.
		float buttonHight = (float)Screen.height / (float)(syncs.Length+3);
		
		if (GUILayout.Button("Sync All", GUILayout.Height(buttonHight)))
		{
			SyncAllScripts();
		}
		
		for (int i = 0; i < syncs.Length; i++)
		{
			SyncBase sync = syncs[i];
			
			if (GUILayout.Button("Sync "+sync.syncName, GUILayout.Height(buttonHight) ))
			{
				SyncScript(sync);
			}
		}
	}
	
	void SyncScript(SyncBase sync)
	{
		_isWorking = true;
		UpdateStatus("Syncing "+sync.name);
		// Clears _isWorking whatever the status, so the buttons come back after a failed sync too.
		sync.DoSync(status => { UpdateStatus("Syncing "+sync.name+" status: "+status); _isWorking = false; });
	}
	
	void SyncAllScripts()
	{
		SyncAllScripts(0);
	}
	
	/// <summary>
	/// Runs the syncs one after another. Each DoSync callback logs its status and starts the next
	/// index whether it succeeded or failed, until index passes the end and the busy flag is
	/// cleared.
	/// </summary>
	void SyncAllScripts(int index)
	{
		_isWorking = true;
		
		if(index >= syncs.Length)
		{
			UpdateStatus("All syncing complete");
			_isWorking = false;
			return;
		}
		
		UpdateStatus("Stating Syncing "+syncs[index].name);
		syncs[index].DoSync(status => { UpdateStatus("Syncing "+syncs[index].name+" status: "+status); SyncAllScripts(++index); });
	}
	
	void InitSyncScripts()
	{
		foreach(SyncBase sync in syncs)
		{
			sync.Init(_client);
		}
	}

	void HandlePlayerIOInit(bool status)
	{
		if(status)
		{
			InitAdminConnection(HandleAdminConnected);
		}
		else
		{
			UpdateStatus("ERROR STARTING PLAYERIO MANAGER");
		}
	}
	
	void HandleAdminConnected(bool status)
	{		
		if(status)
		{
			_client.BigDB.LoadOrCreate("INTERNAL", "ServerStatus",
			databaseObject => { 

				// A missing type field counts as "dev", and only exactly "live" marks the
				// connection as live.
				string serverType = databaseObject.GetString("type", "dev");
				
				// Syncs get the client before _isInitialized is set, so no button can start a sync
				// without one.
				InitSyncScripts();
				
				_isLiveConnection = (serverType == "live");
				_isInitialized = true;
				
				UpdateStatus("Connected");
				
			} , error => { UpdateStatus("Failed to get server type: "+error.Message); });
		}
	}
	
	void InitAdminConnection(Action<bool> callback)
	{
		PlayerIO.UnityInit(this);
		
		// The auth key is computed by PlayerIO.CalcAuth from the admin user name and the shared
		// secret.
		string authKey = PlayerIO.CalcAuth(ADMIN_USERNAME, ADMIN_SHARED_SECRET);

		PlayerIO.Connect(
			"GAME_ID_PLACEHOLDER",			// Game id
			"CONNECTION_ID_PLACEHOLDER",	// Connection id
			ADMIN_USERNAME,			// Username
			authKey,										// Auth key
			null,
			null,
		  delegate(Client client)
		  {
			Debug.Log("Connected");
			// This is the client that InitSyncScripts later hands to each sync.
			_client = client;
			_IsConnected = true;
			if(callback != null) callback(true);
		  },
		  delegate(PlayerIOError error)
		  {
			Debug.LogError("Failed to connect: " + error.Message);
			if(callback != null) callback(false);
		  });
	}
}
