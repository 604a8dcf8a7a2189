using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using Seltaria.Internal.MiniJSON;
using Seltaria.Internal;
using Seltaria.Callback;


namespace Seltaria
{
	/// <summary>
	/// 파티 SDK 라이브러리.
	/// </summary>
	public sealed partial class SeltariaSDK
	{
		//
		// Member Variables
		//

		private static SeltariaSDK _instance = null;
		/// <summary>
		/// Set once in the constructor and never replaced, so every call for the life of the
		/// singleton goes through the same binding.
		/// </summary>
		internal SeltariaSDKNativeLibrary _sdkNativeLibrary;
		/// <summary>
		/// Static cache for LoggedInPlatformId. It starts as a default PlatformIdInfo and is
		/// replaced only when the native raw text changes.
		/// </summary>
		private static PlatformIdInfo _loggedInPlatformId = new PlatformIdInfo();
		
		/// <summary>
		/// 파티 SDK의 인스턴스를 가져옵니다.
		/// </summary>
		/// <value>파티 SDK 인스턴스.</value>
		public static SeltariaSDK Instance
		{
			get{
				// Created lazily on first read. The nested service objects reach the native
				// library through this static field, so their methods work only after Instance has
				// returned once.
				if (_instance == null)
				{
					_instance = new SeltariaSDK();
				}
				return _instance;
			}
		}

		/// <summary>
		/// 메시지 라우팅 서비스 객체
		/// </summary>
		public MessageRouting MeRS = new MessageRouting();

		/// <summary>
		/// 카카오 서비스 객체
		/// </summary>
		public KakaoPlatform Kakao = new KakaoPlatform();

		/// <summary>
		/// 페이스북 서비스 객체
		/// </summary>
		public FacebookPlatform Facebook = new FacebookPlatform();


		/// <summary>
		/// 구글+ 서비스 객체
		/// </summary>
		public GooglePlusPlatform GooglePlus = new GooglePlusPlatform();


		/// <summary>
		/// 네이버 서비스 객체
		/// </summary>
		public NaverPlatform Naver = new NaverPlatform();

		/// <summary>
		/// 파티 SDK의 생성자.
		/// </summary>
		private SeltariaSDK()
		{
			// macOS editor and player, the dashboard player and iOS get the Static binding. Every
			// other platform, Android and Windows included, gets the Shared one.
			switch (Application.platform)
			{
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
			case RuntimePlatform.OSXDashboardPlayer:
			case RuntimePlatform.IPhonePlayer:
				_sdkNativeLibrary = new SeltariaSDKNativeLibraryStatic();
				break;
				
			default :
				_sdkNativeLibrary = new SeltariaSDKNativeLibraryShared();
				break;
			}
		}

		/// <summary>
		/// 서버에 등록된 게임 ID를 가져옵니다.
		/// </summary>
		/// <returns>
		/// 서버에 등록된 게임 ID
		/// </returns>
		public int GetGameID()
		{
			return _sdkNativeLibrary.GetGameID();
		}

		/// <summary>
		/// SDK클라이언트키를 얻습니다.
		/// </summary>
		/// <returns>SDK클라이언트키</returns>
		public string GetClientKey()
		{
			IntPtr ptr = _sdkNativeLibrary.GetClientKey();
			// A zero pointer from native means there is no value. Returning "" keeps the result
			// from ever being null, since PtrToStringAnsi gives null for a zero pointer.
			if(ptr == IntPtr.Zero)
			{
				return "";
			}else
			{
				// Read as ANSI up to the first zero byte, so native must hand back a
				// null-terminated single-byte string.
				return Marshal.PtrToStringAnsi(ptr);
			}
		}

		/// <summary>
		/// SDK를 초기화합니다. 게임 초기화 설정 부분에서 필수적으로 한 번 실행해야 합니다.
		/// </summary>
		/// <returns>
		/// SDK 초기화의 성공여부를 반환합니다.
		/// </returns>
		public bool InitSDK()
		{
			// The managed manager is set up before the native InitSDK call. It runs on every call,
			// even when native init then returns false.
			SeltariaSDKManager.Initialize();
			return _sdkNativeLibrary.InitSDK();
		}

		/// <summary>
		/// 개발자가 서버 APP연결이 운영으로 필요한 경우 운영 테스트를 할 수 있는 모드로 변경합니다.
		/// 주의 : 이 기능을 사용하려면 파티관리자에게 바이너리의 해당 기능에 대한 권한을 먼저 요청해야 합니다. 
		/// 게임 출시 전에 반드시 코드에서 삭제해 주셔야 합니다.
		/// </summary>
		public void SetTestMode()
		{
			_sdkNativeLibrary.SetTestMode();
		}

		/// <summary>
		/// 게임 시작시 가장 처음 호출되는 메서드입니다. 
		/// 파티관리자에서 게임 중복 설치 여부 및 SDK버전 확인 등을 수행합니다.
		/// </summary>
		public void GameLaunched()
		{
			_sdkNativeLibrary.GameLaunched();
		}

		/// <summary>
		/// 버전 정보를 얻습니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void GetVersionInfo(OnGetVersionInfoSuccess success, OnFailure failure)
		{
			// Each payload key is read with a direct cast. A missing key throws
			// KeyNotFoundException, and unboxing succeeds only when the boxed value is exactly the
			// cast type. The native payload must match these names and types.
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(bool)jsonObj["isMaintenance"],
						(string)jsonObj["maintenanceMsg"],
						(Dictionary<string, object>)jsonObj["versionInfo"] 
						);
				}
			});
			// Failure payloads must carry an int errorCode, a string errorMsg and an otherInfos
			// object. Payment calls below use a different delegate with a string errorCode.
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			// The pair is linked before it is handed to the native call. Keep Link ahead of the
			// native call in every method that uses this pattern.
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.GetVersionInfo(successCallback, failureCallback);
		}



		/// <summary>
		/// 게스트 로그인을 수행합니다. SDK초기화 이후에 호출해야 합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void TryAutoLogin(OnLoginSuccess success, OnFailure failure)
		{
			// A null success or failure delegate is allowed. Both wrappers are still created and
			// linked, and the result is simply dropped.
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
					(int)jsonObj["uid"],
					(int)jsonObj["timestamp"],
					(string)jsonObj["authToken"],
					(Dictionary<string, object>)jsonObj["otherInfos"]
					);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
					(int)jsonObj["errorCode"],
					(string)jsonObj["errorMsg"],
					(Dictionary<string, object>)jsonObj["otherInfos"]
					);		
				}
			});	
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.TryAutoLogin(successCallback, failureCallback);
		}

		/// <summary>
		/// 외부 인증 서비스를 통해 얻어진 고유 식별자를 이용해 로그인을 수행합니다.
		/// 호출시 파티 서버에서 해당 인증 서비스의 식별자별로 파티 서버의 고유한 사용자 ID를 발급합니다.
		/// </summary>
		/// <param name="idx">외부 인증 서비스를 통해 얻어진 고유 식별자</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void LoginWithUserOnDeviceIdx(string idx, AuthInfo auth, OnLoginSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["uid"],
						(int)jsonObj["timestamp"],
						(string)jsonObj["authToken"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			// A null auth becomes an empty AuthInfo, so toJsonString is never called on null and
			// native always receives a JSON string.
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			// idx is forwarded unchanged, with no null or empty check here.
			_sdkNativeLibrary.LoginWithUserOnDeviceIdx(idx, auth.toJsonString(), successCallback, failureCallback);
		}

		/// <summary>
		/// (자동)로그인을 수행합니다. SDK초기화 후(1번만) Login과 Sns 서비스의 Login등의 (자동)로그인을 수행해야 합니다.
		/// enableAutoLogin의 값을 true로 설정하면 자동 로그인을 활성화하고, LogoutPati나 Unregister하지 않는 한 게임을 재시작한 후 Login을 다시 호출할 필요가 없습니다.
		/// </summary>
		/// <param name="enableAutoLogin">자동로그인 여부</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void Login(bool enableAutoLogin, AuthInfo auth, OnLoginSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["uid"],
						(int)jsonObj["timestamp"],
						(string)jsonObj["authToken"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
					);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			// Same null handling as the other login calls. An empty AuthInfo is serialized instead
			// of throwing.
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			// enableAutoLogin is passed straight through. Per the summary above, once it is true a
			// later restart needs no new Login until Logout or Unregister.
			_sdkNativeLibrary.Login(enableAutoLogin, auth.toJsonString(), successCallback, failureCallback);			
		}


		/// <summary>
		/// 탈퇴 신청 상태인 계정에서 로그인을 수행하며 탈퇴를 철회합니다. 만약 해당 계정이 탈퇴 신청 상태가 아니라면 일반적인 Login을 수행합니다.
		/// </summary>
		/// <param name="auth">계정 연결에 필요한 인증 정보.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void LoginCancelUnregister(AuthInfo auth, OnLoginSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["uid"],
						(int)jsonObj["timestamp"],
						(string)jsonObj["authToken"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			// Null auth falls back to an empty AuthInfo before serialization.
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.LoginCancelUnregister(auth.toJsonString(), successCallback, failureCallback);			
		}

		/// <summary>
		/// 다른 계정으로 로그인을 시도하기 전에 로그아웃 함으로써 로컬에 저장된 계정에 대한 정보를 삭제합니다.
		/// 그 뒤에 Login 메서드를 사용하여 로그인을 수행합니다. 이 메서드는 로그인 구현 초기부터 제공되었던 계정 전환 기능입니다.
		/// 기존의 로그인했던 계정의 탈퇴 신청 상태가 철회되지 않습니다.
		/// </summary>
		/// <param name="auth">계정 연결에 필요한 인증 정보.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void SwitchingAnotherAccount(AuthInfo auth, OnLoginSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["uid"],
						(int)jsonObj["timestamp"],
						(string)jsonObj["authToken"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.SwitchingAnotherAccount(auth.toJsonString(), successCallback, failureCallback);			

		}

		/// <summary>
		/// 다른 계정으로 로그인을 시도하기 전에 로그아웃 함으로써 로컬에 저장된 계정에 대한 정보를 삭제할 때,
		/// 해당 계정의 탈퇴 신청 상태가 있을 때 이를 철회하고 로그아웃한 뒤에 Login 메서드를 사용하여 로그인을 수행합니다.
		/// 이 메서드는 로그인 구현 초기부터 제공되었던 계정 전환 기능입니다.
		/// </summary>
		/// <param name="auth">계정 연결에 필요한 인증 정보.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void SwitchingAnotherAccountWithCancelUnregister(AuthInfo auth, OnLoginSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["uid"],
						(int)jsonObj["timestamp"],
						(string)jsonObj["authToken"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.SwitchingAnotherAccountWithCancelUnregister(auth.toJsonString(), successCallback, failureCallback);			

		}
		

		/// <summary>
		/// 특정 SNS 플랫폼으로, 로그인을 재시도합니다.
		/// </summary>
		/// <param name="authType">SocialPlatform.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void LoginPlatformWithLoggedInAuth(AuthType authType, OnLoginPlatformWithLoggedInAuthSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			// authType is passed as the enum itself, not as JSON. The success payload is ignored
			// and success gets no arguments.
			_sdkNativeLibrary.LoginPlatformWithLoggedInAuth(authType, successCallback, failureCallback);						
		}
		

		/// <summary>
		/// 이미 로그인한 사용자에 대하여 다른 서비스 계정으로의 연결을 시도합니다(계정연결).
		/// </summary>
		/// <param name="auth">계정 연결에 필요한 인증 정보</param>
		/// <param name="success">연결 성공.</param>
		/// <param name="failure">연결 실패.</param>
		public void AddAuth(AuthInfo auth, OnAddAuthSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			
			// Null auth falls back to an empty AuthInfo so native always gets a JSON string.
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.AddAuth(auth.toJsonString(), successCallback, failureCallback);						
		}

		/// <summary>
		/// 이미 로그인한 사용자에 대하여 다른 서비스 계정으로의 연결을 시도합니다(계정연결). 이후 로그아웃 옵션을 지정할 수 있습니다.
		/// </summary>
		/// <param name="auth">계정 연결에 필요한 인증 정보</param>
		/// <param name="logoutOnFailure">로그아웃 옵션.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void AddAuthWithLogoutOption(AuthInfo auth, bool logoutOnFailure, OnAddAuthSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});	
			
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			// logoutOnFailure is forwarded as is. What happens on failure is decided on the native
			// side.
			_sdkNativeLibrary.AddAuthWithLogoutOption(auth.toJsonString(), logoutOnFailure, successCallback, failureCallback);						
		}

		/// <summary>
		/// 현재 디바이스 아이디로 로그인된 사용자에 대한 파티 계정 등록을 시도합니다. 
		/// </summary>
		/// <param name="auth">계정 연결에 필요한 인증 정보</param>
		/// <param name="success">연결 성공.</param>
		/// <param name="failure">연결 실패.</param>
		public void SignupSeltaria(AuthInfo auth, OnSignupSeltariaSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["uid"],
						(int)jsonObj["timestamp"],
						(string)jsonObj["authToken"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			
			// Null auth falls back to an empty AuthInfo. On success the caller gets the same uid,
			// timestamp and token fields as a login.
			if (auth == null)
			{
				auth = new AuthInfo();
			}
			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.SignupSeltaria(auth.toJsonString(), successCallback, failureCallback);						
		}

		/// <summary>
		/// 로그아웃을 수행합니다. 자동 로그인 상태를 해제합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void Logout(OnLogoutSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.Logout(successCallback, failureCallback);						
		}

		/// <summary>
		/// 로컬에 사용자의 정보를 초기화하고  자동 로그인 상태를 해제합니다. 로그인 상태가 아닌 경우에 이를 초기화 합니다.
		/// </summary>
		public bool ClearLocalLoginInfo()
		{
			// Synchronous. The native bool result is returned without change.
			return _sdkNativeLibrary.ClearLocalLoginInfo();
		}

		/// <summary>
		/// 파티 계정 탈퇴를 수행합니다. 자동 로그인 상태를 해제합니다.
		/// 탈퇴는 즉시 처리되는 것은 아니며, 약 7일 간의 탈퇴 신청 상태가 되어 이 기간 이내에 다시 로그인을 시도할 경우 탈퇴 신청 상태가 철회됩니다.
		/// 탈퇴 신청 상태에서 로그인하는 방법에는 LoginCancelUnregister 메서드를 수행하는 방법 및 SwitchingAnotherAccountWithCancelUnregister 메서드를 수행하는 방법이 있습니다.
		/// </summary>
		/// <param name="password">계정 비밀번호.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void Unregister(string password, OnLogoutSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			// password is forwarded as given, with no null or empty check here.
			_sdkNativeLibrary.Unregister(password ,successCallback, failureCallback);						
		}

		/// <summary>
		/// 외부 파트너 연결을 할 때 세션키를 공유합니다.
		/// </summary>
		/// <param name="sessionCookie">세션키 정보.</param>
		public void SetExternalSessionCookie(string sessionCookie)
		{
			_sdkNativeLibrary.SetExternalSessionCookie(sessionCookie);			
		}

                
		/// <summary>
		/// 로컬에 저장되어 있는 로그인한 사용자 중 게스트 로그인 정보를 제거합니다.
                /// 해당 사용자가 게스트 계정으로 이전에 로그인이 되어 있어야 합니다.
		/// </summary>
		public void RemoveGuestInfoPermanently()
		{
			_sdkNativeLibrary.RemoveGuestInfoPermanently();			
		}

		/// <summary>
		/// 로컬에 저장되어 있는 약관 동의 정보를 제거합니다.
		/// </summary>
		public void RemoveTermsPermanently()
		{
			_sdkNativeLibrary.RemoveTermsPermanently();			
		}

		/// <summary>
		/// 로그인 상태 중 게스트 계정 로그인 여부를 가져옵니다. 계정연결 시에 사용 가능합니다.
		/// </summary>
		/// <value><c>true</c> 게스트 계정 로그인; 아닐 경우 <c>false</c>.</value>
		public bool IsGuest {
			get {
				return _sdkNativeLibrary.IsGuest();
			}
		}

		/// <summary>
		/// 자동 로그인 여부를 가져옵니다.
		/// </summary>
		/// <value><c>true</c> 자동 로그인 됨; 아닐 경우 <c>false</c>.</value>
		public bool IsEnableAutoLogin {
			get {
				return _sdkNativeLibrary.IsEnableAutoLogin();
			}
		}

		/// <summary>
		/// 로그인한 계정의 Uid값을 가져옵니다.
		/// </summary>
		/// <value>The user identifier.</value>
		public int LoggedInUserId {
			get {
				return _sdkNativeLibrary.GetLoggedInUserId();
			}
		}


		/// <summary>
		/// 로그인할 때 사용중이었던 AuthType을 가져옵니다.
		/// </summary>
		/// <value>The auth type logged in.</value>
		public AuthType LoggedInAuthType {
			get {
				// Casting the native int to AuthType does not validate it. A value with no enum
				// member passes through as a bare number.
				return (AuthType)_sdkNativeLibrary.GetLoggedInAuthType();
			}
		}

		/// <summary>
		/// 로그인한 계정의 PlatformId 값을 가져옵니다.
		/// </summary>
		/// <value>The idx logged in.</value>
		public PlatformIdInfo LoggedInPlatformId {
			get {
				// The pointer is read with no zero check, unlike the other string getters in this
				// class.
				IntPtr ptr = _sdkNativeLibrary.GetLoggedInPlatformId();
				string rawData = Marshal.PtrToStringAnsi(ptr);
				// Strings compare by value here. While native returns the same text, callers get
				// the same cached PlatformIdInfo instance on every read.
				if (_loggedInPlatformId._rawData != rawData)
				{
					// A new object is built only when the raw text differs, so parsing runs once
					// per change rather than once per read.
					_loggedInPlatformId = new PlatformIdInfo(rawData);
				}
				return _loggedInPlatformId;
			}
		}

		/// <summary>
		/// 로그인한 계정의 게스트 로그인 인증 데이터를 가져옵니다.
		/// </summary>
		/// <value>The idx logged in.</value>
		public string LoggedInGuestAuthData {
			get {
				IntPtr ptr = _sdkNativeLibrary.GetLoggedInGuestAuthData();
				// A zero pointer maps to "" so the property never returns null.
				if(ptr == IntPtr.Zero)
				{
					return "";
				}else
				{
					return Marshal.PtrToStringAnsi(ptr);
				}
			}
		}


		/// <summary>
		/// 아이템 지급 이벤트 정보를 조회합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void GetGifts(OnGetGiftsSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				// "gifts" must be a list whose every element is a dictionary. An empty list yields
				// an empty result, and native order is kept.
				List<object> giftList = (List<object>)jsonObj["gifts"];
				List<GiftInfo> result = new List<GiftInfo>();
				// The conversion runs before the null check on success. A bad element throws even
				// when no listener is given.
				foreach (object gift in giftList)
				{
					result.Add(new GiftInfo((Dictionary<string, object>)gift));
				}		
				if (success != null)
				{
					success(result);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.GetGifts(successCallback, failureCallback);						
		}


		/// <summary>
		/// 아이템 지급 이벤트의 보상을 수령합니다.
		/// </summary>
		/// <param name="giftSN">수령할 이벤트 번호.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void ConsumeGift(int giftSN, OnConsumeGiftSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.ConsumeGift(giftSN, successCallback, failureCallback);						
		}

        /// <summary>
        /// 해당 유저에게 쿠폰을 지급합니다.
        /// </summary>
        /// <param name="couponStr">쿠폰 번호.</param>
        /// <param name="success">성공 콜백.</param>
        /// <param name="failure">실패 콜백.</param>
        public void UseCoupon(string couponStr, OnUseCouponSuccess success, OnFailure failure)
        {
            NativeCallback successCallback = NativeCallback.Create(delegate (Dictionary<string, object> jsonObj) {
                if (success != null)
                {
                    success();
                }
            });
            NativeCallback failureCallback = NativeCallback.Create(delegate (Dictionary<string, object> jsonObj) {
                if (failure != null)
                {
                    failure(
                        (int)jsonObj["errorCode"],
                        (string)jsonObj["errorMsg"],
                        (Dictionary<string, object>)jsonObj["otherInfos"]
                    );
                }
            });
            NativeCallback.Link(new NativeCallback[] { successCallback, failureCallback });
            _sdkNativeLibrary.UseCoupon(couponStr, successCallback, failureCallback);
        }


        /// <summary>
        /// 게임 채널을 선택합니다.
        /// </summary>
        /// <param name="channelnum">채널넘버.</param>
        /// <param name="success">성공 콜백.</param>
        /// <param name="failure">실패 콜백.</param>
        public void SelectChannel(int channelnum, OnSelectChannelSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(jsonObj);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.SelectChannel(channelnum, successCallback, failureCallback);						
		}

		/// <summary>
		/// 게임 채널에서 퇴장합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void ExitChannel(OnExitChannelSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.ExitChannel(successCallback, failureCallback);						
		}

		/// <summary>
		/// 게임 채널에서 정보를 업데이트 합니다.
		/// </summary>
		/// <param name="level">레벨.</param>
		/// <param name="jsonSummary">채널 정보.</param>
		/// <param name="forceOverwrite">강제 저장.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void UpdateChannelSummary(int level, string jsonSummary, bool forceOverwrite, OnUpdateChannelSummarySuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.UpdateChannelSummary(level, jsonSummary, forceOverwrite, successCallback, failureCallback);						
		}

		/// <summary>
		/// 유저가 게임 플레이하는 채널 번호를 가져옵니다.
		/// </summary>
		/// <value>채널 번호.</value>
		public int GetCurrentChannelNumber() {
			return _sdkNativeLibrary.GetCurrentChannelNumber();
		}

		/// <summary>
		/// 캐시 지갑 잔액을 조회합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void GetCashBalance(OnGetCashBalanceSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(int)jsonObj["paid"],
						(int)jsonObj["bonus"],
						(int)jsonObj["free"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.GetCashBalance(successCallback, failureCallback);						
		}

		/// <summary>
		/// 캐시 상품 정보 조회를 합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void GetCashProducts(OnGetCashProductsSuccess success, OnPaymentFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				// Products arrive as a dictionary keyed by id. Each key is passed to ProductInfo
				// along with its value dictionary.
				Dictionary<string, object> products = (Dictionary<string, object>)jsonObj["productList"];
				List<ProductInfo> result = new List<ProductInfo>();
				foreach (var item in products)
				{
					result.Add(new ProductInfo(item.Key, (Dictionary<string, object>)item.Value));
				}
				// Dictionary order is not defined, so the list is sorted ascending by ProductID.
				// Callers get the same order on every call.
				result.Sort(delegate(ProductInfo a, ProductInfo b) {
					return a.ProductID.CompareTo(b.ProductID);
				});
				if (success != null)
				{
					success(result);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					// Payment failures carry errorCode as a string, so this uses OnPaymentFailure
					// rather than OnFailure.
					failure(
						(string)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.GetCashProducts(successCallback, failureCallback);						
		}

		/// <summary>
		/// 인앱결제 완료 콜백을 설정합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		public void SetPurchaseCashCallback(OnPurchaseCashResult success)
		{
			// autoDelete is false because this callback is kept to report every purchase result,
			// not a single reply. It is not linked to a failure callback.
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(bool)jsonObj["hasSuccess"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
					);
				}
			}, /* autoDelete= */ false);
			
			// Each call registers a freshly created callback with native.
			_sdkNativeLibrary.SetPurchaseCashCallback(successCallback);						
		}


		/// <summary>
		/// 캐시 상품을 결제 요청합니다.
		/// </summary>
        /// <param name="pid">캐시 아이템명.</param>
        /// <param name="failure">실패 콜백.</param>
		public void PurchaseCashProduct(string pid, OnPaymentFailure failure)
		{
			// Only a failure callback is passed. The result of a purchase arrives through the
			// callback set by SetPurchaseCashCallback, so that must be set first.
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(string)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			// pid is forwarded unchecked. No Link call is made because there is only one callback.
			_sdkNativeLibrary.PurchaseCashProduct(pid, failureCallback);						
		}

		/// <summary>
		/// 게임에 초대되었거나 요청중인 친구 목록을 조회합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void GetGameFriends(OnGetGameFriendsSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				List<FriendInfo> result = new List<FriendInfo>();
				// "friends" must be a list of dictionaries. An empty list gives an empty result.
				List<object> friends = (List<object>)jsonObj["friends"];
				foreach (var item in friends)
				{
					result.Add(new FriendInfo((Dictionary<string, object>)item));
				}
				// Sorted ascending by UserId, whatever order native used. For example, ids 30, 7,
				// 12 come out as 7, 12, 30.
				result.Sort(delegate(FriendInfo a, FriendInfo b) {
					return a.UserId.CompareTo(b.UserId);
				});
				if (success != null)
				{
					success(result);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.GetGameFriends(successCallback, failureCallback);						
		}

		/// <summary>
		/// 게임에 초대합니다.
		/// </summary>
		/// <param name="friendUserId">초대할 사용자 ID.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void RequestGameFriend(int friendUserId, OnFriendRelationSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					// "relation" is unboxed straight to FriendRelation. The boxed value must be
					// that enum or its underlying type, otherwise the cast throws.
					success((FriendRelation)jsonObj["relation"]);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.RequestGameFriend(friendUserId, successCallback, failureCallback);						
		}

		/// <summary>
		/// 게임의 친구 관계를 끊습니다.
		/// </summary>
		/// <param name="friendUserId">해제할 사용자 ID.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void CancelGameFriend(int friendUserId, OnFriendRelationSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					// Same relation cast as RequestGameFriend. Both report the relation after the
					// change.
					success((FriendRelation)jsonObj["relation"]);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.CancelGameFriend(friendUserId, successCallback, failureCallback);						
		}

		/// <summary>
		/// 계정에 변경된 비밀번호 인증번호를 이메일로 요청합니다.
		/// </summary>
		/// <param name="email">이메일 주소.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void ForgotPassword(string email, OnForgotPasswordSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.ForgotPassword(email, successCallback, failureCallback);						
		}

		/// <summary>
		/// 로그인 시 사용하는 비밀번호 변경을 요청합니다.
		/// </summary>
		/// <param name="currentPassword">현재 비밀번호.</param>
		/// <param name="newPassword">신규 비밀번호.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void ChangePassword(string currentPassword, string newPassword, OnChangePasswordSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success();
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});			
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.ChangePassword(currentPassword, newPassword, successCallback, failureCallback);			
		}

		/// <summary>
		/// CP사 약관 요구사항을 확인합니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void CheckTerms(OnCheckTermsSuccess success, OnFailure failure){
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					// All four term fields must be present as strings. Any missing key throws
					// inside the callback.
					success(
						(string)jsonObj["termsOfService"],
						(string)jsonObj["termsOfServiceLink"],
						(string)jsonObj["privacyPolicy"],
						(string)jsonObj["privacyPolicyLink"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.CheckTerms(successCallback, failureCallback);
			
		}

		/// <summary>
		/// 사용자의 CP사 약관 동의 확인합니다.
		/// </summary>
		public bool AgreeTerms(){
			// Synchronous. The native bool result is returned without change.
			return _sdkNativeLibrary.AgreeTerms();
		}

		/// <summary>
		/// 사용자의 CP사 약관 비동의 확인합니다.
		/// </summary>
		public void DisagreeTerms(){
			_sdkNativeLibrary.DisagreeTerms();
		}
		
		/// <summary>
		/// 사용자가 약관에 동의했는지 여부를 나타냅니다.
		/// </summary>
		/// <value><c>true</c> 사용자가 약관에 동의한 경우; 아닐 경우 <c>false</c>.</value>
		public bool TermsAgreed{
			get{
				return _sdkNativeLibrary.IsTermsAgreed();
			}
		}


		/// <summary>
		/// 게임 푸시 활성화 여부
		/// </summary>
		/// <value><c>true</c> 서비스 활성; 아닐 경우 <c>false</c>.</value>
		public bool PushServiceEnabled {
			get {
				return _sdkNativeLibrary.IsEnablePushService();
			}
			set {
				// The current state is not checked first, so assigning the value it already has
				// still calls native.
				if (value)
					_sdkNativeLibrary.EnablePushService();
				else
					_sdkNativeLibrary.DisablePushService();
			}
		}


		/// <summary>
		/// 게임푸시 전달을 위한 콜백을 설정합니다..
		/// </summary>
		/// <param name="callback">콜백 함수.</param>
		public void SetPushArrivedCallback(OnPushCallback callback)
		{
			// autoDelete is false so the callback survives every push, not just the first. It is
			// linked on its own.
			NativeCallback pushArrivedCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (callback != null)
				{
					callback(
						(bool)jsonObj["needRefresh"],
						(Dictionary<string, object>)jsonObj["pushRawData"]
						);
				}
			}, false /* autoDelete */);
			NativeCallback.Link( new NativeCallback[] { pushArrivedCallback } );
			
			_sdkNativeLibrary.SetPushArrivedCallback(pushArrivedCallback);
		}


		/// <summary>
		/// 디바이스 토큰 발급 및 푸시 서비스 활성화를 요청합니다.
		/// 서비스 활성화 유도를 위해 최초 1회 호출되며 다른 값으로 설정시에도 호출 해줘야  합니다.
		/// </summary>
		public void RegisterRemoteNotification()
		{
			_sdkNativeLibrary.RegisterRemoteNotification();
		}

		/// <summary>
		/// 디바이스 토큰 말소를 시도하며 푸시 서비스 비활성화를 처리합니다.
		/// (단, 해당 장치에 대해서 푸시 서비스가 비활성화되어 있지 않았을 경우, 토큰 발급 및 푸시 서비스 활성화를 진행합니다)
		/// </summary>
		public void UnregisterRemoteNotification()
		{
			_sdkNativeLibrary.UnregisterRemoteNotification();
		}

		/// <summary>
		/// 게임의 언어 설정을 변경합니다.
		/// </summary>
		/// <param name="language">언어설정값(ko, en, cn 중에 하나)</param>
		public void SetGameLanguage(string language)
		{
			// The language code is forwarded unchecked. The accepted set is the one listed in the
			// summary.
			_sdkNativeLibrary.SetGameLanguage(language);
		}


		/// <summary>
		/// 공지 정보 목록을 가져옵니다(JSON 형식).
		/// </summary>
		/// <returns></returns>
		public string GetNoticeInfoList()
		{
			// A zero pointer maps to "". Otherwise the raw JSON text is returned unparsed.
			IntPtr ptr = _sdkNativeLibrary.GetNoticeInfoList();
			if(ptr == IntPtr.Zero)
			{
				return "";
			}else
			{
				return Marshal.PtrToStringAnsi(ptr);
			}
		}

		/// <summary>
		/// 공지 화면을 보여줍니다.
		/// </summary>
		/// <param name="placement">공지 타입</param>
		/// <param name="ignoreFrequency">노출 횟수참조 무시</param>
		public bool ShowNoticeView(string placement, bool ignoreFrequency = false)
		{
			// placement is forwarded as given. ignoreFrequency defaults to false.
			return _sdkNativeLibrary.ShowNoticeView(placement, ignoreFrequency);
		}


		/// <summary>
		/// 앨범에서 이미지를 가져와 업로드합니다.
		/// </summary>
		/// <param name="width">원하는 이미지 폭.</param>
		/// <param name="height">원하는 이미지 높이.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void UploadProfileInGallery(int width, int height, OnUploadProfileImageSuccess success, OnFailure failure)
		{
			// width and height are forwarded unchecked. Zero or negative values are not caught
			// here.
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					// The success payload must hold string "url" and "filePath".
					success(
						(string)jsonObj["url"],
						(string)jsonObj["filePath"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.UploadProfileInGallery(width, height, successCallback, failureCallback);						
		}

		/// <summary>
		/// 스크린 캡쳐를 이미지로 가져와 업로드합니다.
		/// </summary>
		/// <param name="width">원하는 이미지 폭.</param>
		/// <param name="height">원하는 이미지 높이.</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void UploadProfileByTakeshot(int width, int height, OnUploadProfileImageSuccess success, OnFailure failure)
		{
			// Same payload shape as UploadProfileInGallery. Only the image source differs.
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					success(
						(string)jsonObj["url"],
						(string)jsonObj["filePath"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.UploadProfileByTakeshot(width, height, successCallback, failureCallback);						
		}

		
		/// <summary>
		/// 업로드한 이미지를 이전 이미지로 되돌립니다.
		/// </summary>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void RollbackProfileImage(OnRollbackProfileImageSuccess success, OnFailure failure)
		{
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					// Only "url" is read. Rollback returns no local file path.
					success(
						(string)jsonObj["url"]
						);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.RollbackProfileImage(successCallback, failureCallback);						
		}
		
		/// <summary>
		/// 사용자 프로필 정보를 조회합니다.
		/// </summary>
		/// <param name="userids">사용자 ID (콤마 구분자로 UID1,UID2... 형식).</param>
		/// <param name="success">성공 콜백.</param>
		/// <param name="failure">실패 콜백.</param>
		public void GetUsersProfile(string userids, OnGetUsersProfileSuccess success, OnFailure failure)
		{
			// userids is one comma-separated string, for example "101,202", and is not split or
			// validated here.
			NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (success != null)
				{
					// profileInfos is passed through as the raw dictionary without conversion.
					success((Dictionary<string, object>)jsonObj["profileInfos"]);
				}
			});
			NativeCallback failureCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
				if (failure != null)
				{
					failure(
						(int)jsonObj["errorCode"],
						(string)jsonObj["errorMsg"],
						(Dictionary<string, object>)jsonObj["otherInfos"]
						);		
				}
			});
			NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
			_sdkNativeLibrary.GetUsersProfile(userids, successCallback, failureCallback);						
		}

		/// <summary>
		/// 고객센터 웹페이지를 외부 브라우저를 통해 실행합니다.
		/// </summary>
		public void OpenCSWebPage()
		{
			_sdkNativeLibrary.OpenCSWebPage();
		}

		/// <summary>
		/// 웹페이지를 외부 브라우저를 통해 실행합니다.
		/// </summary>
		/// <param name="url">웹링크</param>
		public void OpenWebBrowser(string url)
		{
			// url is forwarded unchecked.
			_sdkNativeLibrary.OpenWebBrowser(url);
		}

		/// <summary>
		/// 웹페이지를 외부 웹뷰창을 통해 실행합니다.
		/// </summary>
		/// <param name="url">웹링크</param>
		public void OpenWebView(string url)
		{
			_sdkNativeLibrary.OpenWebView(url);
		}
	}
}
