using System.Collections.Generic;
using Seltaria.Internal.MiniJSON;
using Seltaria.Internal;
using Seltaria.Callback;

namespace Seltaria
{
	public sealed partial class SeltariaSDK
	{
        public sealed class MessageRouting
		{
			/// <summary>
			/// Internal constructor, so the only instance is the MeRS field of SeltariaSDK.
			/// </summary>
			internal MessageRouting() { }

			/// <summary>
			/// 메시지 라우팅 서비스를 초기화 합니다.
			/// </summary>
			public void Init(Callback.MeRS.OnMessageReceived receiver) {
				// autoDelete is false because the receiver stays registered for every incoming
				// message.
				NativeCallback callback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					if (receiver != null)
					{
						receiver(jsonObj);
					}
				}, false);
				NativeCallback.Link( new NativeCallback[] { callback } );
				// Goes through the static _instance, so Instance must already have been read.
				_instance._sdkNativeLibrary.InitializeMeRSService(callback);
			}

			/// <summary>
			/// 메시지를 수신할 메시지 콜백 함수를 등록 / 활성화 합니다.
			/// </summary>
			/// <param name="receiver">메시지 수신할 콜백함수</param>
			public void UpdateReceiver(Callback.MeRS.OnMessageReceived receiver) {
				// Each call builds a new persistent callback and hands it to native in place of
				// the current receiver.
				NativeCallback callback = NativeCallback.Create(delegate(Dictionary<string, object> jsonObj) {
					if (receiver != null)
					{
						receiver(jsonObj);
					}
				}, false);
				NativeCallback.Link( new NativeCallback[] { callback } );
				_instance._sdkNativeLibrary.UpdateMessageReceiver(callback);
			}

			/// <summary>
			/// 멀티 채널에서 공공채널에 입장합니다.
			/// </summary>
			public void JoinPublicChannel(int channelNum)
			{
				// channelNum is forwarded unchecked.
				_instance._sdkNativeLibrary.JoinPublicChannel(channelNum);
			}

			/// <summary>
			/// 멀티 채널에서 공공채널에서 퇴장합니다.
			/// </summary>
			public void LeavePublicChannel(int channelNum)
			{
				_instance._sdkNativeLibrary.LeavePublicChannel(channelNum);
			}

			/// <summary>
			/// 메시지를 전송합니다.
			/// </summary>
			public void SendMessage(MessageType msgType, string receiverID, string message)
			{
				// msgType, receiverID and message are forwarded as given. Sending is
				// fire-and-forget with no callback.
				_instance._sdkNativeLibrary.SendMessage(msgType, receiverID, message);
			}
		}
	}
}
