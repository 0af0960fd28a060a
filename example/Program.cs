// The one short example: starts the backend stand-in, registers and signs in a user, and stores a
// SharedGameData record in BigDB and reads it back.
using System;
using System.Threading;
using Backend;
using PlayerIOClient;
using SharedGameData;

static class Program
{
	/// <summary>
	/// Turns a call that reports through a success and an error callback into a blocking one: each
	/// callback stores its value and sets the event, WaitOne waits for either, and then the error
	/// is rethrown or the result returned.
	/// </summary>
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
		// Start begins serving on a background thread and returns the server, so Main goes on
		// while the server answers the calls below.
		var backend = new BackendServer(BackendServer.FreePort()).Start();
		PlayerIO.ApiEndpoint = backend.Url;

		// The registered client is dropped; only success matters here, since a registration error
		// is thrown out of Wait and ends the program.
		Wait<Client, PlayerIORegistrationError>((ok, error) => PlayerIO.SimpleRegister("example-game", "ann", "secret", "ann@example.com", null, null, null, null, null, ok, error));
		// Signing in again as the same user gives a new session token, and this client is the one
		// used for the rest of the example.
		var client = Wait<Client, PlayerIOError>((ok, error) => PlayerIO.SimpleConnect("example-game", "ann", "secret", null, ok, error));
		Console.WriteLine("Signed in as " + client.ConnectUserId);

		var profile = new SecureProfileData { displayName = "Ann", xp = 450, cash = 120 };
		var record = new DatabaseObject();
		profile.SaveToDatabaseObject(record);
		// The object's key is the signed-in user's id, and the Load below reads the same table and
		// key back.
		Wait<DatabaseObject, PlayerIOError>((ok, error) => client.BigDB.CreateObject(Constants.TABLE_NAME_SECURE_PROFILE_DATA, client.ConnectUserId, record, ok, error));
		var stored = Wait<DatabaseObject, PlayerIOError>((ok, error) => client.BigDB.Load(Constants.TABLE_NAME_SECURE_PROFILE_DATA, client.ConnectUserId, ok, error));
		var loaded = new SecureProfileData();
		loaded.LoadFromDatabaseObject(stored);
		Console.WriteLine("Read back " + loaded.displayName + ": xp " + loaded.xp + " (level " + loaded.level + "), cash " + loaded.cash);

		backend.Stop();
	}
}
