/*
 * Covers the support-side SDK features (game language, notice placements, profile image uploads
 * and rollback, and user profile lookup) through the same Call helper and the data file loaded by
 * InitSDK.
 */
using System.Collections.Generic;
using Seltaria.Callback;
using Xunit;

namespace Seltaria.Tests
{
	public class SupportTests : SdkTest
	{
		[Fact]
		public void SetGameLanguageReachesTheNativeLibrary()
		{
			Assert.Null(Record.Exception(delegate { sdk.SetGameLanguage("ko"); }));
		}

		[Fact]
		public void NoticesAreListedAndShownOnceAPlacementUnlessFrequencyIsIgnored()
		{
			// The notice list is a JSON string, so the test searches for a fragment rather than
			// parsing it.
			Assert.Contains("\"placement\":\"main\"", sdk.GetNoticeInfoList());
			Assert.True(sdk.ShowNoticeView("main"));
			// Each placement shows once; true as the second argument shows it again, other
			// placements count separately, and an unknown one returns false.
			Assert.False(sdk.ShowNoticeView("main"));
			Assert.True(sdk.ShowNoticeView("main", true));
			Assert.True(sdk.ShowNoticeView("shop"));
			Assert.False(sdk.ShowNoticeView("no-such-placement"));
		}

		[Fact]
		public void ProfileImagesAreUploadedAndRolledBack()
		{
			string url = null;
			string filePath = null;
			OnUploadProfileImageSuccess uploaded = delegate(string imageUrl, string imagePath) { url = imageUrl; filePath = imagePath; Done(); };
			// Fails before any login, and after login a width of 0 is rejected.
			Assert.False(Call(delegate { sdk.UploadProfileInGallery(100, 100, uploaded, Fail); }));
			Login(new AuthInfo(AuthType.Guest));
			Assert.False(Call(delegate { sdk.UploadProfileInGallery(0, 100, uploaded, Fail); }));

			Assert.True(Call(delegate { sdk.UploadProfileInGallery(100, 80, uploaded, Fail); }));
			string galleryUrl = url;
			Assert.Contains("gallery", filePath);
			Assert.True(Call(delegate { sdk.UploadProfileByTakeshot(100, 80, uploaded, Fail); }));
			Assert.Contains("takeshot", url);
			// The takeshot upload replaces the gallery image with a different URL.
			Assert.NotEqual(galleryUrl, url);

			Assert.True(Call(delegate { sdk.RollbackProfileImage(delegate(string imageUrl) { url = imageUrl; Done(); }, Fail); }));
			// Rollback restores the previous gallery URL, and a second rollback right after it
			// fails.
			Assert.Equal(galleryUrl, url);
			Assert.False(Call(delegate { sdk.RollbackProfileImage(delegate(string imageUrl) { Done(); }, Fail); }));
		}

		[Fact]
		public void GetUsersProfileHandsOnTheKnownProfiles()
		{
			Dictionary<string, object> profiles = null;
			// Ids come as one comma-separated string, spaces allowed; unknown 9999 is left out of
			// the keys, while a non-numeric entry fails the whole call.
			Assert.True(Call(delegate { sdk.GetUsersProfile("2007, 9999", delegate(Dictionary<string, object> profileInfos) { profiles = profileInfos; Done(); }, Fail); }));
			Assert.Equal(new string[] { "2007" }, new List<string>(profiles.Keys).ToArray());
			// Each profile is a nested dictionary keyed by the id as a string.
			Assert.Equal(12, ((Dictionary<string, object>)profiles["2007"])["level"]);
			Assert.False(Call(delegate { sdk.GetUsersProfile("2007,abc", delegate(Dictionary<string, object> profileInfos) { Done(); }, Fail); }));
		}
	}
}
