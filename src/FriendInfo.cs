using System.Collections.Generic;

namespace Seltaria
{
	/// <summary>
	/// 게임 친구 정보.
	/// </summary>
	public class FriendInfo
	{
		/// <summary>
		/// 사용자 ID: RequestGameFriend와 CancelGameFriend에 넘기는 값.
		/// </summary>
		public int UserId { get; private set; }
		public FriendRelation Relation { get; private set; }
		public Dictionary<string, object> OtherInfos { get; private set; }

		internal FriendInfo(Dictionary<string, object> info)
		{
			UserId = (int)info["uid"];
			Relation = (FriendRelation)(int)info["relation"];
			OtherInfos = info;
		}
	}
}
