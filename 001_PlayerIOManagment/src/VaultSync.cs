/*
 * Registers each video in the VaultCatalogue asset as a free "PayVaultItems" entry with type
 * "video", keyed "Video" plus its id. Uploads run one after another: each save starts the next
 * index. The callback gets true after the last video, and false when a load or save fails. The
 * table is shared with MiscPayvaultSync, so an item with the same key name would be overwritten.
 */
using UnityEngine;
using PlayerIOClient;

public class VaultSync : SyncBase {
   public VaultCatalogue vaultData;

   //----------------------------------------
   // PUBLIC
   //----------------------------------------

   public override void DoSync(System.Action<bool> callback) {
      SyncVault(callback);
   }

   //----------------------------------------
   // PRIVATE
   //----------------------------------------

   private void SyncVault(System.Action<bool> callback) {
      SyncVault(callback, 0);
   }

   private void SyncVault(System.Action<bool> callback, int index) {
      if (index >= vaultData.data.Count) {
         if (callback != null) {
            callback(true);
         }
         return;
      }

      VaultData video = vaultData.data[index];
      Debug.Log("Syncing Vault item: Video" + video.id);
      client.BigDB.LoadOrCreate("PayVaultItems", "Video" + video.id, (databaseObject) => {
         databaseObject.Set("PriceCoins", 0);
         databaseObject.Set("Type", "video");

         databaseObject.Save(() => {
            SyncVault(callback, ++index);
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
