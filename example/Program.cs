// The one short example: starts the backend stand-in, registers and signs in a user.
using System;
using System.Threading;
using Backend;
using PlayerIOClient;

static class Program
{
	static T Wait<T, E>(Action<Callback<T>, Callback<E>> call) where E : Exception
	{
		T result = default(T);
		Exception failed = null;
		var done = new ManualResetEvent(false);
		call(r => { result = r; done.Set(); }, e => { failed = e; done.Set(); });
		done.WaitOne();
		if (failed != null)
			throw failed;
		return result;
	}

	static void Main()
	{
		var backend = new BackendServer(BackendServer.FreePort()).Start();
		PlayerIO.ApiEndpoint = backend.Url;

		Wait<Client, PlayerIORegistrationError>((ok, error) => PlayerIO.SimpleRegister("example-game", "ann", "secret", "ann@example.com", null, null, null, null, null, ok, error));
		var client = Wait<Client, PlayerIOError>((ok, error) => PlayerIO.SimpleConnect("example-game", "ann", "secret", null, ok, error));
		Console.WriteLine("Signed in as " + client.ConnectUserId);

		backend.Stop();
	}
}
