using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class Connection
	{
		/// <summary>
		/// Declaration order fixes each member's numeric value, so reordering changes the numbers.
		/// </summary>
		public enum PurchaseType
		{
			String,
			Int,
			UInt,
			Long,
			Bool,
			Float,
			Double,
			ByteArray,
			DateTime,
			Array,
			Obj
		}
		
		public enum PlayerItemLock {NoLocks, LockIndividual, LockAll}
	}
}
