namespace SharedGameData
{
	/// <summary>
	/// The server version to track the deployed versions
	/// of the server.
	/// 
	/// Increment one step before you make the deployment.
	/// </summary>
	public class ServerVersion
	{
		public const string version = "14";
	}
}
