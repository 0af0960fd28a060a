using System;

namespace PlayerIOClient
{
	/// <summary>
	/// The kinds of error a call can end with.
	/// </summary>
	public enum ErrorCode
	{
		GeneralError,
		InternalError,
		AccessDenied,
		NetworkIssue,
		NotificationsNotLoaded,
		YahooNotLoaded
	}

	/// <summary>
	/// An error from the client or the backend.
	/// </summary>
	public class PlayerIOError : Exception
	{
		public ErrorCode ErrorCode { get; private set; }

		public PlayerIOError(ErrorCode errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}

		public override string ToString()
		{
			return "[PlayerIOError code: " + ErrorCode + "] " + Message;
		}
	}

	/// <summary>
	/// The error of a registration attempt.
	/// </summary>
	public class PlayerIORegistrationError : PlayerIOError
	{
		public PlayerIORegistrationError(ErrorCode errorCode, string message) : base(errorCode, message) { }
	}
}
