/*
 * Plain data types shared by SDK calls: credential holders and the enums for login type, friend
 * relation and message scope.
 */
namespace Seltaria
{
    public struct AuthInfoGuest
    {
        public string GuestAuthData;
    }

    public struct AuthInfoSeltaria
    {
        public string Email;
        public string Password;
        public string Nickname;
    }

    public enum AuthType
	{
		None = -1,
		Guest = 0,
		SeltariaFriends = 1,
        Kakao = 2,
        Facebook = 3,
        GooglePlus = 4,
        Naver = 5,
	}
    
    /// <summary>
    /// Following is 1 and Follower is 2, and Friend is their bitwise OR, 3. So relation &amp;
    /// Following is non-zero for both Following and Friend.
    /// </summary>
    public enum FriendRelation
    {
        None = 0,

        // 내가 팔로잉 했다.
        Following = 1,
        
        // 나를 팔로잉 했다.	
        Follower = 2,

        // 친구	
        Friend = FriendRelation.Following | FriendRelation.Follower,
    }

    public enum MessageType
    {
        PRIVATE = 0,         // 일대일 개인 메시지
        PUBLIC = 1,          // 일대다 공개 메시지
    }
}
