using System;
using System.Collections.Generic;
using Seltaria;
using UnityEngine;

/// <summary>
/// The host's part of a game: starts the SDK, logs in as a guest, consumes a gift and reads the cash balance, running
/// frames after each call until its reply has come.
/// </summary>
static class Program
{
	private static bool _waiting;
	private static bool _failed;

	static int Main()
	{
		SeltariaSDK sdk = SeltariaSDK.Instance;
		if (!sdk.InitSDK())
		{
			Console.WriteLine("InitSDK failed: SELTARIA_STUB_DATA must name the stand-in's data file.");
			return 1;
		}
		sdk.GameLaunched();

		Call(delegate { sdk.Login(false, new AuthInfo(AuthType.Guest),
			delegate(int uid, int timestamp, string authToken, Dictionary<string, object> otherInfos) {
				Reply("logged in as guest " + uid);
			}, Failure); });

		GiftInfo firstGift = null;
		Call(delegate { sdk.GetGifts(delegate(List<GiftInfo> gifts) {
				foreach (GiftInfo gift in gifts)
				{
					Console.WriteLine("gift " + gift.GiftSN + ": " + gift.OtherInfos["count"] + " " + gift.OtherInfos["itemId"]);
				}
				firstGift = gifts.Count > 0 ? gifts[0] : null;
				Reply(gifts.Count + " gifts");
			}, Failure); });

		if (firstGift != null)
		{
			Call(delegate { sdk.ConsumeGift(firstGift.GiftSN, delegate { Reply("consumed gift " + firstGift.GiftSN); }, Failure); });
		}

		Call(delegate { sdk.GetCashBalance(delegate(int paid, int bonus, int free) {
				Reply("cash balance: paid " + paid + ", bonus " + bonus + ", free " + free);
			}, Failure); });
		return _failed ? 1 : 0;
	}

	/// <summary>
	/// Makes one call, then runs frames as the engine would until its reply has come.
	/// </summary>
	private static void Call(Action call)
	{
		_waiting = true;
		call();
		for (int frame = 0; _waiting && frame < 100; frame++)
		{
			foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
			{
				behaviour.SendMessage("Update");
			}
		}
		if (_waiting)
		{
			Reply("no reply came");
			_failed = true;
		}
	}

	private static void Reply(string text)
	{
		Console.WriteLine(text);
		_waiting = false;
	}

	private static void Failure(int errorCode, string errorMsg, Dictionary<string, object> otherInfos)
	{
		Reply("failed: " + errorCode + " " + errorMsg);
		_failed = true;
	}
}
