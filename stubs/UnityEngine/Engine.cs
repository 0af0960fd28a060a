// Plain stand-in for the Unity engine's player loop and web requests: only the members that the
// project's code calls. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// An HTTP POST that a coroutine can yield on; error is null when it succeeded.
	/// </summary>
	public class WWW
	{
		private static readonly HttpClient http = new HttpClient();
		private volatile bool done;

		public string error { get; private set; }
		public byte[] bytes { get; private set; }
		public bool isDone { get { return done; } }

		public WWW(string url, byte[] postData, Hashtable headers)
		{
			try
			{
				var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = new ByteArrayContent(postData) };
				foreach (DictionaryEntry header in headers)
					if (header.Value != null)
						request.Headers.TryAddWithoutValidation((string)header.Key, header.Value.ToString());
				http.SendAsync(request).ContinueWith(t => finish(t));
			}
			catch (Exception e)
			{
				error = e.Message;
				done = true;
			}
		}

		private void finish(System.Threading.Tasks.Task<HttpResponseMessage> task)
		{
			if (task.IsCanceled)
				error = "The request timed out.";
			else if (task.IsFaulted)
				error = task.Exception.GetBaseException().Message;
			else if (!task.Result.IsSuccessStatusCode)
				error = (int)task.Result.StatusCode + " " + task.Result.ReasonPhrase;
			else
				bytes = task.Result.Content.ReadAsByteArrayAsync().Result;
			done = true;
		}
	}

	/// <summary>
	/// A component whose Update the player loop calls, and which runs coroutines.
	/// </summary>
	public class MonoBehaviour
	{
		private readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		private MethodInfo update;
		private bool updateLookedUp;

		/// <summary>Runs the coroutine up to its first yield, and the rest on the player loop.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		internal void Step()
		{
			if (!updateLookedUp)
			{
				update = GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				updateLookedUp = true;
			}
			if (update != null)
				update.Invoke(this, null);
			for (int i = coroutines.Count - 1; i >= 0; i--)
			{
				var waitingOn = coroutines[i].Current as WWW;
				if (waitingOn != null && !waitingOn.isDone)
					continue;
				if (!coroutines[i].MoveNext())
					coroutines.RemoveAt(i);
			}
		}
	}

	public class GameObject
	{
		private static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			lock (named)
				named[name] = this;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T();
			lock (components)
				components.Add(component);
			PlayerLoop.Add(component);
			return component;
		}

		/// <summary>
		/// What the page does to answer the player: on the next frame, calls the method of that
		/// name, with the message, on the components of the named object.
		/// </summary>
		internal static void SendMessage(string objectName, string methodName, string message)
		{
			PlayerLoop.Later(() =>
			{
				GameObject target;
				lock (named)
					named.TryGetValue(objectName, out target);
				if (target == null)
					return;
				foreach (var component in target.components.ToArray())
				{
					var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (method != null)
						method.Invoke(component, new object[] { message });
				}
			});
		}
	}

	/// <summary>
	/// The page that hosts the player. Its one function, PlayerIO.showDialog(dialog, arguments,
	/// playerToken, objectName, callbackId), answers every dialog as closed with no changes, and
	/// a buy dialog as not paid, by sending "callbackId|answer" to objectName's DialogResult.
	/// </summary>
	static class HostPage
	{
		internal static void Call(string functionName, object[] args)
		{
			if (functionName != "PlayerIO.showDialog")
				return;
			string answer = (string)args[0] == "buy" ? "error=" + Uri.EscapeDataString("The purchase was not paid") : "";
			GameObject.SendMessage((string)args[3], "DialogResult", args[4] + "|" + answer);
		}
	}

	/// <summary>
	/// The engine's frame loop, on its own thread: each frame calls Update on every component and
	/// resumes the coroutines whose request is done.
	/// </summary>
	static class PlayerLoop
	{
		private static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		private static readonly List<Action> later = new List<Action>();
		private static Thread thread;

		internal static void Later(Action action)
		{
			lock (later)
				later.Add(action);
		}

		internal static void Add(MonoBehaviour component)
		{
			lock (components)
			{
				components.Add(component);
				if (thread == null)
				{
					thread = new Thread(run) { IsBackground = true, Name = "PlayerLoop" };
					thread.Start();
				}
			}
		}

		private static void run()
		{
			while (true)
			{
				Action[] messages;
				lock (later)
				{
					messages = later.ToArray();
					later.Clear();
				}
				foreach (var message in messages)
				{
					try { message(); }
					catch (Exception e) { Debug.LogError(e); }
				}
				MonoBehaviour[] frame;
				lock (components)
					frame = components.ToArray();
				foreach (var component in frame)
				{
					try { component.Step(); }
					catch (Exception e) { Debug.LogError(e); }
				}
				Thread.Sleep(5);
			}
		}
	}
}
