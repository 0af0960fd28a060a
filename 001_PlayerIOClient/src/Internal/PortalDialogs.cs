using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The bridge to the web portal page that hosts the game: asks the page, through the engine,
	/// to show a dialog for the player, and hands the page's answer to the callback. The page
	/// answers by sending "callbackId|answer" to the DialogResult method of the object named here;
	/// arguments and answers are encoded as a query string.
	/// </summary>
	static class PortalDialogs
	{
		private const string ReceiverName = "PlayerIODialogs";
		private static readonly Dictionary<int, Callback<Dictionary<string, string>>> waiting = new Dictionary<int, Callback<Dictionary<string, string>>>();
		private static DialogReceiver receiver;
		private static int lastId;

		internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, string playerToken, Callback<Dictionary<string, string>> callback)
		{
			int id;
			lock (waiting)
			{
				if (receiver == null)
					receiver = new GameObject(ReceiverName).AddComponent<DialogReceiver>();
				id = ++lastId;
				waiting[id] = callback;
			}
			Application.ExternalCall("PlayerIO.showDialog", dialog, encode(arguments), playerToken, ReceiverName, id.ToString());
		}

		private static string encode(Dictionary<string, string> values)
		{
			var text = new StringBuilder();
			if (values != null)
				foreach (var pair in values)
					text.Append(text.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(pair.Key)).Append('=').Append(Uri.EscapeDataString(pair.Value ?? ""));
			return text.ToString();
		}

		private static Dictionary<string, string> decode(string text)
		{
			var values = new Dictionary<string, string>();
			foreach (var part in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = part.IndexOf('=');
				if (equals > 0)
					values[Uri.UnescapeDataString(part.Substring(0, equals))] = Uri.UnescapeDataString(part.Substring(equals + 1));
			}
			return values;
		}

		class DialogReceiver : MonoBehaviour
		{
			void DialogResult(string message)
			{
				int bar = message.IndexOf('|');
				int id = int.Parse(message.Substring(0, bar));
				Callback<Dictionary<string, string>> callback;
				lock (waiting)
				{
					waiting.TryGetValue(id, out callback);
					waiting.Remove(id);
				}
				if (callback != null)
					callback(decode(message.Substring(bar + 1)));
			}
		}
	}
}
