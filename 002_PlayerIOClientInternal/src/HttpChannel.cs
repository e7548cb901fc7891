/*
 * The one channel every outer message class calls through. A call posts the request's bytes to
 * <ApiEndpoint>/api/<op> with the player token as a header. The reply body starts with 1 and the
 * response's bytes, or with 0 and an identifier100 (code, text), which becomes the call's error.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace PlayerIOClient.Internal {
    public abstract class HttpChannel {
        /// <summary>
        /// Base address of the API, from PLAYERIO_API_ENDPOINT, else this machine.
        /// </summary>
        public static string ApiEndpoint { get; set; } = Environment.GetEnvironmentVariable("PLAYERIO_API_ENDPOINT") ?? "http://127.0.0.1:8280";
        private static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false });
        /// <summary>
        /// Sent as the playertoken header when set, as it is once a connect has succeeded.
        /// </summary>
        public string PlayerToken { get; set; }

        /// <summary>
        /// Blocks until the reply arrives. Any failure is thrown as TErr.
        /// </summary>
        public TResp Call<TReq, TResp, TErr>(int method, TReq request) where TReq : MPB.identifier954 where TResp : MPB.identifier954, new() where TErr : PlayerIOError {
            try {
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, ApiEndpoint.TrimEnd('/') + "/api/" + method);
                message.Content = new ByteArrayContent(Encode(request));
                if (PlayerToken != null)
                    message.Headers.Add("playertoken", PlayerToken);
                byte[] reply;
                using (HttpResponseMessage response = client.Send(message)) {
                    response.EnsureSuccessStatusCode();
                    MemoryStream body = new MemoryStream();
                    response.Content.ReadAsStream().CopyTo(body);
                    reply = body.ToArray();
                }
                if (reply.Length == 0)
                    throw new InvalidDataException("Empty reply");
                if (reply[0] == 1)
                    return Decode<TResp>(reply, 1);
                identifier76.identifier100 error = Decode<identifier76.identifier100>(reply, 1);
                throw Error<TErr>((PlayerIOErrorCode)error.identifier101, error.identifier102);
            } catch (Exception e) when (!(e is PlayerIOError)) {
                throw Error<TErr>(PlayerIOErrorCode.GeneralError, "Call " + method + " failed: " + e.Message);
            }
        }

        /// <summary>
        /// Runs the blocking form on a background task and calls onSuccess or onError there.
        /// </summary>
        public void Call<TReq, TResp, TErr>(int method, TReq request, Callback<TResp> onSuccess, Callback<TErr> onError) where TReq : MPB.identifier954 where TResp : MPB.identifier954, new() where TErr : PlayerIOError {
            Task.Run(() => {
                TResp response;
                try {
                    response = Call<TReq, TResp, TErr>(method, request);
                } catch (PlayerIOError e) {
                    if (onError != null)
                        onError((TErr)e);
                    return;
                }
                if (onSuccess != null)
                    onSuccess(response);
            });
        }

        /// <summary>
        /// The bytes of a whole message, as a request or reply body carries it.
        /// </summary>
        public static byte[] Encode(MPB.identifier954 message) {
            MPB.BufferWriter writer = new MPB.BufferWriter();
            message.Serialize(writer, new object());
            return writer.ToArray();
        }

        /// <summary>
        /// Reads a T from data, starting at offset (1 for a reply body).
        /// </summary>
        public static T Decode<T>(byte[] data, int offset) where T : MPB.identifier954, new() {
            byte[] body = new byte[data.Length - offset];
            Buffer.BlockCopy(data, offset, body, 0, body.Length);
            T message = new T();
            message.Deserialize(new MPB.BufferReader(body));
            return message;
        }

        private static TErr Error<TErr>(PlayerIOErrorCode code, string message) where TErr : PlayerIOError {
            return (TErr)Activator.CreateInstance(typeof(TErr), code, message);
        }
    }

    public abstract partial class identifier76 : HttpChannel { }
    public abstract partial class Message : HttpChannel { }
    public abstract partial class MessageModule : HttpChannel { }
    public abstract partial class PlayerIOChannel : HttpChannel { }
    public abstract partial class ConnectionIO : HttpChannel { }
    public abstract partial class Data : HttpChannel { }
    public abstract partial class ApiInternal : HttpChannel { }
    public abstract partial class BigDB : HttpChannel { }
    public abstract partial class GetServerStatistics : HttpChannel { }
}
