using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One SDK singleton and one native stand-in for the whole run: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Seltaria.Tests
{
	/// <summary>
	/// Goes through the SDK as a game does: SeltariaSDK.Instance, InitSDK() (which starts the native stand-in afresh
	/// from the data file that SELTARIA_STUB_DATA names), the calls, and the frames of the UnityEngine stand-in until
	/// the reply has come.
	/// </summary>
	public abstract class SdkTest
	{
		protected readonly SeltariaSDK sdk = SeltariaSDK.Instance;
		protected int successes;
		protected int failures;
		protected int errorCode;
		protected string errorMsg;
		/// <summary>
		/// The uid and otherInfos of the last login-type success.
		/// </summary>
		protected int uid;
		protected Dictionary<string, object> loginInfos;

		protected SdkTest()
		{
			Assert.True(sdk.InitSDK());
		}

		/// <summary>
		/// Runs frames as the engine does: Update on every MonoBehaviour.
		/// </summary>
		protected static void Frames(int count)
		{
			for (int frame = 0; frame < count; frame++)
			{
				foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
				{
					behaviour.SendMessage("Update");
				}
			}
		}

		/// <summary>
		/// Makes the call and runs frames until one of its callbacks has answered, and only one; true for a success.
		/// </summary>
		protected bool Call(Action call)
		{
			int succeeded = successes;
			int answered = successes + failures;
			call();
			for (int frame = 0; frame < 10 && successes + failures == answered; frame++)
			{
				Frames(1);
			}
			Frames(1);
			Assert.Equal(answered + 1, successes + failures);
			return successes > succeeded;
		}

		protected void Done()
		{
			successes++;
		}

		protected void Fail(int code, string msg, Dictionary<string, object> otherInfos)
		{
			failures++;
			errorCode = code;
			errorMsg = msg;
		}

		protected void LoggedIn(int loggedInUid, int timestamp, string authToken, Dictionary<string, object> otherInfos)
		{
			uid = loggedInUid;
			loginInfos = otherInfos;
			Done();
		}

		/// <summary>
		/// Logs in and returns the uid; the login must succeed.
		/// </summary>
		protected int Login(AuthInfo auth, bool enableAutoLogin = false)
		{
			Assert.True(Call(delegate { sdk.Login(enableAutoLogin, auth, LoggedIn, Fail); }));
			return uid;
		}

		protected static AuthInfo Guest(string guestAuthData)
		{
			return new AuthInfo(new AuthInfoGuest { GuestAuthData = guestAuthData });
		}

		protected static AuthInfo Seltaria(string email, string password)
		{
			return new AuthInfo(new AuthInfoSeltaria { Email = email, Password = password, Nickname = "tester" });
		}
	}
}
