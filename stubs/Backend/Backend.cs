// Stand-in for the game's backend server: not the real server, only a small working replacement
// that answers the client's API calls on 127.0.0.1, on a port its caller chooses. It speaks the
// channel's framing with the project's own message classes and keeps in memory what calls store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.PlayerIOChannel;

namespace Backend
{
	/// <summary>
	/// An error a call answers with; the client reads it as a PlayerIOError.
	/// </summary>
	public class BackendError : Exception
	{
		public readonly ErrorCode Code;
		public BackendError(ErrorCode code, string message) : base(message) { Code = code; }
	}

	public partial class BackendServer
	{
		private class User
		{
			public string UserId, Username, Password, Email;
		}

		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<int, Func<string, byte[], ISerializable>> handlers = new Dictionary<int, Func<string, byte[], ISerializable>>();
		private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
		private readonly Dictionary<string, User> users = new Dictionary<string, User>();
		private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();
		private readonly object sync = new object();
		private int nextId;
		private readonly Random random = new Random();

		/// <summary>The API address to give the client: PlayerIO.ApiEndpoint.</summary>
		public string Url { get; private set; }

		public BackendServer(int port)
		{
			Url = "http://127.0.0.1:" + port + "/api";
			listener.Prefixes.Add(Url + "/");
			AddConnect();
			AddBigDB();
			AddPayVault();
			AddRooms();
			AddServices();
		}

		public BackendServer Start()
		{
			listener.Start();
			new Thread(serve) { IsBackground = true, Name = "Backend" }.Start();
			return this;
		}

		public void Stop()
		{
			listener.Stop();
		}

		/// <summary>A free port on 127.0.0.1.</summary>
		public static int FreePort()
		{
			var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>Answers a call: the handler gets the signed-in user id (or null) and the arguments.</summary>
		protected void On<A>(int method, Func<string, A, ISerializable> handler) where A : ISerializable, new()
		{
			// The client pads an empty message to one zero byte.
			handlers[method] = (userId, body) => handler(userId, SerializationUtility.Deserialize<A>(new MemoryStream(body.Length == 1 && body[0] == 0 ? new byte[0] : body)));
		}

		/// <summary>The signed-in user id, or an error for a call that needs one.</summary>
		protected static string Require(string userId)
		{
			if (userId == null)
				throw new BackendError(ErrorCode.AccessDenied, "This call needs a signed-in user");
			return userId;
		}

		private void serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				try { answer(context); }
				catch (Exception e)
				{
					Console.Error.WriteLine("Backend: " + e);
					try { fail(context, 500); }
					catch (Exception) { context.Response.Abort(); }
				}
			}
		}

		private void answer(HttpListenerContext context)
		{
			var segments = context.Request.Url.Segments;
			if (segments.Length > 1 && segments[segments.Length - 2] == "captcha/")
			{
				captcha(context, segments[segments.Length - 1]);
				return;
			}
			var body = new MemoryStream();
			context.Request.InputStream.CopyTo(body);
			int method = int.Parse(segments[segments.Length - 1]);
			string token = context.Request.Headers["playertoken"];
			var reply = new MemoryStream();
			lock (sync)
			{
				string userId = null;
				if (token != null)
					sessions.TryGetValue(token, out userId);
				ISerializable output;
				try
				{
					Func<string, byte[], ISerializable> handler;
					if (!handlers.TryGetValue(method, out handler))
						throw new BackendError(ErrorCode.GeneralError, "Unknown method " + method);
					output = handler(userId, body.ToArray());
				}
				catch (Exception e)
				{
					output = null;
					reply.WriteByte(0);
					reply.WriteByte(0);
					var known = e as BackendError;
					write(reply, new Msg.ErrorReply { ErrorCode = (int)(known == null ? ErrorCode.InternalError : known.Code), Message = e.Message });
				}
				if (output != null)
				{
					var connected = output as Msg.ConnectOutput;
					if (connected != null)
					{
						byte[] tokenBytes = Encoding.UTF8.GetBytes(connected.Token);
						reply.WriteByte(1);
						reply.WriteByte((byte)(tokenBytes.Length >> 8));
						reply.WriteByte((byte)tokenBytes.Length);
						reply.Write(tokenBytes, 0, tokenBytes.Length);
					}
					else
						reply.WriteByte(0);
					reply.WriteByte(1);
					write(reply, output);
				}
			}
			context.Response.StatusCode = 200;
			byte[] bytes = reply.ToArray();
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static void fail(HttpListenerContext context, int status)
		{
			context.Response.StatusCode = status;
			context.Response.Close();
		}

		/// <summary>A captcha's image: its text, as plain text.</summary>
		private void captcha(HttpListenerContext context, string key)
		{
			string text;
			lock (sync)
				captchas.TryGetValue(key, out text);
			if (text == null)
			{
				fail(context, 404);
				return;
			}
			context.Response.ContentType = "text/plain";
			context.Response.Close(Encoding.UTF8.GetBytes(text), false);
		}

		private static void write(Stream stream, ISerializable message)
		{
			byte[] bytes = SerializationUtility.Serialize(message);
			stream.Write(bytes, 0, bytes.Length);
		}

		#region Users and sign-in
		/// <summary>The GameFS redirect map that connect replies carry.</summary>
		public string RedirectMap;

		private User findUser(string usernameOrEmail)
		{
			if (string.IsNullOrEmpty(usernameOrEmail))
				return null;
			foreach (var user in users.Values)
				if (user.Username == usernameOrEmail || (user.Email != null && user.Email == usernameOrEmail))
					return user;
			return null;
		}

		private User userById(string userId)
		{
			User user;
			if (!users.TryGetValue(userId, out user))
				users[userId] = user = new User { UserId = userId };
			return user;
		}

		private Msg.ConnectOutput session(User user)
		{
			string token = Guid.NewGuid().ToString("N");
			sessions[token] = user.UserId;
			return new Msg.ConnectOutput
			{
				Token = token,
				UserId = user.UserId,
				PartnerId = PartnerOf(user.UserId),
				PlayerInsightState = InsightOf(user.UserId),
				GameFSRedirectMap = RedirectMap,
			};
		}

		private void AddConnect()
		{
			On<Msg.SimpleConnectArgs>(400, (me, args) =>
			{
				var user = findUser(args.UsernameOrEmail);
				if (user == null || user.Password != args.Password)
					throw new BackendError(ErrorCode.GeneralError, "Unknown user or wrong password");
				JoinSegments(user.UserId, args.PlayerInsightSegments);
				return session(user);
			});
			On<Msg.SimpleRegisterArgs>(403, (me, args) =>
			{
				if (string.IsNullOrEmpty(args.Username) || string.IsNullOrEmpty(args.Password))
					throw new BackendError(ErrorCode.GeneralError, "A username and a password are needed");
				if (args.CaptchaKey != null)
				{
					string text;
					if (!captchas.Remove(args.CaptchaKey, out text) || text != args.CaptchaValue)
						throw new BackendError(ErrorCode.GeneralError, "Unknown captcha or wrong captcha value");
				}
				if (findUser(args.Username) != null)
					throw new BackendError(ErrorCode.GeneralError, "The username is already taken");
				if (findUser(args.Email) != null)
					throw new BackendError(ErrorCode.GeneralError, "The e-mail address is already taken");
				var user = new User { UserId = "simple" + (++nextId), Username = args.Username, Password = args.Password, Email = args.Email };
				users[user.UserId] = user;
				SetPartner(user.UserId, args.PartnerId);
				JoinSegments(user.UserId, args.PlayerInsightSegments);
				return session(user);
			});
			On<Msg.SimpleRecoverPasswordArgs>(406, (me, args) =>
			{
				if (findUser(args.UsernameOrEmail) == null)
					throw new BackendError(ErrorCode.GeneralError, "Unknown user");
				// No mail is sent here, unlike the real service, which mails the user a way to
				// choose a new password; this only checks that the user exists.
				return new Msg.SimpleRecoverPasswordOutput();
			});
			On<Msg.SimpleGetCaptchaArgs>(415, (me, args) =>
			{
				string key = Guid.NewGuid().ToString("N");
				captchas[key] = random.Next(10000, 100000).ToString(CultureInfo.InvariantCulture);
				return new Msg.SimpleGetCaptchaOutput { CaptchaKey = key, CaptchaImageUrl = Url + "/captcha/" + key + "?w=" + args.Width + "&h=" + args.Height };
			});
			// Nothing is checked with the other site here, unlike the real service: the given user
			// id, access token or session ticket itself becomes the user id, so any value signs
			// in, and a new Facebook token or Steam ticket makes a new user.
			On<Msg.KongregateConnectArgs>(412, (me, args) => external("kong" + args.UserId, null, args.PlayerInsightSegments));
			On<Msg.FacebookOAuthConnectArgs>(418, (me, args) => external("fb" + args.AccessToken, args.PartnerId, args.PlayerInsightSegments));
			On<Msg.SteamConnectArgs>(421, (me, args) => external("steam" + args.SteamSessionTicket, null, args.PlayerInsightSegments));
		}

		/// <summary>Signs in a user of another site, who has no username or password.</summary>
		private Msg.ConnectOutput external(string userId, string partnerId, List<string> playerInsightSegments)
		{
			var user = userById(userId);
			SetPartner(user.UserId, partnerId);
			JoinSegments(user.UserId, playerInsightSegments);
			return session(user);
		}
		#endregion

		#region Partner and insight state of a user (the calls that change it are in Services.cs)
		private readonly Dictionary<string, string> partners = new Dictionary<string, string>();
		private readonly Dictionary<string, Dictionary<string, string>> segments = new Dictionary<string, Dictionary<string, string>>();

		private string PartnerOf(string userId)
		{
			string partner;
			partners.TryGetValue(userId, out partner);
			return partner;
		}

		private void SetPartner(string userId, string partnerId)
		{
			if (partnerId != null)
				partners[userId] = partnerId;
		}

		/// <summary>Segments come as "group:value".</summary>
		private void JoinSegments(string userId, List<string> given)
		{
			if (!segments.ContainsKey(userId))
				segments[userId] = new Dictionary<string, string>();
			if (given != null)
				foreach (var segment in given)
				{
					int colon = segment.IndexOf(':');
					if (colon > 0)
						segments[userId][segment.Substring(0, colon)] = segment.Substring(colon + 1);
				}
		}

		private Msg.PlayerInsightCoreState InsightOf(string userId)
		{
			Dictionary<string, string> mine;
			segments.TryGetValue(userId, out mine);
			return new Msg.PlayerInsightCoreState { PlayersOnline = HidePlayersOnline ? -1 : new HashSet<string>(sessions.Values).Count, Segments = Converter.Convert(mine) };
		}
		#endregion
	}
}
