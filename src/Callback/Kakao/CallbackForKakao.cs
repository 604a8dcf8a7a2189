/*
 * Delegates for Kakao results. Friends arrive as two untyped lists, one of app users and one of
 * others.
 */
using System.Collections.Generic;

namespace Seltaria.Callback.Kakao
{
    public delegate void OnGetKakaoFriendsSuccess(List<object> appFriends, List<object> nonAppFriends);
    public delegate void OnPostKakaoStorySuccess();
    public delegate void OnSendKakaoLinkMessageSuccess();
    public delegate void OnShowKakaoMessageBlockDialog();
}
