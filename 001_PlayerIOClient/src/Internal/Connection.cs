using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier105
	{
		/// <summary>
		/// Declaration order fixes each member's numeric value, so reordering changes the numbers.
		/// </summary>
		public enum identifier253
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
		
		public enum identifier275 {NoLocks, LockIndividual, LockAll}
	}
}
