/*
 * Sends the signed-in player's requests to the game server and turns the replies into callback
 * results. Every request makes a random six-character status id and registers it with
 * PlayerIOManager.CallbackSystem. It registers either the caller's callback alone or a private
 * Handle method with the caller's callback riding along. It then sends a message tagged with that
 * id over the one connection the wrapper holds. On reply, the Handle method gets the caller's
 * callback back as data[0], parses the Message and invokes it. Some handlers first reload the
 * player object or vault and let that reload finish the callback.
 */
namespace PlayerIOManagment {
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	using PlayerIOClient;
	using System;

	/// <summary>
	/// Keeps no state besides the connection, so each request stands alone and its reply is matched
	/// to it only by the status id.
	/// </summary>
	public class PlayerIOAuthenticationWrapper: IDisposable {

		/// <summary>
		/// Shared by every request; set by the constructor and cleared by Dispose, after which any
		/// request throws NullReferenceException when it reaches the Send call.
		/// </summary>
		private PlayerIOAuthentication _authenticatedConnection = null;

		public PlayerIOAuthenticationWrapper(PlayerIOAuthentication authenticatedConnection) {
			_authenticatedConnection = authenticatedConnection;
		}

		public void Dispose () {
			_authenticatedConnection = null;
		}

		/// <summary>
		/// Stores whatever GetAdInterval reports, so a failed call overwrites any earlier
		/// adInterval with -1.
		/// </summary>
		public void RefreshAdInterval () {
			GetAdInterval (interval => {
				Debug.Log("user has ad interval of: "+interval);

				Data.Persistent.adInterval = interval;
				return;
			});
		}
	
		/// <summary> Gets the facebook friend progress for a given stage.</summary>
		/// <param name='statusCallback'> Status callback. returns data containing what your friends bought if success, null if not</param>
		public void GetFacebookFriendProgress (Stage stage, System.Action<FacebookFriendsProgressData> statusCallback)
		{
			// The random id tags the request so the callback system can route the server's reply
			// back to what is registered under it; here the stage goes first as its integer value,
			// then the id.
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleGetFacebookFriendProgress, statusCallback);
			_authenticatedConnection.Connection.Send("facebookprogress", (int)stage, statusID);
		}
		
		private void HandleGetFacebookFriendProgress(bool status, Message message, params object[] data) {
			Debug.Log("HandleGetFacebookFriendProgress: "+status);
			// data[0] is the caller's callback that was passed to AddCallback after this handler;
			// it may be null, which is why every call below is guarded.
			System.Action<FacebookFriendsProgressData> statusCallback = (System.Action<FacebookFriendsProgressData>)data[0];
			if(status) {
				// Element 1 of the reply is a JSON string deserialized into
				// FacebookFriendsProgressData; on failure the callback gets null instead.
				FacebookFriendsProgressData returnData = JSONDeserializer.Get<FacebookFriendsProgressData>(message[1].ToString());
				if(statusCallback != null)
					statusCallback(returnData);
			}
			else {

				if(statusCallback != null)
					statusCallback(null);
			}			
		}

	
		/// <summary> Sets the language of the player.</summary>. Send in the current two-letter language description (en, de)
		/// <param name='statusCallback'> Status callback. returns true if success, false if not.</param>
		public void SetLanguage (System.Action<bool> statusCallback, string language)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			// Player.IO message arguments are positional; here the id comes first and the language
			// second, unlike facebookprogress where the id is last.
			_authenticatedConnection.Connection.Send("setlanguage", statusID, language);
		}
	
		/// <summary> Trigger the server that this user has paid for something.</summary>
		/// <param name='statusCallback'> Status callback. returns true if success, false if not.</param>
		public void UserPaid (System.Action<bool> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			_authenticatedConnection.Connection.Send("userpaid", statusID);
		}

		/// <summary> Gets the ad interval that the server is currently providing.</summary>
		/// <param name='statusCallback'> Status callback. returns interval if success, -1 if not.</param>
		public void GetAdInterval (System.Action<int> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleGetAdInterval, statusCallback);
			_authenticatedConnection.Connection.Send("getserveradinterval", statusID);
		}

		private void HandleGetAdInterval(bool status, Message message, params object[] data) {
			Debug.Log("HandleGetAdInterval: "+status);
			System.Action<int> statusCallback = (System.Action<int>)data[0];
			// Starts at -1 so a failed reply reports -1; for example a successful reply whose
			// element 1 is 30 passes 30 to the callback.
			int returnData = -1;
			if (status)
			{
				returnData = message.GetInt(1);
			}
			if(statusCallback != null)
				statusCallback(returnData);
		}
	
		/// <summary>
		/// Sends the prize type as its integer value and the boolean state; the caller's callback
		/// is registered directly, so it receives only the success flag.
		/// </summary>
		public void SetEligibility (PrizeType prizeType, bool state, System.Action<bool> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			_authenticatedConnection.Connection.Send("seteligibility", statusID, (int)prizeType, state);
		}
		
		/// <summary> Redeems the code.</summary>
		/// <param name='code'> A code that may give a prize</param>
		/// <param name='statusCallback'> Callback where returns true of code was redeemed, false if not.</param>
		public void RedeemCode (string code, System.Action<bool> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			// The code is sent before the status id, the reverse of most requests in this class.
			_authenticatedConnection.Connection.Send("redeemcode", code, statusID);
		}

		/// <summary> Gets three random powerups from your vault</summary>
		/// <param name='statusCallback'> Callback where, if success return the three random powerups, if not return null </param>
		public void GetRandomPowerups (System.Action<string[]> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleGetRandomPowerups, statusCallback);
			_authenticatedConnection.Connection.Send("getrandompowerups", statusID);
		}

		private void HandleGetRandomPowerups(bool status, Message message, params object[] data) {
			VelvaTia.Log("HandleGetRandomPowerups: "+status, VelvaTia.Priority.VeryLow);
			System.Action<string[]> statusCallback = (System.Action<string[]>)data[0];
			if(status)
			{
				// Element 1 is a JSON array decoded with MiniJSON; each entry is cast to string
				// and copied in order, so the result has exactly as many entries as the server
				// sent.
				ArrayList returnData = (ArrayList)MiniJSON.jsonDecode(message[1].ToString());
				string[] stringData = new string[returnData.Count];
				for (int i = 0; i < returnData.Count; i++) {
					stringData[i] = (string)returnData[i];
				}
				if(statusCallback != null)
					statusCallback(stringData);
			}
			else {
				if(statusCallback != null)
					statusCallback(null);
			}					
		}

		/// <summary> Checks for random ticket. No need of statusCallback </summary>
		public void CheckForRandomTicket ()
		{
			VelvaTia.Log("Checking for random Ticket", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			// Registers the private bool handler with no caller callback, so nobody outside learns
			// the result; it only decides whether the refresh below runs.
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleRandomTicketCheck);
			_authenticatedConnection.Connection.Send("randomticket", statusID);
		}

		private void HandleRandomTicketCheck(bool result) {
			if(result)
			{
				VelvaTia.Log("User got random ticket", VelvaTia.Priority.Low);
				// On a true result the player object is reloaded through the static
				// PlayerIOManager.AuthenticatedConnection rather than the connection field held
				// here.
				PlayerIOManager.AuthenticatedConnection.RefreshPlayerObject();
			}
			else {
				VelvaTia.Log("User did not get random ticket", VelvaTia.Priority.Low);
			}
		}
		
		/// <summary> Achieve the specified achievement.</summary>
		/// <param name='achievement'> Achievement name.</param>
		/// <param name='statusCallback'> Status callback. returns true if success, false if not.</param>
		public void Achieve (string achievement, System.Action<bool> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			_authenticatedConnection.Connection.Send("achieve", achievement, statusID);
		}
		
		/// <summary> Consume the specified vaultItem.</summary>
		/// <param name='vaultItem'> Vault item name.</param>
		/// <param name='statusCallback'> Status callback. returns true if success, false if not.</param>
		public void Consume (string vaultItem, System.Action<bool> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			_authenticatedConnection.Connection.Send("consume", statusID, vaultItem);
		}

		/// <summary> Buy the specified itemName.</summary>
		/// <param name='itemName'> Vault item name.</param>
		/// <param name='statusCallback'> Status callback.</param>
		public void Buy (string itemName, System.Action<bool> statusCallback)
		{
			// The Flurry event is logged before the request is sent, so it is recorded even when
			// the server later rejects the purchase.
			Flurry.LogEvent("User purchased: "+itemName);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			_authenticatedConnection.Connection.Send("buy", statusID, itemName);
		}

		/// <summary> Submits the match. Awards coins etc based on the player stats.</summary>
		/// <param name='statusCallback'> Status callback. returns true if success, and data containing the playerObject</param>
		public void SubmitMatch (MatchScoreRecord matchScoreRecord, System.Action<byte[], bool> statusCallback)
		{
			VelvaTia.Log("Sumbmitting data for stage: "+matchScoreRecord.stage, VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleSubmitMatch, statusCallback);
			// The whole record is serialized to one JSON string and sent after the status id.
			string serverString = JSONDeserializer.Set(matchScoreRecord);
			_authenticatedConnection.Connection.Send("matchfinish", statusID, serverString);
		}

		private void HandleSubmitMatch(bool status, Message message, params object[] data) {
			VelvaTia.Log("Handle Submit Match: "+status, VelvaTia.Priority.Low);
			System.Action<byte[], bool> statusCallback = (System.Action<byte[], bool>) data[0];
			// A successful reply with only one element still takes the else branch, so the
			// callback then gets a new three-byte array together with status true.
			if(status && message.Count > 1) {
                    if (statusCallback != null)
                        statusCallback(message.GetByteArray(1), status);
			}
			else {
				if(statusCallback != null)
					statusCallback(new byte[(int)MatchBall.NumMatchBalls], status);
			}
		}

		/// <summary> Submits a blitz attempt.</summary>
		/// <param name='statusCallback'> Status callback. Returns true if success, and a "masterdata" with user names and rank of participants.</param>
		public void SubmitBlitz (MatchScoreRecord matchScoreRecord, System.Action<bool, List<PostBlitzUserData>> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleSubmitBlitzScore, statusCallback);
			string serverString = JSONDeserializer.Set(matchScoreRecord);
			// Sends the same matchfinish message as SubmitMatch; only the handler registered here
			// differs, so the reply is parsed as a participant list instead of bytes.
			_authenticatedConnection.Connection.Send("matchfinish", statusID, serverString);
            // Called right after sending, without waiting for the server's answer, so it runs even
            // when the submission fails.
            Singleton<NotificationManager>.Instance.UserPlayedBlitz();
		}

		private void HandleSubmitBlitzScore(bool status, Message message, params object[] data) {
			VelvaTia.Log("HandleSubmitBlitzScore: "+status, VelvaTia.Priority.Low);
			System.Action<bool, List<PostBlitzUserData>> statusCallback = (System.Action<bool, List<PostBlitzUserData>>) data[0];
			if(status) {
				// Element 1 is a JSON array; each entry is a Hashtable that PostBlitzUserData
				// builds itself from, and the list keeps the server's order, so an empty array
				// gives an empty list rather than null.
				ArrayList dataList = (ArrayList) MiniJSON.jsonDecode(message[1].ToString());
				
				List<PostBlitzUserData> postBlitzDataList = new List<PostBlitzUserData>();
				for(int i = 0; i < dataList.Count; i++)
				{
					 Hashtable result = (Hashtable) dataList[i];
					 PostBlitzUserData postBlitzUserData = new PostBlitzUserData(result);
					 postBlitzDataList.Add(postBlitzUserData);
				}
				if(statusCallback != null)
					statusCallback(true, postBlitzDataList);
			}
			else {
				if(statusCallback != null)
					statusCallback(false, null);
			}
        }

        public void CanSubmitBlitz(System.Action<bool> statusCallback) { }

		/// <summary> Submits a challenge attempt. </summary>
		/// <param name='statusCallback'> Status callback. Returns true if success; no participant data is returned.</param>
		public void SubmitChallenge (MatchScoreRecord matchScoreRecord, System.Action<bool, List<PostBlitzUserData>> statusCallback)
		{
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleSubmitChallengeScore, statusCallback);
			string serverString = JSONDeserializer.Set(matchScoreRecord);
			// Goes over the Challenge connection rather than the main Connection, with its own
			// challengefinish message type.
			_authenticatedConnection.Challenge.Send("challengefinish", statusID, serverString);
		}
		
		private void HandleSubmitChallengeScore(bool status, Message message, params object[] data) {
			System.Action<bool, List<PostBlitzUserData>> statusCallback = (System.Action<bool, List<PostBlitzUserData>>) data[0];
			if(statusCallback != null)
				statusCallback(status, null);	//no feedback for challenge
		}

		/// <summary> Wears the item. NOTE: This method will also refresh the player object</summary>
		/// <param name='articleType'> Article type.</param>
		/// <param name='newItem'> New item.</param>
		/// <param name='statusCallback'> Status callback.</param>
		public void WearItem (ArticleType articleType, string newItem, System.Action<bool> statusCallback)
		{
			// Defaults to refreshing the player object, so the callback fires only after that
			// refresh completes.
			WearItem(articleType, newItem, true, statusCallback);
		}
	
		/// <summary> Wears the item. </summary>
		/// <param name='articleType'> Article type.</param>
		/// <param name='newItem'> New item.</param>
		/// <param name='refreshPlayerobject'> Set to true if you want this method to perform a refresh of the PlayerObject  </param>
		/// <param name='statusCallback'> Status callback.</param>
		public void WearItem (ArticleType articleType, string newItem, bool refreshPlayerobject, System.Action<bool> statusCallback)
		{
			// A null or empty item returns at once without sending anything or invoking the
			// callback, so a caller waiting on it gets no answer.
			if(string.IsNullOrEmpty(newItem))
				return;
			
			string statusID = PlayerIOEncryption.RandomString(6);
			// With a refresh, the private handler is registered and the caller's callback rides
			// along as data; without one, the caller's callback receives the server's status
			// directly.
			if(refreshPlayerobject) {
				PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleWearItem, statusCallback);
			}
			else {
				PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			}
			_authenticatedConnection.Connection.Send("wearitem", statusID, (int)articleType, newItem);
		}

		private void HandleWearItem(bool status, Message message, params object[] data) {
			System.Action<bool> statusCallback = (System.Action<bool>)data[0];
			if(status) {
	            // RefreshPlayerObject takes over the caller's callback, so the caller's result is
	            // the outcome of the refresh, not only of the wear request.
	            _authenticatedConnection.RefreshPlayerObject(statusCallback);
			}
			else {
				if(statusCallback != null)
					statusCallback(false);
			}
		}

		/// <summary> Sets the jersy info.</summary>
		/// <param name='jersyName'> Jersy name.</param>
		/// <param name='jersyNumber'> Jersy number.</param>
		/// <param name='color'> Jersy colors. Foreground and background</param>
		/// <param name='statusCallback'> Status callback.</param>
		public void SetJersyInfo (string jersyName, string jersyNumber, CustomJerseyColor color, System.Action<bool> statusCallback)
		{
			VelvaTia.Log("Setting jersy info", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			// The color is sent as its integer enum value, while the name and number go as the
			// strings given.
			_authenticatedConnection.Connection.Send("setjersyinfo", statusID, jersyName, jersyNumber, (int)color);
		}

		/// <summary> Consumes the powerup. Note: This method will refresh the current player's vault</summary>
		/// <param name='powerup'> The powerup to consume.</param>
		/// <param name='statusCallback'> Status callback. Returns true if success, false if not.</param>
		public void ConsumePowerup (PowerupType powerup, System.Action<bool> statusCallback)
		{
			VelvaTia.Log("Consume Powerup", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleConsumePowerup, statusCallback);
			// The powerup is sent by its enum member name via ToString, so renaming a PowerupType
			// member changes what the server receives.
			_authenticatedConnection.Connection.Send("consumepowerup", statusID, powerup.ToString());
		}
		
		private void HandleConsumePowerup(bool status, Message message, params object[] data) {
			VelvaTia.Log("HandleConsumePowerup: "+status, VelvaTia.Priority.Low);
			System.Action<bool> statusCallback = (System.Action<bool>)data[0];
			if(status) {
				// The vault is reloaded after a successful consume, and that reload completes the
				// caller's callback.
				_authenticatedConnection.RefreshVault(statusCallback);
			}
			else {
				if(statusCallback != null)
					statusCallback(false);
			}			
		}

		public void ClaimBlitzWinnings (System.Action<bool> statusCallback)
		{
			VelvaTia.Log("ClaimBlitzWinnings", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			_authenticatedConnection.Connection.Send("claimblitzwinnings", statusID);
		}

		public void ClaimDrawingWinnings (PrizeType type, System.Action<bool> statusCallback)
		{
			VelvaTia.Log("ClaimDrawingWinnings", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			// The prize type goes as its integer value, so reordering PrizeType members without
			// explicit values changes which prize is claimed.
			_authenticatedConnection.Connection.Send("claimdrawingwinnings", statusID, (int)type);
		}

		public void BuyBlitzRetry (System.Action<bool> statusCallback)
		{
			VelvaTia.Log("BuyBlitzRetry", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleBuyBlitzRetry, statusCallback);
			_authenticatedConnection.Connection.Send("buyblitzretry", statusID);
		}

		private void HandleBuyBlitzRetry(bool status, Message message, params object[] data) {
			VelvaTia.Log("HandleBuyBlitzRetry: "+status, VelvaTia.Priority.Low);
			System.Action<bool> statusCallback = (System.Action<bool>)data[0];
			if(status) {
				// On success the callback is held back one second before reporting true; on
				// failure it is called at once with false.
				WaitThenCallback(1f, statusCallback);
			}
			else {
				if(statusCallback != null)
					statusCallback(false);
			}			
		}

		private void WaitThenCallback (float waitTime, System.Action<bool> callback){
			// The coroutine runs on the PlayerIOManager singleton because this class is not a
			// MonoBehaviour; if that object is destroyed or deactivated before the wait ends, the
			// callback never fires.
			Singleton<PlayerIOManager>.Instance.StartCoroutine(_WaitThenCallback(waitTime, callback));
		}

		private IEnumerator _WaitThenCallback (float waitTime, System.Action<bool> callback){
			yield return new WaitForSeconds(waitTime);
			if(callback != null)
				callback(true);
		}

		public void ConsumeMulligan (System.Action<bool> statusCallback)
		{
			VelvaTia.Log("\t\t\tConsume Mulligan", VelvaTia.Priority.High);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleConsumeMulligan, statusCallback);
			_authenticatedConnection.Connection.Send("consumemulligan", statusID);
		}

		private void HandleConsumeMulligan(bool status, Message message, params object[] data) {
			VelvaTia.Log("HandleConsumeMulligan: "+status, VelvaTia.Priority.Low);
			System.Action<bool> statusCallback = (System.Action<bool>)data[0];
			if(status) {
				// As in ConsumePowerup, the vault reload completes the caller's callback on
				// success.
				_authenticatedConnection.RefreshVault(statusCallback);
			}
			else {
				VelvaTia.LogWarning("Handle Consume Mulligan FALSE", VelvaTia.Priority.Low);
				if(statusCallback != null)
					statusCallback(false);
			}			
		}
		

		/// <summary> Starts a normal match. The server return the user's balance before doing anything.</summary>
		/// <param name='statusCallback'> Status callback.</param>
		public void StartMatch (System.Action<bool> statusCallback)
		{
			VelvaTia.Log("StartMatch", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, statusCallback);
			// The caller's callback is registered directly, so it receives only the reply's
			// success flag.
			_authenticatedConnection.Connection.Send("startmatch", statusID);
		}

		/// <summary> Starts a blitz match. The server return the user's balance before doing anything.</summary>
		/// <param name='statusCallback'>Status callback. Return true of success, and the user's balance</param>
		public void StartBlitz (System.Action<bool, uint> statusCallback)
		{
			VelvaTia.Log("StartBlitz", VelvaTia.Priority.Low);
			string statusID = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(statusID, HandleStartBlitz, statusCallback);
			_authenticatedConnection.Connection.Send("startblitz", statusID);			
		}
		
		private void HandleStartBlitz(bool status, Message message, params object[] data) {
			VelvaTia.Log("HandleStartMatch: "+status, VelvaTia.Priority.Low);
			System.Action<bool, uint> statusCallback = (System.Action<bool, uint>)data[0];
			if(status) {
				if(statusCallback != null)
					statusCallback(true, message.GetUInt(1));	
			}
			else {
				if(statusCallback != null)
					statusCallback(false, 0);	
			}
		}
	}
}
