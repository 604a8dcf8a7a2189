/*
 * Kakao wrapper over the native library reached through _instance. Synchronous members return the
 * native result directly. Each asynchronous request builds a success and a failure NativeCallback,
 * links the pair and passes both to the native call, which later delivers a parsed JSON dictionary
 * to one of them. LinkMessageMetainfo turns optional message fields into the JSON string that
 * SendLinkMessage sends.
 */
using System.Collections.Generic;
using Seltaria.Internal.MiniJSON;
using Seltaria.Internal;
using Seltaria.Callback;

namespace Seltaria
{
	public partial class SeltariaSDK
	{
		public sealed class KakaoPlatform
		{
			/// <summary>
			/// Internal constructor, so the only instance is the Kakao field of SeltariaSDK.
			/// </summary>
			internal KakaoPlatform() { }

			/// <summary>
			/// 카카오를 초기화합니다.
			/// </summary>
			public bool InitKakao(string clientID, string clientSecret)
			{
				// Both credentials go to native code unchanged, and the native result is returned
				// as is.
				return _instance._sdkNativeLibrary.InitKakao(clientID, clientSecret);
			}

			/// <summary>
			/// Kakao 서비스의 활성화 여부.
			/// </summary>
			public bool IsEnablePlatformService
			{
				get {
					return _instance._sdkNativeLibrary.IsEnablePlatformService(AuthType.Kakao);
				}
			}

			/// <summary>
			/// Kakao 친구 목록을 조회합니다.
			/// </summary>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void GetFriends(Callback.Kakao.OnGetKakaoFriendsSuccess success, OnFailure failure)
			{
				// Both friend lists are cast to List<object>. A missing key throws
				// KeyNotFoundException inside the callback, and a value of another type throws
				// InvalidCastException.
				NativeCallback successCallback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					// A null success delegate is allowed. The callback still runs and the lists
					// are dropped.
					if (success != null)
					{
						success(
							(List<object>)jsonObj["appFriends"],
							(List<object>)jsonObj["nonAppFriends"]
							);
					}
				});
				// The (int) unboxing cast needs errorCode boxed exactly as int. Any other numeric
				// type throws InvalidCastException.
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
				// The pair is linked before the native call, so the link is in place before native
				// code can invoke either callback.
				NativeCallback.Link( new NativeCallback[] { successCallback, failureCallback } );
				_instance._sdkNativeLibrary.GetKakaoFriends(successCallback, failureCallback);
			}

			/// <summary>
			/// Kakao 링크 메시지를 보냅니다.
			/// </summary>
			/// <param name="receiverId">수신자 ID</param>
			/// <param name="templateId">메시지 템플릿 ID</param>
			/// <param name="metainfo">메시지 부가 정보</param>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void SendLinkMessage(string receiverId, string templateId, LinkMessageMetainfo metainfo, Callback.Kakao.OnSendKakaoLinkMessageSuccess success, OnFailure failure)
			{
				// When metainfo is null, native code still receives an empty JSON object rather
				// than an empty string.
				string metainfoAsJSON = "{}";
				if (metainfo != null)
				{
					metainfoAsJSON = metainfo.ToString();
				}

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
				_instance._sdkNativeLibrary.SendKakaoLinkMessage(receiverId, templateId, metainfoAsJSON, successCallback, failureCallback);
			}

			/// <summary>
			/// Kakao 스토리에 포스팅합니다.
			/// </summary>
			/// <param name="imagePath">이미지 경로</param>
			/// <param name="message">메시지</param>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void PostKakaoStory(string imagePath, string message, Callback.Kakao.OnPostKakaoStorySuccess success, OnFailure failure)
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
				_instance._sdkNativeLibrary.PostKakaoStory(imagePath, message, successCallback, failureCallback);
			}

			/// <summary>
			/// Kakao 메시지 수신 차단 다이얼로그를 보여줍니다.
			/// </summary>
			/// <param name="success">성공 콜백.</param>
			/// <param name="failure">실패 콜백.</param>
			public void ShowKakaoMessageBlockDialog(Callback.Kakao.OnShowKakaoMessageBlockDialog success, OnFailure failure)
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
				_instance._sdkNativeLibrary.ShowKakaoMessageBlockDialog(successCallback, failureCallback);
			}

			/// <summary>
			/// 링크 메시지 부가 정보.
			/// </summary>
			public class LinkMessageMetainfo
			{
				/// <summary>
				/// Each field is written to the JSON only when set; a null field is left out
				/// entirely.
				/// </summary>
				public string ImagePath;
				public string ExecuteURL;
				/// <summary>
				/// Tag starts as an empty dictionary because ToString reads Tag.Count, so Tag must
				/// stay non-null.
				/// </summary>
				public Dictionary<string, string> Tag = new Dictionary<string, string>();

				public override string ToString()
				{
					Dictionary<string, object> info = new Dictionary<string, object>();
					// Only non-null fields are written. For example, ImagePath "a.png" with
					// ExecuteURL null and Tag empty serializes to {"imagePath":"a.png"}.
					if (ImagePath != null)
					{
						info["imagePath"] = ImagePath;
					}
					if (ExecuteURL != null)
					{
						// The JSON key is the all-lowercase "executeurl", not the field name.
						info["executeurl"] = ExecuteURL;
					}
					// An empty Tag is left out rather than serialized as an empty object.
					if (Tag.Count > 0)
					{
						info["tag"] = Tag;
					}
					// With every field unset, the result is "{}", the same value SendLinkMessage
					// uses for a null metainfo.
					return Json.Serialize(info);
				}
			}
		}
	}
}
