/*
 * ConnectionIO's key-value and endpoint messages, the Send request of call 219, the fields of
 * Notification, and RequestCaller's calls of 241.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class ConnectionIO {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class DataObject : identifier76.identifier87 { }

        /// <summary>
        /// An endpoint and its state, the same message as identifier76.identifier367.
        /// </summary>
        public class EndpointState : identifier76.identifier367 { }

        /// <summary>
        /// Request of call 219, sent by SendCaller.
        /// </summary>
        public class Send : MPB.BaseMessage {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<Notification> notifications;
            public System.Collections.Generic.List<Notification> Notifications { get { return notifications; } set { notifications = value; } }
            public void Serialize(MPB.OutputBuffer writer, object sizeCacheId) {
                if (Notifications != null && Notifications.Count > 0) {
                    foreach (var i in Notifications) {
                        if (i == null) continue;
                        writer.WriteTag(1, MPB.WireType.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(MPB.ReadBuffer reader) {
                int __tag;
                MPB.WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.WireType.LengthDelimited) {
                                if (Notifications == null) Notifications = new System.Collections.Generic.List<Notification>();
                                Notifications.Add(reader.ReadMessage(new Notification()));
                            } else
                                throw new Exceptions.PBWireTypeException(1, "Notifications");
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Notifications != null && Notifications.Count > 0) {
                    foreach (var i in Notifications) {
                        if (i == null) continue;
                        size += MPB.WriteBuffer.GetTagSize(1) + MPB.WriteBuffer.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class Notification {
            private object cachedSizeId;
            private int cachedSize;
            private string recipient = null;
            private string endpointType = null;
            private System.Collections.Generic.List<DataObject> data;
            public string Recipient { get { return recipient; } set { recipient = value; } }
            public string EndpointType { get { return endpointType; } set { endpointType = value; } }
            public System.Collections.Generic.List<DataObject> Data { get { return data; } set { data = value; } }
        }

        public partial class RequestCaller {
            public void Call() {
                Channel.Call<Request, RequestOut, PlayerIOError>(241, new Request() {
                    RequestType = this.RequestType,
                    RequestData = identifier0.ConvertTo<DataObject>(this.RequestData),
                    RequestRecipients = this.RequestRecipients
                });
            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
                if (inUse)
                    throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<Request, RequestOut, PlayerIOError>(241, new Request() {
                    RequestType = this.RequestType,
                    RequestData = identifier0.ConvertTo<DataObject>(this.RequestData),
                    RequestRecipients = this.RequestRecipients
                }, this.success, onError);
            }
            private void success(RequestOut output) {
                if (onSuccess != null)
                    onSuccess();
            }
        }
    }
}
