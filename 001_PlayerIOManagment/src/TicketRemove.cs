/*
 * Resets players' ticket balances. Awake connects as the admin user. Each of three buttons picks
 * which players to reset: dev accounts, normal users, or both. RemoveTickets reads the player
 * count from "PlayerObjects/User". It then walks the keys "_user0", "_user1" and onward one player
 * at a time. Every step recurses from a load or save callback, so only one request is in flight at
 * once.
 */
using System;
using System.Linq;
using UnityEngine;
using PlayerIOClient;

public class TicketRemove : MonoBehaviour {
  private const string ADMIN_SHARED_SECRET = "ADMIN_SHARED_SECRET_PLACEHOLDER";
  private const string ADMIN_USERNAME = "ADMINADMIN";
  private Client _client;
  private bool _connected;
  private const int LIMIT_COUNT = 1000;

  void Awake() {
     Init();
  }

  void OnGUI() {
     GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));

     float buttonHeight = Screen.height / 7f;
     if (GUILayout.Button("Remove User Tickets", GUILayout.Height(buttonHeight))) {
        Debug.Log("Remove User Tickets");
       RemoveTickets(false, true, null);
     }

     if (GUILayout.Button("Remove Dev Tickets", GUILayout.Height(buttonHeight))) {
        Debug.Log("Remove Dev Tickets");
       RemoveTickets(true, false, null);
     }

     if (GUILayout.Button("Remove All Tickets", GUILayout.Height(buttonHeight))) {
        Debug.Log("Remove All Tickets");
       RemoveTickets(true, true, null);
     }

     GUILayout.EndArea();
  }


  void Init()
  {
     PlayerIO.UnityInit(this);
     var auth = PlayerIO.CalcAuth(ADMIN_USERNAME, ADMIN_SHARED_SECRET);

     PlayerIO.Connect("YOUR_GAME_ID", "YOUR_CONNECTION_ID", ADMIN_USERNAME, auth, null, null,
            // This callback will be called when a connection is made to the player
            delegate(Client client) {
               _client = client;
               if (PlayerIOManagment.PlayerIOData.USE_DEV_SERVERS) {
                  _client.Multiplayer.DevelopmentServer = new ServerEndpoint(PlayerIOManagment.PlayerIOData.DEV_SERVER_ADRESS, PlayerIOManagment.PlayerIOData.DEV_SERVER_PORT);
               }
               _connected = true;
               Debug.Log("Connected");
            },

            // This callback will be called if the connection fails
            delegate(PlayerIOError error) { Debug.Log("Failed: " + error.Message); });
  }

  void RemoveTickets(bool devTickets, bool userTickets, Action callback)
  {
     if (!_connected) return;
     _client.BigDB.Load("PlayerObjects", "User", delegate(DatabaseObject databaseObject) {
        // The count is stored unsigned and cast to int for the index range.
        int endUserIndex = (int)databaseObject.GetUInt("count");
        RemoveTickets(0, endUserIndex, devTickets, userTickets, callback);
     });
  }

  void RemoveTickets(int startIndex, int endIndex, bool devTickets, bool userTickets, Action callback)
  {
     // The walk ends only once startIndex passes endIndex, so both ends are visited. A count of 3
     // loads "_user0" through "_user3".
     if (startIndex > endIndex) {
        Debug.Log("Done!");
        if (callback != null) {
           callback();
        }
        return;
     }

     // Progress for the log. For example, index 250 of 1000 gives 25.
     int percent = (int)Mathf.Floor((float)startIndex / (float)endIndex * 100);
     Debug.Log(percent + "% Done");
     _client.BigDB.Load("PlayerObjects", "_user" + startIndex, delegate(DatabaseObject databaseObject) {
        // A missing player object is skipped, so gaps in the numbering do not stop the walk.
        if (databaseObject == null) {
           RemoveTickets(++startIndex, endIndex, devTickets, userTickets, callback);
        } else {
           // A player with no "isDev" field counts as a normal user.
           bool isDev = databaseObject.GetBool("isDev", false);
           if ((devTickets && isDev) || (userTickets && !isDev)) {
              //Remove tickets
              Debug.Log("Removing tickets from _user" + startIndex);
              // The values are cast to uint so the stored fields stay unsigned.
              databaseObject.Set("ticketsmall", (uint)0);
              databaseObject.Set("ticketmed", (uint)0);
              databaseObject.Set("ticketlarge", (uint)0);

              databaseObject.Save(delegate() { RemoveTickets(++startIndex, endIndex, devTickets, userTickets, callback); });
           } else {
              RemoveTickets(++startIndex, endIndex, devTickets, userTickets, callback);
           }
        }
     }, (PlayerIOError error) => { Debug.Log("Error: " + error.Message); });
  }

}
