/*
 * Declares the message types and caller classes used for connection commands, with each message
 * encoding itself in a protobuf-style tag/value wire format. Every message type exposes the same
 * three operations: Serialize writes only the fields that are set, Deserialize reads tagged fields
 * back and skips unknown ones, and CalculateSize computes the encoded length and caches it against
 * an identity token. The caller classes copy their public fields into a request message and pass
 * it to Channel.Call together with a numeric identifier. They then either return the converted
 * reply synchronously or deliver it through callbacks.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal
{
	public abstract partial class ConnectionIO
	{
		#region ConnectionCommands
		public partial class Notification : MPB.BaseMessage
		{
			/// <summary>
			/// Writes each field as a tag followed by its value, in field order 1, 2, 3. Null
			/// strings and null or empty lists write nothing, so an absent field and a null field
			/// encode the same way. The sizeCacheId is passed down to each nested DataObject so
			/// that nested sizes are looked up under the same token.
			/// </summary>
			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (Recipient != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(Recipient);
				}
				
				if (EndpointType != null)
				{
					writer.WriteTag(2, MPB.WireType.LengthDelimited);
					writer.WriteString(EndpointType);
				}
				
				if (Data != null && Data.Count > 0)
				{
					// Each list element gets its own field-3 tag. A null element is dropped
					// silently, so a list of three items with one null encodes as two entries.
					foreach (var dataelement in Data) {
						if (dataelement != null) {
							writer.WriteTag(3, MPB.WireType.LengthDelimited);
							writer.WriteMessage(dataelement, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Reads headers until ReadHeader reports no more input, then dispatches on the field
			/// number. A scalar field that appears twice keeps the last value read.
			/// </summary>
			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							// A known field number that arrives with the wrong wire type is
							// treated as corrupt input and throws. It is not skipped.
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "Recipient");

							Recipient = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "EndpointType");

							EndpointType = reader.ReadString();

							break;
						}
						case 3:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(3, "Data");

							// Repeated entries are appended, so deserializing into an object whose
							// Data list is already filled adds to the old entries rather than
							// replacing them.
							if (Data == null)
								Data = new List<DataObject>();
							Data.Add(reader.ReadMessage<DataObject>(new DataObject()));
							
							break;
						}
						default:
						{
							// Unknown field numbers are skipped using their wire type, so newer
							// peers can add fields without breaking this reader.
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			/// <summary>
			/// Returns the encoded byte count that Serialize will produce, and the sum must stay in
			/// step with Serialize's field order and conditions. A fresh instance starts with a
			/// null token and a size of 0, so calling with a null id returns 0 without computing.
			/// Callers therefore pass a non-null token for each serialization pass.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// Compares tokens by reference. After a field changes, a new token must be used,
				// or the stale cached size is returned.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (Recipient != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(Recipient);
				}
				
				if (EndpointType != null)
				{
					size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetStringSize(EndpointType);
				}
				
				if (Data != null && Data.Count > 0)
				{
					foreach (var dataelement in Data) {
						if (dataelement != null) {
							// Uses the same skip rules as Serialize. Null elements add nothing,
							// and each counted element adds one tag plus its own length-prefixed
							// message size, computed under the same token.
							size += MPB.WriteBuffer.GetTagSize(3) + MPB.WriteBuffer.GetMessageSize(dataelement, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}

		/// <summary>
		/// Reply message with no fields. It encodes to nothing and has a size of 0.
		/// </summary>
		public class SendOut : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				// Every incoming field is unknown to this type, so all of them are skipped and
				// nothing is stored.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
							reader.Skip(fieldNumber, wireType);
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}
		
		/// <summary>
		/// Sends a list of Notification entries through Channel with identifier 219, using a Send
		/// message built from the caller's Notifications field.
		/// </summary>
		public class SendCaller
		{
			#region Inherited Code
			public ConnectionIO Channel;

			/// <summary>
			/// Set by the first CallAsync and not cleared anywhere in this class, so any later
			/// CallAsync on the same instance throws. Call does not check this flag.
			/// </summary>
			private bool inUse;

			private Callback onSuccess;

			public List<Notification>     Notifications;
			
			/// <summary>
			/// Makes the synchronous call and discards the SendOut reply. Any failure surfaces from
			/// Channel.Call itself.
			/// </summary>
			public void Call()
			{
				Channel.Call<Send, SendOut, PlayerIOError>(219, new Send()
				{
					Notifications = this.Notifications
				});
			}

			/// <summary>
			/// Stores onSuccess before calling so that the private success method can reach it once
			/// the reply arrives. onError goes straight to the channel.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new Exception("Caller already in use");
				inUse = true;

				this.onSuccess = onSuccess;
				// The Notifications list is handed over by reference, not copied, so changing it
				// before the send is encoded changes what is sent.
				Channel.Call<Send, SendOut, PlayerIOError>(219, new Send()
				{
					Notifications = this.Notifications
				}, this.success, onError);
			}

			/// <summary>
			/// Ignores the empty SendOut reply and only signals completion. A null onSuccess is
			/// allowed and simply skipped.
			/// </summary>
			private void success(SendOut output)
			{
				if (onSuccess!=null)
					onSuccess();
			}
			#endregion
		}
		
		/// <summary>
		/// Request message for identifier 222. It carries an optional version string, a repeated
		/// Endpoint list and a boolean flag.
		/// </summary>
		public class Subscribe : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public string LastVersion
			{ get; set; }

			public List<Endpoint> Endpoints
			{ get; set; }

			public bool Enabled
			{ get; set; }
			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (LastVersion != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							writer.WriteTag(2, MPB.WireType.LengthDelimited);
							writer.WriteMessage(endpointselement, sizeCacheId);
						}
					}
				}
				
				// Only true is written. Because Deserialize leaves Enabled at its default false
				// when field 3 is absent, both values still round-trip.
				if (Enabled != false)
				{
					writer.WriteTag(3, MPB.WireType.Varint);
					writer.WriteBool(Enabled);
				}
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "LastVersion");

							LastVersion = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "Endpoints");

							if (Endpoints == null)
								Endpoints = new List<Endpoint>();
							Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
							
							break;
						}
						case 3:
						{
							// Booleans travel as varints, so a length-delimited field 3 is
							// rejected with an exception.
							if (wireType != MPB.WireType.Varint)
								throw new Exceptions.PBWireTypeException(3, "Enabled");

							Enabled = reader.ReadBool();

							break;
						}
						default:
						{
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			/// <summary>
			/// For example, LastVersion "v", one Endpoint and Enabled true give
			/// GetTagSize(1)+GetStringSize("v"), plus GetTagSize(2)+GetMessageSize(endpoint), plus
			/// GetTagSize(3)+GetBoolSize(true). With Enabled false, the last term is left out.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (LastVersion != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(LastVersion);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetMessageSize(endpointselement, sizeCacheId);
						}
					}
				}
				
				if (Enabled != false)
				{
					size += MPB.WriteBuffer.GetTagSize(3) + MPB.WriteBuffer.GetBoolSize(Enabled);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}

		/// <summary>
		/// Nested message that names one endpoint by a type string and an identifier string. It is
		/// used inside the Subscribe and UpdateState lists.
		/// </summary>
		public class Endpoint : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public string Type
			{ get; set; }

			public string Identifier
			{ get; set; }

			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (Type != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(Type);
				}
				
				if (Identifier != null)
				{
					writer.WriteTag(2, MPB.WireType.LengthDelimited);
					writer.WriteString(Identifier);
				}
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "Type");

							Type = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "Identifier");

							Identifier = reader.ReadString();

							break;
						}
						default:
						{
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			/// <summary>
			/// For Type "chat" with a null Identifier, only GetTagSize(1)+GetStringSize("chat") is
			/// counted, which matches Serialize writing only field 1.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (Type != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(Type);
				}
				
				if (Identifier != null)
				{
					size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetStringSize(Identifier);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}

		/// <summary>
		/// Reply to Subscribe, holding a version string and a repeated EndpointState list that
		/// Deserialize fills in order of arrival.
		/// </summary>
		public class SubscribeOut : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public string Version
			{ get; set; }

			public List<EndpointState> Endpoints
			{ get; set; }

			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (Version != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							writer.WriteTag(2, MPB.WireType.LengthDelimited);
							writer.WriteMessage(endpointselement, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "Version");

							Version = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "Endpoints");

							if (Endpoints == null)
								Endpoints = new List<EndpointState>();
							Endpoints.Add(reader.ReadMessage<EndpointState>(new EndpointState()));
							
							break;
						}
						default:
						{
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (Version != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(Version);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetMessageSize(endpointselement, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}
		
		/// <summary>
		/// Generic caller for identifier 222. Subclasses supply Convert, which turns the
		/// SubscribeOut reply into the caller's result type T.
		/// </summary>
		public abstract class SubscribeCaller<T>
		{
			#region Inherited Code
			public ConnectionIO Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public string                 LastVersion;
			public List<Endpoint>         Endpoints;
			public bool                   Enabled;
			
			/// <summary>
			/// Builds the Subscribe message from the three public fields, waits for the reply and
			/// returns Convert applied to it. Endpoints is shared by reference with the message.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<Subscribe, SubscribeOut, PlayerIOError>(222, new Subscribe()
				{
					LastVersion = this.LastVersion,
					Endpoints   = this.Endpoints,
					Enabled     = this.Enabled
				}));
			}

			/// <summary>
			/// Works like Call, but the reply goes through success, which converts it before
			/// invoking the user callback. A second CallAsync on the same instance throws.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new Exception("Caller already in use");
				inUse = true;

				this.onSuccess = onSuccess;
				Channel.Call<Subscribe, SubscribeOut, PlayerIOError>(222, new Subscribe()
				{
					LastVersion = this.LastVersion,
					Endpoints   = this.Endpoints,
					Enabled     = this.Enabled
				}, this.success, onError);
			}

			private void success(SubscribeOut output)
			{
				// Convert runs even when onSuccess is null, so any side effects or exceptions in
				// Convert still happen.
				T outT = Convert(output);
				if (onSuccess!=null)
					onSuccess(outT);
			}
			#endregion
			public abstract T Convert(SubscribeOut output);
		}
		
		/// <summary>
		/// Request message for identifier 225. It has the same first two fields as Subscribe but no
		/// Enabled flag.
		/// </summary>
		public class UpdateState : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public string LastVersion
			{ get; set; }

			public List<Endpoint> Endpoints
			{ get; set; }

			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (LastVersion != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				
				// Null elements in Endpoints are omitted, matching the skip in CalculateSize so
				// that the computed size and the written bytes agree.
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							writer.WriteTag(2, MPB.WireType.LengthDelimited);
							writer.WriteMessage(endpointselement, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "LastVersion");

							LastVersion = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "Endpoints");

							if (Endpoints == null)
								Endpoints = new List<Endpoint>();
							Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
							
							break;
						}
						default:
						{
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (LastVersion != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(LastVersion);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetMessageSize(endpointselement, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}

		/// <summary>
		/// Reply to UpdateState, with the same layout as SubscribeOut: a version string in field 1
		/// and repeated EndpointState entries in field 2.
		/// </summary>
		public class UpdateStateOut : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public string Version
			{ get; set; }

			public List<EndpointState> Endpoints
			{ get; set; }

			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (Version != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							writer.WriteTag(2, MPB.WireType.LengthDelimited);
							writer.WriteMessage(endpointselement, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "Version");

							Version = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "Endpoints");

							if (Endpoints == null)
								Endpoints = new List<EndpointState>();
							Endpoints.Add(reader.ReadMessage<EndpointState>(new EndpointState()));
							
							break;
						}
						default:
						{
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (Version != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(Version);
				}
				
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var endpointselement in Endpoints) {
						if (endpointselement != null) {
							size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetMessageSize(endpointselement, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}
		
		/// <summary>
		/// Generic caller for identifier 225. It follows the same single-use and Convert pattern as
		/// SubscribeCaller, sending LastVersion and Endpoints.
		/// </summary>
		public abstract class UpdateStateCaller<T>
		{
			#region Inherited Code
			public ConnectionIO Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public string                 LastVersion;
			public List<Endpoint>         Endpoints;
			
			public T Call()
			{
				return Convert(Channel.Call<UpdateState, UpdateStateOut, PlayerIOError>(225, new UpdateState()
				{
					LastVersion = this.LastVersion,
					Endpoints   = this.Endpoints
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new Exception("Caller already in use");
				inUse = true;

				this.onSuccess = onSuccess;
				Channel.Call<UpdateState, UpdateStateOut, PlayerIOError>(225, new UpdateState()
				{
					LastVersion = this.LastVersion,
					Endpoints   = this.Endpoints
				}, this.success, onError);
			}

			/// <summary>
			/// Converts before notifying. An exception thrown by Convert prevents onSuccess from
			/// running.
			/// </summary>
			private void success(UpdateStateOut output)
			{
				T outT = Convert(output);
				if (onSuccess!=null)
					onSuccess(outT);
			}
			#endregion
			public abstract T Convert(UpdateStateOut output);
		}
		
		/// <summary>
		/// Request message with a type string, a repeated DataObject list and a repeated list of
		/// recipient strings, each list encoded as one field per element.
		/// </summary>
		public class Request : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public string RequestType
			{ get; set; }

			public List<DataObject> RequestData
			{ get; set; }

			public List<string> RequestRecipients
			{ get; set; }
			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
				if (RequestType != null)
				{
					writer.WriteTag(1, MPB.WireType.LengthDelimited);
					writer.WriteString(RequestType);
				}
				
				if (RequestData != null && RequestData.Count > 0)
				{
					foreach (var requestdataelement in RequestData) {
						if (requestdataelement != null) {
							writer.WriteTag(2, MPB.WireType.LengthDelimited);
							writer.WriteMessage(requestdataelement, sizeCacheId);
						}
					}
				}
				
				// Each recipient string gets its own field-3 tag. Null strings are skipped, so
				// ["a", null, "b"] encodes as two entries.
				if (RequestRecipients != null && RequestRecipients.Count > 0)
				{
					foreach (var requestrecipientselement in RequestRecipients) {
						if (requestrecipientselement != null) {
							writer.WriteTag(3, MPB.WireType.LengthDelimited);
							writer.WriteString(requestrecipientselement);
						}
					}
				}
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(1, "RequestType");

							RequestType = reader.ReadString();

							break;
						}
						case 2:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(2, "RequestData");

							if (RequestData == null)
								RequestData = new List<DataObject>();
							RequestData.Add(reader.ReadMessage<DataObject>(new DataObject()));
							
							break;
						}
						case 3:
						{
							if (wireType != MPB.WireType.LengthDelimited)
								throw new Exceptions.PBWireTypeException(3, "RequestRecipients");

							// Recipient strings read from repeated field-3 entries are appended in
							// wire order, creating the list on first use.
							if (RequestRecipients == null)
								RequestRecipients = new List<string>();
							RequestRecipients.Add(reader.ReadString());
							
							break;
						}
						default:
						{
							reader.Skip(fieldNumber, wireType);
							break;
						}
					}
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				if (RequestType != null)
				{
					size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetStringSize(RequestType);
				}
				
				if (RequestData != null && RequestData.Count > 0)
				{
					foreach (var requestdataelement in RequestData) {
						if (requestdataelement != null) {
							size += MPB.WriteBuffer.GetTagSize(2) + MPB.WriteBuffer.GetMessageSize(requestdataelement, sizeCacheId);
						}
					}
				}
				
				if (RequestRecipients != null && RequestRecipients.Count > 0)
				{
					foreach (var requestrecipientselement in RequestRecipients) {
						if (requestrecipientselement != null) {
							size += MPB.WriteBuffer.GetTagSize(3) + MPB.WriteBuffer.GetStringSize(requestrecipientselement);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}

		/// <summary>
		/// Empty reply message. Deserialize discards every field and the encoded size is always 0.
		/// </summary>
		public class RequestOut : MPB.BaseMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MPB.OutputBuffer writer, object sizeCacheId)
			{
			}

			public void Deserialize(MPB.ReadBuffer reader)
			{
				int fieldNumber;
				MPB.WireType wireType;
				
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
							reader.Skip(fieldNumber, wireType);
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				
				return size;
			}
		}
		
		public partial class RequestCaller
		{
			#region Inherited Code
			public ConnectionIO Channel;

			private bool inUse;

			/// <summary>
			/// Takes no argument because RequestOut carries no data to pass on.
			/// </summary>
			private Callback onSuccess;

			public string                      RequestType;
			/// <summary>
			/// Holds string key/value pairs, unlike the Request message, whose RequestData is a
			/// list of DataObject.
			/// </summary>
			public Dictionary<string, string> RequestData;
			public List<string>               RequestRecipients;
			#endregion
		}
		#endregion
	}
}
