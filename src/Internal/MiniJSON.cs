using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Seltaria.Internal.MiniJSON
{
	/// <summary>
	/// Reads and writes JSON text with Newtonsoft.Json, in the plain types that the SDK's callers
	/// cast to.
	/// </summary>
	public static class Json
	{
		/// <summary>
		/// Parses JSON text: objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;,
		/// whole numbers int (long when they don't fit), other numbers double, and true, false,
		/// strings and null themselves.
		/// </summary>
		public static object Deserialize(string json)
		{
			// Dates are left as the strings they were sent as.
			JsonTextReader reader = new JsonTextReader(new StringReader(json));
			reader.DateParseHandling = DateParseHandling.None;
			return ToPlain(JToken.ReadFrom(reader));
		}

		/// <summary>
		/// Writes dictionaries, lists, strings, numbers, bools and null as JSON text.
		/// </summary>
		public static string Serialize(object obj)
		{
			return JsonConvert.SerializeObject(obj);
		}

		private static object ToPlain(JToken token)
		{
			switch (token.Type)
			{
			case JTokenType.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach (JProperty property in ((JObject)token).Properties())
				{
					dict[property.Name] = ToPlain(property.Value);
				}
				return dict;
			case JTokenType.Array:
				List<object> list = new List<object>();
				foreach (JToken item in (JArray)token)
				{
					list.Add(ToPlain(item));
				}
				return list;
			case JTokenType.Integer:
				long value = (long)token;
				if (value >= int.MinValue && value <= int.MaxValue)
				{
					return (int)value;
				}
				return value;
			case JTokenType.Float:
				return (double)token;
			case JTokenType.Null:
				return null;
			default:
				return ((JValue)token).Value;
			}
		}
	}
}
