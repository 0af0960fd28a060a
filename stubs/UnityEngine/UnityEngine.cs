// Plain stand-in for the Unity engine: only the engine members that the project's code calls,
// so the libraries build and run outside the engine. It is not the engine.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>The platform the code runs on; this machine unless a caller sets another.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}
}
