// Plain stand-in for the Unity engine: only the engine members that the project's code calls,
// so the libraries build and run outside the engine. It is not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	/// <summary>
	/// The engine's bridge to Java classes on Android. The stand-in has no Java: it keeps what a
	/// "setX" call stores, per class, and a "getX" call gives it back (an empty string at first).
	/// </summary>
	public class AndroidJavaObject
	{
		private static readonly Dictionary<string, object> stored = new Dictionary<string, object>();
		private readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName.StartsWith("set") && args.Length == 1)
				lock (stored)
					stored[className + "." + methodName.Substring(3)] = args[0];
		}

		public T Call<T>(string methodName, params object[] args)
		{
			object value = null;
			if (methodName.StartsWith("get"))
				lock (stored)
					stored.TryGetValue(className + "." + methodName.Substring(3), out value);
			if (value == null && typeof(T) == typeof(string))
				value = "";
			return value == null ? default(T) : (T)value;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>The platform the code runs on; this machine unless a caller sets another.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		/// <summary>Calls a function of the page that hosts the player (see HostPage).</summary>
		public static void ExternalCall(string functionName, params object[] args)
		{
			HostPage.Call(functionName, args);
		}
	}
}
