/*
 * Exercises the account-side SDK features (terms, gifts and coupons, channels, cash balance and
 * products, game friends, push) against the values in the data file that InitSDK loads. Each
 * asynchronous call goes through Call, which counts one answer from Done or Fail, while the
 * success delegates copy their results into locals that the asserts read after Call returns. xUnit
 * builds a new instance for every test, and the base constructor calls InitSDK each time, so every
 * test starts from the file's state: gift 501, consumed in one test, is back in the next.
 */
using System.Collections.Generic;
using Seltaria.Callback;
using Xunit;

namespace Seltaria.Tests
{
	public class MyInfoTests : SdkTest
	{
		[Fact]
		public void TermsAreCheckedAgreedDisagreedAndRemoved()
		{
			// Stays null unless the success delegate runs, so the Equal below also proves the four
			// values came in this order.
			string[] terms = null;
			Assert.True(Call(delegate { sdk.CheckTerms(delegate(string service, string serviceLink, string privacy, string privacyLink) {
				terms = new string[] { service, serviceLink, privacy, privacyLink };
				Done();
			}, Fail); }));
			Assert.Equal(new string[] { "Terms of service", "https://terms.invalid/service", "Privacy policy", "https://terms.invalid/privacy" }, terms);

			Assert.False(sdk.TermsAgreed);
			Assert.True(sdk.AgreeTerms());
			Assert.True(sdk.TermsAgreed);
			sdk.DisagreeTerms();
			Assert.False(sdk.TermsAgreed);
			// Agrees again first, so RemoveTermsPermanently is shown clearing an agreed state
			// rather than one that is already false.
			sdk.AgreeTerms();
			sdk.RemoveTermsPermanently();
			Assert.False(sdk.TermsAgreed);
		}

		/// <summary>
		/// Wraps GetGifts in Call so the list is filled before it returns; if GetGifts fails, the
		/// assert inside stops the test, and callers get the serial numbers in the order the
		/// callback delivered them.
		/// </summary>
		private List<int> GiftSNs()
		{
			List<int> giftSNs = new List<int>();
			Assert.True(Call(delegate { sdk.GetGifts(delegate(List<GiftInfo> gifts) {
				giftSNs = gifts.ConvertAll(delegate(GiftInfo gift) { return gift.GiftSN; });
				Done();
			}, Fail); }));
			return giftSNs;
		}

		[Fact]
		public void GiftsAreListedConsumedAndAddedByCoupons()
		{
			Assert.Equal(new int[] { 501, 502 }, GiftSNs());
			Assert.True(Call(delegate { sdk.ConsumeGift(501, Done, Fail); }));
			Assert.Equal(new int[] { 502 }, GiftSNs());
			// A second consume of the same serial number answers through Fail, so each gift can be
			// consumed only once.
			Assert.False(Call(delegate { sdk.ConsumeGift(501, Done, Fail); }));

			Assert.True(Call(delegate { sdk.UseCoupon("WELCOME2026", Done, Fail); }));
			// The coupon's gift 601 joins after the remaining 502; reusing the code and an unknown
			// code both fail.
			Assert.Equal(new int[] { 502, 601 }, GiftSNs());
			Assert.False(Call(delegate { sdk.UseCoupon("WELCOME2026", Done, Fail); }));
			Assert.False(Call(delegate { sdk.UseCoupon("NO-SUCH-CODE", Done, Fail); }));
		}

		[Fact]
		public void ChannelsAreSelectedSummarizedAndExited()
		{
			// With no channel selected the number is 0, exiting fails, and channel 0 cannot be
			// selected.
			Assert.Equal(0, sdk.GetCurrentChannelNumber());
			Assert.False(Call(delegate { sdk.ExitChannel(Done, Fail); }));
			Assert.False(Call(delegate { sdk.SelectChannel(0, delegate(Dictionary<string, object> infos) { Done(); }, Fail); }));

			Dictionary<string, object> selected = null;
			Assert.True(Call(delegate { sdk.SelectChannel(3, delegate(Dictionary<string, object> infos) { selected = infos; Done(); }, Fail); }));
			// The channel comes back as a boxed int inside infos.
			Assert.Equal(3, selected["channel"]);
			Assert.Equal(3, sdk.GetCurrentChannelNumber());

			Assert.True(Call(delegate { sdk.UpdateChannelSummary(5, "{\"rank\":1}", false, Done, Fail); }));
			// The second update (6, rank 2) fails while the third argument is false and succeeds
			// when it is true.
			Assert.False(Call(delegate { sdk.UpdateChannelSummary(6, "{\"rank\":2}", false, Done, Fail); }));
			Assert.True(Call(delegate { sdk.UpdateChannelSummary(6, "{\"rank\":2}", true, Done, Fail); }));

			Assert.True(Call(delegate { sdk.ExitChannel(Done, Fail); }));
			Assert.Equal(0, sdk.GetCurrentChannelNumber());
		}

		[Fact]
		public void GetCashBalanceHandsOnTheBalance()
		{
			int[] balance = null;
			Assert.True(Call(delegate { sdk.GetCashBalance(delegate(int paid, int bonus, int free) {
				balance = new int[] { paid, bonus, free };
				Done();
			}, Fail); }));
			Assert.Equal(new int[] { 1200, 300, 50 }, balance);
		}

		[Fact]
		public void CashProductsAreSortedAndAPurchaseComesBackUnpaid()
		{
			List<ProductInfo> products = null;
			string paymentErrorCode = null;
			// OnPaymentFailure takes a string code, so Fail cannot be passed; this delegate
			// increments failures itself so Call still sees exactly one answer, and it keeps the
			// code for the check below.
			OnPaymentFailure paymentFailure = delegate(string code, string msg, Dictionary<string, object> otherInfos) {
				paymentErrorCode = code;
				failures++;
			};
			Assert.True(Call(delegate { sdk.GetCashProducts(delegate(List<ProductInfo> productList) { products = productList; Done(); }, paymentFailure); }));
			// Products arrive in ascending ProductID order, whatever order the data file uses.
			Assert.Equal(new string[] { "coin_pack", "gem_pack_large", "gem_pack_small" }, products.ConvertAll(delegate(ProductInfo product) { return product.ProductID; }));
			Assert.Equal(2200, products[0].OtherInfos["price"]);

			bool? hasSuccess = null;
			Dictionary<string, object> purchase = null;
			// A purchase answers through this callback, not through a per-call delegate, so it
			// must be set before PurchaseCashProduct; it calls Done so that Call can see the
			// reply.
			sdk.SetPurchaseCashCallback(delegate(bool paid, Dictionary<string, object> otherInfos) {
				hasSuccess = paid;
				purchase = otherInfos;
				Done();
			});
			Assert.True(Call(delegate { sdk.PurchaseCashProduct("coin_pack", paymentFailure); }));
			// Call returned true only because the callback answered; paid is false, and since
			// hasSuccess is a bool?, a callback that never ran would also fail this assert.
			Assert.False(hasSuccess);
			Assert.Equal("coin_pack", purchase["pid"]);

			Assert.False(Call(delegate { sdk.PurchaseCashProduct("no_such_pack", paymentFailure); }));
			// An unknown product answers through paymentFailure with the code "104" as a string.
			Assert.Equal("104", paymentErrorCode);
		}

		[Fact]
		public void GameFriendsAreSortedAndFollowedOrUnfollowed()
		{
			List<FriendInfo> friends = null;
			Assert.True(Call(delegate { sdk.GetGameFriends(delegate(List<FriendInfo> result) { friends = result; Done(); }, Fail); }));
			Assert.Equal(new int[] { 2007, 2012, 2030 }, friends.ConvertAll(delegate(FriendInfo friend) { return friend.UserId; }));
			Assert.Equal(FriendRelation.Friend, friends[0].Relation);
			Assert.Equal("Minho", friends[0].OtherInfos["nickname"]);

			// The cancel below must actively set None, because the request just before it leaves
			// relation at Friend.
			FriendRelation relation = FriendRelation.None;
			OnFriendRelationSuccess changed = delegate(FriendRelation result) { relation = result; Done(); };
			Assert.True(Call(delegate { sdk.RequestGameFriend(2030, changed, Fail); }));
			Assert.Equal(FriendRelation.Friend, relation);
			Assert.True(Call(delegate { sdk.CancelGameFriend(2012, changed, Fail); }));
			Assert.Equal(FriendRelation.None, relation);
			// Cancelling the same friend twice fails, and user id 0 is rejected.
			Assert.False(Call(delegate { sdk.CancelGameFriend(2012, changed, Fail); }));
			Assert.False(Call(delegate { sdk.RequestGameFriend(0, changed, Fail); }));
		}

		[Fact]
		public void PushArrivesForACouponOnceRemoteNotificationIsRegistered()
		{
			Assert.False(sdk.PushServiceEnabled);
			sdk.RegisterRemoteNotification();
			Assert.True(sdk.PushServiceEnabled);

			List<Dictionary<string, object>> pushes = new List<Dictionary<string, object>>();
			bool needRefresh = false;
			// This delegate does not call Done, because a push is not a reply; it arrives within
			// the frames that Call runs for the coupon.
			sdk.SetPushArrivedCallback(delegate(bool needRefreshGiftbox, Dictionary<string, object> pushRawData) {
				needRefresh = needRefreshGiftbox;
				pushes.Add(pushRawData);
			});
			Assert.True(Call(delegate { sdk.UseCoupon("WINTER2026", Done, Fail); }));
			Assert.Single(pushes);
			Assert.True(needRefresh);
			Assert.Equal("WINTER2026", pushes[0]["coupon"]);

			sdk.PushServiceEnabled = false;
			Assert.False(sdk.PushServiceEnabled);
			// Once the setter turns pushes off, the coupon still succeeds but no second push
			// arrives.
			Assert.True(Call(delegate { sdk.UseCoupon("WELCOME2026", Done, Fail); }));
			Assert.Single(pushes);
		}
	}
}
