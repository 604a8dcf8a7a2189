using System.Collections.Generic;
using Seltaria.Internal.MiniJSON;
using Seltaria.Internal;
using Seltaria.Callback;

namespace Seltaria
{
	public partial class SeltariaSDK
	{

		public sealed class FacebookPlatform
		{
			/// <summary>
			/// Internal constructor, so the only instance is the Facebook field of SeltariaSDK.
			/// </summary>
			internal FacebookPlatform() { }

			/// <summary>
			/// 페이스북 SDK를 초기화 합니다.
			/// </summary>
			public bool InitFacebook() {
				// The native bool result is returned without change. It takes no credentials,
				// unlike the Kakao and Naver init calls.
				return _instance._sdkNativeLibrary.InitFacebook();
			}
			
			/// <summary>
			/// Facebook 서비스의 활성화 여부.
			/// </summary>
			public bool IsEnablePlatformService
			{
				get {
					// Asks native with AuthType.Facebook, so the flag reflects the Facebook
					// platform only.
					return _instance._sdkNativeLibrary.IsEnablePlatformService(AuthType.Facebook);
				}
			}

			/// <summary>
			/// Facebook 친구 목록을 조회합니다.
			/// </summary>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void GetFriends(Callback.Facebook.OnGetFacebookFriendsSuccess success, OnFailure failure)
			{
				NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					if (success != null)
					{
						// Both friend groups are cast to dictionaries, unlike the Kakao groups,
						// which arrive as lists.
						success(
							(Dictionary<string, object>)jsonObj["appFriends"],
							(Dictionary<string, object>)jsonObj["nonAppFriends"]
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
				_instance._sdkNativeLibrary.GetFacebookFriends(successCallback, failureCallback);						
			}

			public class RequestDialogParams{
				public string objectID;
			}

			/// <summary>
			///  Facebook 요청 다이얼로그를 사용하여 초대메시지를 보냅니다.
			/// </summary>
			/// <param name="message">초대 메시지</param>
			/// <param name="title">초대 제목</param>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void SendRequestWithRequestDialog(System.Collections.Generic.Dictionary<string, object> param, string message, string title, Callback.Facebook.OnSendFacebookRequestWithRequestDialogSuccess success, OnFailure failure)
			{
				// A null param becomes "", not "{}" as the Kakao metainfo does. Native must accept
				// an empty string here.
				string paramsAsJSON = "";
				if (param != null)
				{
					// Serialized with MiniJSON, so values must be types it can write: strings,
					// numbers, bools, lists and dictionaries.
					paramsAsJSON = Json.Serialize(param);
				}

				NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					if (success != null)
					{
						// The success payload must carry a string "requestId".
						success(
							(string)jsonObj["requestId"]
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
				_instance._sdkNativeLibrary.SendFacebookRequestWithRequestDialog(paramsAsJSON, message, title, successCallback, failureCallback);						
			}

			/// <summary>
			///  Facebook 피드 다이얼로그를 사용하여 포스팅 합니다 
			/// </summary>
			/// <param name="param">포스트 정보</param>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void PostFeedWithFeedDialog(System.Collections.Generic.Dictionary<string, object> param, Callback.Facebook.OnPostFacebookFeedWithFeedDialogSuccess success, OnFailure failure)
			{
				// Same null rule as the request dialog: a null param is sent as "".
				string paramsAsJSON = "";
				if (param != null)
				{
					paramsAsJSON = Json.Serialize(param);
				}

				NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					if (success != null)
					{
						// The success payload must carry a string "postId".
						success(
							(string)jsonObj["postId"]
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
				_instance._sdkNativeLibrary.PostFacebookFeedWithFeedDialog(paramsAsJSON, successCallback, failureCallback);						
			}

			/// <summary>
			/// 특정 권한이 승인되었는지 체크합니다.
			/// </summary>
			/// <param name="permissionName">권한 명칭</param>
			public bool IsGrantedPermission(string permissionName)
			{
				// Synchronous. permissionName is forwarded as given.
				return _instance._sdkNativeLibrary.IsFacebookGrantedPermission(permissionName);
			}

			/// <summary>
			/// 권한 목록을 조회합니다.
			/// </summary>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void GetPermissions(Callback.Facebook.OnGetFacebookPermissionSuccess success, OnFailure failure)
			{
				NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					if (success != null)
					{
						// The payload's array arrives as a list of objects, each element a
						// dictionary, so the elements are converted one by one.
						success(
							((List<object>)jsonObj["permissions"]).ConvertAll(delegate(object permission) { return (Dictionary<string, object>)permission; })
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
				_instance._sdkNativeLibrary.GetFacebookPermissions(successCallback, failureCallback);						
			}

			/// <summary>
			/// 특정 권한을 요청합니다.
			/// </summary>
			/// <param name="permissionName">권한 명칭</param>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void ReAskDeclinedPermssion(string permissionName, Callback.Facebook.OnReAskFacebookPermisssionSuccess success, OnFailure failure)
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
				// permissionName is forwarded unchecked. Success gets no arguments.
				_instance._sdkNativeLibrary.ReAskFacebookDeclinedPermission(permissionName, successCallback, failureCallback);						
			}
		}
	}
}
