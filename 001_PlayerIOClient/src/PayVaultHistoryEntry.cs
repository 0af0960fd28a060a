using System;

namespace PlayerIOClient
{
	/// <summary>
	/// A transaction in the PayVault transaction log.
	/// See also: <see cref="PayVault" />
	/// </summary>
	public abstract class PayVaultHistoryEntry
	{	
		/// <summary>
		/// The transaction type.
		/// </summary>
		public abstract string Type { get; }
		
		
		/// <summary>
		/// The amount of coins for the transaction.
		/// </summary>
		public abstract int Amount { get; }
		
		
		/// <summary>
		/// The transaction timestamp.
		/// </summary>
		public abstract DateTime Timestamp { get; }
		
		
		/// <summary>
		/// The keys of the items in the transaction.
		/// </summary>
		public abstract string[] ItemKeys { get; }
		
		
		/// <summary>
		/// The reason (for credit/debit transactions).
		/// </summary>
		public abstract string Reason { get; }
		
		
		/// <summary>
		/// Provider transaction id.
		/// </summary>
		public abstract string ProviderTransactionId { get; }
		
		
		/// <summary>
		/// Provider price information.
		/// </summary>
		/// <value>A string representing the provider
		/// price (ie. 12.00 USD).</value>
		public abstract string ProviderPrice { get; }
	}
}
