using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PlayerIOClient;
using JsonFx.Json;
using UnityEngine;
using Prime31;

namespace PlayerIOManagment
{
	/// <summary>
	/// Manager that does all of the data requests with a player IO objects.
	/// </summary>
	public class PlayerIODatabase : IDisposable
	{
		private const string PAY_VAULT_TABLE = "PayVaultItems";

		private string[] articleTypeNames;
		
		private PlayerIOAuthentication _authenticatedConnection;
		
		private ChallengeData _cachedChallengeData;
		
		//Challenge stuff
		private string _challengeCallbackName;
		private int _desiredDifficulty;
		
		private int _pendingChallengeSearch;
		
		//There cannot be a restart if the search is currently canceling
		private int _searchCancelPending;
		
		public PlayerIODatabase(PlayerIOAuthentication authenticatedConnection)
		{
			_authenticatedConnection = authenticatedConnection;
			articleTypeNames = System.Enum.GetNames(typeof(ArticleType));
			
			_pendingChallengeSearch = 0;
		}
		
		public void Dispose()
		{
			_authenticatedConnection = null;
		}
		
		/// <summary>
		/// Refreshes the pay vault then gets an items by type.
		/// </summary>
		/// <param name='type'>
		/// ArticleType.
		/// </param>
		/// <param name='onComplete'>
		/// Callback function.
		/// </param>
		public void GetItemsAfterRefresh(ArticleType type, Action<DatabaseObject[]> onComplete)
		{
			PlayerIOManager.AuthenticatedConnection.Client.PayVault.Refresh(delegate()
			{
				GetItems(type, onComplete);
			});
		}
		
		/// <summary>
		/// Gets the items of the specified article type.
		/// </summary>
		/// <param name="type">The Article Type</param>
		/// <param name="onComplete">The complete function to invoke once the operation has finished.</param>
		public void GetItems(ArticleType type, Action<DatabaseObject[]> onComplete)
		{
			GetItems(articleTypeNames[(int)type],onComplete);
		}
		
		/// <summary>
		/// Gets the items of the specified string type.
		/// </summary>
		/// <param name="type">The Item Type to Load</param>
		/// <param name="onComplete">The function to call once complete.</param>
		public void GetItems(string type, Action<DatabaseObject[]> onComplete)
		{
			_authenticatedConnection.Client.BigDB.LoadRange(PAY_VAULT_TABLE, "ByType", null, type, type, 1000,					
			delegate(DatabaseObject[] objects)
			{
				onComplete.Invoke(objects);
			},delegate(PlayerIOError error)
			{
				UnityEngine.Debug.LogWarning("PlayerIO Error: " + error.ToString());
				onComplete.Invoke(null);
			});
			
		}
		
		/// <summary>
		/// Gets the price of an item by name. Use this for the Pay Vault.
		/// </summary>
		/// <param name='name'>
		/// Name.
		/// </param>
		/// <param name='onComplete'>
		/// On complete.
		/// </param>
		public void GetItemPrice(string name, Action<int> onComplete)
		{
			Debug.Log("Get item price: " + name);
			_authenticatedConnection.Client.BigDB.Load(PAY_VAULT_TABLE,name,
			delegate(DatabaseObject priceObject)
			{
				onComplete.Invoke(priceObject == null ? 0 : priceObject.GetInt("PriceCoins"));
			},delegate(PlayerIOError error)
			{
				UnityEngine.Debug.LogWarning("PlayerIO Error: " + error.ToString());
				onComplete.Invoke(0);
			});
		}
		
		/// <summary>
		/// Gets the outfits by database keys. Use this for getting avatar items such as a jersey.
		/// </summary>
		/// <param name='Ids'>
		/// Identifiers.
		/// </param>
		/// <param name='onComplete'>
		/// On complete.
		/// </param>
		public void GetOutfits(string[] Ids, Action<DatabaseObject[]> onComplete)
		{
			_authenticatedConnection.Client.BigDB.LoadKeys(PAY_VAULT_TABLE, Ids,
			delegate(DatabaseObject[] objs)
			{
				onComplete.Invoke(objs);
			},delegate(PlayerIOError error)
			{
				UnityEngine.Debug.LogWarning("PlayerIO Error: " + error.ToString());
				onComplete.Invoke(new DatabaseObject[Ids.Length]);
			});
		}
		
		#region Jersy Item Functions
		/// <summary>
		/// Gets the clothing item by checking the player object. If the player has a specific article type then 
		/// </summary>
		/// <returns>
		/// Active clothing item by type.
		/// </returns>
		/// <param name='type'>
		/// Type.
		/// </param>
		public string GetClothingItem(ArticleType type)
		{
			//Jersys by default should be in the outfit variable. Therefore check in the outfit array
			//if the player has a specific clothing item on
			if(!_authenticatedConnection.PlayerObject.Contains("outfit")){ return string.Empty;}
			
			DatabaseArray outfitArray = _authenticatedConnection.PlayerObject.GetArray("outfit");
			if(!outfitArray.Contains((int)type)) {return string.Empty;}
			
			return outfitArray.GetString((int)type);	
		}
		
		/// <summary>
		/// Gets the name of the jersy.
		/// </summary>
		/// <returns>
		/// The jersy name.
		/// </returns>
		public string GetJersyName()
		{
			try
			{
				string name = _authenticatedConnection.PlayerObject.GetString("jersyname",JerseyManager.DEFAULT_JERSEY_NAME);
				
				//Follows the behavior of vanilla non-authenticated games
				if(!PlayerIOManager.AuthenticatedConnection.IsGuestAccount && 
					name == JerseyManager.DEFAULT_JERSEY_NAME && 
					PlayerIOManager.AuthenticatedConnection.Alias != PlayerIOData.DEFAULT_ALIAS)
				{
					return PlayerIOManager.AuthenticatedConnection.Alias;
				}
				return name; 
			}
			catch{ return JerseyManager.DEFAULT_JERSEY_NAME; }
		}
		
		/// <summary>
		/// Gets the number of the jersy.
		/// </summary>
		/// <returns>
		/// The jersy number.
		/// </returns>
		public string GetJersyNumber()
		{
			try{ return _authenticatedConnection.PlayerObject.GetString("jersynumber","10");}
			catch{ return "10"; }
		}
		
		/// <summary>
		/// Gets the jersy color.
		/// </summary>
		/// <returns>
		/// The jersy color.
		/// </returns>
		public CustomJerseyColor GetJersyColor()
		{
			try
			{
				return (CustomJerseyColor)_authenticatedConnection.PlayerObject.GetInt("jersycolor",0);
			} 
			catch { return CustomJerseyColor.BLACK; }	
		}
		#endregion
		
		#region Social Services
		/// <summary>
		/// Gets the social data.
		/// </summary>
		/// <param name='stage'>
		/// Stage.
		/// </param>
		/// <param name='callback'>
		/// Callback.
		/// </param>
		public void GetSocialData(Stage stage, Action<MatchSocialInfo[]> callback)
		{
			PlayerIOManager.AuthenticationWrapper.GetFacebookFriendProgress(stage,delegate(FacebookFriendsProgressData progressData)
			{
				if(progressData == null)
				{
					if(callback != null)
						callback(new MatchSocialInfo[0]);	
				}
				else
				{
					//Organize the data into the positions
					List<MatchSocialInfo> matchArray = new List<MatchSocialInfo>();
					
					foreach(ProgressItem item in progressData.data)
					{
						bool foundPosition = false;
						
						for(int i = 0; i < matchArray.Count; i++)
						{
							MatchSocialInfo match = matchArray[i];
							
							if(match.matchId == item.Pos)
							{
								match.numFriendsStuckHere++;
								foundPosition = true;
							}
						}
						
						//If the position isn't there yet, add it
						if(!foundPosition)
						{
							matchArray.Add(new MatchSocialInfo(item.Pos,item.FacebookImage,1));
						}
					}
					
					if(callback != null)
						callback(matchArray.ToArray());
				}
			});
		}
		
		/// <summary>
		/// Gets the stage data for every match in the stage.
		/// </summary>
		/// <param name='stage'>
		/// Stage.
		/// </param>
		/// <param name='retrieveCallback'>
		/// Retrieve callback.
		/// </param>
		public void GetStageData(Stage stage, Action<MatchInfo[]> retrieveCallback)
		{	
			_authenticatedConnection.RefreshPlayerScoreObject(delegate(bool status)
			{
				if(status)
				{
					if(retrieveCallback != null)
						retrieveCallback(GetStageData(stage));
				}
				else
				{
					Debug.LogError("Error getting stage data");
					if(retrieveCallback != null)
						retrieveCallback(new MatchInfo[0]);
				}
			});
		}
		
		/// <summary>
		/// Gets the match social data.
		/// </summary>
		/// <param name='stage'>
		/// Stage.
		/// </param>
		/// <param name='retrieveCallback'>
		/// Retrieve callback.
		/// </param>
		public void GetMatchSocialData(Stage stage, Action<MatchSocialInfo[]> retrieveCallback)
		{
			GetSocialData(stage, delegate(MatchSocialInfo[] data) 
			{
				if(retrieveCallback != null)
					retrieveCallback(data);
			});
		}
		
		/// <summary>
		/// Returns the Match struct of the player
		/// </summary>
		/// <param name='stage'>
		/// Stage
		/// </param>
		public MatchInfo[] GetStageData(Stage stage)
		{
			string key = "stage" + (int)stage;
			if(!_authenticatedConnection.PlayerScoreObject.Contains(key)){return new MatchInfo[0];}
			
			//All of the info is stored in an array based off all the different values
			//in a MatchInfoStruct. These must match.
			DatabaseArray array = _authenticatedConnection.PlayerScoreObject.GetArray(key);
			
			List<MatchInfo> matchInfos = new List<MatchInfo>();
			for(int i = 0; i < array.Count; i++)
			{
				//Grab the array of matches
				DatabaseArray matchArray = array.GetArray(i);
				
				MatchInfo mInfo;
				mInfo = new MatchInfo();
				mInfo.highScore = matchArray.GetUInt(0); //High score
				mInfo.matchBalls = new bool[(int)MatchBall.NumMatchBalls]; byte[] val = matchArray.GetBytes(1); //Ball statuses
				
				for(int k = 0; k < (int)MatchBall.NumMatchBalls; k++)
				{
					mInfo.matchBalls[k] = (val[k] == 1) ? true : false;
				}
				matchInfos.Add(mInfo);
			}
			
			return matchInfos.ToArray();
		}
		#endregion
	
		#region Leaderboards
		/// <summary>
		/// Gets the leaderboard data.
		/// </summary>
		/// <param name='gameMode'>
		/// Mode.
		/// </param>
		/// <param name='scoreType'>
		/// Type.
		/// </param>
		/// <param name='leadeboardCallback'>
		/// Callback.
		/// </param>
		public void GetHighScores(GameMode gameMode, ScoreType scoreType, Action<LeaderboardData[]> leadeboardCallback)
		{			
			Debug.Log("Getting highscores");
			Singleton<GuiManager>.Instance.SetStallPanelActive(true);
			
			string callbackName = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(callbackName,HandleRawHighscoreData,leadeboardCallback);
			PlayerIOManager.AuthenticatedConnection.Connection.Send ("gethighscores", callbackName, (int)gameMode, (int)scoreType);
		}
		
		/// <summary>
		/// Deserializes the json highscore data.
		/// </summary>
		/// <param name='status'>
		/// Status.
		/// </param>
		/// <param name='message'>
		/// Message.
		/// </param>
		/// <param name='data'>
		/// Data.
		/// </param>
		private void HandleRawHighscoreData(bool status, Message message, params object[] data)
		{
			Debug.Log("Processing raw highscore data");
			var leaderboardCallback = (Action<LeaderboardData[]>)data[0];
			Singleton<GuiManager>.Instance.SetStallPanelActive(false);
			
			if(status)
			{	
				var leaderboardData = JsonReader.Deserialize<LeaderboardData[]>(message[1U].ToString());
				
				if(leaderboardCallback != null)
					leaderboardCallback(leaderboardData);
			}
			else
			{
				if(leaderboardCallback != null)
					leaderboardCallback(new LeaderboardData[0]);
			}
		}
		#endregion
		
		#region Drawings
		/// <summary>
		/// Gets the positions of all the missed drawings and current drawings for the player.
		/// </summary>
		/// <param name='missedDrawings'>
		/// Missed drawings.
		/// </param>
		/// <param name='inProgressDrawings'>
		/// In progress drawings.
		/// </param>
		public void FillDrawingsLists(out List<PrizeType> missedDrawings, out List<PrizeType> inProgressDrawings)
		{
			missedDrawings = new List<PrizeType>();
			inProgressDrawings = new List<PrizeType>();
			
			DatabaseObject player = _authenticatedConnection.PlayerObject;
			if(player != null && player.Contains("drawings"))
			{
				DatabaseArray drawingsArray = player.GetArray("drawings");
				
				if(drawingsArray.Count > 0)
				{
					foreach(int i in drawingsArray.Indexes)
					{
						DatabaseArray drawingsData = drawingsArray.GetArray(i);
						
						if(drawingsData.Count == 0){ continue; } //No drawing here so forget it.
						
						if(drawingsData.Contains(2) && 
							drawingsData.GetBool(2,false)) //Drawing position 2 is whether the drawing has expired.
						{
							//Add the drawing type to the list of those missed.
							missedDrawings.Add((PrizeType)i);
						}
						else
						{
							//Otherwise it's a drawing you have entered and it's still in progress.
							inProgressDrawings.Add((PrizeType)i);
						}	
					}
				}
			}
		}
		#endregion
		
		#region Blitz
		/// <summary>
		/// Gets the blitz data.
		/// </summary>
		/// <param name='blitzCallback'>
		/// Blitz callback.
		/// </param>
		public void GetBlitzData(Action<BlitzData> blitzCallback)
		{
			string callbackName = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(callbackName,HandleRawBlitzData, blitzCallback);
			PlayerIOManager.AuthenticatedConnection.Connection.Send("getblitzdata",callbackName);
		}
		
		/// <summary>
		/// Handles the incoming blitz json data.
		/// </summary>
		/// <param name='status'>
		/// Status.
		/// </param>
		/// <param name='message'>
		/// Message.
		/// </param>
		/// <param name='data'>
		/// Data.
		/// </param>
		private void HandleRawBlitzData(bool status, Message message, params object[] data)
		{
			Debug.Log("HandleRawBlitzData");
			var blitzCallback = (Action<BlitzData>)data[0];
			
			if(status)
			{	
				var blitzData = JSONDeserializer.Get<BlitzData>(message[1U].ToString());
				Prime31.Utils.logObject(blitzData);
				
				if(blitzCallback != null)
					blitzCallback(blitzData);
			}
			else
			{
				if(blitzCallback != null)
					blitzCallback(new BlitzData());
			}
		}
		#endregion
		
		#region Challenge
		/// <summary>
		/// Gets the challenge data.
		/// </summary>
		/// <param name='challengeCallback'>
		/// Challenge callback.
		/// </param>
		/// <param name='callbackName'>
		/// Callback name.
		/// </param>
		public void GetChallengeData(Action<ChallengeData> challengeCallback, string callbackName = "")
		{
			if(_authenticatedConnection.Challenge == null)
			{
				UnityEngine.Debug.LogWarning("Requested Challenge data without a valid challenge connection");
				challengeCallback(new ChallengeData());
				return;
			}
			
			if(_cachedChallengeData != null)
			{	
				challengeCallback(_cachedChallengeData);
				return;
			}
			
			if(_searchCancelPending != 0)
			{
				MonoBehaviour.print("stopped get challenge data from setting up a callback");
				var badResult = new ChallengeData();
				badResult.opponentFound = false;
				challengeCallback(badResult);
				return;
			}
						
			Debug.Log("Getting the challenge data after being matched in the game.");
			
			if(string.IsNullOrEmpty(callbackName))
				callbackName = PlayerIOEncryption.RandomString(6);
			_challengeCallbackName = callbackName;
			
			PlayerIOManager.CallbackSystem.AddCallback(callbackName,HandleRawChallengeData, challengeCallback);
			PlayerIOManager.AuthenticatedConnection.Challenge.Send("getchallengedata",callbackName);
		}
		
		/// <summary>
		/// Does the cool down for a challenge match
		/// </summary>
		/// <param name='successCallback'>
		/// Success callback.
		/// </param>
		public void BeginChallengeGame(Action<bool> successCallback)
		{
			var callbackName = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(callbackName,HandleRawChallengeReady, successCallback);
			PlayerIOManager.AuthenticatedConnection.Challenge.Send("challengeready",callbackName);
		}
		
		/// <summary>
		/// Blows up the connection in case the user wants to exit.
		/// </summary>
		/// <param name='cancelCallback'>
		/// Cancel callback.
		/// </param>
		public void DisconnectFromChallenge(Action<bool> cancelCallback)
		{
			//If there is a pending search, cancel the pending search before the disconnect happens. 
			//Otherwise the pending search will hit an exception.
			if(_pendingChallengeSearch > 0)
			{	
				MonoBehaviour.print("there is a pending search in progress that must be cancelled.");
				_searchCancelPending++;
				if(_authenticatedConnection != null)
				{
					_authenticatedConnection.DisconnectFromChallenge(delegate(bool result) 
					{ 
						MonoBehaviour.print("disconnect complete - checking for callback!");
						//We have to cancel any pending callbacks here for challenge mode
						PlayerIOManager.CallbackSystem.CancelCallback(_challengeCallbackName);
						
						_searchCancelPending--;
						cancelCallback(result); 
					});
				}
			}
			else if(_authenticatedConnection != null)
			{
				_authenticatedConnection.DisconnectFromChallenge(cancelCallback);
			}
		}
		
		/// <summary>
		/// Finds a challenge game.
		/// </summary>
		/// <param name='challengeCallback'>
		/// Challenge callback.
		/// </param>
		public void FindChallengeGame(int difficulty, Action<ChallengeData> challengeCallback)
		{
			if(_pendingChallengeSearch > 0)
			{
				MonoBehaviour.print("There are already " + _pendingChallengeSearch + " searches in progress.");
				return;
			}
			
			_pendingChallengeSearch++;
			
			MonoBehaviour.print("SEARCHING NOW");
			FindChallengeGameInternal(difficulty, delegate(ChallengeData challengeData) 
			{ 
				MonoBehaviour.print("a search is back and the results were " + challengeData.opponentFound);
				_pendingChallengeSearch--;
				challengeCallback(challengeData);
			}, 0);
		}
		
		private void FindChallengeGameInternal(int difficulty, Action<ChallengeData> challengeCallback, int retryCount)
		{
			if(_searchCancelPending > 0)
			{
				var badResult = new ChallengeData();
				badResult.opponentFound = false;
				challengeCallback(badResult);
				return;
			}
			
			_desiredDifficulty = difficulty;
			_cachedChallengeData = null;
			_challengeCallbackName = PlayerIOEncryption.RandomString(6);
				
			if(retryCount >= PlayerIOData.CHALLENGE_RETRIES)
			{
				//Set the difficulty of the room to create.
				var joinData = new Dictionary<string, string>();
				joinData.Add("difficulty", difficulty.ToString());
				
				Debug.Log("Creating challenge room.");
				
				_authenticatedConnection.GetChallengeConnection(_challengeCallbackName, joinData, 
				delegate(bool result){
					if(result == false)
					{
						Debug.Log("Failed to create a challenge room.");
						var badResult = new ChallengeData();
						badResult.opponentFound = false;
						challengeCallback(badResult);
						return;	
					}
					else
					{
						Debug.Log("Started a room so now I'm asking for the deets.");
						PlayerIOManager.CallbackSystem.AddChallengeMode();
						GetChallengeData(challengeCallback,_challengeCallbackName);
					}
				});
			}
			else
			{	
				//Query the server for available challenge matches of this level.
				var matchInformation = new Dictionary<string, string>();
				matchInformation.Add("difficulty", difficulty.ToString());
				
				_authenticatedConnection.Client.Multiplayer.ListRooms("Challenge", matchInformation, 20, 0, 
				delegate(RoomInfo[] rooms) 
				{
					if(rooms == null)
					{
						if(_searchCancelPending == 0)
						{
							FindChallengeGameInternal(difficulty, challengeCallback, PlayerIOData.CHALLENGE_RETRIES);	
						}
						else
						{
							var badResult = new ChallengeData();
							badResult.opponentFound = false;
							challengeCallback(badResult);
						}
						
						return;
					}
					
					List<RoomInfo> challengeChoices = new List<RoomInfo>();
					//Filter the entire set of rooms for usable rooms we can join.
					foreach (RoomInfo room in rooms)
					{
						if(room == null){ continue; }
						if(room.OnlineUsers == 1) //If there is a challenge open with a single person in it...
						{
							if(room.RoomData == null) {continue;}
							if(room.RoomData.ContainsKey("Host") && room.RoomData["Host"] == _authenticatedConnection.Alias) //Drop any rooms that belong to the player searching
							{
								continue;
							}
							
							challengeChoices.Add(room);
						}
						
					}
					
					//Filter the results into a random set we can choose from...
					if(challengeChoices.Count == 0) //This means there are no challenge matches so try to make one if the _pendingChallengeSearch is global to this pertinent search.
					{
						if(_searchCancelPending == 0)
						{
							FindChallengeGameInternal(difficulty, challengeCallback,PlayerIOData.CHALLENGE_RETRIES);	
							return;
						}
						
						var badResult = new ChallengeData();
						badResult.opponentFound = false;
						challengeCallback(badResult);
						return;
					}
					
					//We have the potential challenges. Now we need to determine which one came first.
					double earliestStartTime = Double.MaxValue;
					int earliestRoom = -1;
					for(int i = 0; i < challengeChoices.Count;i++)
					{
						if(challengeChoices[i] == null || 
							challengeChoices[i].RoomData == null){continue;}
						
						if(!challengeChoices[i].RoomData.ContainsKey("startTime")){continue;}
						
						if(Double.Parse(challengeChoices[i].RoomData["startTime"]) < earliestStartTime)
						{
							earliestStartTime = Double.Parse(challengeChoices[i].RoomData["startTime"]);
							earliestRoom = i;
						}
					}
					
					//Make sure that whatever room we've just gotten is valid, because between the two use cases of this scenario it might have expired.
					//Try getting the earliest room, otherwise default to a random one.
					if(earliestRoom == -1)
					{
						earliestRoom = UnityEngine.Random.Range(0,challengeChoices.Count);
						
						if(challengeChoices.Count <= earliestRoom || earliestRoom == -1)
						{
							if(_searchCancelPending == 0)
							{
								Debug.Log("Connection failed so trying again.");
								FindChallengeGameInternal(difficulty, challengeCallback,retryCount + 1);
							}
							else
							{
								var badResult = new ChallengeData();
								badResult.opponentFound = false;
								challengeCallback(badResult);	
							}
							return;
						}
					}
					
					//Get the challenge connection from the server and attempt to join indefinitely.
					_authenticatedConnection.GetChallengeConnection(_challengeCallbackName,challengeChoices[earliestRoom].Id, delegate(bool result){
						if(result)
						{
							Debug.Log("SUCCESS: now getting stuff");
							PlayerIOManager.CallbackSystem.AddChallengeMode();
							GetChallengeData(challengeCallback,_challengeCallbackName);
						}
						else
						{
							if(_searchCancelPending == 0)
							{
								Debug.Log("Connection failed so trying again.");
								FindChallengeGameInternal(difficulty, challengeCallback,retryCount + 1);
							}
							else
							{
								var badResult = new ChallengeData();
								badResult.opponentFound = false;
								challengeCallback(badResult);	
							}
						}
					});
				},
				delegate(PlayerIOError error) 
				{
					Debug.Log("Failed: " + error.Message);
					if(_searchCancelPending == 0)
					{
						FindChallengeGameInternal(difficulty, challengeCallback,PlayerIOData.CHALLENGE_RETRIES);
					}
					else
					{	
						var badResult = new ChallengeData();
						badResult.opponentFound = false;
						challengeCallback(badResult);
					}
				});
				//End list rooms stuff
			}
		}
		/// <summary>
		/// Handles the incoming challenge json data.
		/// </summary>
		/// <param name='status'>
		/// If the request succeeeded. Second in parameters.
		/// </param>
		/// <param name='message'>
		/// Message. Third in parameters.
		/// </param>
		/// <param name='data'>
		/// Data. 
		/// </param>
		private void HandleRawChallengeData(bool status, Message message, params object[] data)
		{
			Debug.Log("HandleRawChallengeData");
			var challengeCallback = (Action<ChallengeData>)data[0];
			
			if(status)
			{
				//Cache the result so that if the scene is rerun there is no problems.
				_cachedChallengeData = JSONDeserializer.Get<ChallengeData>(message[1U].ToString());
				Prime31.Utils.logObject(_cachedChallengeData);
				
				if(challengeCallback != null)
					challengeCallback(_cachedChallengeData);
			}
			else
			{
				if(challengeCallback != null && _searchCancelPending == 0)
				{
					Debug.Log("Failed to find a match so try again");
					FindChallengeGameInternal(_desiredDifficulty, challengeCallback, 0);
				}
				else if(_searchCancelPending > 0)
				{
					Debug.Log("Search was cancelled so exit.");
					var badChallengeData = new ChallengeData();
                    badChallengeData.opponentFound = false;
					
					challengeCallback(badChallengeData);
				}
			}
		}
		
		/// <summary>
		/// Handles the onComplete for readying the local gameplay.
		/// </summary>
		/// <param name='status'>
		/// If the request worked. Second in parameters.
		/// </param>
		/// <param name='Message'>
		/// Message. Third in parameters.
		/// </param>
		/// <param name='data'>
		/// Data.
		/// </param>
		private void HandleRawChallengeReady(bool status, Message Message, params object[] data)
		{
			Debug.Log("HandleRawChallengeReady");
			var readyCallback = (Action<bool>)data[0];
			
			if(readyCallback != null)
				readyCallback(status);
		}
		#endregion
		
		#region Drawings
		/// <summary>
		/// Gets the drawing info.
		/// </summary>
		/// <param name='type'>
		/// Type.
		/// </param>
		/// <param name='drawingCallback'>
		/// Drawing callback.
		/// </param>
		public void GetDrawingInfo(PrizeType type, Action<DrawingData> drawingCallback)
		{
			Debug.Log("GetDrawingInfo");
			var callbackName = PlayerIOEncryption.RandomString(6);
			PlayerIOManager.CallbackSystem.AddCallback(callbackName,HandleRawDrawingData, drawingCallback);
			PlayerIOManager.AuthenticatedConnection.Connection.Send("getdrawing",callbackName, (int)type);
		}
		
		/// <summary>
		/// Handles the incoming drawing json data.
		/// </summary>
		/// <param name='status'>
		/// If the request was sucessful. Second in parameters.
		/// </param>
		/// <param name='message'>
		/// The message. Third in parameters.
		/// </param>
		/// <param name='data'>
		/// Data.
		/// </param>
		private void HandleRawDrawingData(bool status, Message message, params object[] data)
		{
			Debug.Log("HandleRawDrawingData");
			var drawingCallback = (Action<DrawingData>)data[0];
			
			if(status)
			{	
				var drawingData = JSONDeserializer.Get<DrawingData>(message[1U].ToString());
				
				if(drawingCallback != null)
					drawingCallback(drawingData);
			}
			else
			{
				if(drawingCallback != null)
					drawingCallback(new DrawingData());
			}
		}
		
		#endregion
		
		/// <summary>
		/// Retrieves all the achievements from the user.
		/// </summary>
		public void GetAchievements(Action<List<string>> callback)
		{
			try
			{
				_authenticatedConnection.Client.BigDB.Load("Achievements",_authenticatedConnection.Username,
				delegate(DatabaseObject databaseObject)
				{
					if(databaseObject == null){ callback(new List<string>());}
					else
					{
						callback(new List<string>(databaseObject.Properties));
					}
				},
				delegate(PlayerIOError error)
				{
					callback(new List<string>());
				});
			}
			catch
			{
				Debug.LogWarning("No such user acheivements object?");
				callback(new List<string>());
			}
		}
		
	}
}
