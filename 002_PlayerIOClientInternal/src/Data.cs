/*
 * Defines request and response messages for remote powerup, purchase and purchase-confirmation
 * calls, plus generic caller classes that send them. Each message writes its fields under numbered
 * tags through MPBWriter, reads them back with MPBReader while skipping unknown tags, and computes
 * its encoded size, caching the result under a size-cache identifier. The caller classes copy
 * their public fields into a request, send it with a fixed method number through Channel.Call, and
 * pass the response to an abstract Convert. In CallAsync a caller sets inUse and nothing shown
 * clears it, so a second CallAsync on the same instance throws.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal.MPB;

#pragma warning disable 1591

namespace PlayerIOClient.Internal
{
	public abstract partial class Data
	{
		public partial class AddPowerupV2Message : IMessage
		{
			/// <summary>
			/// Sums, for each non-null entry in Items, the tag-1 size plus the nested message size.
			/// It adds the tag-2 bool only when StoreItems is true, so a false flag adds nothing. A
			/// null or empty Items list with StoreItems false gives 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by reference identity of the id object. A repeated id returns
				// the stored size even if fields changed since, so callers must use a fresh id
				// after mutating the message.
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (Items != null && 0 < Items.Count)
				{
					foreach (var current in Items)
					{
						if (current != null)
						{
							// The same sizeCacheId is passed down so each nested message can cache
							// its own size for this pass.
							size += MPBConvert.GetTagSize(1) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				if (StoreItems)
				{
					size += MPBConvert.GetTagSize(2) + MPBConvert.GetBoolSize(StoreItems);
				}
				// Cache only after the full sum is known, so an exception while sizing leaves the
				// earlier cache entry intact.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// One item: a string key under tag 1 and any number of payload messages, each under its
		/// own tag 2.
		/// </summary>
		public class ItemMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string itemKey;

			private List<PayloadMessage> payload;

			public string ItemKey
			{
				get
				{
					return itemKey;
				}
				set
				{
					itemKey = value;
				}
			}

			public List<PayloadMessage> Payload
			{
				get
				{
					return payload;
				}
				set
				{
					payload = value;
				}
			}

			/// <summary>
			/// Field order and null skipping match CalculateSize exactly. Any difference would make
			/// the computed length disagree with the bytes actually written. A null ItemKey omits
			/// field 1 entirely.
			/// </summary>
			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (ItemKey != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ItemKey);
				}
				if (Payload != null && 0 < Payload.Count)
				{
					// Null entries in Payload are skipped, so they vanish on the wire and are not
					// counted in the size.
					foreach (var current in Payload)
					{
						if (current != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Reads headers until ReadHeader reports no more, so fields may arrive in any order. A
			/// known tag with the wrong wire type throws WireFormat.Error, and unknown tags are
			/// skipped rather than rejected.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								ItemKey = reader.ReadString();
							}
							else
							{
								throw new WireFormat.Error(1, "ItemKey");
							}
							break;
						case 2:
							if (wire == WireType.LengthDelimited)
							{
								// The list is created lazily, so Payload stays null when no tag 2
								// arrives. An existing list is appended to, not cleared, so
								// reusing an instance accumulates entries.
								if (Payload == null)
								{
									Payload = new List<PayloadMessage>();
								}
								// Each tag-2 occurrence decodes into a fresh PayloadMessage, so
								// repeated fields become separate list entries.
								Payload.Add(reader.ReadMessage(new PayloadMessage()));
							}
							else
							{
								throw new WireFormat.Error(2, "Payload");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// Mirrors Serialize field for field: tag plus string size for ItemKey, then tag plus
			/// nested size for each non-null payload. With ItemKey null and Payload empty the
			/// result is 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (ItemKey != null)
				{
					size += MPBConvert.GetTagSize(1) + MPBConvert.GetStringSize(ItemKey);
				}
				if (Payload != null && 0 < Payload.Count)
				{
					foreach (var current in Payload)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(2) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response of the add-powerup call: a single VaultMessage under tag 1, or nothing when it
		/// is null.
		/// </summary>
		public class VaultContentsMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private VaultMessage vaultContents;

			public VaultMessage VaultContents
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			/// <summary>
			/// A repeated tag 1 replaces the earlier VaultContents instead of merging into it,
			/// because each read uses a new VaultMessage.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								VaultContents = reader.ReadMessage(new VaultMessage());
							}
							else
							{
								throw new WireFormat.Error(1, "VaultContents");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// Size is 0 when VaultContents is null. Otherwise it is the tag-1 size plus the nested
			/// vault size, which is cached under the same id.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (VaultContents != null)
				{
					size += MPBConvert.GetTagSize(1) + MPBConvert.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for remote method 175. Subclasses supply Convert to turn the vault response into
		/// T. Channel, Items and StoreItems are public fields and must be set before calling.
		/// </summary>
		public abstract class AddPowerupV2V<T>
		{
			public Data Channel;

			/// <summary>
			/// Set by CallAsync before the request goes out and never cleared in this class, so it
			/// limits each instance to one asynchronous call.
			/// </summary>
			private bool inUse;

			private Callback<T> onSuccess;

			public List<ItemMessage> Items;

			public bool StoreItems;

			/// <summary>
			/// Applied to every successful response, for both the synchronous and the asynchronous
			/// path.
			/// </summary>
			public abstract T Convert(VaultContentsMessage output);

			/// <summary>
			/// Blocks on Channel.Call and converts the response directly. It does not check or set
			/// inUse, so it can run even while an asynchronous call is pending.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<AddPowerupV2Message, VaultContentsMessage, PlayerIOError>(175, new AddPowerupV2Message
				{
					Items = Items,
					StoreItems = StoreItems
				}));
			}

			/// <summary>
			/// Stores onSuccess before sending, so the success handler can find it when the
			/// response arrives.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					// Marked before the send, so a reentrant CallAsync during Channel.Call already
					// sees the flag and throws.
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AddPowerupV2Message, VaultContentsMessage, PlayerIOError>(175, new AddPowerupV2Message
					{
						Items = Items,
						StoreItems = StoreItems
					}, success, onError);
					return;
				}
				// Reached on any second CallAsync on the same instance, whether or not the first
				// one has finished.
				throw new Exception("Caller already in use");
			}

			/// <summary>
			/// Convert runs before the null check, so the response is converted even when no
			/// success callback was given.
			/// </summary>
			void success(VaultContentsMessage output)
			{
				var t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Request for method 178: zero or more items, each written as a nested message under tag
		/// 1. Null entries are dropped.
		/// </summary>
		public class UpdatePowerupMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private List<ItemMessage> items;

			public List<ItemMessage> Items
			{
				get
				{
					return items;
				}
				set
				{
					items = value;
				}
			}

			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (Items != null && 0 < Items.Count)
				{
					foreach (var current in Items)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Appends each tag-1 message to Items and creates the list only when the first one
			/// arrives. A wrong wire type throws.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								if (Items == null)
								{
									Items = new List<ItemMessage>();
								}
								Items.Add(reader.ReadMessage(new ItemMessage()));
							}
							else
							{
								throw new WireFormat.Error(1, "Items");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// For example, Items holding two items, one of them null, gives the tag-1 size plus
			/// the nested size of the single non-null item.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (Items != null && 0 < Items.Count)
				{
					foreach (var current in Items)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(1) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response of the update-powerup call, with the same single-vault layout under tag 1 as
		/// VaultContentsMessage.
		/// </summary>
		public class UpdatePowerupOutputMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private VaultMessage vaultContents;

			public VaultMessage VaultContents
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			/// <summary>
			/// A later tag 1 overwrites VaultContents, and unknown tags are skipped.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								VaultContents = reader.ReadMessage(new VaultMessage());
							}
							else
							{
								throw new WireFormat.Error(1, "VaultContents");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// Returns 0 with no vault. Otherwise it returns the tag size plus the nested vault
			/// size, cached per id.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (VaultContents != null)
				{
					size += MPBConvert.GetTagSize(1) + MPBConvert.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for remote method 178. It sends only Items and otherwise follows the same
		/// one-shot asynchronous pattern as the add-powerup caller.
		/// </summary>
		public abstract class UpdatePowerupV<T>
		{
			public Data Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public List<ItemMessage> Items;

			public abstract T Convert(UpdatePowerupOutputMessage output);

			public T Call()
			{
				return Convert(Channel.Call<UpdatePowerupMessage, UpdatePowerupOutputMessage, PlayerIOError>(178, new UpdatePowerupMessage
				{
					Items = Items
				}));
			}

			/// <summary>
			/// The inUse guard works as in the other callers: the first call sends, any later call
			/// throws.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<UpdatePowerupMessage, UpdatePowerupOutputMessage, PlayerIOError>(178, new UpdatePowerupMessage
					{
						Items = Items
					}, success, onError);
					return;
				}
				throw new Exception("Caller already in use");
			}

			/// <summary>
			/// The result is converted before the null check on onSuccess, so conversion errors
			/// surface even without a callback.
			/// </summary>
			void success(UpdatePowerupOutputMessage output)
			{
				var t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Purchase request: a provider string under tag 1, repeated argument messages under tag 2,
		/// and repeated items under tag 3.
		/// </summary>
		public class PurchaseItemMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string provider;

			private List<ArgumentMessage> purchaseArguments;

			private List<ItemMessage> items;

			public string Provider
			{
				get
				{
					return provider;
				}
				set
				{
					provider = value;
				}
			}

			public List<ArgumentMessage> PurchaseArguments
			{
				get
				{
					return purchaseArguments;
				}
				set
				{
					purchaseArguments = value;
				}
			}

			public List<ItemMessage> Items
			{
				get
				{
					return items;
				}
				set
				{
					items = value;
				}
			}

			/// <summary>
			/// Writes the fields in tag order 1, 2, 3, matching CalculateSize. Null Provider and
			/// null list entries are left out of both.
			/// </summary>
			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (Provider != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Provider);
				}
				if (PurchaseArguments != null && 0 < PurchaseArguments.Count)
				{
					foreach (var current in PurchaseArguments)
					{
						if (current != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
				if (Items != null && 0 < Items.Count)
				{
					foreach (var current in Items)
					{
						if (current != null)
						{
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Each list is created lazily on its first element, so a list with no matching tags
			/// stays null. A wrong wire type on tags 1 to 3 throws.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								Provider = reader.ReadString();
							}
							else
							{
								throw new WireFormat.Error(1, "Provider");
							}
							break;
						case 2:
							if (wire == WireType.LengthDelimited)
							{
								if (PurchaseArguments == null)
								{
									PurchaseArguments = new List<ArgumentMessage>();
								}
								PurchaseArguments.Add(reader.ReadMessage(new ArgumentMessage()));
							}
							else
							{
								throw new WireFormat.Error(2, "PurchaseArguments");
							}
							break;
						case 3:
							if (wire == WireType.LengthDelimited)
							{
								if (Items == null)
								{
									Items = new List<ItemMessage>();
								}
								Items.Add(reader.ReadMessage(new ItemMessage()));
							}
							else
							{
								throw new WireFormat.Error(3, "Items");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// Adds each present field's tag size to its encoded size. For example, with Provider
			/// null, no arguments and one non-null item, the result is the tag-3 size plus that
			/// item's size.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (Provider != null)
				{
					size += MPBConvert.GetTagSize(1) + MPBConvert.GetStringSize(Provider);
				}
				if (PurchaseArguments != null && 0 < PurchaseArguments.Count)
				{
					foreach (var current in PurchaseArguments)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(2) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				if (Items != null && 0 < Items.Count)
				{
					foreach (var current in Items)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(3) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Purchase response: repeated provider argument messages under tag 1.
		/// </summary>
		public class PurchaseItemOutputMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private List<ArgumentMessage> providerArguments;

			public List<ArgumentMessage> ProviderArguments
			{
				get
				{
					return providerArguments;
				}
				set
				{
					providerArguments = value;
				}
			}

			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (ProviderArguments != null && 0 < ProviderArguments.Count)
				{
					foreach (var current in ProviderArguments)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Appends every tag-1 argument to ProviderArguments, which stays null when the reply
			/// has none.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								if (ProviderArguments == null)
								{
									ProviderArguments = new List<ArgumentMessage>();
								}
								ProviderArguments.Add(reader.ReadMessage(new ArgumentMessage()));
							}
							else
							{
								throw new WireFormat.Error(1, "ProviderArguments");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// The size covers only the non-null arguments, matching the ones Serialize writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (ProviderArguments != null && 0 < ProviderArguments.Count)
				{
					foreach (var current in ProviderArguments)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(1) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for remote method 181. PurchaseArguments is held as a string dictionary and
		/// turned into argument messages only when a call is made.
		/// </summary>
		public abstract class PurchaseItemV<T>
		{
			public Data Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public string Provider;

			public Dictionary<string, string> PurchaseArguments;

			public List<ItemMessage> Items;

			public abstract T Convert(PurchaseItemOutputMessage output);

			/// <summary>
			/// The dictionary goes through the Convert extension to build the argument list.
			/// Provider and Items are passed unchanged.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<PurchaseItemMessage, PurchaseItemOutputMessage, PlayerIOError>(181, new PurchaseItemMessage
				{
					Provider = Provider,
					PurchaseArguments = PurchaseArguments.Convert(),
					Items = Items
				}));
			}

			/// <summary>
			/// The one-shot inUse rule applies here as in the other callers.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<PurchaseItemMessage, PurchaseItemOutputMessage, PlayerIOError>(181, new PurchaseItemMessage
					{
						Provider = Provider,
						PurchaseArguments = PurchaseArguments.Convert(),
						Items = Items
					}, success, onError);
					return;
				}
				throw new Exception("Caller already in use");
			}

			/// <summary>
			/// The converted result reaches onSuccess only when a callback was supplied.
			/// </summary>
			void success(PurchaseItemOutputMessage output)
			{
				var t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Confirmation request: a provider string under tag 1 and repeated provider arguments
		/// under tag 2.
		/// </summary>
		public class ConfirmPurchaseMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string provider;

			private List<ArgumentMessage> providerArguments;

			public string Provider
			{
				get
				{
					return provider;
				}
				set
				{
					provider = value;
				}
			}

			public List<ArgumentMessage> ProviderArguments
			{
				get
				{
					return providerArguments;
				}
				set
				{
					providerArguments = value;
				}
			}

			/// <summary>
			/// A null Provider or null argument entries are omitted. Tag 1 is written before tag 2,
			/// as CalculateSize assumes.
			/// </summary>
			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (Provider != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Provider);
				}
				if (ProviderArguments != null && 0 < ProviderArguments.Count)
				{
					foreach (var current in ProviderArguments)
					{
						if (current != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Tag 2 entries accumulate into a lazily created list. Tag 1 overwrites Provider when
			/// it is repeated.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								Provider = reader.ReadString();
							}
							else
							{
								throw new WireFormat.Error(1, "Provider");
							}
							break;
						case 2:
							if (wire == WireType.LengthDelimited)
							{
								if (ProviderArguments == null)
								{
									ProviderArguments = new List<ArgumentMessage>();
								}
								ProviderArguments.Add(reader.ReadMessage(new ArgumentMessage()));
							}
							else
							{
								throw new WireFormat.Error(2, "ProviderArguments");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// For example, with Provider set and no arguments, the result is the tag-1 size plus
			/// the string size of Provider.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (Provider != null)
				{
					size += MPBConvert.GetTagSize(1) + MPBConvert.GetStringSize(Provider);
				}
				if (ProviderArguments != null && 0 < ProviderArguments.Count)
				{
					foreach (var current in ProviderArguments)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(2) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Confirmation response: repeated provider results under tag 1 and an optional vault under
		/// tag 2.
		/// </summary>
		public class ProviderAndVaultMessage : IMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private List<ArgumentMessage> providerResults;

			private VaultMessage vaultContents;

			public List<ArgumentMessage> ProviderResults
			{
				get
				{
					return providerResults;
				}
				set
				{
					providerResults = value;
				}
			}

			public VaultMessage VaultContents
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			/// <summary>
			/// Results are written before the vault, the same order CalculateSize sums them in.
			/// </summary>
			public void Serialize(MPBWriter writer, object sizeCacheId)
			{
				if (ProviderResults != null && 0 < ProviderResults.Count)
				{
					foreach (var current in ProviderResults)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
				if (VaultContents != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			/// <summary>
			/// Results append to a lazily created list. A repeated tag 2 replaces VaultContents.
			/// </summary>
			public void Deserialize(MPBReader reader)
			{
				int tag;
				WireType wire;
				while (reader.ReadHeader(out tag, out wire))
				{
					switch (tag)
					{
						case 1:
							if (wire == WireType.LengthDelimited)
							{
								if (ProviderResults == null)
								{
									ProviderResults = new List<ArgumentMessage>();
								}
								ProviderResults.Add(reader.ReadMessage(new ArgumentMessage()));
							}
							else
							{
								throw new WireFormat.Error(1, "ProviderResults");
							}
							break;
						case 2:
							if (wire == WireType.LengthDelimited)
							{
								VaultContents = reader.ReadMessage(new VaultMessage());
							}
							else
							{
								throw new WireFormat.Error(2, "VaultContents");
							}
							break;
						default:
							reader.Skip(tag, wire);
							break;
					}
				}
			}

			/// <summary>
			/// For example, two results with one null plus a present vault gives the tag-1 size
			/// plus one result's size, plus the tag-2 size plus the vault's size.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				var size = 0;
				if (ProviderResults != null && 0 < ProviderResults.Count)
				{
					foreach (var current in ProviderResults)
					{
						if (current != null)
						{
							size += MPBConvert.GetTagSize(1) + MPBConvert.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				if (VaultContents != null)
				{
					size += MPBConvert.GetTagSize(2) + MPBConvert.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for remote method 184. It converts the ProviderArguments dictionary into argument
		/// messages and hands the result-and-vault response to Convert.
		/// </summary>
		public abstract class ConfirmPurchaseV<T>
		{
			public Data Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public string Provider;

			public Dictionary<string, string> ProviderArguments;

			public abstract T Convert(ProviderAndVaultMessage output);

			/// <summary>
			/// Sends synchronously without touching inUse, then converts the reply.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<ConfirmPurchaseMessage, ProviderAndVaultMessage, PlayerIOError>(184, new ConfirmPurchaseMessage
				{
					Provider = Provider,
					ProviderArguments = ProviderArguments.Convert()
				}));
			}

			/// <summary>
			/// Only the first CallAsync on an instance sends a request. Every later one throws.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<ConfirmPurchaseMessage, ProviderAndVaultMessage, PlayerIOError>(184, new ConfirmPurchaseMessage
					{
						Provider = Provider,
						ProviderArguments = ProviderArguments.Convert()
					}, success, onError);
					return;
				}
				throw new Exception("Caller already in use");
			}

			/// <summary>
			/// Calls onSuccess only when one is set, after Convert has already run.
			/// </summary>
			void success(ProviderAndVaultMessage output)
			{
				var t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		public partial class GameFsPathMessage : IMessage
		{
			/// <summary>
			/// Holds a path string and an unsigned version number. The two cache fields follow the
			/// same per-id size caching used by the other messages.
			/// </summary>
			private object cachedSizeId;

			private int cachedSize;

			private string path;

			private uint version;

			public string Path
			{
				get
				{
					return path;
				}
				set
				{
					path = value;
				}
			}

			public uint Version
			{
				get
				{
					return version;
				}
				set
				{
					version = value;
				}
			}
		}
	}
}
