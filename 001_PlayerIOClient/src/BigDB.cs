using System;

namespace PlayerIOClient
{
	/// <summary>
	/// The object database: tables of objects, each under a key, read by key or by index.
	/// </summary>
	public abstract class BigDB
	{
		/// <summary>Creates an object in a table under the key; a null key lets the database choose one.</summary>
		public abstract void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>Loads the signed-in player's object (table PlayerObjects, key = the user id).</summary>
		public abstract void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>Loads one object; null when it does not exist.</summary>
		public abstract void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>Loads several objects, in the order of the keys, with null for those that do not exist.</summary>
		public abstract void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>Loads the first object whose index has the given value.</summary>
		public abstract void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>Loads the objects whose index lies between start and stop (both included), in index order, at most limit of them.</summary>
		public abstract void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback);
		protected abstract void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Saves the changes of the objects since they were loaded or last saved. With optimistic
		/// locks a save fails when an object was changed by someone else since; with full
		/// overwrite each object is written whole.
		/// </summary>
		public void SaveChanges(bool useOptimisticLocks, bool fullOverwrite, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			DoSaveChanges(useOptimisticLocks, fullOverwrite, false, objects, successCallback, errorCallback);
		}

		internal void Save(DatabaseObject obj, bool useOptimisticLock, bool fullOverwrite, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			DoSaveChanges(useOptimisticLock, fullOverwrite, obj.createIfMissing, new[] { obj }, successCallback, errorCallback);
		}
	}
}
