/*
 * Defines the request and response messages for several numbered channel calls, plus a small
 * caller class for each call. Each message class writes only its non-default fields with
 * MessageWriter, reads them back by tag with MessageReader, and caches its computed size under the
 * sizeCacheId object it was last asked about. A caller copies its public fields into a fresh
 * request message and passes it to Channel.Call with a fixed number, either synchronously or with
 * callbacks. On the async path a private success method adapts the typed response into the user's
 * callback, and the generic callers first run the abstract Convert to turn the response into T.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PlayerIOClient.Internal;
using PlayerIOClient.Internal.MPB;
using PlayerIOClient;

namespace PlayerIOClient.Internal {
public abstract partial class PlayerIOChannel
{

#pragma warning disable 0169, 0108, 0162, 0219, 0383
public partial class CounterIncFields : IMessage
{

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    // Only fields that differ from their default are written: a null Key or a Count of 0 adds no
    // bytes, so a message with both unset serializes to nothing. Field 1 is always written before
    // field 2.
    if (Key != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(Key);
    }
    if (Count != 0) {
        writer.WriteTag(2, WireType.Varint);
        writer.WriteUInt32(Count);
    }
}

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    // Reads headers until ReadHeader reports no more input. Unknown tags are skipped rather than
    // rejected. If a tag appears twice, the later value overwrites the earlier one.
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                Key = reader.ReadString();
            } else {
                // A known tag with the wrong wire type aborts the whole read with an exception
                // that names the tag and the field.
                throw new ProtocolBufferException.InvalidWireTypeException(1, "Key");
            }
            break;
        case 2:
            if (wt == WireType.Varint) {
                Count = reader.ReadUInt32();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(2, "Count");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    // The comparison is reference equality on object, so a cached size is reused only when the
    // exact same id object is passed again. If fields change between calls with the same id, the
    // old size comes back, so pass a new id object after mutating.
    if (cachedSizeId == sizeCacheId) {
        return cachedSize;
    }
    // The conditions here mirror those in Serialize exactly, so the size counts only bytes that
    // are actually written. For example, with Key null and Count 5, only the tag for field 2 and
    // the varint size of 5 are added.
    int res = 0;
    if (Key != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(Key);
    }
    if (Count != 0) {
        res += MessageSizeCalculator.GetTagSize(2) + MessageSizeCalculator.GetUInt32Size(Count);
    }
    // The id and the size are stored together, so the cache check above is valid only for this
    // pair.
    cachedSizeId = sizeCacheId;
    cachedSize = res;
    return res;
}
}
/// <summary>
/// The response for the counter call carries no fields. It exists so Channel.Call has a concrete
/// message type to read into.
/// </summary>
public class CounterIncOutput : IMessage
{

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        // Every incoming field is skipped, so any response body is accepted, consumed and
        // discarded.
        reader.Skip(tag, wt);
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    // The size is always 0, but it still goes through the same caching as the other messages.
    int res = 0;
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// Set Channel, Key and Count, then use either Call or CallAsync. Both build the request from the
/// field values at the moment of the call.
/// </summary>
public class CounterInc
{
public Internal.PlayerIOChannel Channel;

private bool inUse = false;
private Callback onSuccess;

public string Key;
public uint Count;

public void Call() {
    // The synchronous path ignores the response entirely and neither checks nor sets inUse, so it
    // can be repeated freely on the same instance.
    this.Channel.Call<CounterIncFields, CounterIncOutput, PlayerIOError>(200, new CounterIncFields() { Key = this.Key, Count = this.Count });
}

public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    // In this class inUse only ever becomes true, so an instance accepts a single CallAsync. A
    // second attempt throws, even after the first one has finished.
    if (!this.inUse) {
        this.inUse = true;
        // onSuccess is stored before Channel.Call runs, so it is already in place if the response
        // callback fires during that call.
        this.onSuccess = onSuccess;
        // The private success wrapper adapts the typed response callback to the user's
        // parameterless one. onError is passed straight through to the channel.
        this.Channel.Call<CounterIncFields, CounterIncOutput, PlayerIOError>(200, new CounterIncFields() { Key = this.Key, Count = this.Count }, new Callback<CounterIncOutput>(this.success), onError);
    } else {
        throw new System.Exception("Caller already in use");
    }
}

private void success(CounterIncOutput output) {
    // The null check lets a caller pass null when it doesn't need to be notified of success.
    if (this.onSuccess != null) {
        this.onSuccess();
    }
}}
/// <summary>
/// The request for call 203 carries a single optional string, PartnerId, as field 1.
/// </summary>
public class GetPartnerVerificationFields : IMessage
{
private string partnerId;
public string PartnerId {
    get { return this.partnerId; }
    set { this.partnerId = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    // Only a null PartnerId is omitted. An empty string is not null, so it still gets a tag and is
    // written.
    if (PartnerId != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(PartnerId);
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                PartnerId = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "PartnerId");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    // The same reference-equality size cache applies here: reusing an id after changing PartnerId
    // returns the old size.
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (PartnerId != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(PartnerId);
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// An empty response: Deserialize skips every field it meets and the size is always 0.
/// </summary>
public class GetPartnerVerificationOutput : IMessage
{

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        reader.Skip(tag, wt);
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// The caller for call 203 follows the same pattern as CounterInc. The response is ignored, and
/// success reports only that the call completed.
/// </summary>
public class GetPartnerVerification
{
public Internal.PlayerIOChannel Channel;

private bool inUse = false;
private Callback onSuccess;

public string PartnerId;

public void Call() {
    // A fresh request is built from PartnerId at call time. Later changes to the field do not
    // affect a call already made.
    this.Channel.Call<GetPartnerVerificationFields, GetPartnerVerificationOutput, PlayerIOError>(203, new GetPartnerVerificationFields() { PartnerId = this.PartnerId });
}

public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    // The guard works as in CounterInc: the first CallAsync sets inUse permanently, and any later
    // CallAsync on this instance throws.
    if (!this.inUse) {
        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<GetPartnerVerificationFields, GetPartnerVerificationOutput, PlayerIOError>(203, new GetPartnerVerificationFields() { PartnerId = this.PartnerId }, new Callback<GetPartnerVerificationOutput>(this.success), onError);
    } else {
        throw new System.Exception("Caller already in use");
    }
}

private void success(GetPartnerVerificationOutput output) {
    // The user's onSuccess may be null, in which case a successful response is silently dropped.
    if (this.onSuccess != null) {
        this.onSuccess();
    }
}}
/// <summary>
/// The request for call 213 carries only LastVersion, as field 1, and is omitted when null.
/// </summary>
public class GetPartnerEndpointsFields : IMessage
{
private string lastVersion;
public string LastVersion {
    get { return this.lastVersion; }
    set { this.lastVersion = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    // With LastVersion null the request is empty, and the size computed below is 0.
    if (LastVersion != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(LastVersion);
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                LastVersion = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "LastVersion");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (LastVersion != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(LastVersion);
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// The response for call 213 holds a Version string (field 1) and any number of Endpoint messages,
/// each as its own field-2 record.
/// </summary>
public class GetPartnerEndpointsOutput : IMessage
{
private string version;
public string Version {
    get { return this.version; }
    set { this.version = value; }
}
private global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> endpoints;
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> Endpoints {
    get { return this.endpoints; }
    set { this.endpoints = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    if (Version != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(Version);
    }
    // Each non-null entry is written as a separate field-2 record with the same tag repeated. Null
    // entries are dropped, so the list [a, null, b] reads back as [a, b]. A null list and an empty
    // list both write nothing.
    if (Endpoints != null && Endpoints.Count > 0) {
        foreach (var entry in Endpoints) {
            if (entry != null) {
                writer.WriteTag(2, WireType.LengthDelimited);
                // The same sizeCacheId is passed down, so each nested Endpoint caches its size
                // under the id used for this whole pass.
                writer.WriteMessage(entry, sizeCacheId);
            }
        }
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                Version = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "Version");
            }
            break;
        case 2:
            if (wt == WireType.LengthDelimited) {
                // The list is created only when the first field-2 record arrives, so a response
                // with no endpoints leaves Endpoints null rather than empty. Records are appended,
                // so reading into an instance that already holds a list adds to it.
                if (Endpoints == null) Endpoints = new global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint>();
                // A new Endpoint is created for each record and filled by ReadMessage. Record
                // order on the wire becomes list order.
                Endpoints.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIOChannel.Endpoint>(new PlayerIOClient.Internal.PlayerIOChannel.Endpoint()));
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(2, "Endpoints");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (Version != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(Version);
    }
    if (Endpoints != null && Endpoints.Count > 0) {
        foreach (var entry in Endpoints) {
            if (entry != null) {
                // The nested sizes are computed with the same id that Serialize passes to
                // WriteMessage. The null check matches Serialize, so skipped entries are not
                // counted.
                res += MessageSizeCalculator.GetTagSize(2) + MessageSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
        }
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// One endpoint entry: a Type string, an Identifier string, a repeated list of KeyValuePair
/// configuration records, and an Enabled flag. It is used inside both the endpoints response and
/// the partner-info request and response.
/// </summary>
public class Endpoint : IMessage
{
private string type;
public string Type {
    get { return this.type; }
    set { this.type = value; }
}
private string identifier;
public string Identifier {
    get { return this.identifier; }
    set { this.identifier = value; }
}
private global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair> configuration;
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair> Configuration {
    get { return this.configuration; }
    set { this.configuration = value; }
}
private bool enabled;
public bool Enabled {
    get { return this.enabled; }
    set { this.enabled = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    if (Type != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(Type);
    }
    if (Identifier != null) {
        writer.WriteTag(2, WireType.LengthDelimited);
        writer.WriteString(Identifier);
    }
    // As with endpoints, each non-null configuration entry becomes its own field-3 record, and
    // null entries are skipped.
    if (Configuration != null && Configuration.Count > 0) {
        foreach (var entry in Configuration) {
            if (entry != null) {
                writer.WriteTag(3, WireType.LengthDelimited);
                writer.WriteMessage(entry, sizeCacheId);
            }
        }
    }
    // false is the default and is not written. A freshly constructed Endpoint starts with Enabled
    // false, so reading the result back restores the same value.
    if (Enabled != false) {
        writer.WriteTag(4, WireType.Varint);
        writer.WriteBool(Enabled);
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                Type = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "Type");
            }
            break;
        case 2:
            if (wt == WireType.LengthDelimited) {
                Identifier = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(2, "Identifier");
            }
            break;
        case 3:
            if (wt == WireType.LengthDelimited) {
                // Configuration is created lazily on the first field-3 record and appended to
                // after that. With no records it stays null.
                if (Configuration == null) Configuration = new global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair>();
                Configuration.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair>(new PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair()));
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(3, "Configuration");
            }
            break;
        case 4:
            if (wt == WireType.Varint) {
                // Field 4 must arrive as a varint, otherwise the read fails with the field name
                // "Enabled".
                Enabled = reader.ReadBool();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(4, "Enabled");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (Type != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(Type);
    }
    if (Identifier != null) {
        res += MessageSizeCalculator.GetTagSize(2) + MessageSizeCalculator.GetStringSize(Identifier);
    }
    if (Configuration != null && Configuration.Count > 0) {
        foreach (var entry in Configuration) {
            if (entry != null) {
                res += MessageSizeCalculator.GetTagSize(3) + MessageSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
        }
    }
    // This is counted only when Enabled is true, matching the condition in Serialize.
    if (Enabled != false) {
        res += MessageSizeCalculator.GetTagSize(4) + MessageSizeCalculator.GetBoolSize(Enabled);
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// This generic caller for call 213 leaves Convert to subclasses, which turn the raw response into
/// T. Call returns T directly, and CallAsync delivers T through the callback.
/// </summary>
public abstract class GetPartnerEndpoints<T>
{
public Internal.PlayerIOChannel Channel;

private bool inUse = false;
private Callback<T> onSuccess;

public string LastVersion;

public T Call() {
    // The synchronous response is passed through Convert before it is returned, so both paths hand
    // the user the same converted shape.
    return this.Convert(this.Channel.Call<GetPartnerEndpointsFields, GetPartnerEndpointsOutput, PlayerIOError>(213, new GetPartnerEndpointsFields() { LastVersion = this.LastVersion }));
}

public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
    // The one-shot guard works as in the other callers. The synchronous Call ignores it.
    if (!this.inUse) {
        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<GetPartnerEndpointsFields, GetPartnerEndpointsOutput, PlayerIOError>(213, new GetPartnerEndpointsFields() { LastVersion = this.LastVersion }, new Callback<GetPartnerEndpointsOutput>(this.success), onError);
    } else {
        throw new System.Exception("Caller already in use");
    }
}

/// <summary>
/// Convert runs on both the synchronous and the async path, and it must accept a response whose
/// Version or Endpoints may be null.
/// </summary>
public abstract T Convert(GetPartnerEndpointsOutput output);
private void success(GetPartnerEndpointsOutput output) {
    // On the async path Convert runs even when onSuccess is null, so any side effects of Convert
    // still happen.
    T data = this.Convert(output);
    if (this.onSuccess != null) {
        this.onSuccess(data);
    }
}}
/// <summary>
/// The request for call 216 has the same layout as the endpoints response, except that field 1 is
/// LastVersion.
/// </summary>
public class UpdatePartnerInfoFields : IMessage
{
private string lastVersion;
public string LastVersion {
    get { return this.lastVersion; }
    set { this.lastVersion = value; }
}
private global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> endpoints;
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> Endpoints {
    get { return this.endpoints; }
    set { this.endpoints = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    if (LastVersion != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(LastVersion);
    }
    // Only non-null entries are sent, each as its own field-2 record. A null or empty list sends
    // no endpoints.
    if (Endpoints != null && Endpoints.Count > 0) {
        foreach (var entry in Endpoints) {
            if (entry != null) {
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteMessage(entry, sizeCacheId);
            }
        }
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                LastVersion = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "LastVersion");
            }
            break;
        case 2:
            if (wt == WireType.LengthDelimited) {
                // The list is created lazily, so a request with no field-2 records leaves
                // Endpoints null.
                if (Endpoints == null) Endpoints = new global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint>();
                Endpoints.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIOChannel.Endpoint>(new PlayerIOClient.Internal.PlayerIOChannel.Endpoint()));
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(2, "Endpoints");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (LastVersion != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(LastVersion);
    }
    if (Endpoints != null && Endpoints.Count > 0) {
        foreach (var entry in Endpoints) {
            if (entry != null) {
                res += MessageSizeCalculator.GetTagSize(2) + MessageSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
        }
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// The response for call 216 has the same layout as the endpoints response: a Version string and
/// repeated Endpoint records.
/// </summary>
public class UpdatePartnerInfoOutput : IMessage
{
private string version;
public string Version {
    get { return this.version; }
    set { this.version = value; }
}
private global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> endpoints;
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> Endpoints {
    get { return this.endpoints; }
    set { this.endpoints = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    if (Version != null) {
        writer.WriteTag(1, WireType.LengthDelimited);
        writer.WriteString(Version);
    }
    // Serialization matches GetPartnerEndpointsOutput: non-null entries only, each written under
    // tag 2.
    if (Endpoints != null && Endpoints.Count > 0) {
        foreach (var entry in Endpoints) {
            if (entry != null) {
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteMessage(entry, sizeCacheId);
            }
        }
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                Version = reader.ReadString();
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "Version");
            }
            break;
        case 2:
            if (wt == WireType.LengthDelimited) {
                // Decoding works the same way: the list is created on first use and each record is
                // appended in wire order.
                if (Endpoints == null) Endpoints = new global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint>();
                Endpoints.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIOChannel.Endpoint>(new PlayerIOClient.Internal.PlayerIOChannel.Endpoint()));
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(2, "Endpoints");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (Version != null) {
        res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(Version);
    }
    if (Endpoints != null && Endpoints.Count > 0) {
        foreach (var entry in Endpoints) {
            if (entry != null) {
                res += MessageSizeCalculator.GetTagSize(2) + MessageSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
        }
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
/// <summary>
/// This generic caller for call 216 sends LastVersion and a list of endpoints, and subclasses
/// convert the response into T.
/// </summary>
public abstract class UpdatePartnerInfo<T>
{
public Internal.PlayerIOChannel Channel;

private bool inUse = false;
private Callback<T> onSuccess;

public string LastVersion;
/// <summary>
/// The request object holds this same list reference rather than a copy, so the endpoints sent are
/// whatever the list contains when the request is written.
/// </summary>
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Endpoint> Endpoints;

public T Call() {
    // The synchronous path builds the request, waits for the response, and converts it in a single
    // expression.
    return this.Convert(this.Channel.Call<UpdatePartnerInfoFields, UpdatePartnerInfoOutput, PlayerIOError>(216, new UpdatePartnerInfoFields() { LastVersion = this.LastVersion, Endpoints = this.Endpoints }));
}

public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
    // The one-shot guard works as in the other callers: a second CallAsync on this instance
    // throws.
    if (!this.inUse) {
        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<UpdatePartnerInfoFields, UpdatePartnerInfoOutput, PlayerIOError>(216, new UpdatePartnerInfoFields() { LastVersion = this.LastVersion, Endpoints = this.Endpoints }, new Callback<UpdatePartnerInfoOutput>(this.success), onError);
    } else {
        throw new System.Exception("Caller already in use");
    }
}

public abstract T Convert(UpdatePartnerInfoOutput output);
private void success(UpdatePartnerInfoOutput output) {
    // The converted value is computed first and then handed to onSuccess if one was supplied.
    T data = this.Convert(output);
    if (this.onSuccess != null) {
        this.onSuccess(data);
    }
}}
/// <summary>
/// A response made only of repeated Notification records under field 1.
/// </summary>
public class NotificationQueryOutput : IMessage
{
private global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Notification> notifications;
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Notification> Notifications {
    get { return this.notifications; }
    set { this.notifications = value; }
}

// message serialize
public void Serialize(MessageWriter writer, object sizeCacheId) {
    // Null notifications are skipped, and a null or empty list writes nothing.
    if (Notifications != null && Notifications.Count > 0) {
        foreach (var entry in Notifications) {
            if (entry != null) {
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteMessage(entry, sizeCacheId);
            }
        }
    }
}
private object CustomSizeCacheId;
private int CustomSize;

// message deserialize
public void Deserialize(MessageReader reader) {
    int tag;
    MPB.WireType wt;
    while (reader.ReadHeader(out tag, out wt)) {
        switch(tag) {
        default:
            reader.Skip(tag, wt);
            break;
        case 1:
            if (wt == WireType.LengthDelimited) {
                // Notifications stays null when the response contains no field-1 records.
                if (Notifications == null) Notifications = new global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Notification>();
                // Each record is decoded into a freshly constructed Notification and appended in
                // wire order.
                Notifications.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIOChannel.Notification>(new PlayerIOClient.Internal.PlayerIOChannel.Notification()));
            } else {
                throw new ProtocolBufferException.InvalidWireTypeException(1, "Notifications");
            }
            break;
        }
    }
}

// message get size
public int CalculateSize(object sizeCacheId) {
    if (CustomSizeCacheId == sizeCacheId) {
        return CustomSize;
    }
    int res = 0;
    if (Notifications != null && Notifications.Count > 0) {
        foreach (var entry in Notifications) {
            if (entry != null) {
                // Each counted entry adds one tag plus its nested size under the same sizeCacheId,
                // mirroring Serialize.
                res += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
        }
    }
    CustomSizeCacheId = sizeCacheId;
    CustomSize = res;
    return res;
}
}
public partial class Notification : IMessage
{
/// <summary>
/// Each Notification carries an Identifier string, a Buffer string and a list of KeyValuePair
/// parameters. NotificationQueryOutput creates one with new Notification() for each record it
/// reads.
/// </summary>
private string identifier;
public string Identifier {
    get { return this.identifier; }
    set { this.identifier = value; }
}
private string buffer;
public string Buffer {
    get { return this.buffer; }
    set { this.buffer = value; }
}
private global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair> parameters;
public global::System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair> Parameters {
    get { return this.parameters; }
    set { this.parameters = value; }
}
}
#pragma warning restore 0169, 0108, 0162, 0219, 0383
}
}
