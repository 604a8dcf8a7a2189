/*
 * Exercises the account flows of the shared sdk instance: initialization, version lookup, guest
 * and email logins, auto-login, device-indexed logins, unregistration and its cancellation,
 * platform linking, signup, logout and password changes. Each test wraps an asynchronous SDK call
 * in Call, and the assertions read its boolean result as success or failure. Afterwards the test
 * reads the login state back through properties such as LoggedInUserId, IsGuest and
 * LoggedInPlatformId. Login returns the id of the user it logged in, so comparing ids across calls
 * shows whether the same user came back or a new one was made.
 */
using System.Collections.Generic;
using Xunit;

namespace Seltaria.Tests
{
	public class AccountTests : SdkTest
	{
		[Fact]
		public void StartReadsTheGameAndClientKey()
		{
			// InitSDK must succeed before the game id and client key are read, and the test pins
			// them to 20261 and the sample key.
			Assert.True(sdk.InitSDK());
			Assert.Equal(20261, sdk.GetGameID());
			Assert.Equal("sample-client-key-7f3a", sdk.GetClientKey());
		}

		[Fact]
		public void GetVersionInfoHandsOnTheServersVersion()
		{
			// Both outputs start null so that the asserts below fail if the callback never ran.
			Dictionary<string, object> versionInfo = null;
			bool? maintenance = null;
			Assert.True(Call(delegate { sdk.GetVersionInfo(delegate(bool isMaintenance, string maintenanceMsg, Dictionary<string, object> info) {
				maintenance = isMaintenance;
				versionInfo = info;
				Done();
			}, Fail); }));
			// Because maintenance is a nullable bool, this also fails when the callback left it
			// null.
			Assert.False(maintenance);
			Assert.Equal("1.2.0", versionInfo["latestVersion"]);
		}

		[Fact]
		public void LoginAsGuestAndAsSeltariaAccountSetsTheLoginState()
		{
			int guest = Login(new AuthInfo(AuthType.Guest));
			Assert.Equal((int)AuthType.Guest, loginInfos["authType"]);
			Assert.True(sdk.IsGuest);
			Assert.Equal(guest, sdk.LoggedInUserId);
			Assert.Equal(AuthType.Guest, sdk.LoggedInAuthType);
			string guestAuthData = sdk.LoggedInGuestAuthData;
			Assert.NotEqual("", guestAuthData);
			Assert.Equal(guestAuthData, sdk.LoggedInPlatformId.GetPlatformId(AuthType.Guest));
			// Logging in again with the stored guest auth data must return the same user rather
			// than make a new one.
			Assert.Equal(guest, Login(Guest(guestAuthData)));

			// An email login replaces the guest session: the guest auth data becomes empty and the
			// guest platform id becomes null.
			int account = Login(Seltaria("mina@example.com", "pw1"));
			Assert.NotEqual(guest, account);
			Assert.False(sdk.IsGuest);
			Assert.Equal(AuthType.SeltariaFriends, sdk.LoggedInAuthType);
			Assert.Equal("", sdk.LoggedInGuestAuthData);
			Assert.Equal("mina@example.com", sdk.LoggedInPlatformId.GetPlatformId(AuthType.SeltariaFriends));
			Assert.Null(sdk.LoggedInPlatformId.GetPlatformId(AuthType.Guest));
		}

		[Fact]
		public void TryAutoLoginLogsInTheUserRememberedByLogin()
		{
			// Auto-login must fail while no login has been remembered; passing true as Login's
			// second argument enables it.
			Assert.False(Call(delegate { sdk.TryAutoLogin(LoggedIn, Fail); }));
			int guest = Login(new AuthInfo(AuthType.Guest), true);
			Assert.True(sdk.IsEnableAutoLogin);
			// Resetting uid means the next assert only passes if the auto-login callback wrote the
			// id.
			uid = 0;
			Assert.True(Call(delegate { sdk.TryAutoLogin(LoggedIn, Fail); }));
			Assert.Equal(guest, uid);
		}

		[Fact]
		public void LoginWithUserOnDeviceIdxKeepsOneUserForEachIdx()
		{
			Assert.True(Call(delegate { sdk.LoginWithUserOnDeviceIdx("device-7", new AuthInfo(AuthType.Guest), LoggedIn, Fail); }));
			int first = uid;
			// The device index is stored as the guest platform id.
			Assert.Equal("device-7", sdk.LoggedInPlatformId.GetPlatformId(AuthType.Guest));
			Assert.True(Call(delegate { sdk.LoginWithUserOnDeviceIdx("device-7", new AuthInfo(AuthType.Guest), LoggedIn, Fail); }));
			Assert.Equal(first, uid);
			// The same index gives back the same user, and an empty index is rejected.
			Assert.False(Call(delegate { sdk.LoginWithUserOnDeviceIdx("", new AuthInfo(AuthType.Guest), LoggedIn, Fail); }));
		}

		[Fact]
		public void SwitchingAnotherAccountKeepsAPendingUnregistrationAndTheCancelVariantLiftsIt()
		{
			int leaving = Login(Guest("leaving-guest"));
			// A guest can start unregistration with a null password; another guest then logs in so
			// the test can switch back.
			Assert.True(Call(delegate { sdk.Unregister(null, Done, Fail); }));
			Login(Guest("other-guest"));

			// A plain switch to the leaving account fails and leaves nobody logged in, while the
			// cancel variant succeeds and restores that user.
			Assert.False(Call(delegate { sdk.SwitchingAnotherAccount(Guest("leaving-guest"), LoggedIn, Fail); }));
			Assert.Equal(0, sdk.LoggedInUserId);

			Assert.True(Call(delegate { sdk.SwitchingAnotherAccountWithCancelUnregister(Guest("leaving-guest"), LoggedIn, Fail); }));
			Assert.Equal(leaving, uid);
			Assert.Equal(leaving, sdk.LoggedInUserId);
		}

		[Fact]
		public void UnregisterNeedsThePasswordAndLoginCancelUnregisterLiftsIt()
		{
			int account = Login(Seltaria("jun@example.com", "pw2"));
			// Email accounts need the right password to unregister, and a successful
			// unregistration logs the user out.
			Assert.False(Call(delegate { sdk.Unregister("wrong", Done, Fail); }));
			Assert.True(Call(delegate { sdk.Unregister("pw2", Done, Fail); }));
			Assert.Equal(0, sdk.LoggedInUserId);

			// A plain login is refused while unregistration is pending; LoginCancelUnregister
			// brings back the same user, after which plain logins work again.
			Assert.False(Call(delegate { sdk.Login(false, Seltaria("jun@example.com", "pw2"), LoggedIn, Fail); }));
			Assert.True(Call(delegate { sdk.LoginCancelUnregister(Seltaria("jun@example.com", "pw2"), LoggedIn, Fail); }));
			Assert.Equal(account, uid);
			Assert.Equal(account, Login(Seltaria("jun@example.com", "pw2")));
		}

		[Fact]
		public void AddAuthLinksAPlatformOnceAndTheLogoutOptionActsOnFailure()
		{
			Login(Guest("linking-guest"));
			// Logging in through a linked platform fails before Kakao is initialized and linked.
			Assert.False(Call(delegate { sdk.LoginPlatformWithLoggedInAuth(AuthType.Kakao, Done, Fail); }));
			Assert.True(sdk.Kakao.InitKakao("client-id", "client-secret"));
			Assert.True(Call(delegate { sdk.AddAuth(new AuthInfo(AuthType.Kakao), Done, Fail); }));
			Assert.True(Call(delegate { sdk.LoginPlatformWithLoggedInAuth(AuthType.Kakao, Done, Fail); }));
			Assert.NotNull(sdk.LoggedInPlatformId.GetPlatformId(AuthType.Kakao));

			int other = Login(Guest("second-guest"));
			// Kakao is already linked to the first guest, so linking it again fails: with the
			// logout option false the session stays, and with true the user ends up logged out.
			Assert.False(Call(delegate { sdk.AddAuthWithLogoutOption(new AuthInfo(AuthType.Kakao), false, Done, Fail); }));
			Assert.Equal(other, sdk.LoggedInUserId);
			Assert.False(Call(delegate { sdk.AddAuthWithLogoutOption(new AuthInfo(AuthType.Kakao), true, Done, Fail); }));
			Assert.Equal(0, sdk.LoggedInUserId);
		}

		[Fact]
		public void SignupSeltariaTurnsTheGuestIntoAnAccount()
		{
			// Signup needs a guest session, fails without one, and keeps the guest's user id when
			// it succeeds.
			Assert.False(Call(delegate { sdk.SignupSeltaria(Seltaria("sora@example.com", "pw3"), LoggedIn, Fail); }));
			int guest = Login(new AuthInfo(AuthType.Guest));
			uid = 0;
			Assert.True(Call(delegate { sdk.SignupSeltaria(Seltaria("sora@example.com", "pw3"), LoggedIn, Fail); }));
			Assert.Equal(guest, uid);
			Assert.False(sdk.IsGuest);
			Assert.Equal(guest, Login(Seltaria("sora@example.com", "pw3")));

			Login(new AuthInfo(AuthType.Guest));
			// An email already used for signup can't be taken by another guest.
			Assert.False(Call(delegate { sdk.SignupSeltaria(Seltaria("sora@example.com", "pw4"), LoggedIn, Fail); }));
		}

		[Fact]
		public void LogoutClearLocalLoginInfoAndRemoveGuestInfoForgetTheLogin()
		{
			// Logout fails with nobody logged in; on success it also turns auto-login off.
			Assert.False(Call(delegate { sdk.Logout(Done, Fail); }));
			Login(Guest("kept-guest"), true);
			Assert.True(Call(delegate { sdk.Logout(Done, Fail); }));
			Assert.Equal(0, sdk.LoggedInUserId);
			Assert.False(sdk.IsEnableAutoLogin);

			int guest = Login(Guest("kept-guest"), true);
			// ClearLocalLoginInfo clears the session and auto-login at once, without any callback.
			Assert.True(sdk.ClearLocalLoginInfo());
			Assert.Equal(0, sdk.LoggedInUserId);
			Assert.False(sdk.IsEnableAutoLogin);

			Login(Guest("kept-guest"));
			// After the stored guest data is removed, a guest login with the same key makes a new
			// user.
			sdk.RemoveGuestInfoPermanently();
			Assert.Equal("", sdk.LoggedInGuestAuthData);
			Assert.NotEqual(guest, Login(Guest("kept-guest")));
		}

		[Fact]
		public void ForgotPasswordAndChangePasswordWorkOnSeltariaAccounts()
		{
			// ForgotPassword is refused before that email has logged in.
			Assert.False(Call(delegate { sdk.ForgotPassword("hana@example.com", Done, Fail); }));
			int account = Login(Seltaria("hana@example.com", "old"));
			Assert.True(Call(delegate { sdk.ForgotPassword("hana@example.com", Done, Fail); }));

			// A wrong old password or an empty new one is rejected; after a change, only the new
			// password logs in to the same account.
			Assert.False(Call(delegate { sdk.ChangePassword("wrong", "new", Done, Fail); }));
			Assert.False(Call(delegate { sdk.ChangePassword("old", "", Done, Fail); }));
			Assert.True(Call(delegate { sdk.ChangePassword("old", "new", Done, Fail); }));
			Assert.False(Call(delegate { sdk.Login(false, Seltaria("hana@example.com", "old"), LoggedIn, Fail); }));
			Assert.Equal(account, Login(Seltaria("hana@example.com", "new")));
		}
	}
}
