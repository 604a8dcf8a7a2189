/*
 * Tests the MeRS message routing and the Kakao, Facebook, GooglePlus and Naver wrappers on the
 * shared sdk instance. The messaging test registers a receiver, sends messages, then advances with
 * Frames before checking what arrived. Each platform test checks that calls fail until that
 * platform's Init method succeeds, and that IsEnablePlatformService follows the result of that
 * init. They also check that required arguments left empty are rejected.
 */
using System.Collections.Generic;
using Xunit;

namespace Seltaria.Tests
{
	public class ChatAndPlatformTests : SdkTest
	{
		[Fact]
		public void MeRSDeliversEveryMessageForTheUserOrAJoinedChannelToTheCurrentReceiver()
		{
			int me = Login(new AuthInfo(AuthType.Guest));
			List<Dictionary<string, object>> received = new List<Dictionary<string, object>>();
			// The receiver is registered with Init, and joining channel 7 decides which public
			// messages reach it.
			sdk.MeRS.Init(delegate(Dictionary<string, object> message) { received.Add(message); });
			sdk.MeRS.JoinPublicChannel(7);

			// The receiver is made with autoDelete false: it answers every message, not just the first.
			sdk.MeRS.SendMessage(MessageType.PRIVATE, me.ToString(), "hello me");
			sdk.MeRS.SendMessage(MessageType.PUBLIC, "7", "hello seven");
			// Nobody joined channel 8, so only two of these three messages are delivered.
			sdk.MeRS.SendMessage(MessageType.PUBLIC, "8", "nobody joined eight");
			Frames(2);
			Assert.Equal(2, received.Count);
			Assert.Equal((int)MessageType.PRIVATE, received[0]["type"]);
			Assert.Equal(me.ToString(), received[0]["senderID"]);
			Assert.Equal("hello me", received[0]["message"]);
			// For public messages the channel number comes back as receiverID.
			Assert.Equal("7", received[1]["receiverID"]);

			List<Dictionary<string, object>> updated = new List<Dictionary<string, object>>();
			// UpdateReceiver replaces the receiver, so later messages reach only updated and
			// received stays at two.
			sdk.MeRS.UpdateReceiver(delegate(Dictionary<string, object> message) { updated.Add(message); });
			sdk.MeRS.SendMessage(MessageType.PUBLIC, "7", "to the new receiver");
			sdk.MeRS.LeavePublicChannel(7);
			// After leaving channel 7 this message reaches no receiver, which is why updated holds
			// a single entry.
			sdk.MeRS.SendMessage(MessageType.PUBLIC, "7", "after leaving");
			Frames(2);
			Assert.Equal(2, received.Count);
			Assert.Single(updated);
			Assert.Equal("to the new receiver", updated[0]["message"]);
		}

		[Fact]
		public void KakaoWorksOnceInitialized()
		{
			// The block dialog fails before Kakao is initialized.
			Assert.False(Call(delegate { sdk.Kakao.ShowKakaoMessageBlockDialog(Done, Fail); }));
			// An empty client secret makes the init fail and leaves the service disabled.
			Assert.False(sdk.Kakao.InitKakao("client-id", ""));
			Assert.False(sdk.Kakao.IsEnablePlatformService);
			Assert.True(sdk.Kakao.InitKakao("client-id", "client-secret"));
			Assert.True(sdk.Kakao.IsEnablePlatformService);

			List<object> appFriends = null;
			List<object> nonAppFriends = null;
			// Friends come back as two lists, one for app users and one for non-app users.
			Assert.True(Call(delegate { sdk.Kakao.GetFriends(delegate(List<object> app, List<object> nonApp) { appFriends = app; nonAppFriends = nonApp; Done(); }, Fail); }));
			Assert.Equal("Mina", ((Dictionary<string, object>)appFriends[0])["nickname"]);
			Assert.Equal(2, nonAppFriends.Count);

			SeltariaSDK.KakaoPlatform.LinkMessageMetainfo metainfo = new SeltariaSDK.KakaoPlatform.LinkMessageMetainfo { ImagePath = "gift.png" };
			Assert.True(Call(delegate { sdk.Kakao.SendLinkMessage("k-201", "template-1", metainfo, Done, Fail); }));
			// An empty template id is rejected.
			Assert.False(Call(delegate { sdk.Kakao.SendLinkMessage("k-201", "", metainfo, Done, Fail); }));
			Assert.True(Call(delegate { sdk.Kakao.PostKakaoStory(null, "a story", Done, Fail); }));
			// A null first argument is accepted as long as there is story text, but null text is
			// rejected.
			Assert.False(Call(delegate { sdk.Kakao.PostKakaoStory(null, null, Done, Fail); }));
			Assert.True(Call(delegate { sdk.Kakao.ShowKakaoMessageBlockDialog(Done, Fail); }));
		}

		[Fact]
		public void FacebookWorksOnceInitializedAndReAsksDeclinedPermissions()
		{
			// Facebook calls fail before InitFacebook.
			Assert.False(Call(delegate { sdk.Facebook.GetFriends(delegate(Dictionary<string, object> app, Dictionary<string, object> nonApp) { Done(); }, Fail); }));
			Assert.True(sdk.Facebook.InitFacebook());
			Assert.True(sdk.Facebook.IsEnablePlatformService);

			Dictionary<string, object> appFriends = null;
			Assert.True(Call(delegate { sdk.Facebook.GetFriends(delegate(Dictionary<string, object> app, Dictionary<string, object> nonApp) { appFriends = app; Done(); }, Fail); }));
			// App friends are keyed by their platform id.
			Assert.True(appFriends.ContainsKey("fb-301"));

			string requestId = null;
			Dictionary<string, object> param = new Dictionary<string, object> { { "objectID", "gem" } };
			Assert.True(Call(delegate { sdk.Facebook.SendRequestWithRequestDialog(param, "Join me", "Invite", delegate(string id) { requestId = id; Done(); }, Fail); }));
			// An empty request message is rejected, and the feed post returns an id different from
			// the request id.
			Assert.False(Call(delegate { sdk.Facebook.SendRequestWithRequestDialog(param, "", "Invite", delegate(string id) { Done(); }, Fail); }));
			string postId = null;
			Assert.True(Call(delegate { sdk.Facebook.PostFeedWithFeedDialog(null, delegate(string id) { postId = id; Done(); }, Fail); }));
			Assert.NotEqual(requestId, postId);

			List<Dictionary<string, object>> permissions = null;
			Assert.True(Call(delegate { sdk.Facebook.GetPermissions(delegate(List<Dictionary<string, object>> list) { permissions = list; Done(); }, Fail); }));
			// The permission list reports user_friends as declined, matching IsGrantedPermission
			// below.
			Assert.Contains(permissions, delegate(Dictionary<string, object> p) { return (string)p["permission"] == "user_friends" && (string)p["status"] == "declined"; });
			Assert.True(sdk.Facebook.IsGrantedPermission("public_profile"));
			Assert.False(sdk.Facebook.IsGrantedPermission("user_friends"));
			// Asking again grants the declined permission, while asking again for email is
			// refused.
			Assert.True(Call(delegate { sdk.Facebook.ReAskDeclinedPermssion("user_friends", Done, Fail); }));
			Assert.True(sdk.Facebook.IsGrantedPermission("user_friends"));
			Assert.False(Call(delegate { sdk.Facebook.ReAskDeclinedPermssion("email", Done, Fail); }));
		}

		[Fact]
		public void GooglePlusAndNaverAreEnabledByTheirInit()
		{
			// GooglePlus stays disabled until InitGooglePlus succeeds.
			Assert.False(sdk.GooglePlus.IsEnablePlatformService);
			Assert.True(sdk.GooglePlus.InitGooglePlus());
			Assert.True(sdk.GooglePlus.IsEnablePlatformService);

			// An empty fourth argument makes InitNaver fail and keeps the service disabled.
			Assert.False(sdk.Naver.InitNaver("client-id", "client-secret", "game", ""));
			Assert.False(sdk.Naver.IsEnablePlatformService);
			Assert.True(sdk.Naver.InitNaver("client-id", "client-secret", "game", "game://naver"));
			Assert.True(sdk.Naver.IsEnablePlatformService);
		}
	}
}
