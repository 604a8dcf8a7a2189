using UnityEngine;

namespace Seltaria.Internal
{
	/// <summary>
	/// Joins the SDK to the game's frame loop: once a frame it has the native library deliver the
	/// callback messages it has queued.
	/// </summary>
	internal sealed class SeltariaSDKManager : MonoBehaviour
	{
		private static SeltariaSDKManager _instance = null;

		/// <summary>
		/// Makes, once, the GameObject that holds the manager, kept across scene loads.
		/// </summary>
		public static void Initialize()
		{
			if (_instance == null)
			{
				GameObject gameObject = new GameObject("SeltariaSDKManager");
				_instance = gameObject.AddComponent<SeltariaSDKManager>();
				DontDestroyOnLoad(gameObject);
			}
		}

		private void Update()
		{
			SeltariaSDK.Instance._sdkNativeLibrary.UpdateCallback();
		}
	}
}
