using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Writes errors to the game's error log through the report-error call (50).
	/// </summary>
	class ErrorLogImpl : ErrorLog
	{
		private readonly PlayerIOChannel channel;

		public ErrorLogImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		public override void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData)
		{
			new PlayerIOChannel.ReportErrorCaller { Channel = channel, Source = "Client", Error = error, Details = details, Stacktrace = stacktrace, ExtraData = extraData }.CallAsync(null, null);
		}
	}
}
