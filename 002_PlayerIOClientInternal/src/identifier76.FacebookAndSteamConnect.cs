/*
 * Defines tagged binary messages and typed callers for two sign-in requests on the identifier76
 * channel. Each message class writes its set fields through an MPB writer in ascending
 * field-number order. It reads them back in a loop that dispatches on the field number and checks
 * the wire type, and it sums its encoded size with a cache keyed by a caller-supplied object. The
 * generic caller classes copy their public fields into a request message and send it with a fixed
 * method id through Channel.Call. They pass the decoded response to an abstract Convert, so each
 * subclass picks the result type. identifier590 pairs identifier575 with identifier582 under id
 * 418, and identifier605 pairs identifier591 with identifier598 under id 421.
 */
namespace PlayerIOClient.Internal
{
    public abstract partial class identifier76
    {
        public partial class identifier582 : PlayerIOClient.Internal.MPB.identifier954
        {
            /// <summary>
            /// Plain accessor over pv, a field declared in another part of this partial class;
            /// Serialize writes it as field 6 and Deserialize fills it from field 6.
            /// </summary>
            public string identifier588 { get { return pv; } set { pv = value; } }
            /// <summary>
            /// Accessor over pw, a nested identifier97 message written as field 7; Deserialize
            /// always builds a new instance for it.
            /// </summary>
            public PlayerIOClient.Internal.identifier76.identifier97 identifier589 { get { return pw; } set { pw = value; } }
			/// <summary>
			/// Writes a field only when it carries a value: strings and the nested message when
			/// non-null, the bool only when true. A null or false field produces no bytes, so a
			/// reader leaves it at its default. Fields go out in order 1 to 7, and the conditions
			/// here must stay identical to those in CalculateSize so the computed size matches what
			/// is written.
			/// </summary>
			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId)
			{
				if (this.identifier583 != null)
				{
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier583);
				}
				if (this.identifier584 != null)
				{
					writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier584);
				}
				// False is never written. The bool goes out as a varint only when true, which is
				// the same test CalculateSize applies.
				if (this.identifier585 == true)
				{
					writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.Varint);
					writer.WriteBool(this.identifier585);
				}
				if (this.identifier586 != null)
				{
					writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier586);
				}
				if (this.identifier587 != null)
				{
					writer.WriteTag(5, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier587);
				}
				if (this.identifier588 != null)
				{
					writer.WriteTag(6, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier588);
				}
				// The nested message is written as field 7. The same sizeCacheId is forwarded,
				// matching the id CalculateSize passed to GetMessageSize for this field.
				if (this.identifier589 != null)
				{
					writer.WriteTag(7, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteMessage(this.identifier589, sizeCacheId);
				}
			}
			/// <summary>
			/// Reads headers until ReadHeader reports no more and assigns each known field as it
			/// arrives. For a repeated field number the last value wins. Fields absent from the
			/// input keep whatever value this instance already held, so decoding into a reused
			/// instance can carry old values forward.
			/// </summary>
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader)
			{
				int tag;
				PlayerIOClient.Internal.MPB.identifier958 wt;
				while (reader.ReadHeader(out tag, out wt))
				{
					switch (tag)
					{
						case 1:
							// A known field with the wrong wire type is not skipped. It throws
							// identifier974 with the field number and its name.
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier583 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "Token");
							break;
						case 2:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier584 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "UserId");
							break;
						case 3:
							// Field 3 is the only varint here; the string and message fields all
							// expect LengthDelimited.
							if (wt == PlayerIOClient.Internal.MPB.identifier958.Varint)
								this.identifier585 = reader.ReadBool();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "ShowBranding");
							break;
						case 4:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier586 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "GameFSRedirectMap");
							break;
						case 5:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier587 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(5, "FacebookUserId");
							break;
						case 6:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier588 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(6, "PartnerId");
							break;
						case 7:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier589 = reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier97>(new PlayerIOClient.Internal.identifier76.identifier97());
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(7, "PlayerInsightState");
							break;
						default:
							// Unknown field numbers are skipped according to their wire type, so
							// input carrying extra fields still decodes.
							reader.Skip(tag, wt);
							break;
					}
				}
			}
			/// <summary>
			/// Returns the byte count Serialize would emit, adding tag size plus value size for
			/// each field that passes the same test Serialize uses. Example: with only
			/// identifier583 set and identifier585 true, sum = GetTagSize(1) +
			/// GetStringSize(identifier583) + GetTagSize(3) + GetBoolSize(true).
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The cache compares the id by reference. Passing the same id object again returns
				// the stored sum even if fields changed since, so use a new id object after
				// editing the message.
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int sum = 0;
				if (this.identifier583 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(1) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier583);
				if (this.identifier584 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(2) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier584);
				if (this.identifier585 == true)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(3) + PlayerIOClient.Internal.MPB.identifier979.GetBoolSize(this.identifier585);
				if (this.identifier586 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(4) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier586);
				if (this.identifier587 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(5) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier587);
				if (this.identifier588 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(6) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier588);
				// Forwarding sizeCacheId lets the nested message cache its own size under the same
				// id for the write that follows.
				if (this.identifier589 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(7) + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(this.identifier589, sizeCacheId);
				// The id is stored only after the full sum is computed, so an exception partway
				// through leaves the previous cache untouched.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = sum;
				return sum;
			}
        }
        /// <summary>
        /// Typed caller for method 418. It fills an identifier575 request from its public fields
        /// and maps the identifier582 response through Convert.
        /// </summary>
        public abstract class identifier590<T>
        {
            /// <summary>
            /// Must be set before Call or CallAsync, since both dereference it.
            /// </summary>
            public identifier76 Channel;
            /// <summary>
            /// Set by the first CallAsync. It is private and nothing in this class clears it, so
            /// each instance serves one asynchronous call. Call neither checks nor sets it.
            /// </summary>
            bool inUse = false;
            /// <summary>
            /// Kept so that success, which the channel invokes later, can reach the caller's
            /// callback.
            /// </summary>
            Callback<T> onSuccess;
            public string GameId;
            public string AccessToken;
            public string PartnerId;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            /// <summary>
            /// Maps the raw response to the caller's result type; used by both the synchronous and
            /// asynchronous paths.
            /// </summary>
            public abstract T Convert(identifier76.identifier582 output);
            public T Call()
            {
                // The request is rebuilt on each call. ClientInfo goes through identifier0.Convert
                // to fill identifier581, while the segment list is assigned by reference, not
                // copied.
                return Convert(Channel.Call<identifier76.identifier575, identifier76.identifier582, PlayerIOError>(
                    418, new PlayerIOClient.Internal.identifier76.identifier575() {
                        identifier576 = GameId,identifier577 = AccessToken,identifier578 = PartnerId,identifier579 = PlayerInsightSegments,identifier580 = ClientAPI,identifier581 = identifier0.Convert(ClientInfo)} ));
            }
            /// <summary>
            /// Stores onSuccess, then issues the call with success as the channel's callback so the
            /// response passes through Convert first. onError goes to the channel unchanged, so
            /// errors bypass Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier575, identifier76.identifier582, PlayerIOError>(418, new PlayerIOClient.Internal.identifier76.identifier575() {
                        identifier576 = GameId,identifier577 = AccessToken,identifier578 = PartnerId,identifier579 = PlayerInsightSegments,identifier580 = ClientAPI,identifier581 = identifier0.Convert(ClientInfo)}
                        , new Callback<identifier76.identifier582>(success)
                        , onError);
                    return;
                }
                // Reached only when inUse is already true. No request is sent and the stored
                // callback is left as it was.
                throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Converts the response, then invokes the stored callback. Convert runs even when
            /// onSuccess is null.
            /// </summary>
            void success(identifier76.identifier582 output)
            {
                T returnValue = Convert(output);
                if (onSuccess != null)
                    onSuccess.Invoke(returnValue);
            }
        }
		/// <summary>
		/// Request message for method 421. Fields 4 and 6 are repeated: each element is written as
		/// its own tagged entry.
		/// </summary>
		public class identifier591 : PlayerIOClient.Internal.MPB.identifier954
		{
#pragma warning disable CS0169
			/// <summary>
			/// Size cache pair used by CalculateSize. cachedSizeId starts null and holds the last
			/// id seen.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			string gameId;
			string steamAppId;
			string steamSessionTicket;
			System.Collections.Generic.List<string> playerInsightSegments;
			string clientAPI;
			/// <summary>
			/// Holds the converted ClientInfo entries, each written as a nested message under field
			/// 6.
			/// </summary>
			System.Collections.Generic.List<PlayerIOClient.Internal.identifier76.identifier87> clientInfo;
			public string identifier592 { get { return gameId; } set { gameId = value; } }
			public string identifier593 { get { return steamAppId; } set { steamAppId = value; } }
			public string identifier594 { get { return steamSessionTicket; } set { steamSessionTicket = value; } }
			public System.Collections.Generic.List<string> identifier595 { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
			public string identifier596 { get { return clientAPI; } set { clientAPI = value; } }
			public System.Collections.Generic.List<PlayerIOClient.Internal.identifier76.identifier87> identifier597 { get { return clientInfo; } set { clientInfo = value; } }
			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId)
			{
				if (this.identifier592 != null)
				{
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier592);
				}
				if (this.identifier593 != null)
				{
					writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier593);
				}
				if (this.identifier594 != null)
				{
					writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier594);
				}
				// Writes one field-4 entry per non-null element and drops null elements. An empty
				// or null list writes nothing. Example: ["a", null, "b"] produces two field-4
				// entries, "a" then "b".
				if (this.identifier595 != null && this.identifier595.Count > 0)
				{
					foreach (string segment in this.identifier595)
					{
						if (segment != null)
						{
							writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
							writer.WriteString(segment);
						}
					}
				}
				if (this.identifier596 != null)
				{
					writer.WriteTag(5, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier596);
				}
				// Same rule for the nested ClientInfo messages: one field-6 entry per non-null
				// element, in list order.
				if (this.identifier597 != null && this.identifier597.Count > 0)
				{
					foreach (PlayerIOClient.Internal.identifier76.identifier87 info in this.identifier597)
					{
						if (info != null)
						{
							writer.WriteTag(6, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
							writer.WriteMessage(info, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader)
			{
				int tag;
				PlayerIOClient.Internal.MPB.identifier958 wt;
				while (reader.ReadHeader(out tag, out wt))
				{
					switch (tag)
					{
						case 1:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier592 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "GameId");
							break;
						case 2:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier593 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "SteamAppId");
							break;
						case 3:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier594 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "SteamSessionTicket");
							break;
						case 4:
							// Each field-4 entry appends one string. The list is created only when
							// the first entry arrives, so it stays null if none came, and decoding
							// into an instance that already has a list adds to its existing items.
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
							{
								if (this.identifier595 == null)
									this.identifier595 = new System.Collections.Generic.List<string>();
								this.identifier595.Add(reader.ReadString());
							}
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "PlayerInsightSegments");
							break;
						case 5:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier596 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(5, "ClientAPI");
							break;
						case 6:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
							{
								// Same lazy creation and append rule for field 6; each entry
								// decodes into a new identifier87.
								if (this.identifier597 == null)
									this.identifier597 = new System.Collections.Generic.List<PlayerIOClient.Internal.identifier76.identifier87>();
								this.identifier597.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier87>(new PlayerIOClient.Internal.identifier76.identifier87()));
							}
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(6, "ClientInfo");
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int sum = 0;
				if (this.identifier592 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(1) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier592);
				if (this.identifier593 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(2) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier593);
				if (this.identifier594 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(3) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier594);
				// Counts one tag per non-null element, as Serialize does. For ["a", null, "b"] the
				// sum gains 2 × GetTagSize(4) + GetStringSize("a") + GetStringSize("b").
				if (this.identifier595 != null && this.identifier595.Count > 0)
				{
					foreach (string segment in this.identifier595)
					{
						if (segment != null)
							sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(4) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(segment);
					}
				}
				if (this.identifier596 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(5) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier596);
				if (this.identifier597 != null && this.identifier597.Count > 0)
				{
					foreach (PlayerIOClient.Internal.identifier76.identifier87 info in this.identifier597)
					{
						// Each nested size is computed under the shared sizeCacheId, which
						// WriteMessage later receives as well.
						if (info != null)
							sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(6) + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(info, sizeCacheId);
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = sum;
				return sum;
			}
			#pragma warning restore CS0169
		}
		/// <summary>
		/// Response message for method 421. It has the same layout as identifier582 without the
		/// field numbered 5 there, so PartnerId is field 5 here but field 6 in identifier582, and
		/// the nested state is field 6 here but field 7 there.
		/// </summary>
		public class identifier598 : PlayerIOClient.Internal.MPB.identifier954
		{
#pragma warning disable CS0169
			object cachedSizeId;
			int cachedSize;
			string token;
			string userId;
			/// <summary>
			/// Defaults to false, which is also what a reader sees when the field was omitted,
			/// because false is never written.
			/// </summary>
			bool showBranding;
			string gameFSRedirectMap;
			string partnerId;
			PlayerIOClient.Internal.identifier76.identifier97 playerInsightState;
			public string identifier599 { get { return token; } set { token = value; } }
			public string identifier600 { get { return userId; } set { userId = value; } }
			public bool identifier601 { get { return showBranding; } set { showBranding = value; } }
			public string identifier602 { get { return gameFSRedirectMap; } set { gameFSRedirectMap = value; } }
			public string identifier603 { get { return partnerId; } set { partnerId = value; } }
			public PlayerIOClient.Internal.identifier76.identifier97 identifier604 { get { return playerInsightState; } set { playerInsightState = value; } }
			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId)
			{
				if (this.identifier599 != null)
				{
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier599);
				}
				if (this.identifier600 != null)
				{
					writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier600);
				}
				// Written as a varint only when true; this matches the test in CalculateSize.
				if (this.identifier601 == true)
				{
					writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.Varint);
					writer.WriteBool(this.identifier601);
				}
				if (this.identifier602 != null)
				{
					writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier602);
				}
				if (this.identifier603 != null)
				{
					writer.WriteTag(5, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(this.identifier603);
				}
				if (this.identifier604 != null)
				{
					writer.WriteTag(6, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteMessage(this.identifier604, sizeCacheId);
				}
			}
			/// <summary>
			/// Same decoding rules as identifier582: the last value wins, unknown fields are
			/// skipped, and a wrong wire type on a known field throws.
			/// </summary>
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader)
			{
				int tag;
				PlayerIOClient.Internal.MPB.identifier958 wt;
				while (reader.ReadHeader(out tag, out wt))
				{
					switch (tag)
					{
						case 1:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier599 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "Token");
							break;
						case 2:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier600 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "UserId");
							break;
						case 3:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.Varint)
								this.identifier601 = reader.ReadBool();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "ShowBranding");
							break;
						case 4:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier602 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "GameFSRedirectMap");
							break;
						case 5:
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier603 = reader.ReadString();
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(5, "PartnerId");
							break;
						case 6:
							// A new identifier97 per occurrence, so a repeated field 6 replaces
							// the earlier value.
							if (wt == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited)
								this.identifier604 = reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier97>(new PlayerIOClient.Internal.identifier76.identifier97());
							else
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(6, "PlayerInsightState");
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}
			/// <summary>
			/// Mirrors Serialize field by field. Example: with only identifier599 and identifier603
			/// set, sum = GetTagSize(1) + GetStringSize(identifier599) + GetTagSize(5) +
			/// GetStringSize(identifier603).
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// A repeated id returns the cached sum without rechecking fields.
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int sum = 0;
				if (this.identifier599 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(1) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier599);
				if (this.identifier600 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(2) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier600);
				if (this.identifier601 == true)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(3) + PlayerIOClient.Internal.MPB.identifier979.GetBoolSize(this.identifier601);
				if (this.identifier602 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(4) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier602);
				if (this.identifier603 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(5) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(this.identifier603);
				if (this.identifier604 != null)
					sum += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(6) + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(this.identifier604, sizeCacheId);
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = sum;
				return sum;
			}
			#pragma warning restore CS0169
		}
        /// <summary>
        /// Typed caller for method 421. It has the same shape and rules as identifier590, sending
        /// Steam credentials in an identifier591 and converting the identifier598 response.
        /// </summary>
        public abstract class identifier605<T>
        {
            public identifier76 Channel;
            /// <summary>
            /// Set on the first CallAsync and never cleared here, so a second CallAsync on the same
            /// instance throws.
            /// </summary>
            bool inUse = false;
            Callback<T> onSuccess;
            public string GameId;
            public string SteamAppId;
            public string SteamSessionTicket;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            public abstract T Convert(identifier76.identifier598 output);
            /// <summary>
            /// Builds the request, sends it with id 421, and returns the converted response
            /// directly. The list fields are passed by reference.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<identifier76.identifier591, identifier76.identifier598, PlayerIOError>(
                    421, new PlayerIOClient.Internal.identifier76.identifier591() {
                        identifier592 = GameId,identifier593 = SteamAppId,identifier594 = SteamSessionTicket,identifier595 = PlayerInsightSegments,identifier596 = ClientAPI,identifier597 = identifier0.Convert(ClientInfo)} ));
            }
            /// <summary>
            /// Same flow as identifier590.CallAsync: the inUse guard, storing the callback, success
            /// as the channel callback, and onError passed through unchanged.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier591, identifier76.identifier598, PlayerIOError>(421, new PlayerIOClient.Internal.identifier76.identifier591() {
                        identifier592 = GameId,identifier593 = SteamAppId,identifier594 = SteamSessionTicket,identifier595 = PlayerInsightSegments,identifier596 = ClientAPI,identifier597 = identifier0.Convert(ClientInfo)}
                        , new Callback<identifier76.identifier598>(success)
                        , onError);
                    return;
                }
                // Thrown without sending anything when this instance has already started an
                // asynchronous call.
                throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Convert always runs on the response, and the result reaches the caller only when a
            /// callback was supplied.
            /// </summary>
            void success(identifier76.identifier598 output)
            {
                T returnValue = Convert(output);
                if (onSuccess != null)
                    onSuccess.Invoke(returnValue);
            }
        }
		public partial class identifier606 : PlayerIOClient.Internal.MPB.identifier954
		{
#pragma warning disable CS0169
			/// <summary>
			/// Size cache pair in the same form as the other message classes. No members in this
			/// part of the class read it.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/// <summary>
			/// Backing fields for the identifier607–identifier620 accessors. The strings and the
			/// list start null, and the bool starts false.
			/// </summary>
			string qj;
			bool qk;
			System.Collections.Generic.List<int> ql;
			string qm;
			string qn;
			string qo;
			string qp;
			string qq;
			/// <summary>
			/// Six unsigned fields that start at 0 and are read and written only through the
			/// accessors below.
			/// </summary>
			uint qr;
			uint qs;
			uint qt;
			uint qu;
			uint qv;
			uint qw;
			/// <summary>
			/// Plain pass-through accessors with no checks. Setting identifier609 stores the
			/// caller's list itself, so later changes to that list show through.
			/// </summary>
			public string identifier607 { get { return qj; } set { qj = value; } }
			public bool identifier608 { get { return qk; } set { qk = value; } }
			public System.Collections.Generic.List<int> identifier609 { get { return ql; } set { ql = value; } }
			public string identifier610 { get { return qm; } set { qm = value; } }
			public string identifier611 { get { return qn; } set { qn = value; } }
			public string identifier612 { get { return qo; } set { qo = value; } }
			public string identifier613 { get { return qp; } set { qp = value; } }
			public string identifier614 { get { return qq; } set { qq = value; } }
			public uint identifier615 { get { return qr; } set { qr = value; } }
			public uint identifier616 { get { return qs; } set { qs = value; } }
			public uint identifier617 { get { return qt; } set { qt = value; } }
			public uint identifier618 { get { return qu; } set { qu = value; } }
			public uint identifier619 { get { return qv; } set { qv = value; } }
			public uint identifier620 { get { return qw; } set { qw = value; } }
			#pragma warning restore CS0169
		}
    }
}
