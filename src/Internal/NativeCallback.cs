using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Seltaria.Internal.MiniJSON;

namespace Seltaria.Internal
{
	/// <summary>
	/// What crosses to native for one callback, passed by value: the raw function native calls and
	/// the id it hands back with the JSON text.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct CSCallback
	{
		public NativeRawDelegate callback;
		public int id;
	}

	/// <summary>
	/// A managed callback kept by id until native calls it back.
	/// </summary>
	internal sealed class NativeCallback
	{
		private static readonly Dictionary<int, NativeCallback> _callbacks = new Dictionary<int, NativeCallback>();
		private static int _lastId = 0;
		/// <summary>
		/// The one raw callback that every CSCallback carries, held here so that it is never collected
		/// while native keeps it.
		/// </summary>
		private static readonly NativeRawDelegate _rawCallback = OnNativeCallback;

		private readonly int _id;
		private readonly NativeDelegate _handler;
		private readonly bool _autoDelete;
		private NativeCallback[] _linked;

		private NativeCallback(int id, NativeDelegate handler, bool autoDelete)
		{
			_id = id;
			_handler = handler;
			_autoDelete = autoDelete;
			_linked = new NativeCallback[] { this };
		}

		/// <summary>
		/// Keeps a new callback. With autoDelete it answers once, and its linked callbacks go with it;
		/// without, it answers every call.
		/// </summary>
		public static NativeCallback Create(NativeDelegate handler, bool autoDelete = true)
		{
			NativeCallback callback = new NativeCallback(++_lastId, handler, autoDelete);
			_callbacks[callback._id] = callback;
			return callback;
		}

		/// <summary>
		/// Links callbacks of which only one will be called, such as a success and its failure, so
		/// that the one called removes the others.
		/// </summary>
		public static void Link(NativeCallback[] callbacks)
		{
			foreach (NativeCallback callback in callbacks)
			{
				callback._linked = callbacks;
			}
		}

		public static implicit operator CSCallback(NativeCallback callback)
		{
			CSCallback result;
			result.callback = _rawCallback;
			result.id = callback._id;
			return result;
		}

		[AOT.MonoPInvokeCallback(typeof(NativeRawDelegate))]
		private static void OnNativeCallback(int id, IntPtr jsonString)
		{
			NativeCallback callback;
			if (!_callbacks.TryGetValue(id, out callback))
			{
				return;
			}
			Dictionary<string, object> jsonArgs = (Dictionary<string, object>)Json.Deserialize(Marshal.PtrToStringAnsi(jsonString));
			if (callback._autoDelete)
			{
				foreach (NativeCallback linked in callback._linked)
				{
					_callbacks.Remove(linked._id);
				}
			}
			callback._handler(jsonArgs);
		}
	}
}
