/*
 * Builds the URL for a game resource path after checking that the path starts with a slash.
 * Without a stored map for the game id, the URL is a fixed host over http or https plus the game
 * id and path. Once SetMap has stored a redirect map for that id, the map's base URLs and path
 * renames are used instead. The maps sit in a static dictionary shared by every instance, and both
 * reading and writing it lock on the type.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	class GameFS : PlayerIOClient.GameFS {
		
		PlayerIOChannel connection;
		string gameId;
		/// <summary>
		/// Keyed by game id and null until the first SetMap call; a later SetMap for the same id
		/// replaces the earlier map.
		/// </summary>
		static Dictionary<string, UrlMap> urlMaps;
		

		public GameFS(PlayerIOChannel connection, string gameId) {
			this.connection = connection;
			this.gameId = gameId;
		}

		public override string GetUrl(string path, bool secure) {
			ValidatePath(path);

			UrlMap map = null;
			lock (typeof(GameFS))
				if (urlMaps != null)
					urlMaps.TryGetValue(gameId, out map);
			if (map != null)
				return map.GetUrl(path, secure);
			else
				return (secure ? "https" : "http") +  "://r.playerio.com/r/" + gameId + path;
		}

		/// <summary>
		/// Check if the given path is valid.
		/// </summary>
		/// <param name="path">Path to validate.</param>
		void ValidatePath(String path) {
			if (!path.StartsWith("/")) {
				throw new PlayerIOError(ErrorCode.GeneralError, "The path given to GameFS.GetUrl(path) must start with a slash, like: '/myfile.swf' or '/folder/file.jpg'");
			}
		}
		

		internal static void SetMap(string gameId, string map) {
			lock (typeof(GameFS)) {
				if (urlMaps == null)
					urlMaps = new Dictionary<string, UrlMap>();

				// Setting redirect map:
				urlMaps[gameId] = new UrlMap(map);
			}
		}

		class UrlMap {
			private String baseUrl;
			private String secureBaseUrl;
			private Dictionary<string, string> map;

			public UrlMap(String redirectMap) {
				// The map is pipe-separated key and value pairs, e.g. "cdnmap|B|/a.png|/v2/a.png"
				// sets baseUrl to B and renames /a.png to /v2/a.png; an odd trailing part is
				// dropped, and a null map yields no pairs.
				string[] parts = (redirectMap ?? "").Split('|');
				map = new Dictionary<string, string>(parts.Length / 2);

				for(int i = 0; i + 1 < parts.Length; i += 2) {
					switch(parts[i]) {
						case "alltoredirect":
						case "cdnmap":
							baseUrl = parts[i + 1];
							break;
						case "alltoredirectsecure":
						case "cdnmapsecure":
							secureBaseUrl = parts[i + 1];
							break;
						default:
							map[parts[i]] = parts[i + 1];
							break;
					}
				}
			}


			public String GetUrl(String path, bool secure)
			{
				if (map == null)
					return (secure ? this.secureBaseUrl : this.baseUrl) + path;
				else {
					string newPath;
					// Unmapped paths keep their own path; if the map had no base URL key for the
					// chosen scheme, that base is null and the result is the bare path.
					if (map.TryGetValue(path, out newPath))
						return (secure ? this.secureBaseUrl : this.baseUrl) + newPath;
					else return (secure ? this.secureBaseUrl : this.baseUrl) + path;
				}
			}
		}
	}
}
