/*
 * Declares the delegate types the SDK uses to report results, with one success delegate for each
 * operation that carries that operation's data. OnFailure is the general failure shape.
 * OnPaymentFailure is a separate variant whose error code is a string instead of an int. Fields
 * that a delegate does not name travel untyped in Dictionary<string, object> arguments, so
 * handlers must cast the values themselves.
 */
using System.Collections.Generic;

namespace Seltaria.Callback
{
    public delegate void OnAddAuthSuccess();
    public delegate void OnChangePasswordSuccess();
    public delegate void OnCheckTermsSuccess(string termsOfServicce, string termsOfServiceLink, string privacyPolicy, string privacyPolicyLink);
    public delegate void OnConsumeGiftSuccess();
    public delegate void OnExitChannelSuccess();
    public delegate void OnFailure(int errorCode, string errorMsg, Dictionary<string, object> otherInfos);
    public delegate void OnForgotPasswordSuccess();
    public delegate void OnFriendRelationSuccess(FriendRelation relation);
    /// <summary>
    /// The balance comes as three separate int amounts (paid, bonus and free), not one total, so a
    /// caller wanting the sum adds them itself.
    /// </summary>
    public delegate void OnGetCashBalanceSuccess(int paid, int bonus, int free);
    public delegate void OnGetCashProductsSuccess(List<ProductInfo> productList);
    public delegate void OnGetGameFriendsSuccess(List<FriendInfo> friends);
    public delegate void OnGetGiftsSuccess(List<GiftInfo> result);
    public delegate void OnGetUsersProfileSuccess(Dictionary<string, object> profileInfos);
    public delegate void OnGetVersionInfoSuccess(bool isMaintenance, string maintenanceMsg, Dictionary<string, object> versionInfo);
    public delegate void OnLoginPlatformWithLoggedInAuthSuccess();
    /// <summary>
    /// Login and Seltaria signup success share one shape: user id, a timestamp and an auth token,
    /// plus extra fields in a dictionary.
    /// </summary>
    public delegate void OnLoginSuccess(int uid, int timestamp, string authToken, Dictionary<string, object> otherInfos);
    public delegate void OnLogoutSuccess();
    public delegate void OnPaymentFailure(string errorCode, string errorMsg, Dictionary<string, object> otherInfos);
    /// <summary>
    /// Both outcomes arrive through this one delegate via hasSuccess. This fits
    /// PurchaseCashProduct, which takes a failure callback but no success callback of its own.
    /// </summary>
    public delegate void OnPurchaseCashResult(bool hasSuccess, Dictionary<string, object> otherInfos);
    public delegate void OnPushCallback(bool needRefreshGiftbox, Dictionary<string, object> pushRawData);
    public delegate void OnRollbackProfileImageSuccess(string url);
    public delegate void OnSelectChannelSuccess(Dictionary<string, object> infos);
    public delegate void OnSignupSeltariaSuccess(int uid, int timestamp, string authToken, Dictionary<string, object> otherInfos);
    public delegate void OnUnregisterSuccess();
    public delegate void OnUpdateChannelSummarySuccess();
    public delegate void OnUploadProfileImageSuccess(string url, string filePath);
    public delegate void OnUseCouponSuccess();
}
