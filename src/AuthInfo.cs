using System.Collections.Generic;
using Seltaria.Internal.MiniJSON;

namespace Seltaria
{
	/// <summary>
	/// 로그인과 계정 연결에 필요한 인증 정보.
	/// </summary>
	public class AuthInfo
	{
		private readonly AuthType _authType;
		private readonly string _guestAuthData;
		private readonly string _email;
		private readonly string _password;
		private readonly string _nickname;

		/// <summary>
		/// No authentication (AuthType.None).
		/// </summary>
		public AuthInfo() : this(AuthType.None) { }

		/// <summary>
		/// A platform whose own SDK signs in, or a guest with no data yet.
		/// </summary>
		public AuthInfo(AuthType authType)
		{
			_authType = authType;
		}

		/// <summary>
		/// A guest with its auth data.
		/// </summary>
		public AuthInfo(AuthInfoGuest guest) : this(AuthType.Guest)
		{
			_guestAuthData = guest.GuestAuthData;
		}

		/// <summary>
		/// A Seltaria account.
		/// </summary>
		public AuthInfo(AuthInfoSeltaria seltaria) : this(AuthType.SeltariaFriends)
		{
			_email = seltaria.Email;
			_password = seltaria.Password;
			_nickname = seltaria.Nickname;
		}

		/// <summary>
		/// The JSON text sent to native: authType as its int, and the fields that are set.
		/// </summary>
		public string toJsonString()
		{
			Dictionary<string, object> info = new Dictionary<string, object>();
			info["authType"] = (int)_authType;
			if (_guestAuthData != null)
			{
				info["guestAuthData"] = _guestAuthData;
			}
			if (_email != null)
			{
				info["email"] = _email;
			}
			if (_password != null)
			{
				info["password"] = _password;
			}
			if (_nickname != null)
			{
				info["nickname"] = _nickname;
			}
			return Json.Serialize(info);
		}
	}
}
