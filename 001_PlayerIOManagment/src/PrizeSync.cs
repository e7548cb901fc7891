/*
 * Connects as the admin user on Awake and offers one button that uploads the prize-draw schedule.
 * SyncPrizes loads or creates "INTERNAL/CronJobs". It adds one nested "Drawing" entry for each
 * scheduled time of every prize from PrizeManager, then saves the object once. Existing entries
 * that no longer match a prize time stay in the object, because nothing is removed.
 */
using UnityEngine;
using PlayerIOClient;

public class PrizeSync : MonoBehaviour
{
    private const string ADMIN_SHARED_SECRET = "ADMIN_SHARED_SECRET_PLACEHOLDER";
    private const string ADMIN_USERNAME = "ADMINADMIN";
    private Client _client;
    private bool _connected;

    void Awake()
    {
        Init();
        PlayerIOManager.Init();
    }


    void Init()
    {
        PlayerIO.UnityInit(this);
        var auth = PlayerIO.CalcAuth(ADMIN_USERNAME, ADMIN_SHARED_SECRET);

        PlayerIO.Connect("YOUR_GAME_ID", "YOUR_CONNECTION_ID", ADMIN_USERNAME, auth, null, null,
            // This callback will be called when a connection is made to the player
            delegate (Client client) {
                Debug.Log("Connected");

                _client = client;
                // When the dev-server flag is set, multiplayer traffic is pointed at a development
                // endpoint instead of the default servers.
                if (PlayerIOManagment.PlayerIOData.USE_DEV_SERVERS)
                {
                    _client.Multiplayer.DevelopmentServer = new ServerEndpoint(PlayerIOManagment.PlayerIOData.DEV_SERVER_ADRESS, PlayerIOManagment.PlayerIOData.DEV_SERVER_PORT);
                }

                _connected = true;
            },

            // This callback will be called if the connection fails
            delegate (PlayerIOError error) { Debug.Log("Failed: " + error.Message); });
    }

    void OnGUI()
    {
      GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));

      float buttonHeight = Screen.height / 6f;

      if (GUILayout.Button("Sync prizes", GUILayout.Height(buttonHeight))) {
         SyncPrizes();
      }

      GUILayout.EndArea();
    }

    void SyncPrizes()
    {
      if (!_connected) return;
      Debug.Log("Syncing prizes");
      _client.BigDB.LoadOrCreate("INTERNAL", "CronJobs",
        delegate (DatabaseObject databaseObject) {
          foreach (PrizeData prizeData in Singleton<PrizeManager>.Instance.GetPrizes()) {
            for (int i = 0; i < prizeData.times.Length; i++) {
               System.DateTime time = prizeData.times[i];
               DatabaseObject db = new DatabaseObject();
               db.Set("Type", "Drawing");
               // The "o" round-trip format writes an ISO 8601 timestamp that keeps the DateTime
               // kind.
               db.Set("Time", time.ToString("o"));
               // Ticket and prize types are stored as integers, so reordering those enums changes
               // the meaning of stored drawings.
               db.Set("TicketType", (int)prizeData.ticketType);
               db.Set("PrizeType", (int)prizeData.prizeType);

               // Keys join the prize id with the time index. For example, a prize with id "P" and
               // two times writes "P0" and "P1".
               databaseObject.Set(prizeData.idString + i, db);
            }
          }

          databaseObject.Save(delegate () {
            Debug.Log("Done syncing");
          });
        },
        delegate(PlayerIOError error) {
           Debug.Log("Failed: " + error.Message);
        });
    }
}
