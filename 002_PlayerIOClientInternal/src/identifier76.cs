/*
 * Defines the request and reply messages for two backend calls, and the abstract caller classes
 * that send them. Each message keeps its fields behind properties. Serialize writes every set
 * field as a numbered tag with a wire type. Deserialize rebuilds the message tag by tag.
 * CalculateSize reports the encoded length and caches it against the token object passed in. A
 * caller copies its public fields into a fresh request and hands it to Channel.Call with a fixed
 * call number. It then runs the reply through an abstract Convert, and either returns the result
 * or passes it to a success callback.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        public partial class identifier100 : MPB.identifier954 {
            /// <summary>
            /// Adds a tag size plus a value size for each field that is set. identifier101 counts
            /// only when it is non-zero, and identifier102 only when it is non-null, so a message
            /// with both at their defaults measures 0. Passing the same token object again returns
            /// the stored total without recounting. The token is typed object, so the comparison is
            /// by reference.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier101 != 0) {
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetInt32Size(identifier101);
                }
                if (identifier102 != null) {
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier102);
                }
                // Stores the token with the total so that a later call with the same token reuses
                // it. A different token forces a fresh count, which is needed if fields change
                // between passes.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for the identifier78 request. Fill the public fields, then use Call to block for
        /// the reply or CallAsync to receive it by callback. A subclass supplies Convert to turn
        /// the identifier90 reply into T.
        /// </summary>
        public abstract class identifier103<T> {
            public identifier76 Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared anywhere in this class, so one instance
            /// serves at most one async call. Call neither checks nor sets it.
            /// </summary>
            private bool inUse = false;
			/// <summary>
			/// Kept so that success, which the channel invokes, can reach the callback given to
			/// CallAsync.
			/// </summary>
			private Callback<T> onSuccess; 

			public string GameId;
			public string ConnectionId;
			public string UserId;
			public string Auth;
			public string PartnerId;
			/// <summary>
			/// Assigned into the request as is, with no conversion, unlike ClientInfo.
			/// </summary>
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			/// <summary>
			/// Held as a dictionary here and turned into the request's list form by
			/// identifier0.Convert at send time. Whatever the dictionary holds when Call or
			/// CallAsync runs is what gets sent.
			/// </summary>
			public System.Collections.Generic.Dictionary<string,string> ClientInfo;
            /// <summary>
            /// Runs on the reply on both paths. Its result is what Call returns and what onSuccess
            /// receives.
            /// </summary>
            public abstract T Convert(identifier76.identifier90 output);
            /// <summary>
            /// Builds a new request from the current field values on every call, so Call can be
            /// repeated on one instance, unlike CallAsync. No error callback is passed, so failures
            /// surface from Channel.Call itself.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<identifier76.identifier78, identifier76.identifier90, PlayerIOError>(10, new identifier76.identifier78() {
					identifier79 = GameId,
					identifier80 = ConnectionId,
					identifier81 = UserId,
					identifier82 = Auth,
					identifier83 = PartnerId,
					identifier84 = PlayerInsightSegments,
					identifier85 = ClientAPI,
					identifier86 = identifier0.Convert(ClientInfo),
				}));
            }
			/// <summary>
			/// Sends the same request as Call but returns at once. The reply comes back through
			/// success and the error through onError.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					// Marked before sending, so a second CallAsync throws even while the first is
					// still waiting for its reply.
					inUse = true;
					// Stored before Channel.Call so that success finds it even if the channel
					// answers before the call returns.
					this.onSuccess = onSuccess;
					// Only the success path passes through this class. onError goes straight to
					// the channel, so no conversion happens on failure.
					Channel.Call<identifier76.identifier78, identifier76.identifier90, PlayerIOError>(10, new identifier76.identifier78() {
						identifier79 = GameId,
						identifier80 = ConnectionId,
						identifier81 = UserId,
						identifier82 = Auth,
						identifier83 = PartnerId,
						identifier84 = PlayerInsightSegments,
						identifier85 = ClientAPI,
						identifier86 = identifier0.Convert(ClientInfo),
					}, success, onError);
				} else {
					// A plain System.Exception thrown to the caller of CallAsync. It is not sent
					// to onError.
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Converts first, then calls back. Convert runs even when onSuccess is null, and an
			/// exception from Convert stops the callback from running.
			/// </summary>
			private void success(identifier90 output) {
				T ret = Convert(output);
				if(onSuccess != null) {
					onSuccess(ret);
				}
			}
        }

        /// <summary>
        /// Request message with seven tagged fields, built by identifier124 from its public fields.
        /// Tags 1, 2 and 5 are single strings. Tags 3 and 6 are repeated identifier87 messages, and
        /// tags 4 and 7 are repeated strings.
        /// </summary>
        public class identifier104 : MPB.identifier954 {
            /// <summary>
            /// Token of the last CalculateSize call. Paired with cachedSize, which is valid only
            /// while the same token is passed in.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            public string identifier105 {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            private string gameId = null;
            public string identifier106 {
                get {
                    return connectionId;
                }
                set {
                    connectionId = value;
                }
            }
            private string connectionId = null;
            /// <summary>
            /// Repeated field. Each element goes out as its own tag-3 entry, not as one block.
            /// </summary>
            public System.Collections.Generic.List<identifier76.identifier87> identifier107 {
                get {
                    return authenticationArguments;
                }
                set {
                    authenticationArguments = value;
                }
            }
            private System.Collections.Generic.List<identifier76.identifier87> authenticationArguments;
            public System.Collections.Generic.List<string> identifier108 {
                get {
                    return playerInsightSegments;
                }
                set {
                    playerInsightSegments = value;
                }
            }
            private System.Collections.Generic.List<string> playerInsightSegments;
            public string identifier109 {
                get {
                    return clientAPI;
                }
                set {
                    clientAPI = value;
                }
            }
            private string clientAPI = null;
            public System.Collections.Generic.List<identifier76.identifier87> identifier110 {
                get {
                    return clientInfo;
                }
                set {
                    clientInfo = value;
                }
            }
            private System.Collections.Generic.List<identifier76.identifier87> clientInfo;
            public System.Collections.Generic.List<string> identifier111 {
                get {
                    return playCodes;
                }
                set {
                    playCodes = value;
                }
            }
            private System.Collections.Generic.List<string> playCodes;
            /// <summary>
            /// Writes fields in tag order 1 to 7 and skips null strings and null or empty lists, so
            /// unset fields cost no bytes. The sizeCacheId given here is passed on to WriteMessage
            /// for nested entries, so they are measured under the same token as CalculateSize.
            /// </summary>
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier105 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier105);
                }
                if (identifier106 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier106);
                }
                if (identifier107 != null && identifier107.Count > 0) {
                    foreach (var i in identifier107) {
                        // Null entries are skipped both here and in CalculateSize, which keeps the
                        // measured and written lengths equal. For example, a list holding a, null
                        // and b writes two tag-3 entries.
                        if (i == null) continue;
                        writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier108 != null && identifier108.Count > 0) {
                    foreach (var i in identifier108) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
                if (identifier109 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier109);
                }
                if (identifier110 != null && identifier110.Count > 0) {
                    foreach (var i in identifier110) {
                        if (i == null) continue;
                        writer.WriteTag(6, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier111 != null && identifier111.Count > 0) {
                    foreach (var i in identifier111) {
                        if (i == null) continue;
                        writer.WriteTag(7, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
            }
            /// <summary>
            /// Reads headers until ReadHeader returns false. Single fields are assigned, so a tag
            /// that repeats leaves its last value. Repeated fields are appended to.
            /// </summary>
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1: {
                            // A known tag with the wrong wire type is rejected with an
                            // identifier974 that carries the tag number and the field name,
                            // instead of being skipped.
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier105 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                        }
                            break;
                        case 2: {
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier106 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "ConnectionId");
                        }
                            break;
                        case 3: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                // The list is created on the first matching entry. If the sender
                                // wrote none, the property stays null, not empty, so an empty list
                                // that was sent reads back as null. Entries are appended, so
                                // reading into an instance that already holds a list adds to it.
                                if (identifier107 == null) {
                                    identifier107 = new System.Collections.Generic.List<identifier76.identifier87>();
                                }
                                // Each entry is read into a new identifier87 and added in wire
                                // order.
                                identifier107.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(3, "AuthenticationArguments");
                        }
                            break;
                        case 4: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier108 == null) {
                                    identifier108 = new System.Collections.Generic.List<string>();
                                }
                                // Strings are appended in the order they arrive, which is the
                                // order Serialize wrote them.
                                identifier108.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(4, "PlayerInsightSegments");
                        }
                            break;
                        case 5: {
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier109 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "ClientAPI");
                        }
                            break;
                        case 6: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier110 == null) {
                                    identifier110 = new System.Collections.Generic.List<identifier76.identifier87>();
                                }
                                identifier110.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(6, "ClientInfo");
                        }
                            break;
                        case 7: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier111 == null) {
                                    identifier111 = new System.Collections.Generic.List<string>();
                                }
                                identifier111.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(7, "PlayCodes");
                        }
                            break;
                        // Tags this class does not know are passed over by wire type instead of
                        // being rejected.
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
            /// <summary>
            /// Must count exactly the fields Serialize writes, with the same skips, or the declared
            /// length and the bytes written would disagree.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier105 != null) {
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier105);
                }
                if (identifier106 != null) {
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier106);
                }
                // Adds one tag per non-null element. With two non-null entries, this field adds
                // GetTagSize(3) twice plus each entry's own message size.
                if (identifier107 != null && identifier107.Count > 0) {
                    foreach (var i in identifier107) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier108 != null && identifier108.Count > 0) {
                    foreach (var i in identifier108) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(i);
                    }
                }
                if (identifier109 != null) {
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier109);
                }
                if (identifier110 != null && identifier110.Count > 0) {
                    foreach (var i in identifier110) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                // Same pattern for tag 7. With no play codes, or only null ones, it adds nothing.
                if (identifier111 != null && identifier111.Count > 0) {
                    foreach (var i in identifier111) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(7) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply message for the identifier124 call, with eight tagged fields. Tags 3 and 7 are
        /// bools sent as varints, tag 5 is a single nested identifier97, tag 6 repeats
        /// identifier121, and tag 8 repeats strings. The rest are single strings.
        /// </summary>
        public class identifier112 : MPB.identifier954 {
            private object cachedSizeId;
            /// <summary>
            /// Valid only together with cachedSizeId. A different token makes CalculateSize
            /// recount.
            /// </summary>
            private int cachedSize;
            public string identifier113 {
                get {
                    return token;
                }
                set {
                    token = value;
                }
            }
            private string token = null;
            public string identifier114 {
                get {
                    return userId;
                }
                set {
                    userId = value;
                }
            }
            private string userId = null;
            public bool identifier115 {
                get {
                    return showBranding;
                }
                set {
                    showBranding = value;
                }
            }
            private bool showBranding = false;
            public string identifier116 {
                get {
                    return gameFSRedirectMap;
                }
                set {
                    gameFSRedirectMap = value;
                }
            }
            private string gameFSRedirectMap = null;
            public identifier76.identifier97 identifier117 {
                get {
                    return playerInsightState;
                }
                set {
                    playerInsightState = value;
                }
            }
            private identifier76.identifier97 playerInsightState;
            public System.Collections.Generic.List<identifier76.identifier121> identifier118 {
                get {
                    return startDialogs;
                }
                set {
                    startDialogs = value;
                }
            }
            private System.Collections.Generic.List<identifier76.identifier121> startDialogs;
            public bool identifier119 {
                get {
                    return isSocialNetworkUser;
                }
                set {
                    isSocialNetworkUser = value;
                }
            }
            private bool isSocialNetworkUser = false;
            public System.Collections.Generic.List<string> identifier120 {
                get {
                    return newPlayCodes;
                }
                set {
                    newPlayCodes = value;
                }
            }
            private System.Collections.Generic.List<string> newPlayCodes;
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier113 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier113);
                }
                if (identifier114 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier114);
                }
                // A bool is written only when true. When false it is left out, and Deserialize
                // keeps the default false, so both cases read back the same.
                if (identifier115 != false) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteBool(identifier115);
                }
                if (identifier116 != null) {
                    writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier116);
                }
                // The nested message is written under the same size token, so its length comes
                // from the value cached during CalculateSize for that token.
                if (identifier117 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteMessage(identifier117, sizeCacheId);
                }
                if (identifier118 != null && identifier118.Count > 0) {
                    foreach (var i in identifier118) {
                        if (i == null) continue;
                        writer.WriteTag(6, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier119 != false) {
                    writer.WriteTag(7, MPB.identifier958.Varint);
                    writer.WriteBool(identifier119);
                }
                if (identifier120 != null && identifier120.Count > 0) {
                    foreach (var i in identifier120) {
                        if (i == null) continue;
                        writer.WriteTag(8, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
            }
            /// <summary>
            /// Same loop as the request message. Bool fields require the Varint wire type, the rest
            /// require LengthDelimited, and unknown tags are skipped.
            /// </summary>
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1: {
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier113 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Token");
                        }
                            break;
                        case 2: {
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier114 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "UserId");
                        }
                            break;
                        case 3: {
                            // A bool arriving as LengthDelimited throws, even though tag 3 is
                            // known.
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier115 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(3, "ShowBranding");
                        }
                            break;
                        case 4: {
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier116 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(4, "GameFSRedirectMap");
                        }
                            break;
                        case 5: {
                            // Each tag-5 entry is read into a new identifier97 and assigned, so if
                            // the tag repeats only the last one is kept, not a merge.
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier117 = reader.ReadMessage(new identifier76.identifier97());
                            else
                                throw new MPB.identifier973.identifier974(5, "PlayerInsightState");
                        }
                            break;
                        case 6: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier118 == null) {
                                    // Created on the first tag-6 entry only. A reply without start
                                    // dialogs leaves this property null.
                                    identifier118 = new System.Collections.Generic.List<identifier76.identifier121>();
                                }
                                identifier118.Add(reader.ReadMessage(new identifier76.identifier121()));
                            } else
                                throw new MPB.identifier973.identifier974(6, "StartDialogs");
                        }
                            break;
                        case 7: {
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier119 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(7, "IsSocialNetworkUser");
                        }
                            break;
                        case 8: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier120 == null) {
                                    identifier120 = new System.Collections.Generic.List<string>();
                                }
                                identifier120.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(8, "NewPlayCodes");
                        }
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
            /// <summary>
            /// Mirrors Serialize field by field. The nested tag-5 message and each non-null tag-6
            /// entry add their message size under the same token.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier113 != null) {
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier113);
                }
                if (identifier114 != null) {
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier114);
                }
                // Counted only when true, to match Serialize. A false flag adds nothing.
                if (identifier115 != false) {
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetBoolSize(identifier115);
                }
                if (identifier116 != null) {
                    size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(identifier116);
                }
                if (identifier117 != null) {
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetMessageSize(identifier117, sizeCacheId);
                }
                if (identifier118 != null && identifier118.Count > 0) {
                    foreach (var i in identifier118) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier119 != false) {
                    size += MPB.identifier979.GetTagSize(7) + MPB.identifier979.GetBoolSize(identifier119);
                }
                if (identifier120 != null && identifier120.Count > 0) {
                    foreach (var i in identifier120) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(8) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Named entry with a list of identifier87 arguments, carried as the repeated tag-6 field
        /// of identifier112.
        /// </summary>
        public class identifier121 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            public string identifier122 {
                get {
                    return name;
                }
                set {
                    name = value;
                }
            }
            private string name = null;
            public System.Collections.Generic.List<identifier76.identifier87> identifier123 {
                get {
                    return arguments;
                }
                set {
                    arguments = value;
                }
            }
            private System.Collections.Generic.List<identifier76.identifier87> arguments;
            /// <summary>
            /// Writes the name under tag 1, then one tag-2 entry for each non-null argument. A null
            /// name and an empty list give a message with no bytes.
            /// </summary>
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier122 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier122);
                }
                if (identifier123 != null && identifier123.Count > 0) {
                    foreach (var i in identifier123) {
                        if (i == null) continue;
                        writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            /// <summary>
            /// A repeated tag 1 keeps the last name. Tag-2 entries are appended to any list already
            /// present.
            /// </summary>
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1: {
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier122 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Name");
                        }
                            break;
                        case 2: {
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier123 == null) {
                                    identifier123 = new System.Collections.Generic.List<identifier76.identifier87>();
                                }
                                identifier123.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(2, "Arguments");
                        }
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
            /// <summary>
            /// An entry with name set and two non-null arguments measures GetTagSize(1) plus the
            /// name's string size, plus twice GetTagSize(2) plus each argument's message size.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier122 != null) {
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier122);
                }
                if (identifier123 != null && identifier123.Count > 0) {
                    foreach (var i in identifier123) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for the identifier104 request, built the same way as identifier103. It sends call
        /// number 13 and converts the identifier112 reply.
        /// </summary>
        public abstract class identifier124<T> {
            public identifier76 Channel;
            /// <summary>
            /// Set on the first CallAsync and never reset in this class, so each instance allows
            /// one async call.
            /// </summary>
            private bool inUse = false;
			private Callback<T> onSuccess; 
			
			public string GameId;
			public string ConnectionId;
			/// <summary>
			/// Turned into the request's identifier87 list by identifier0.Convert when the request
			/// is built, as ClientInfo is.
			/// </summary>
			public System.Collections.Generic.Dictionary<string,string> AuthenticationArguments;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			public System.Collections.Generic.Dictionary<string,string> ClientInfo;
			/// <summary>
			/// Assigned into the request without conversion, and written as repeated tag-7 strings.
			/// </summary>
			public System.Collections.Generic.List<string> PlayCodes;
            public abstract T Convert(identifier76.identifier112 output);
            /// <summary>
            /// Builds the request from the current fields and blocks on Channel.Call. The reply
            /// goes through Convert before it is returned.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<identifier76.identifier104, identifier76.identifier112, PlayerIOError>(13, new identifier76.identifier104() {
					identifier105 = GameId,
					identifier106 = ConnectionId,
					identifier107 = identifier0.Convert(AuthenticationArguments),
					identifier108 = PlayerInsightSegments,
					identifier109 = ClientAPI,
					identifier110 = identifier0.Convert(ClientInfo),
					identifier111 = PlayCodes,
				}));
            }
			/// <summary>
			/// Marks the instance in use and stores onSuccess before sending, so the reply handler
			/// always sees the callback. A second call throws.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier76.identifier104, identifier76.identifier112, PlayerIOError>(13, new identifier76.identifier104() {
						identifier105 = GameId,
						identifier106 = ConnectionId,
						identifier107 = identifier0.Convert(AuthenticationArguments),
						identifier108 = PlayerInsightSegments,
						identifier109 = ClientAPI,
						identifier110 = identifier0.Convert(ClientInfo),
						identifier111 = PlayCodes,
					}, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Converts the reply and then invokes onSuccess if it was given. Convert runs even
			/// without a callback.
			/// </summary>
			private void success(identifier112 output) {
				T ret = Convert(output);
				if(onSuccess != null) {
					onSuccess(ret);
				}
			}
        }

        public partial class identifier125 : MPB.identifier954 {
            /// <summary>
            /// Token and total from the last size count, compared by reference.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            public string identifier126 {
                get {
                    return firstString;
                }
                set {
                    firstString = value;
                }
            }
            private string firstString = null;
            public string identifier127 {
                get {
                    return secondString;
                }
                set {
                    secondString = value;
                }
            }
            private string secondString = null;
            /// <summary>
            /// Sent under tag 3 as a varint only when true.
            /// </summary>
            public bool identifier128 {
                get {
                    return firstFlag;
                }
                set {
                    firstFlag = value;
                }
            }
            private bool firstFlag = false;
            /// <summary>
            /// Repeated identifier87 entries, each written under tag 4. Null entries are skipped.
            /// </summary>
            public System.Collections.Generic.List<identifier76.identifier87> identifier129 {
                get {
                    return arguments;
                }
                set {
                    arguments = value;
                }
            }
            private System.Collections.Generic.List<identifier76.identifier87> arguments;
            public bool identifier130 {
                get {
                    return secondFlag;
                }
                set {
                    secondFlag = value;
                }
            }
            private bool secondFlag = false;
            /// <summary>
            /// Writes tags 1 to 5 in order. Strings are written only when non-null, the bools only
            /// when true, and tag-4 entries only for a non-empty list, once per non-null element.
            /// </summary>
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier126 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier126);
                }
                if (identifier127 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier127);
                }
                if (identifier128 != false) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteBool(identifier128);
                }
                if (identifier129 != null && identifier129.Count > 0) {
                    foreach (var i in identifier129) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                // Written after the tag-4 list, which keeps the fields in ascending tag order.
                if (identifier130 != false) {
                    writer.WriteTag(5, MPB.identifier958.Varint);
                    writer.WriteBool(identifier130);
                }
            }
        }
    }
}
