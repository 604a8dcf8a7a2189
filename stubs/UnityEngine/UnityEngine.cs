// A plain stand-in for the Unity engine, which is not rebuilt here: only the types and members that
// src/ and the host's frame loop call. There are no scenes, no renderer and no player loop of its
// own; the host calls Update on each MonoBehaviour once a frame with FindObjectsOfType and
// SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	/// <summary>
	/// The platforms that the stand-in reports.
	/// </summary>
	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		OSXDashboardPlayer,
		IPhonePlayer,
		WindowsPlayer,
		LinuxPlayer,
	}

	public static class Application
	{
		/// <summary>
		/// The operating system this process runs on, as a player of that platform.
		/// </summary>
		public static RuntimePlatform platform
		{
			get {
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
					return RuntimePlatform.OSXPlayer;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
					return RuntimePlatform.WindowsPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}
	}

	public class Object
	{
		/// <summary>
		/// Every object made so far, in the order they were made; nothing is destroyed.
		/// </summary>
		private static readonly List<Object> _objects = new List<Object>();

		protected Object()
		{
			_objects.Add(this);
		}

		/// <summary>
		/// Every object of type T.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> result = new List<T>();
			foreach (Object obj in _objects)
			{
				if (obj is T)
				{
					result.Add((T)obj);
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// There are no scene loads in the stand-in, so every object already lives on.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public sealed class GameObject : Object
	{
		private readonly List<Component> _components = new List<Component>();

		public string name;

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			_components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, public or not and with no arguments, on every
		/// component of this object that has one.
		/// </summary>
		internal void SendMessage(string methodName)
		{
			foreach (Component component in _components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(component, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		/// <summary>
		/// Calls the method of that name on every component of this component's GameObject.
		/// </summary>
		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}
	}

	public class MonoBehaviour : Component
	{
	}
}

namespace AOT
{
	/// <summary>
	/// Marks a static method that native code calls back through a delegate, as AOT hosts need.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}
}
