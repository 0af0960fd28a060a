/*
 * Presents one transaction entry from the channel as a public history entry, reading each value
 * from the wrapped entry on every access.
 */
using System;

namespace PlayerIOClient.Internal
{
	internal class PayVaultHistoryEntryImpl : PayVaultHistoryEntry 
	{
		private PlayerIOChannel.TransactionEntry entry;
		
		
		public override string Type {
			get { return entry.TransactionType; }
		}
		
		public override int Amount {
			get { return entry.Amount; }
		}
		
		public override DateTime Timestamp {
			get { return DateTimeUtilExtensions.FromMilliUnixTime(entry.TimeStamp); }
		}
		
		public override string[] ItemKeys {
			// Each read builds a new array from the entry's key list, so changing the returned
			// array leaves the entry unchanged.
			get { return entry.ItemKeys.ToArray(); }
		}
		
		public override string Reason {
			get { return entry.Reason; }
		}
		
		public override string ProviderTransactionId {
			get { return entry.ProviderTransactionId; }
		}
		
		public override string ProviderPrice {
			get { return entry.ProviderPrice; }
		}
		
		
		public PayVaultHistoryEntryImpl(PlayerIOChannel.TransactionEntry entry) {
			this.entry = entry;
		}
	}
}
