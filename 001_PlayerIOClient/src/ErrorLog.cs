using System.Collections.Generic;

namespace PlayerIOClient
{
    /// <summary>
    /// Logs error messages
    /// </summary>
    public abstract class ErrorLog
    {
		/// <summary>
		/// Log an error to the ErrorLog
		/// </summary>
		/// <param name="error">The error to log</param>
		/// <param name="details">Additional details about the error</param>
		/// <param name="stacktrace">The stacktrace to the error</param>
		/// <param name="extraData">Map of user defined log information</param>
		public abstract void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData);

		/// <summary>
		/// Log an error to the ErrorLog
		/// </summary>
		/// <param name="error">The error to log</param>
		public void WriteError(string error)
        {
			// Details, stacktrace and extra data all go through as null, so implementations must
			// accept nulls there.
			WriteError(error, null, null, null);
		}

        /// <summary>
        /// Log an error to the ErrorLog
        /// </summary>
        /// <param name="error">The error to log</param>
        /// <param name="exception">The exception causing the error</param>
        public void WriteError(string error, System.Exception exception)
        {
            // Reads from exception without a check, so a null exception throws
            // NullReferenceException here.
            WriteError(error, exception.Message, exception.StackTrace, null);
        }
    }
}
