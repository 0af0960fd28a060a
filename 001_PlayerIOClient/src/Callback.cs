namespace PlayerIOClient
{
	/// <summary>
	/// Called when an operation is done.
	/// </summary>
	public delegate void Callback();

	/// <summary>
	/// Called with the result of an operation.
	/// </summary>
	public delegate void Callback<T>(T value);
}
