// Stand-in for JsonFx 1.x (JsonFx.Json: JsonReader, JsonWriter, JsonIgnoreAttribute): hands on to Newtonsoft.Json with JsonFx's conventions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace JsonFx.Json {
	[AttributeUsage(AttributeTargets.All)]
	public class JsonIgnoreAttribute : Attribute {
	}

	public class JsonReader {
		public static T Deserialize<T>(string value) {
			if (string.IsNullOrEmpty(value)) return default(T);
			return JsonConvert.DeserializeObject<T>(value, JsonFxSettings.Settings);
		}
	}

	public class JsonWriter {
		public static string Serialize(object value) {
			return JsonConvert.SerializeObject(value, JsonFxSettings.Settings);
		}
	}

	// JsonFx 1.x's ways: public fields and read-write properties, [JsonIgnore] honoured, enums by name, nulls written;
	// untyped values come back as Dictionary<string,object>, arrays (typed when all items share a type), int/long/double, string, bool.
	static class JsonFxSettings {
		internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings {
			ContractResolver = new Resolver(),
			Converters = { new StringEnumConverter(), new UntypedConverter() },
			DateParseHandling = DateParseHandling.None,
			NullValueHandling = NullValueHandling.Include,
		};

		class Resolver : DefaultContractResolver {
			protected override List<MemberInfo> GetSerializableMembers(Type objectType) {
				// The engine's value types only by their fields (their properties lead back to themselves).
				bool fieldsOnly = objectType.Namespace == "UnityEngine";
				return base.GetSerializableMembers(objectType).Where(m => {
					PropertyInfo p = m as PropertyInfo;
					return p == null || (!fieldsOnly && p.CanWrite);
				}).ToList();
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
				JsonProperty prop = base.CreateProperty(member, memberSerialization);
				if (member.IsDefined(typeof(JsonIgnoreAttribute), true)) prop.Ignored = true;
				return prop;
			}
		}

		class UntypedConverter : JsonConverter {
			public override bool CanConvert(Type objectType) { return objectType == typeof(object); }

			public override bool CanWrite { get { return false; } }

			public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
				return ToPlain(JToken.Load(reader));
			}

			public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, JsonSerializer serializer) {
				throw new NotSupportedException();
			}

			static object ToPlain(JToken t) {
				switch (t.Type) {
					case JTokenType.Object:
						Dictionary<string, object> d = new Dictionary<string, object>();
						foreach (JProperty p in ((JObject)t).Properties()) d[p.Name] = ToPlain(p.Value);
						return d;
					case JTokenType.Array:
						object[] items = t.Select(ToPlain).ToArray();
						Type common = items.Length > 0 && items[0] != null ? items[0].GetType() : null;
						if (common == null || items.Any(i => i == null || i.GetType() != common)) return items;
						Array typed = Array.CreateInstance(common, items.Length);
						Array.Copy(items, typed, items.Length);
						return typed;
					case JTokenType.Integer:
						long l = t.Value<long>();
						return (l >= int.MinValue && l <= int.MaxValue) ? (object)(int)l : l;
					case JTokenType.Null:
					case JTokenType.Undefined:
						return null;
					default:
						return ((JValue)t).Value;
				}
			}
		}
	}
}
