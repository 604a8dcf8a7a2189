/*
 * Google+ wrapper that forwards initialization and the service-enabled query to the native library
 * reached through the static _instance, which the Instance getter assigns.
 */
using Seltaria.Internal;
using Seltaria.Callback;

namespace Seltaria
{
	public partial class SeltariaSDK
	{
		public sealed class GooglePlusPlatform
		{
			internal GooglePlusPlatform() { }

			/// <summary>
			/// 구글+를 초기화합니다.
			/// </summary>
			public bool InitGooglePlus()
			{
				return _instance._sdkNativeLibrary.InitGooglePlus();
			}

			/// <summary>
			/// 구글+ 서비스의 활성화 여부.
			/// </summary>
			public bool IsEnablePlatformService
			{
				get {
					// Same native query as the other platforms; only AuthType.GooglePlus differs.
					return _instance._sdkNativeLibrary.IsEnablePlatformService(AuthType.GooglePlus);
				}
			}
		
		}
	}
}
