/*
 * Turn a dictionary into the list of key/value messages a request carries, one entry per pair.
 * A null dictionary gives a null list, which Serialize skips.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
    public static class identifier0 {
        public static List<identifier76.identifier87> Convert(Dictionary<string, string> values) {
            return ConvertTo<identifier76.identifier87>(values);
        }
        public static List<T> ConvertTo<T>(Dictionary<string, string> values) where T : identifier76.identifier87, new() {
            if (values == null)
                return null;
            List<T> list = new List<T>();
            foreach (KeyValuePair<string, string> pair in values) {
                list.Add(new T { identifier88 = pair.Key, identifier89 = pair.Value });
            }
            return list;
        }
    }

    public static class Converter {
        public static List<Message.KeyValuePair> Convert(Dictionary<string, string> values) {
            return identifier0.ConvertTo<Message.KeyValuePair>(values);
        }
    }

    public static class ClientInfoModule {
        public static List<MessageModule.Proto1_Sizecache_ClientInfo> Convert(Dictionary<string, string> values) {
            return identifier0.ConvertTo<MessageModule.Proto1_Sizecache_ClientInfo>(values);
        }
    }

    public static class ArgumentConverter {
        public static List<Data.ArgumentMessage> Convert(this Dictionary<string, string> values) {
            return identifier0.ConvertTo<Data.ArgumentMessage>(values);
        }
    }
}
