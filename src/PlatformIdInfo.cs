using System.Collections.Generic;
using Seltaria.Internal.MiniJSON;

namespace Seltaria
{
	/// <summary>
	/// 로그인한 계정에 연결된 플랫폼별 ID.
	/// </summary>
	public class PlatformIdInfo
	{
		/// <summary>
		/// The native text this was parsed from, null in the default one.
		/// </summary>
		internal readonly string _rawData;
		private readonly Dictionary<string, object> _platformIds = new Dictionary<string, object>();

		internal PlatformIdInfo() { }

		/// <summary>
		/// Parses, once, a JSON object from AuthType name to that platform's id.
		/// </summary>
		internal PlatformIdInfo(string rawData)
		{
			_rawData = rawData;
			_platformIds = (Dictionary<string, object>)Json.Deserialize(rawData);
		}

		/// <summary>
		/// 해당 플랫폼의 ID를 가져옵니다. 없으면 null.
		/// </summary>
		public string GetPlatformId(AuthType authType)
		{
			object platformId;
			if (_platformIds.TryGetValue(authType.ToString(), out platformId))
			{
				return (string)platformId;
			}
			return null;
		}
	}
}
