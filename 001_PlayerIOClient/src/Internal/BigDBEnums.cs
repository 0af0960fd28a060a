/*
 * Two enums nested in PlayerIOChannel: the kinds of value a property can hold, and three lock
 * modes.
 */
using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		public enum ValueType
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
		
		public enum LockType {NoLocks, LockIndividual, LockAll}
	}
}
