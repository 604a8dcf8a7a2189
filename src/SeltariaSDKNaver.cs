/*
 * Naver wrapper that forwards initialization and the service-enabled query to the native library
 * through _instance, so SeltariaSDK.Instance must already exist.
 */
using Seltaria.Internal;
using Seltaria.Callback;

namespace Seltaria
{
	public partial class SeltariaSDK
	{
		public sealed class NaverPlatform
		{
			internal NaverPlatform() { }

			/// <summary>
			/// 네이버를 초기화합니다.
			/// </summary>
			public bool InitNaver(string clientID, string clientSecret, string clientName, string redirectURL)
			{
				// All four values go to native code unchanged, and its boolean result is returned
				// as is.
				return _instance._sdkNativeLibrary.InitNaver(clientID, clientSecret, clientName, redirectURL);
			}

			/// <summary>
			/// Naver 서비스의 활성화 여부.
			/// </summary>
			public bool IsEnablePlatformService
			{
				get {
					return _instance._sdkNativeLibrary.IsEnablePlatformService(AuthType.Naver);
				}
			}
		}
	}
}
