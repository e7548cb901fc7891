/*
 * Copies each item in the MiscPayvault asset into the "PayVaultItems" table, keyed by item name.
 * SyncSingle handles one item. Its Save callback starts the next index, so the uploads run one
 * after another. The callback gets true after the last item, and false when a load or save fails.
 */
using PlayerIOClient;
using System;
using UnityEngine;

public class MiscPayvaultSync : SyncBase {
    public MiscPayvault miscPayvault;

    //----------------------------------------
    // PUBLIC
    //----------------------------------------

    public override void DoSync(Action<bool> callback) {
        SyncAll(callback);
    }

    //----------------------------------------
    // PRIVATE
    //----------------------------------------

    private void SyncAll(Action<bool> callback) {
        SyncSingle(callback, 0);
    }

    private void SyncSingle(Action<bool> callback, int index) {
        if (index >= miscPayvault.items.Length) {
            if (callback != null) {
                callback(true);
            }
            return;
        }

        PayvaultItem item = miscPayvault.items[index];
        // The name is the database key, so two items with the same name write to one object and
        // the later one wins.
        client.BigDB.LoadOrCreate("PayVaultItems", item.Name, (databaseObject) => {
            databaseObject.Set("PriceCoins", item.Price);

            // An empty Type leaves any Type already stored on the object unchanged.
            if (!String.IsNullOrEmpty(item.Type)) {
                databaseObject.Set("Type", item.Type);
            }

            databaseObject.Save(() => {
                SyncSingle(callback, ++index);
            },
            (saveError) => {
                Debug.Log("Failed: " + saveError.Message);
                if (callback != null) {
                    callback(false);
                }
            });
        },
        (error) => {
            Debug.Log("Failed: " + error.Message);
            if (callback != null) {
                callback(false);
            }
        });
    }
}
