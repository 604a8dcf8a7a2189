/*
 * Checks two rules: a null AuthInfo is refused through the failure callback with code 101 and the
 * message "authType is None" by Login, SwitchingAnotherAccount and AddAuth, and
 * LinkMessageMetainfo's JSON omits fields that were never set, as well as an empty tag.
 */
using Xunit;

namespace Seltaria.Tests
{
	public class RuleTests : SdkTest
	{
		[Fact]
		public void ANullAuthInfoFailsThroughOnFailureWithItsIntCode()
		{
			Assert.False(Call(delegate { sdk.Login(false, null, LoggedIn, Fail); }));
			Assert.Equal(101, errorCode);
			Assert.Equal("authType is None", errorMsg);
			// Reset so the next assert proves the second call itself reported 101, not a leftover
			// value.
			errorCode = 0;
			Assert.False(Call(delegate { sdk.SwitchingAnotherAccount(null, LoggedIn, Fail); }));
			Assert.Equal(101, errorCode);
			// Logs in before AddAuth; errorCode is reset again after the login.
			Login(new AuthInfo(AuthType.Guest));
			errorCode = 0;
			Assert.False(Call(delegate { sdk.AddAuth(null, Done, Fail); }));
			Assert.Equal(101, errorCode);
		}

		[Fact]
		public void LinkMessageMetainfoLeavesOutNullFieldsAndAnEmptyTag()
		{
			SeltariaSDK.KakaoPlatform.LinkMessageMetainfo metainfo = new SeltariaSDK.KakaoPlatform.LinkMessageMetainfo();
			Assert.Equal("{}", metainfo.ToString());
			metainfo.ImagePath = "a.png";
			Assert.Equal("{\"imagePath\":\"a.png\"}", metainfo.ToString());
			metainfo.ExecuteURL = "game://open";
			metainfo.Tag["from"] = "kakao";
			Assert.Equal("{\"imagePath\":\"a.png\",\"executeurl\":\"game://open\",\"tag\":{\"from\":\"kakao\"}}", metainfo.ToString());
		}
	}
}
