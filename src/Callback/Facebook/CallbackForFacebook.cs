/*
 * Delegates for Facebook results. Friends come back split into app and non-app dictionaries, and
 * the dialog delegates return the id of the created post or request.
 */
using System.Collections.Generic;

namespace Seltaria.Callback.Facebook
{
    public delegate void OnGetFacebookFriendsSuccess(Dictionary<string, object> appFriends, Dictionary<string, object> nonAppFriends);
    public delegate void OnGetFacebookPermissionSuccess(List<Dictionary<string, object>> permissions);
    public delegate void OnPostFacebookFeedWithFeedDialogSuccess(string postId);
    public delegate void OnReAskFacebookPermisssionSuccess();
    public delegate void OnSendFacebookInviteSuccess();
    public delegate void OnSendFacebookRequestWithRequestDialogSuccess(string requestId);
}
