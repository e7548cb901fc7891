/*
 * A screen for sending a test push notification. Start initialises PlayerIOManager. On success it
 * connects as the admin user, then reads "INTERNAL/ServerStatus" to learn whether the backend is
 * live. Only after that read does _isInitialized become true, and OnGUI then shows the Send
 * button. A live server is flagged with a yellow background and red warnings above and below the
 * buttons.
 */
using UnityEngine;
using PlayerIOClient;

public class NotificationAdmin : MonoBehaviour
{
  public Camera backgroundCamera;

  //Connection Info
  private const string ADMIN_SHARED_SECRET = "ADMIN_SHARED_SECRET_PLACEHOLDER";
  /// <summary>
  /// Used both as the connection's user id and as input to CalcAuth, so the two must stay paired.
  /// </summary>
  private const string ADMIN_USERNAME = "ADMINADMIN";
  private Client _client;
  private bool _IsConnected;
  private bool _isLiveConnection = false;

  //GUI variables
  private string _currentStatus;
  private bool _isInitialized;
  private Color _color;
  private bool _isWorking = false;

  void Start()
  {
    _currentStatus = "Loading";
    PlayerIOManager.Init(HandlePlayerIOInit);
  }

  void OnGUI()
  {
    // The current GUI colour is kept here so DisplayText can restore it after drawing each
    // coloured label.
    _color = GUI.color;

    if (_isLiveConnection)
    {
      backgroundCamera.backgroundColor = Color.yellow;
    }

    GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
    GUILayout.BeginVertical();

    DisplayText("Status: " + _currentStatus, Color.blue);

    if (_isLiveConnection)
      DisplayText("!!WARNING!! LIVE SERVER !!WARNING!!", Color.red);

    // Hiding the buttons until initialisation finishes keeps Send from being used before _client
    // is set.
    if (_isInitialized && !_isWorking)
    {
      DisplayButtons();
    }

    if (_isLiveConnection)
      DisplayText("!!WARNING!! LIVE SERVER !!WARNING!!", Color.red);

    GUILayout.EndVertical();
    GUILayout.EndArea();
  }


  /// <summary>
  /// Centres a label with flexible space on both sides, drawn in the given colour.
  /// </summary>
  private void DisplayText(string text, Color color)
  {
    GUI.color = color;
    GUILayout.BeginHorizontal();
    GUILayout.FlexibleSpace();
    GUILayout.Label(text);
    GUILayout.FlexibleSpace();
    GUILayout.EndHorizontal();
    GUI.color = _color;
  }


  private void UpdateStatus(string status)
  {
    Debug.Log(status);
    _currentStatus = status;
  }


  private void DisplayButtons()
  {
        if (GUILayout.Button("Send")) {
            PlayerIOClient.Notification iosNotification = new PlayerIOClient.Notification("_user795", "ios-push-notifications");
            iosNotification.Set("alert", "HEY GIRL");
            iosNotification.Set("badgeCount", "1");

            PlayerIOClient.Notification androidNotification = new PlayerIOClient.Notification("_user795", "google-cloud-messaging");
            androidNotification.Set("alert", "HEY GIRL");
            // The array passed to Send holds only the iOS notification.
            _client.Notifications.Send(new PlayerIOClient.Notification[] { iosNotification }, delegate() { Debug.Log("Sent"); }, delegate (PlayerIOError error) { Debug.Log("Not Sent: " + error.ToString()); });
        }
    }


  private void HandlePlayerIOInit(bool status)
  {
    if (status == true)
      InitAdminConnection(HandleAdminConnected);
    else
      UpdateStatus("ERROR STARTING PLAYERIO MANAGER");
  }


  private void HandleAdminConnected(bool status)
  {
    if (status == true)
    {
      _client.BigDB.LoadOrCreate("INTERNAL", "ServerStatus", delegate (DatabaseObject databaseObject)
      {
        // A missing "type" counts as "dev", so warnings appear only when the stored value is
        // exactly "live".
        string type = databaseObject.GetString("type", "dev");
        _isLiveConnection = type == "live";
        _isInitialized = true;
        UpdateStatus("Connected");
      },
      delegate (PlayerIOError error)
      {
        UpdateStatus("Failed to get server type: " + error.Message);
      });
    }
  }


  private void InitAdminConnection(System.Action<bool> callback)
  {
    PlayerIO.UnityInit(this);
    // The auth value is derived from the username and shared secret, which lets Connect sign in
    // without a password.
    var auth = PlayerIO.CalcAuth(ADMIN_USERNAME, ADMIN_SHARED_SECRET);

    PlayerIO.Connect("YOUR_GAME_ID", "YOUR_CONNECTION_ID", ADMIN_USERNAME, auth, null, null,
        // This callback will be called when a connection is made to the player
        delegate (Client client)
        {
          Debug.Log("Connected");

          _client = client;
          _IsConnected = true;

          // Success is reported only after _client is assigned, because HandleAdminConnected uses
          // it right away.
          if (callback != null) { callback(true); }
        },

        // This callback will be called if the connection fails
        delegate (PlayerIOError error)
        {
          Debug.LogError("Failed to connect: " + error.Message);
          if (callback != null) { callback(false); }
        });
  }
}
