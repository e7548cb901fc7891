/*
 * Defines the request and response messages for remote method 415 and a caller that sends that
 * request. The request carries a game id, a width and a height. The response carries a captcha key
 * and an image URL. The caller copies its public fields into a new APIGameLoadScreenRequest, hands
 * it to Channel.Call and maps the reply to T through Convert. Both messages implement
 * IMessageSerializer. Each field is written as a tag (field number and wire type) followed by its
 * value, and fields holding their default are left out. Each message caches its last computed size
 * under the sizeCacheId object it was asked with.
 */
using System;
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal
{
    public abstract partial class Message
    {
        /// <summary>
        /// Request message with field 1 GameId (length-delimited string), field 2 Width and field 3
        /// Height (both varint int32).
        /// </summary>
        public class APIGameLoadScreenRequest : IMessageSerializer
        {
            /// <summary>
            /// These two fields remember the sizeCacheId of the last CalculateSize call and the
            /// size it produced, so a repeated query with the same id skips the recount.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            public string GameId { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }

            /// <summary>
            /// Writes a field only when it differs from its default. A null GameId or a zero Width
            /// or Height is left out entirely, and a freshly created reader-side object keeps that
            /// default. The order and conditions here must stay in step with CalculateSize.
            /// sizeCacheId is not read here because no nested message is written.
            /// </summary>
            public void Serialize(IMessageWriter writer, object sizeCacheId)
            {
                if (GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (Width != 0)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(Width);
                }
                if (Height != 0)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteInt32(Height);
                }
            }
            public void Deserialize(IMessageReader reader)
            {
                int field_number;
                WireType wire_type;
                // Reads headers until ReadHeader returns false. A known field with the wrong wire
                // type throws InvalidWireTypeException, and an unknown field is passed to
                // reader.Skip. Properties absent from the input keep their previous values. For
                // example, input holding fields 1, 7 and 3 sets GameId and Height, skips field 7
                // and leaves Width unchanged.
                while (reader.ReadHeader(out field_number, out wire_type))
                    switch (field_number)
                    {
                        case 1:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(1, "GameId");
                            GameId = reader.ReadString();
                            break;
                        case 2:
                            if (wire_type != WireType.Varint)
                                throw new ProtocolException.InvalidWireTypeException(2, "Width");
                            Width = reader.ReadInt32();
                            break;
                        case 3:
                            if (wire_type != WireType.Varint)
                                throw new ProtocolException.InvalidWireTypeException(3, "Height");
                            Height = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
            }
            public int CalculateSize(object sizeCacheId)
            {
                // The == on object compares references, so the cached size is reused only when the
                // identical sizeCacheId object is passed again. Changing a property between two
                // calls with the same id returns the earlier size.
                if (cachedSizeId == sizeCacheId) return cachedSize;

                // Example: GameId null, Width 800 and Height 0 give a size of GetTagSize(2) +
                // GetInt32Size(800). Only that term is counted, and it is stored under the id.
                int size = 0;
                if (GameId != null)
                    size += MessageWriter.GetTagSize(1) + MessageWriter.GetStringSize(GameId);
                if (Width != 0)
                    size += MessageWriter.GetTagSize(2) + MessageWriter.GetInt32Size(Width);
                if (Height != 0)
                    size += MessageWriter.GetTagSize(3) + MessageWriter.GetInt32Size(Height);

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        public class APIGameLoadScreenResponse : IMessageSerializer
        {
            private object cachedSizeId;
            private int cachedSize;
            public string CaptchaKey { get; set; }
            public string CaptchaImageUrl { get; set; }

            public void Serialize(IMessageWriter writer, object sizeCacheId)
            {
                if (CaptchaKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(CaptchaKey);
                }
                if (CaptchaImageUrl != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(CaptchaImageUrl);
                }
            }
            public void Deserialize(IMessageReader reader)
            {
                int field_number;
                WireType wire_type;
                while (reader.ReadHeader(out field_number, out wire_type))
                    switch (field_number)
                    {
                        case 1:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(1, "CaptchaKey");
                            CaptchaKey = reader.ReadString();
                            break;
                        case 2:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(2, "CaptchaImageUrl");
                            CaptchaImageUrl = reader.ReadString();
                            break;
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;
                if (CaptchaKey != null)
                    size += MessageWriter.GetTagSize(1) + MessageWriter.GetStringSize(CaptchaKey);
                if (CaptchaImageUrl != null)
                    size += MessageWriter.GetTagSize(2) + MessageWriter.GetStringSize(CaptchaImageUrl);

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Abstract caller for method 415. A subclass supplies Convert. The public fields are read
        /// afresh each time a request is built.
        /// </summary>
        public abstract class APIGameLoadScreenCaller<T>
        {
            public PlayerIOClient.Internal.Message Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared in this class, so each instance allows
            /// one asynchronous call. Call neither checks nor sets it.
            /// </summary>
            bool inUse;
            Callback<T> onSuccess;

            public string GameId;
            public int Width;
            public int Height;

            /// <summary>
            /// Synchronous path: builds a request from the current GameId, Width and Height, calls
            /// method 415 through Channel and passes the response straight to Convert.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<APIGameLoadScreenRequest, APIGameLoadScreenResponse, PlayerIOError>(415, new APIGameLoadScreenRequest() { GameId = GameId, Width = Width, Height = Height }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Only the success path is wrapped. onError goes to Channel unchanged, so errors
                // reach the caller without passing through Convert.
                Channel.Call<APIGameLoadScreenRequest, APIGameLoadScreenResponse, PlayerIOError>(415, new APIGameLoadScreenRequest() { GameId = GameId, Width = Width, Height = Height }, success, onError);
            }
            /// <summary>
            /// Runs Convert even when no success callback was given, then passes the result to
            /// onSuccess if one is set.
            /// </summary>
            private void success(APIGameLoadScreenResponse output)
            {
                T result = Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
            /// <summary>
            /// Maps the raw response to the caller's result type. Both Call and the async success
            /// path use it.
            /// </summary>
            public abstract T Convert(APIGameLoadScreenResponse output);
        }

    }
}
