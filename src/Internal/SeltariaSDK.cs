/*
 * Declares the contract for a native SDK bridge. It has synchronous queries and flags, plus
 * operations that take a success and a failure CSCallback and return void, so their outcome is
 * seen only through those callbacks. Members are grouped by area: common setup, authorization, the
 * user's own data, support pages, messaging, and per-platform initialisation for Kakao, Facebook,
 * Google Plus and Naver. Text coming back from the native side is exposed as IntPtr rather than
 * string, so callers must marshal it to a managed string before use.
 */
using System.Runtime.InteropServices;

using System.Collections.Generic;

namespace Seltaria.Internal
{
    /// <summary>
    /// Receives the JSON arguments already as a dictionary, unlike NativeRawDelegate, which gets a
    /// numeric id and a bare pointer to the JSON text.
    /// </summary>
    public delegate void NativeDelegate(Dictionary<string, object> jsonArgs);
    /// <summary>
    /// The Cdecl attribute lets a delegate of this type be handed to native code as a cdecl
    /// function pointer. Because jsonString is a raw pointer, the handler must read the text out
    /// through the Marshal class itself.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void NativeRawDelegate(int id, System.IntPtr jsonString);

    interface SeltariaSDKNativeLibrary
    {
        // [Start] Callback messages are processed by the client.
        void UpdateCallback();
        // [End] Callback messages are processed by the client.

        // [Start] Common
        int GetGameID();
        /// <summary>
        /// Like the other IntPtr getters here, this returns a pointer to native text that must be
        /// converted with the Marshal class before it can be used as a string.
        /// </summary>
        System.IntPtr GetClientKey();
        bool InitSDK();
        void SetTestMode();
        void GameLaunched();
        // [End] Common

        // [Start] Authorization
        void GetVersionInfo(CSCallback success, CSCallback failure);
        void TryAutoLogin(CSCallback success, CSCallback failure);
        void LoginWithUserOnDeviceIdx(string idx, string auth, CSCallback success, CSCallback failure);
        /// <summary>
        /// MarshalAs(I1) passes enableAutoLogin as a one-byte value instead of the four-byte BOOL
        /// the runtime uses for bool by default.
        /// </summary>
        void Login([MarshalAs(UnmanagedType.I1)]bool enableAutoLogin, string auth, CSCallback success, CSCallback failure);
        void LoginCancelUnregister(string auth, CSCallback success, CSCallback failure);
        void SwitchingAnotherAccount(string auth, CSCallback success, CSCallback failure);
        void SwitchingAnotherAccountWithCancelUnregister(string auth, CSCallback success, CSCallback failure);
        void LoginPlatformWithLoggedInAuth(AuthType authType, CSCallback success, CSCallback failure);
        void AddAuth(string auth, CSCallback success, CSCallback failure);
        void AddAuthWithLogoutOption(string auth, bool logoutOnFailure, CSCallback success, CSCallback failure);
        void SignupSeltaria(string auth, CSCallback success, CSCallback failure);
        void Logout(CSCallback success, CSCallback failure);
        bool ClearLocalLoginInfo();
        void Unregister(string password, CSCallback success, CSCallback failure);
        void SetExternalSessionCookie(string sessionCookie);
        void RemoveGuestInfoPermanently();
        void RemoveTermsPermanently();
        bool IsGuest();
        bool IsEnableAutoLogin();
        bool IsEnablePlatformService(AuthType authType);
        int GetLoggedInUserId();
        /// <summary>
        /// Returns a plain int, not AuthType. Casting it to AuthType maps it onto -1 (None) through
        /// 5 (Naver).
        /// </summary>
        int GetLoggedInAuthType();
        System.IntPtr GetLoggedInPlatformId();
        System.IntPtr GetLoggedInGuestAuthData();
        // [End] Authorization

        // [Start] MyInfo
        void GetGifts(CSCallback success, CSCallback failure);
        void ConsumeGift(int giftSN, CSCallback success, CSCallback failure);
        void UseCoupon(string coupon, CSCallback success, CSCallback failure);
        void SelectChannel(int channelnum, CSCallback success, CSCallback failure);
        void ExitChannel(CSCallback success, CSCallback failure);
        /// <summary>
        /// The summary is passed as ready-made JSON text, so the caller serialises it before the
        /// call.
        /// </summary>
        void UpdateChannelSummary(int level, string jsonSummary, bool forceOverwrite, CSCallback success, CSCallback failure);
        int GetCurrentChannelNumber();
        void GetCashBalance(CSCallback success, CSCallback failure);
        void GetCashProducts(CSCallback success, CSCallback failure);
        /// <summary>
        /// Purchases have no per-call success callback: the success handler is registered here and
        /// PurchaseCashProduct takes only a failure callback, so this must be set before a purchase
        /// for success to be seen.
        /// </summary>
        void SetPurchaseCashCallback(CSCallback success);
        void PurchaseCashProduct(string pid, CSCallback failure);
        void GetGameFriends(CSCallback success, CSCallback failure);
        void RequestGameFriend(int fuid, CSCallback success, CSCallback failure);
        void CancelGameFriend(int fuid, CSCallback success, CSCallback failure);
        void ForgotPassword(string email, CSCallback success, CSCallback failure);
        void ChangePassword(string curPassword, string newPassword, CSCallback success, CSCallback failure);
        void CheckTerms(CSCallback success, CSCallback failure);
        bool AgreeTerms();
        void DisagreeTerms();
        bool IsTermsAgreed();
        bool IsEnablePushService();
        void EnablePushService();
        void DisablePushService();
        /// <summary>
        /// Push arrivals go to the single callback set here rather than to a per-request pair, and
        /// no failure callback exists for them.
        /// </summary>
        void SetPushArrivedCallback(CSCallback callback);
        void RegisterRemoteNotification();
        void UnregisterRemoteNotification();
        // [End] MyInfo

        // [Start] Support Service
        System.IntPtr GetNoticeInfoList();
        bool ShowNoticeView(string placement, bool ignoreFrequency);
        void UploadProfileInGallery(int width, int height, CSCallback success, CSCallback failure);
        void UploadProfileByTakeshot(int width, int height, CSCallback success, CSCallback failure);
        void RollbackProfileImage(CSCallback success, CSCallback failure);
        /// <summary>
        /// All requested user ids travel in one string parameter, not as a list of ints.
        /// </summary>
        void GetUsersProfile(string userids, CSCallback success, CSCallback failure);
        bool SetGameLanguage(string language);
        void OpenCSWebPage();
        void OpenWebBrowser(string url);
        void OpenWebView(string url);
        // [End] Support Service

        // [Start] MeRS
        void InitializeMeRSService(CSCallback callback);
        void UpdateMessageReceiver(CSCallback callback);
        void JoinPublicChannel(int channelNum);
        void LeavePublicChannel(int channelNum);
        /// <summary>
        /// msgType chooses between one-to-one and one-to-many delivery. receiverID is a string,
        /// whereas user ids elsewhere in this interface are ints.
        /// </summary>
        void SendMessage(MessageType msgType, string receiverID, string message);
        // [End] MeRS

        // [Start] Platform : KaKao
        bool InitKakao(string clientID, string clientSecret);
        void GetKakaoFriends(CSCallback success, CSCallback failure);
        void SendKakaoLinkMessage(string receiver, string templateId, string jsonMetainfo, CSCallback success, CSCallback failure);
        void PostKakaoStory(string imagePath, string message, CSCallback success, CSCallback failure);
        void ShowKakaoMessageBlockDialog(CSCallback success, CSCallback failure);
        // [End] Platform : KaKao

        // [Start] Platform : Facebook
        bool InitFacebook();
        void GetFacebookFriends(CSCallback success, CSCallback failure);
        void SendFacebookRequestWithRequestDialog(string param, string message, string title, CSCallback success, CSCallback failure);
        void PostFacebookFeedWithFeedDialog(string param, CSCallback success, CSCallback failure);
        /// <summary>
        /// A synchronous check for one named permission, whereas GetFacebookPermissions fetches the
        /// full list through callbacks.
        /// </summary>
        bool IsFacebookGrantedPermission(string permissionName);
        void GetFacebookPermissions(CSCallback success, CSCallback failure);
        void ReAskFacebookDeclinedPermission(string permissionName, CSCallback success, CSCallback failure);
        // [End] Platform : Facebook

        // [Start] Platform : Google Plus
        bool InitGooglePlus();
        // [End] Platform : Google Plus

        // [Start] Platform : Naver
        bool InitNaver(string clientID, string clientSecret, string clientName, string redirectURL);
        // [End] Platform : Naver

    }
}
