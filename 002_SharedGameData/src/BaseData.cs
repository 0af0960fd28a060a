using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
	public abstract class BaseData
	{
		
		public DatabaseObject databaseObject = new DatabaseObject();	// '====> FIELDUPDATE 
		
		// these functions are used to convert game objects to database object
		// database objects need to have a simple data type because this is what can be sent between client and server
		public abstract void Load( DatabaseObject dbObj  );	
		public abstract void Save( DatabaseObject dbObj  );
		/// <summary>
		/// Default load just defers to Load; subclasses wrap it to add shared fields first.
		/// </summary>
		public virtual void LoadFromDatabaseObject(DatabaseObject dbObj){	// '====> FIELDUPDATE 
			Load(dbObj);
		}
		public virtual void SaveToDatabaseObject(DatabaseObject dbObj){		// '====> FIELDUPDATE 
			Save(dbObj);
		}
		
		// Write/Read to/from byte arrays
		public byte[] WriteToBytes()
		{
			using (var memoryStream = new MemoryStream())
			{
				using (var bw = new BinaryWriter(memoryStream))
				{
					// The writer is disposed before the stream is read back, so everything it
					// buffered has reached the stream.
					WriteToBytes(bw);
				}
				// needs to be flushed, otherwise not all bytes may be written to memoryStream
				memoryStream.Flush();
				// ToArray returns only the bytes written, not the stream's whole internal buffer.
				return memoryStream.ToArray();
			}
		}
		public void ReadFromBytes(byte[] bytes)
		{
			using (var memoryStream = new MemoryStream(bytes))
			{
				using (var br = new BinaryReader(memoryStream))
				{
					ReadFromBytes(br);
				}
			}
		}
		
		// These functions are to be overriden by data sets that want to implement their own read/writing into a byte array
		protected virtual void WriteToBytes(BinaryWriter bw){ }
		protected virtual void ReadFromBytes(BinaryReader br){ }

		/// <summary>
		/// T needs a public parameterless constructor, since Activator builds the instance before
		/// reading.
		/// </summary>
		public static T CreateFromBytes<T> (byte[] bytes) where T : BaseData 
		{
			T clone = Activator.CreateInstance<T>() ;
			clone.ReadFromBytes(bytes);
			return clone;
		}
	}
}
