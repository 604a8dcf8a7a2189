/*
 * Forwards each managed SDK call to a C function with the same name plus the SeltariaSDK_ prefix,
 * found in the app's own executable. Each public method passes its arguments to a private static
 * extern and returns the result unchanged. The class keeps no fields, so login, channel, purchase
 * and service state lives on the native side, and any order the calls need is kept there, not
 * here. Members that take success and failure delegates return nothing; their outcome reaches the
 * caller only when native code invokes one of those delegates. Pointers, integer codes and flags
 * come back raw, for callers to decode.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltaria.Internal
{
	/// <summary>
	/// The binding for iOS and macOS, where the native library is linked into the app.
	/// Every member calls the export SeltariaSDK_&lt;Member&gt; (Cdecl) with the same arguments.
	/// </summary>
	internal sealed class SeltariaSDKNativeLibraryStatic : SeltariaSDKNativeLibrary
	{
		/// <summary>
		/// __Internal tells the runtime to look up each export in the process's own executable
		/// image instead of loading a separate library file by name. That is how code statically
		/// linked into the app is reached. Any other value here would make the runtime search for a
		/// library file with that name.
		/// </summary>
		private const string LibraryName = "__Internal";

		/// <summary>
		/// No EntryPoint is given, so the extern binds to the export whose name is exactly the
		/// method name, SeltariaSDK_UpdateCallback, and renaming either side breaks the binding.
		/// Cdecl has to match how the native function is declared. The same pattern holds for every
		/// extern below.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UpdateCallback();
		public void UpdateCallback() { SeltariaSDK_UpdateCallback(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern int SeltariaSDK_GetGameID();
		public int GetGameID() { return SeltariaSDK_GetGameID(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr SeltariaSDK_GetClientKey();
		/// <summary>
		/// The pointer is handed back as is: no string is read from it and nothing is freed.
		/// Decoding it, and knowing whether and how it must be released, falls to the caller. A
		/// zero pointer from native code passes through unchanged, so check for IntPtr.Zero before
		/// reading.
		/// </summary>
		public System.IntPtr GetClientKey() { return SeltariaSDK_GetClientKey(); }

		/// <summary>
		/// Without a MarshalAs attribute, a bool return is read as a four-byte integer in which any
		/// nonzero value means true. For example, a native result of 2 arrives as true and 0 as
		/// false. The same holds for every bool-returning extern here.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_InitSDK();
		public bool InitSDK() { return SeltariaSDK_InitSDK(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SetTestMode();
		public void SetTestMode() { SeltariaSDK_SetTestMode(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GameLaunched();
		public void GameLaunched() { SeltariaSDK_GameLaunched(); }

		/// <summary>
		/// Each CSCallback is marshaled as a native function pointer that stays callable only while
		/// the delegate object is reachable. The marshaller does not hold the delegate once the
		/// extern returns. A delegate that native code calls after this call must be kept
		/// referenced by the caller, or the collector may reclaim it before native code uses it.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetVersionInfo(CSCallback success, CSCallback failure);
		/// <summary>
		/// On AOT builds such as iOS, the delegates passed here must wrap static methods marked
		/// with MonoPInvokeCallback, because native code cannot call back into instance methods
		/// there.
		/// </summary>
		public void GetVersionInfo(CSCallback success, CSCallback failure) { SeltariaSDK_GetVersionInfo(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_TryAutoLogin(CSCallback success, CSCallback failure);
		public void TryAutoLogin(CSCallback success, CSCallback failure) { SeltariaSDK_TryAutoLogin(success, failure); }

		/// <summary>
		/// Each string argument is copied into a null-terminated native buffer, UTF-8 on these
		/// platforms, that is valid only for the duration of the call. Native code that keeps a
		/// string must copy it. A null string arrives as a null pointer. For example, "한" becomes
		/// three bytes plus the terminating zero.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_LoginWithUserOnDeviceIdx(string idx, string auth, CSCallback success, CSCallback failure);
		public void LoginWithUserOnDeviceIdx(string idx, string auth, CSCallback success, CSCallback failure) { SeltariaSDK_LoginWithUserOnDeviceIdx(idx, auth, success, failure); }

		/// <summary>
		/// MarshalAs I1 sends enableAutoLogin as a single byte, 1 for true and 0 for false, instead
		/// of the default four-byte Boolean.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_Login([MarshalAs(UnmanagedType.I1)] bool enableAutoLogin, string auth, CSCallback success, CSCallback failure);
		public void Login(bool enableAutoLogin, string auth, CSCallback success, CSCallback failure) { SeltariaSDK_Login(enableAutoLogin, auth, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_LoginCancelUnregister(string auth, CSCallback success, CSCallback failure);
		public void LoginCancelUnregister(string auth, CSCallback success, CSCallback failure) { SeltariaSDK_LoginCancelUnregister(auth, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SwitchingAnotherAccount(string auth, CSCallback success, CSCallback failure);
		public void SwitchingAnotherAccount(string auth, CSCallback success, CSCallback failure) { SeltariaSDK_SwitchingAnotherAccount(auth, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SwitchingAnotherAccountWithCancelUnregister(string auth, CSCallback success, CSCallback failure);
		public void SwitchingAnotherAccountWithCancelUnregister(string auth, CSCallback success, CSCallback failure) { SeltariaSDK_SwitchingAnotherAccountWithCancelUnregister(auth, success, failure); }

		/// <summary>
		/// AuthType crosses as its underlying integer value, so the numbering of AuthType members
		/// has to agree with what the native side expects. Reordering the enum changes which
		/// platform a call refers to.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_LoginPlatformWithLoggedInAuth(AuthType authType, CSCallback success, CSCallback failure);
		public void LoginPlatformWithLoggedInAuth(AuthType authType, CSCallback success, CSCallback failure) { SeltariaSDK_LoginPlatformWithLoggedInAuth(authType, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_AddAuth(string auth, CSCallback success, CSCallback failure);
		public void AddAuth(string auth, CSCallback success, CSCallback failure) { SeltariaSDK_AddAuth(auth, success, failure); }

		/// <summary>
		/// logoutOnFailure has no MarshalAs, so it goes down as the default four-byte Boolean.
		/// Login's enableAutoLogin, by contrast, is one byte wide.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_AddAuthWithLogoutOption(string auth, bool logoutOnFailure, CSCallback success, CSCallback failure);
		public void AddAuthWithLogoutOption(string auth, bool logoutOnFailure, CSCallback success, CSCallback failure) { SeltariaSDK_AddAuthWithLogoutOption(auth, logoutOnFailure, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SignupSeltaria(string auth, CSCallback success, CSCallback failure);
		public void SignupSeltaria(string auth, CSCallback success, CSCallback failure) { SeltariaSDK_SignupSeltaria(auth, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_Logout(CSCallback success, CSCallback failure);
		public void Logout(CSCallback success, CSCallback failure) { SeltariaSDK_Logout(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_ClearLocalLoginInfo();
		public bool ClearLocalLoginInfo() { return SeltariaSDK_ClearLocalLoginInfo(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_Unregister(string password, CSCallback success, CSCallback failure);
		public void Unregister(string password, CSCallback success, CSCallback failure) { SeltariaSDK_Unregister(password, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SetExternalSessionCookie(string sessionCookie);
		public void SetExternalSessionCookie(string sessionCookie) { SeltariaSDK_SetExternalSessionCookie(sessionCookie); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_RemoveGuestInfoPermanently();
		public void RemoveGuestInfoPermanently() { SeltariaSDK_RemoveGuestInfoPermanently(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_RemoveTermsPermanently();
		public void RemoveTermsPermanently() { SeltariaSDK_RemoveTermsPermanently(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_IsGuest();
		public bool IsGuest() { return SeltariaSDK_IsGuest(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_IsEnableAutoLogin();
		public bool IsEnableAutoLogin() { return SeltariaSDK_IsEnableAutoLogin(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_IsEnablePlatformService(AuthType authType);
		public bool IsEnablePlatformService(AuthType authType) { return SeltariaSDK_IsEnablePlatformService(authType); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern int SeltariaSDK_GetLoggedInUserId();
		public int GetLoggedInUserId() { return SeltariaSDK_GetLoggedInUserId(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern int SeltariaSDK_GetLoggedInAuthType();
		/// <summary>
		/// The type comes back as int rather than AuthType, so callers cast it. A value with no
		/// matching AuthType member still casts without error and prints as a plain number.
		/// </summary>
		public int GetLoggedInAuthType() { return SeltariaSDK_GetLoggedInAuthType(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr SeltariaSDK_GetLoggedInPlatformId();
		/// <summary>
		/// Like GetClientKey, this is a raw pointer. The wrapper neither reads nor frees it, and a
		/// zero value is returned unchanged.
		/// </summary>
		public System.IntPtr GetLoggedInPlatformId() { return SeltariaSDK_GetLoggedInPlatformId(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr SeltariaSDK_GetLoggedInGuestAuthData();
		public System.IntPtr GetLoggedInGuestAuthData() { return SeltariaSDK_GetLoggedInGuestAuthData(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetGifts(CSCallback success, CSCallback failure);
		public void GetGifts(CSCallback success, CSCallback failure) { SeltariaSDK_GetGifts(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_ConsumeGift(int giftSN, CSCallback success, CSCallback failure);
		public void ConsumeGift(int giftSN, CSCallback success, CSCallback failure) { SeltariaSDK_ConsumeGift(giftSN, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UseCoupon(string coupon, CSCallback success, CSCallback failure);
		public void UseCoupon(string coupon, CSCallback success, CSCallback failure) { SeltariaSDK_UseCoupon(coupon, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SelectChannel(int channelnum, CSCallback success, CSCallback failure);
		public void SelectChannel(int channelnum, CSCallback success, CSCallback failure) { SeltariaSDK_SelectChannel(channelnum, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_ExitChannel(CSCallback success, CSCallback failure);
		public void ExitChannel(CSCallback success, CSCallback failure) { SeltariaSDK_ExitChannel(success, failure); }

		/// <summary>
		/// level is a 32-bit integer and jsonSummary is passed as plain text; nothing here checks
		/// that it is valid JSON. forceOverwrite, lacking MarshalAs, crosses as a four-byte
		/// Boolean.
		/// </summary>
		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UpdateChannelSummary(int level, string jsonSummary, bool forceOverwrite, CSCallback success, CSCallback failure);
		public void UpdateChannelSummary(int level, string jsonSummary, bool forceOverwrite, CSCallback success, CSCallback failure) { SeltariaSDK_UpdateChannelSummary(level, jsonSummary, forceOverwrite, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern int SeltariaSDK_GetCurrentChannelNumber();
		public int GetCurrentChannelNumber() { return SeltariaSDK_GetCurrentChannelNumber(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetCashBalance(CSCallback success, CSCallback failure);
		public void GetCashBalance(CSCallback success, CSCallback failure) { SeltariaSDK_GetCashBalance(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetCashProducts(CSCallback success, CSCallback failure);
		public void GetCashProducts(CSCallback success, CSCallback failure) { SeltariaSDK_GetCashProducts(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SetPurchaseCashCallback(CSCallback success);
		/// <summary>
		/// The one delegate passed here can be invoked long after this call returns. The caller
		/// must therefore hold a reference to it for as long as purchase results may arrive, or the
		/// function pointer native code stored can stop working.
		/// </summary>
		public void SetPurchaseCashCallback(CSCallback success) { SeltariaSDK_SetPurchaseCashCallback(success); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_PurchaseCashProduct(string pid, CSCallback failure);
		/// <summary>
		/// Only a failure delegate goes with the purchase call. The only success delegate among the
		/// purchase members is the one registered through SetPurchaseCashCallback.
		/// </summary>
		public void PurchaseCashProduct(string pid, CSCallback failure) { SeltariaSDK_PurchaseCashProduct(pid, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetGameFriends(CSCallback success, CSCallback failure);
		public void GetGameFriends(CSCallback success, CSCallback failure) { SeltariaSDK_GetGameFriends(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_RequestGameFriend(int fuid, CSCallback success, CSCallback failure);
		public void RequestGameFriend(int fuid, CSCallback success, CSCallback failure) { SeltariaSDK_RequestGameFriend(fuid, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_CancelGameFriend(int fuid, CSCallback success, CSCallback failure);
		public void CancelGameFriend(int fuid, CSCallback success, CSCallback failure) { SeltariaSDK_CancelGameFriend(fuid, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_ForgotPassword(string email, CSCallback success, CSCallback failure);
		public void ForgotPassword(string email, CSCallback success, CSCallback failure) { SeltariaSDK_ForgotPassword(email, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_ChangePassword(string curPassword, string newPassword, CSCallback success, CSCallback failure);
		public void ChangePassword(string curPassword, string newPassword, CSCallback success, CSCallback failure) { SeltariaSDK_ChangePassword(curPassword, newPassword, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_CheckTerms(CSCallback success, CSCallback failure);
		public void CheckTerms(CSCallback success, CSCallback failure) { SeltariaSDK_CheckTerms(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_AgreeTerms();
		public bool AgreeTerms() { return SeltariaSDK_AgreeTerms(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_DisagreeTerms();
		public void DisagreeTerms() { SeltariaSDK_DisagreeTerms(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_IsTermsAgreed();
		public bool IsTermsAgreed() { return SeltariaSDK_IsTermsAgreed(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_IsEnablePushService();
		public bool IsEnablePushService() { return SeltariaSDK_IsEnablePushService(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_EnablePushService();
		public void EnablePushService() { SeltariaSDK_EnablePushService(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_DisablePushService();
		public void DisablePushService() { SeltariaSDK_DisablePushService(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SetPushArrivedCallback(CSCallback callback);
		/// <summary>
		/// The callback is handed to native code to be called whenever a push arrives, so it needs
		/// the same long-lived reference as the purchase callback. Calling this again passes a new
		/// function pointer; what happens to the earlier one is up to the native side.
		/// </summary>
		public void SetPushArrivedCallback(CSCallback callback) { SeltariaSDK_SetPushArrivedCallback(callback); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_RegisterRemoteNotification();
		public void RegisterRemoteNotification() { SeltariaSDK_RegisterRemoteNotification(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UnregisterRemoteNotification();
		public void UnregisterRemoteNotification() { SeltariaSDK_UnregisterRemoteNotification(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr SeltariaSDK_GetNoticeInfoList();
		/// <summary>
		/// The notice list comes back as a raw pointer with no length attached. How to read it, and
		/// whether to free it, is left to the caller.
		/// </summary>
		public System.IntPtr GetNoticeInfoList() { return SeltariaSDK_GetNoticeInfoList(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_ShowNoticeView(string placement, bool ignoreFrequency);
		/// <summary>
		/// placement is copied for the call only. ignoreFrequency crosses as a four-byte Boolean.
		/// The returned flag is read as nonzero-means-true.
		/// </summary>
		public bool ShowNoticeView(string placement, bool ignoreFrequency) { return SeltariaSDK_ShowNoticeView(placement, ignoreFrequency); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UploadProfileInGallery(int width, int height, CSCallback success, CSCallback failure);
		public void UploadProfileInGallery(int width, int height, CSCallback success, CSCallback failure) { SeltariaSDK_UploadProfileInGallery(width, height, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UploadProfileByTakeshot(int width, int height, CSCallback success, CSCallback failure);
		public void UploadProfileByTakeshot(int width, int height, CSCallback success, CSCallback failure) { SeltariaSDK_UploadProfileByTakeshot(width, height, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_RollbackProfileImage(CSCallback success, CSCallback failure);
		public void RollbackProfileImage(CSCallback success, CSCallback failure) { SeltariaSDK_RollbackProfileImage(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetUsersProfile(string userids, CSCallback success, CSCallback failure);
		/// <summary>
		/// All requested ids travel in a single string, so the caller builds whatever list format
		/// the native side parses. No splitting or checking happens here.
		/// </summary>
		public void GetUsersProfile(string userids, CSCallback success, CSCallback failure) { SeltariaSDK_GetUsersProfile(userids, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_SetGameLanguage(string language);
		public bool SetGameLanguage(string language) { return SeltariaSDK_SetGameLanguage(language); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_OpenCSWebPage();
		public void OpenCSWebPage() { SeltariaSDK_OpenCSWebPage(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_OpenWebBrowser(string url);
		public void OpenWebBrowser(string url) { SeltariaSDK_OpenWebBrowser(url); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_OpenWebView(string url);
		public void OpenWebView(string url) { SeltariaSDK_OpenWebView(url); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_InitializeMeRSService(CSCallback callback);
		/// <summary>
		/// The callback given here is retained by native code for later calls, so the caller keeps
		/// it referenced for the life of the service.
		/// </summary>
		public void InitializeMeRSService(CSCallback callback) { SeltariaSDK_InitializeMeRSService(callback); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_UpdateMessageReceiver(CSCallback callback);
		/// <summary>
		/// Replacing the receiver hands native code a new function pointer. The delegate passed
		/// must stay reachable for as long as messages can arrive.
		/// </summary>
		public void UpdateMessageReceiver(CSCallback callback) { SeltariaSDK_UpdateMessageReceiver(callback); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_JoinPublicChannel(int channelNum);
		public void JoinPublicChannel(int channelNum) { SeltariaSDK_JoinPublicChannel(channelNum); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_LeavePublicChannel(int channelNum);
		public void LeavePublicChannel(int channelNum) { SeltariaSDK_LeavePublicChannel(channelNum); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SendMessage(MessageType msgType, string receiverID, string message);
		/// <summary>
		/// MessageType crosses as its underlying integer. There is no success or failure delegate,
		/// so the managed side gets no result or error for the send.
		/// </summary>
		public void SendMessage(MessageType msgType, string receiverID, string message) { SeltariaSDK_SendMessage(msgType, receiverID, message); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_InitKakao(string clientID, string clientSecret);
		/// <summary>
		/// Both strings are copied for the duration of the call only. If native code needs them
		/// later it keeps its own copy. The bool result uses the four-byte form.
		/// </summary>
		public bool InitKakao(string clientID, string clientSecret) { return SeltariaSDK_InitKakao(clientID, clientSecret); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetKakaoFriends(CSCallback success, CSCallback failure);
		public void GetKakaoFriends(CSCallback success, CSCallback failure) { SeltariaSDK_GetKakaoFriends(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SendKakaoLinkMessage(string receiver, string templateId, string jsonMetainfo, CSCallback success, CSCallback failure);
		/// <summary>
		/// jsonMetainfo is sent as plain text, and templateId as a string even if it holds digits.
		/// Nothing here validates either.
		/// </summary>
		public void SendKakaoLinkMessage(string receiver, string templateId, string jsonMetainfo, CSCallback success, CSCallback failure) { SeltariaSDK_SendKakaoLinkMessage(receiver, templateId, jsonMetainfo, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_PostKakaoStory(string imagePath, string message, CSCallback success, CSCallback failure);
		/// <summary>
		/// imagePath is passed as text only. No file is opened or checked on the managed side, so a
		/// missing file can only be reported through the failure delegate, if native code does so.
		/// </summary>
		public void PostKakaoStory(string imagePath, string message, CSCallback success, CSCallback failure) { SeltariaSDK_PostKakaoStory(imagePath, message, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_ShowKakaoMessageBlockDialog(CSCallback success, CSCallback failure);
		public void ShowKakaoMessageBlockDialog(CSCallback success, CSCallback failure) { SeltariaSDK_ShowKakaoMessageBlockDialog(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_InitFacebook();
		public bool InitFacebook() { return SeltariaSDK_InitFacebook(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetFacebookFriends(CSCallback success, CSCallback failure);
		public void GetFacebookFriends(CSCallback success, CSCallback failure) { SeltariaSDK_GetFacebookFriends(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_SendFacebookRequestWithRequestDialog(string param, string message, string title, CSCallback success, CSCallback failure);
		public void SendFacebookRequestWithRequestDialog(string param, string message, string title, CSCallback success, CSCallback failure) { SeltariaSDK_SendFacebookRequestWithRequestDialog(param, message, title, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_PostFacebookFeedWithFeedDialog(string param, CSCallback success, CSCallback failure);
		public void PostFacebookFeedWithFeedDialog(string param, CSCallback success, CSCallback failure) { SeltariaSDK_PostFacebookFeedWithFeedDialog(param, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_IsFacebookGrantedPermission(string permissionName);
		/// <summary>
		/// permissionName is copied for the call only. The answer is read as a four-byte integer in
		/// which any nonzero value means true.
		/// </summary>
		public bool IsFacebookGrantedPermission(string permissionName) { return SeltariaSDK_IsFacebookGrantedPermission(permissionName); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_GetFacebookPermissions(CSCallback success, CSCallback failure);
		public void GetFacebookPermissions(CSCallback success, CSCallback failure) { SeltariaSDK_GetFacebookPermissions(success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void SeltariaSDK_ReAskFacebookDeclinedPermission(string permissionName, CSCallback success, CSCallback failure);
		public void ReAskFacebookDeclinedPermission(string permissionName, CSCallback success, CSCallback failure) { SeltariaSDK_ReAskFacebookDeclinedPermission(permissionName, success, failure); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_InitGooglePlus();
		public bool InitGooglePlus() { return SeltariaSDK_InitGooglePlus(); }

		[DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool SeltariaSDK_InitNaver(string clientID, string clientSecret, string clientName, string redirectURL);
		/// <summary>
		/// All four strings are copied into temporary native buffers released when the call
		/// returns. A null argument reaches native code as a null pointer.
		/// </summary>
		public bool InitNaver(string clientID, string clientSecret, string clientName, string redirectURL) { return SeltariaSDK_InitNaver(clientID, clientSecret, clientName, redirectURL); }
	}
}
