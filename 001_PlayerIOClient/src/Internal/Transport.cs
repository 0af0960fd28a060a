using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using UnityEngine;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// What the channel's HTTP client needs: the player token, the queue of calls waiting to run,
	/// and the error of a reply.
	/// </summary>
	public abstract partial class PlayerIOChannel
	{
		/// <summary>The token of the signed-in player, sent with every call.</summary>
		public abstract string PlayerToken { get; set; }

		/// <summary>Calls waiting to be started as coroutines by QueuedCallRunner.</summary>
		internal static readonly ConcurrentQueue<IEnumerator> QueuedHttpCalls = new ConcurrentQueue<IEnumerator>();

		/// <summary>
		/// Reads the error a call answered with, as a PlayerIORegistrationError for registration
		/// calls and a PlayerIOError otherwise.
		/// </summary>
		protected E GetError<E>(Stream stream) where E : Exception
		{
			var error = SerializationUtility.Deserialize<ErrorReply>(stream);
			if (typeof(E) == typeof(PlayerIORegistrationError))
				return new PlayerIORegistrationError((ErrorCode)error.ErrorCode, error.Message) as E;
			return new PlayerIOError((ErrorCode)error.ErrorCode, error.Message) as E;
		}
	}

	/// <summary>
	/// Starts each queued call of the channel as a coroutine, on the engine's player loop.
	/// </summary>
	class QueuedCallRunner : MonoBehaviour
	{
		private static QueuedCallRunner instance;

		/// <summary>Creates the runner once.</summary>
		internal static void Ensure()
		{
			lock (typeof(QueuedCallRunner))
			{
				if (instance == null)
					instance = new GameObject("PlayerIO").AddComponent<QueuedCallRunner>();
			}
		}

		void Update()
		{
			IEnumerator call;
			while (PlayerIOChannel.QueuedHttpCalls.TryDequeue(out call))
				StartCoroutine(call);
		}
	}
}
