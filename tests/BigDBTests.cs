/*
 * Exercises the BigDB client against a live server. Each test makes a new user through
 * Live.NewUser and works in a table named by NewTable, so its rows are its own. Live.Wait turns
 * each callback call into a plain result, and Live.Fails into the caught error. The tests cover
 * creating and loading by key and by index, deletes, and saves that send only changed properties.
 * They also cover optimistic locking, full overwrite, the player's own object, requests that throw
 * at the call, and a SharedGameData profile stored and read back.
 */
using System;
using PlayerIOClient;
using SharedGameData;
using Xunit;

public class BigDBTests
{
	/// <summary>
	/// Gives "T" plus a new GUID's 32 hex digits, so each test writes to a table that no other test
	/// or run has used.
	/// </summary>
	static string NewTable() { return "T" + Guid.NewGuid().ToString("N"); }

	/// <summary>
	/// Hands CreateObject the success and error callbacks that Live.Wait supplies, and returns the
	/// object it reports; a null key lets the server choose one.
	/// </summary>
	static DatabaseObject Create(BigDB db, string table, string key, DatabaseObject obj)
	{
		return Live.Wait<DatabaseObject>((ok, error) => db.CreateObject(table, key, obj, ok, error));
	}

	/// <summary>
	/// Load reports null, not an error, for a key with no object, so the tests assert on null for
	/// missing rows.
	/// </summary>
	static DatabaseObject Load(BigDB db, string table, string key)
	{
		return Live.Wait<DatabaseObject>((ok, error) => db.Load(table, key, ok, error));
	}

	[Fact]
	public void CreateAndLoadObjects()
	{
		var db = Live.NewUser().BigDB;
		string table = NewTable();
		// A dotted name such as "stats.level" sets a property inside a nested object, and GetInt
		// reads it back by the same path.
		var created = Create(db, table, "a", new DatabaseObject().Set("name", "Ann").Set("stats.level", 3));
		Assert.Equal("a", created.Key);
		Assert.True(created.ExistsInDatabase);
		// With a null key the created object still comes back with a key, the one the server
		// chose.
		var generated = Create(db, table, null, new DatabaseObject().Set("name", "Bob"));
		Assert.NotNull(generated.Key);

		var loaded = Load(db, table, "a");
		Assert.Equal(3, loaded.GetInt("stats.level"));
		Assert.Null(Load(db, table, "missing"));
		// LoadKeys answers in the order of the keys asked for and leaves null at each missing one:
		// here Bob's object, null, then Ann's object.
		var several = Live.Wait<DatabaseObject[]>((ok, error) => db.LoadKeys(table, new[] { generated.Key, "missing", "a" }, ok, error));
		Assert.Equal("Bob", several[0].GetString("name"));
		Assert.Null(several[1]);
		Assert.Equal("Ann", several[2].GetString("name"));
	}

	[Fact]
	public void LoadOrCreateAndThePlayerObject()
	{
		var client = Live.NewUser();
		var db = client.BigDB;
		string table = NewTable();
		Create(db, table, "old", new DatabaseObject().Set("v", 1));
		// LoadOrCreate makes "new" as an empty object because the table has no such key;
		// LoadKeysOrCreate below loads "old" as stored and creates "other" without v.
		var one = Live.Wait<DatabaseObject>((ok, error) => db.LoadOrCreate(table, "new", ok, error));
		Assert.Equal("new", one.Key);
		var both = Live.Wait<DatabaseObject[]>((ok, error) => db.LoadKeysOrCreate(table, new[] { "old", "other" }, ok, error));
		Assert.Equal(1, both[0].GetInt("v"));
		Assert.False(both[1].Contains("v"));

		// The player's own object lives in the PlayerObjects table under the user's ConnectUserId.
		var mine = Live.Wait<DatabaseObject>((ok, error) => db.LoadMyPlayerObject(ok, error));
		Assert.Equal("PlayerObjects", mine.Table);
		Assert.Equal(client.ConnectUserId, mine.Key);
	}

	static DatabaseObject Scored(string player, int score) { return new DatabaseObject().Set("player", player).Set("score", score); }

	[Fact]
	public void LoadByIndexValueAndRange()
	{
		var db = Live.NewUser().BigDB;
		string table = NewTable();
		// ByScore orders by score ascending; ByPlayerByScore orders by player, then by score
		// descending.
		Live.Server.DefineIndex(table, "ByScore", "score");
		Live.Server.DefineIndex(table, "ByPlayerByScore", "player", "score desc");
		// Scores below 35 go to "ann" (10, 20, 30) and the rest to "bob" (40, 50), under keys k10
		// to k50.
		foreach (var score in new[] { 50, 10, 30, 40, 20 })
			Create(db, table, "k" + score, Scored(score < 35 ? "ann" : "bob", score));

		var single = Live.Wait<DatabaseObject>((ok, error) => db.LoadSingle(table, "ByScore", new object[] { 30 }, ok, error));
		Assert.Equal("k30", single.Key);
		// The range 20 to 50 matches k20, k30, k40 and k50, and the limit of 3 keeps the first
		// three in index order. The null before the bounds fixes no leading index value; the anns
		// query passes "ann" there and leaves both bounds null.
		var range = Live.Wait<DatabaseObject[]>((ok, error) => db.LoadRange(table, "ByScore", null, 20, 50, 3, ok, error));
		Assert.Equal(new[] { "k20", "k30", "k40" }, Array.ConvertAll(range, o => o.Key));
		var anns = Live.Wait<DatabaseObject[]>((ok, error) => db.LoadRange(table, "ByPlayerByScore", new object[] { "ann" }, null, null, 10, ok, error));
		// Ann's rows come back highest score first, because the second index property is
		// descending.
		Assert.Equal(new[] { "k30", "k20", "k10" }, Array.ConvertAll(anns, o => o.Key));
	}

	[Fact]
	public void DeleteByKeysAndByIndexRange()
	{
		var db = Live.NewUser().BigDB;
		string table = NewTable();
		Live.Server.DefineIndex(table, "ByScore", "score");
		foreach (var score in new[] { 1, 2, 3, 4 })
			Create(db, table, "k" + score, Scored("x", score));
		// k1 goes by key, then k3 and k4 by the ByScore range 3 to 4 with both ends included, so
		// only k2 is left.
		Live.Wait((ok, error) => db.DeleteKeys(table, new[] { "k1" }, ok, error));
		Live.Wait((ok, error) => db.DeleteRange(table, "ByScore", null, 3, 4, ok, error));
		var left = Live.Wait<DatabaseObject[]>((ok, error) => db.LoadKeys(table, new[] { "k1", "k2", "k3", "k4" }, ok, error));
		Assert.Equal(new[] { false, true, false, false }, Array.ConvertAll(left, o => o != null));
	}

	[Fact]
	public void SaveSendsOnlyTheChanges()
	{
		var first = Live.NewUser().BigDB;
		var second = Live.NewUser().BigDB;
		string table = NewTable();
		var original = new DatabaseObject().Set("a", 1).Set("b", "x").Set("gone", true).Set("nested.keep", 1).Set("nested.change", 1);
		original.Set("list", new DatabaseArray().Add(1).Add(2));
		Create(first, table, "k", original);

		// mine and theirs are two loaded copies of one stored object. theirs changes b and saves
		// with the first flag, an optimistic lock, which passes because mine's unchanged save did
		// not move the version.
		var mine = Load(first, table, "k");
		var theirs = Load(second, table, "k");
		Live.Wait((ok, error) => mine.Save(ok, error)); // unchanged: nothing is sent, the version stays
		theirs.Set("b", "theirs");
		Live.Wait((ok, error) => theirs.Save(true, false, ok, error));

		// Setting a property to null deletes it, and a dotted path changes one nested property.
		// Set on the array changes one element. Save without flags then succeeds over theirs'
		// newer version.
		mine.Set("a", 2).Set("gone", (string)null).Set("nested.change", 2);
		mine.GetArray("list").Set(1, 20);
		Live.Wait((ok, error) => mine.Save(ok, error));

		var stored = Load(first, table, "k");
		Assert.Equal(2, stored.GetInt("a"));
		Assert.Equal("theirs", stored.GetString("b")); // not sent, so not overwritten
		Assert.False(stored.Contains("gone"));
		Assert.Equal(1, stored.GetInt("nested.keep"));
		Assert.Equal(2, stored.GetInt("nested.change"));
		// Index 1 holds the new 20 and index 0 keeps its 1, so only the changed element was
		// written.
		Assert.Equal(20, stored.GetArray("list").GetInt(1));
		Assert.Equal(1, stored.GetArray("list").GetInt(0));
	}

	[Fact]
	public void OptimisticLocksAndFullOverwrite()
	{
		var first = Live.NewUser().BigDB;
		var second = Live.NewUser().BigDB;
		string table = NewTable();
		Create(first, table, "k", new DatabaseObject().Set("a", 1).Set("b", 1));
		var mine = Load(first, table, "k");
		var theirs = Load(second, table, "k");
		// theirs saves first under the optimistic lock, which moves the stored version past the
		// one mine loaded.
		theirs.Set("b", 2);
		Live.Wait((ok, error) => theirs.Save(true, false, ok, error));

		mine.Set("a", 5);
		// mine's locked save is refused because its version is stale; Live.Fails receives the
		// PlayerIOError, and a's 5 never reaches the store.
		Live.Fails<bool, PlayerIOError>((ok, failed) => mine.Save(true, false, () => ok(true), failed));

		var fresh = Load(first, table, "k");
		fresh.Set("c", 3);
		// fresh was loaded after theirs' save, so its locked save of c passes; overwrite is then
		// loaded with a, b and c but no d.
		Live.Wait((ok, error) => fresh.Save(true, false, ok, error));
		var overwrite = Load(second, table, "k");
		fresh.Set("d", 4);
		Live.Wait((ok, error) => fresh.Save(ok, error));
		overwrite.Set("only", 1);
		// The second flag, full overwrite, replaces the stored object with overwrite's properties.
		// This drops the d that fresh saved after overwrite was loaded.
		Live.Wait((ok, error) => second.SaveChanges(false, true, new[] { overwrite }, ok, error));
		Assert.Equal(new[] { "a", "b", "c", "only" }, Load(first, table, "k").Properties); // d is gone
	}

	[Fact]
	public void SavingTwoObjectsOfWhichOneIsUnchanged()
	{
		var db = Live.NewUser().BigDB;
		string table = NewTable();
		var a = Create(db, table, "a", new DatabaseObject().Set("v", 1));
		var b = Create(db, table, "b", new DatabaseObject().Set("v", 1));
		b.Set("v", 2);
		// In this first save a is unchanged and b changed. In the second both change and both pass
		// the lock, so a's version stayed valid and b took its new one.
		Live.Wait((ok, error) => db.SaveChanges(true, false, new[] { a, b }, ok, error));
		b.Set("v", 3);
		a.Set("v", 3);
		Live.Wait((ok, error) => db.SaveChanges(true, false, new[] { a, b }, ok, error));
		Assert.Equal(3, Load(db, table, "b").GetInt("v"));
		Assert.Equal(3, Load(db, table, "a").GetInt("v"));
	}

	[Fact]
	public void PlayerObjectSavesCreateIfMissing()
	{
		var client = Live.NewUser();
		var mine = Live.Wait<DatabaseObject>((ok, error) => client.BigDB.LoadMyPlayerObject(ok, error));
		// The player object is deleted under the loaded copy, and saving that copy recreates it
		// with coins 7.
		Live.Wait((ok, error) => client.BigDB.DeleteKeys("PlayerObjects", new[] { client.ConnectUserId }, ok, error));
		mine.Set("coins", 7);
		Live.Wait((ok, error) => mine.Save(ok, error));
		Assert.Equal(7, Load(client.BigDB, "PlayerObjects", client.ConnectUserId).GetInt("coins"));

		string table = NewTable();
		var other = Create(client.BigDB, table, "k", new DatabaseObject());
		// The same steps on an ordinary table make the save fail: there a save does not recreate
		// the deleted row.
		Live.Wait((ok, error) => client.BigDB.DeleteKeys(table, new[] { "k" }, ok, error));
		other.Set("x", 1);
		Live.Fails<bool, PlayerIOError>((ok, failed) => other.Save(() => ok(true), failed));
	}

	[Fact]
	public void BadRequestsFailAtOnce()
	{
		var db = Live.NewUser().BigDB;
		// These throw at the call, so both callbacks can be null: an empty key list, a byte as an
		// index value, and an object that was never created.
		Assert.Throws<PlayerIOError>(() => db.LoadKeys("t", new string[0], null, null));
		Assert.Throws<PlayerIOError>(() => db.LoadSingle("t", "i", new object[] { (byte)1 }, null, null));
		Assert.Throws<PlayerIOError>(() => db.SaveChanges(false, false, new[] { new DatabaseObject() }, null, null));
	}

	[Fact]
	public void ASharedGameDataSetThroughBigDB()
	{
		var db = Live.NewUser().BigDB;
		var profile = new SecureProfileData { xp = 1234, cash = 50, displayName = "Ann", elo = 1234.5 };
		profile.SetEquipment(SkinSlot.Face, 7);
		profile.collectibles.AddRun(new CollectibleScoringAndGenerationRules { perTypeRules = new[] { new PerTypeCollectibleRules() } }, new SingleRunCollectibleData());
		var saved = new DatabaseObject();
		// The profile is written into a DatabaseObject, stored, loaded, read into a new profile
		// and written again; equal ToString texts show every saved property survived.
		profile.SaveToDatabaseObject(saved);
		string key = Guid.NewGuid().ToString("N");
		Create(db, Constants.TABLE_NAME_SECURE_PROFILE_DATA, key, saved);

		var loaded = new SecureProfileData();
		loaded.LoadFromDatabaseObject(Load(db, Constants.TABLE_NAME_SECURE_PROFILE_DATA, key));
		var again = new DatabaseObject();
		loaded.SaveToDatabaseObject(again);
		Assert.Equal(saved.ToString(), again.ToString());
		Assert.Equal(7, loaded.GetEquipment(SkinSlot.Face));
	}
}
