namespace PlayerIOClient
{
	using System;

	/// <summary>
	/// GameFS allows you to host and stream online resources, like images or
	/// files through the PlayerIO service.
	/// </summary>
	public abstract class GameFS {

		/// <summary>
		/// Gets a URL for the given path. You need to provide a path to the
		/// resource that starts with a '/' and includes all folders or 
		/// sub-folders needed to point to the resource, eg:
		/// 
		/// String logo = gameFS.GetUrl("/assets/logo.png");
		/// </summary>
		/// <param name="path">Path to the resource on the server.</param>
		/// <param name="secure">Get a secure url.</param>
		/// <returns>URL to the given resource.</returns>
		public abstract string GetUrl(string path, bool secure);
		/// <summary>
		/// Asks for a non-secure URL. The path must still start with a slash.
		/// </summary>
		public string GetUrl(string path) { return GetUrl(path, false); }
	}
}
