/*
 * Uploads every reward package from the RewardDatabase asset to the "PrizePackages" table, one
 * after another. Each package is keyed by its name and stores a "Prizes" array of item type, id
 * and quantity. After the last package, FinishSync writes the "BlitzPackages" object. It lists
 * every package marked blitz-usable with its weight, plus the sum of those weights, so a reader
 * can make a weighted random pick.
 */
using UnityEngine;
using PlayerIOClient;
using System;
using System.Collections.Generic;

public class RewardSync : SyncBase
{
    public RewardDatabase database;

    public override void DoSync(System.Action<bool> callback)
    {
        // Starts the chain at index 0. Each save callback moves it forward, and reaching the end
        // of the list hands over to FinishSync.
        SendToServer(database.RewardPackages, 0, callback);
    }

    void SendToServer(List<RewardPackage> serverItems, int index, Action<bool> callback)
    {
        if (index >= serverItems.Count)
        {
            // FinishSync runs only after every package has saved, so the blitz list never names a
            // package that was not uploaded in this run.
            FinishSync(serverItems, callback);
            return;
        }

        RewardPackage prize = serverItems[index];
        Debug.Log("Syncing " + prize.name);

        client.BigDB.LoadOrCreate("PrizePackages", prize.name,
        delegate (DatabaseObject databaseObject) {
            DatabaseArray prizes = new DatabaseArray();
            for (int i = 0; i < prize.items.Count; i++) {
                ItemListData item = prize.items[i];
                DatabaseObject db = new global::PlayerIOClient.DatabaseObject();
                // The item type is stored by enum name, so renaming a member changes the stored
                // string.
                db.Set("ItemType", item.itemType.ToString());
                db.Set("TypeID", item.idString);
                db.Set("Quantity", item.quantity);

                prizes.Add(db);
            }

            databaseObject.Set("Prizes", prizes);

            databaseObject.Save(delegate()
            {
                SendToServer(serverItems, ++index, callback);
            },
             delegate (PlayerIOError error) { if (callback != null) { callback(false); } Debug.Log("Failed: " + error.Message); });
        }, delegate (PlayerIOError error)
          {
            if (callback != null)
            {
                callback(false);
            }
        });
    }

    void FinishSync(List<RewardPackage> serverItems, Action<bool> callback)
    {
        // The blitz list shares the table with the packages, so a package named "BlitzPackages"
        // would be overwritten here.
        client.BigDB.LoadOrCreate("PrizePackages", "BlitzPackages",
        delegate (DatabaseObject databaseObject) {
            int totalWeight = 0;
            DatabaseArray prizes = new DatabaseArray();
            foreach(RewardPackage rp in serverItems) {
                if (rp.blitzUsable) {
                    DatabaseArray prize = new DatabaseArray();
                    prize.Add(rp.name);
                    // Each entry is a [name, weight] pair. For example, weights 3 and 7 give a
                    // TotalWeight of 10, so the first package is picked 3 times in 10.
                    prize.Add(rp.weight);
                    prizes.Add(prize);

                    totalWeight += rp.weight;
                }
            }
            databaseObject.Set("Packages", prizes);
            databaseObject.Set("TotalWeight", totalWeight);

            databaseObject.Save(delegate()
            {
                if (callback != null)
                {
                    callback(true);
                }
                Debug.Log("Done syncing");
            }, delegate (PlayerIOError error) { if (callback != null) { callback(false); } Debug.Log("Failed: " + error.Message); });
        }, delegate (PlayerIOError error) {
            if (callback != null) {
                callback(false);
            }
        });
    }
}
