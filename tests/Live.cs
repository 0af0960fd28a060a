using System;
using System.Threading.Tasks;
using Backend;
using PlayerIOClient;

/// <summary>
/// One backend stand-in for all tests, and a way to wait for a call's callbacks.
/// </summary>
static class Live
{
	public const string GameId = "test-game";
	public static readonly BackendServer Server = start();
	private static int users;

	static BackendServer start()
	{
		var server = new BackendServer(BackendServer.FreePort()).Start();
		PlayerIO.ApiEndpoint = server.Url;
		return server;
	}

	/// <summary>Runs a call and waits for its result, or throws the error it reports.</summary>
	public static T Wait<T, E>(Action<Callback<T>, Callback<E>> call) where E : Exception
	{
		var done = new TaskCompletionSource<T>();
		call(result => done.TrySetResult(result), error => done.TrySetException(error));
		if (!done.Task.Wait(TimeSpan.FromSeconds(20)))
			throw new TimeoutException();
		return done.Task.Result;
	}

	public static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call) { return Wait<T, PlayerIOError>(call); }

	public static void Wait(Action<Callback, Callback<PlayerIOError>> call)
	{
		Wait<bool>((ok, error) => call(() => ok(true), error));
	}

	/// <summary>The error a call reports; it fails the test when the call succeeds.</summary>
	public static E Fails<T, E>(Action<Callback<T>, Callback<E>> call) where E : Exception
	{
		var thrown = Xunit.Assert.ThrowsAny<Exception>(() => Wait<T, E>(call));
		return Xunit.Assert.IsType<E>(thrown is AggregateException ? thrown.InnerException : thrown);
	}

	/// <summary>A new user name.</summary>
	public static string NewName()
	{
		return "user" + System.Threading.Interlocked.Increment(ref users) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6);
	}

	/// <summary>A newly registered user, signed in; its name is its e-mail address before the '@'.</summary>
	public static Client NewUser(string name = null, string[] segments = null, string partnerId = null)
	{
		var _ = Server;
		name = name ?? NewName();
		return Wait<Client, PlayerIORegistrationError>((ok, error) => PlayerIO.SimpleRegister(GameId, name, "secret", name + "@example.com", null, null, null, partnerId, segments, ok, error));
	}
}
