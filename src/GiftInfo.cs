using System.Collections.Generic;

namespace Seltaria
{
	/// <summary>
	/// 아이템 지급 이벤트 정보.
	/// </summary>
	public class GiftInfo
	{
		/// <summary>
		/// 이벤트 번호: ConsumeGift에 넘기는 값.
		/// </summary>
		public int GiftSN { get; private set; }
		public Dictionary<string, object> OtherInfos { get; private set; }

		internal GiftInfo(Dictionary<string, object> info)
		{
			GiftSN = (int)info["giftSN"];
			OtherInfos = info;
		}
	}
}
