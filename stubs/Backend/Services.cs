// Stand-in for the game's backend server: notifications, player insight, partner pay, the error
// log, portal profiles and relations, achievements, game requests and the management calls, all
// kept in memory per user.
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.PlayerIOChannel;

namespace Backend
{
	public partial class BackendServer
	{
		private class Endpoints
		{
			public int Version;
			public List<Msg.NotificationsEndpoint> List = new List<Msg.NotificationsEndpoint>();
		}

		private class Achievement
		{
			public string Title;
			public uint Goal;
		}

		private readonly Dictionary<string, Endpoints> endpoints = new Dictionary<string, Endpoints>();
		private readonly Dictionary<string, List<string>> tracked = new Dictionary<string, List<string>>();
		private readonly Dictionary<string, List<string>> friends = new Dictionary<string, List<string>>();
		private readonly Dictionary<string, List<string>> blocked = new Dictionary<string, List<string>>();
		private readonly Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement>();
		private readonly Dictionary<string, Dictionary<string, Msg.Achievement>> progress = new Dictionary<string, Dictionary<string, Msg.Achievement>>();
		private readonly Dictionary<string, int> achievementVersions = new Dictionary<string, int>();
		private readonly Dictionary<string, List<Msg.WaitingGameRequest>> requests = new Dictionary<string, List<Msg.WaitingGameRequest>>();
		private int nextRequest;

		/// <summary>The notifications sent, in order.</summary>
		public readonly List<Msg.Notification> SentNotifications = new List<Msg.Notification>();
		/// <summary>The entries written to the error log, in order.</summary>
		public readonly List<Msg.ReportErrorInput> ErrorLogEntries = new List<Msg.ReportErrorInput>();
		/// <summary>When set, players online is not shown (it reads as -1).</summary>
		public bool HidePlayersOnline;

		/// <summary>What was tracked for a user: "invitedby:user/channel", "event:type=value", "payment:currency amount", "partner:key*count".</summary>
		public IList<string> TrackedFor(string userId)
		{
			lock (sync)
				return new List<string>(list(tracked, userId));
		}

		public void AddFriend(string userId, string friendId) { lock (sync) addOnce(list(friends, userId), friendId); }
		public void Block(string userId, string blockedId) { lock (sync) addOnce(list(blocked, userId), blockedId); }

		/// <summary>Defines an achievement that users make progress on.</summary>
		public void DefineAchievement(string id, string title, uint progressGoal)
		{
			lock (sync)
				achievements[id] = new Achievement { Title = title, Goal = progressGoal };
		}

		private static List<string> list(Dictionary<string, List<string>> lists, string userId)
		{
			List<string> found;
			if (!lists.TryGetValue(userId, out found))
				lists[userId] = found = new List<string>();
			return found;
		}

		private static void addOnce(List<string> ids, string id)
		{
			if (!ids.Contains(id))
				ids.Add(id);
		}

		private Endpoints endpointsOf(string userId)
		{
			Endpoints found;
			if (!endpoints.TryGetValue(Require(userId), out found))
				endpoints[userId] = found = new Endpoints();
			return found;
		}

		private static bool same(Msg.NotificationsEndpoint e, string type, string identifier) { return e.Type == type && e.Identifier == identifier; }

		private Msg.Achievement achievement(string userId, string id)
		{
			Achievement definition;
			if (!achievements.TryGetValue(id ?? "", out definition))
				throw new BackendError(ErrorCode.GeneralError, "Unknown achievement " + id);
			Dictionary<string, Msg.Achievement> mine;
			if (!progress.TryGetValue(Require(userId), out mine))
				progress[userId] = mine = new Dictionary<string, Msg.Achievement>();
			Msg.Achievement record;
			if (!mine.TryGetValue(id, out record))
				mine[id] = record = new Msg.Achievement { Identifier = id, Title = definition.Title, ProgressGoal = definition.Goal };
			return record;
		}

		/// <summary>Sets the progress, capped at the goal; true when this completed the achievement. A change moves the user's version.</summary>
		private bool setProgress(string userId, Msg.Achievement record, long value)
		{
			bool wasComplete = record.Progress >= record.ProgressGoal;
			uint old = record.Progress;
			record.Progress = (uint)Math.Max(0, Math.Min(value, record.ProgressGoal));
			if (record.Progress != old)
				achievementVersions[userId] = achievementVersion(userId) + 1;
			record.LastUpdated = now();
			return !wasComplete && record.Progress >= record.ProgressGoal;
		}

		private int achievementVersion(string userId)
		{
			int version;
			achievementVersions.TryGetValue(userId, out version);
			return version;
		}

		private List<Msg.Achievement> achievementsOf(string userId)
		{
			var all = new List<Msg.Achievement>();
			foreach (var id in achievements.Keys)
				all.Add(achievement(userId, id));
			return all;
		}

		private Msg.Profile profile(string userId)
		{
			User user;
			users.TryGetValue(userId, out user);
			return new Msg.Profile { UserId = userId, DisplayName = user == null ? userId : user.Username };
		}

		private void AddServices()
		{
			On<Msg.NotificationsRefreshArgs>(213, (me, args) =>
			{
				var mine = endpointsOf(me);
				return new Msg.NotificationsRefreshOutput { Version = mine.Version.ToString(CultureInfo.InvariantCulture), Endpoints = mine.List };
			});
			On<Msg.NotificationsRegisterEndpointsArgs>(216, (me, args) =>
			{
				var mine = endpointsOf(me);
				foreach (var endpoint in args.Endpoints ?? new List<Msg.NotificationsEndpoint>())
				{
					mine.List.RemoveAll(e => same(e, endpoint.Type, endpoint.Identifier));
					mine.List.Add(endpoint);
				}
				mine.Version++;
				return new Msg.NotificationsRegisterEndpointsOutput { Version = mine.Version.ToString(CultureInfo.InvariantCulture), Endpoints = mine.List };
			});
			On<Msg.NotificationsSendArgs>(219, (me, args) =>
			{
				Require(me);
				// The notifications are only kept in this list, and none is delivered to any
				// device or endpoint.
				SentNotifications.AddRange(args.Notifications ?? new List<Msg.Notification>());
				return new Msg.NotificationsSendOutput();
			});
			On<Msg.NotificationsToggleEndpointsArgs>(222, (me, args) =>
			{
				var mine = endpointsOf(me);
				foreach (var id in args.Endpoints ?? new List<Msg.NotificationsEndpointId>())
					foreach (var endpoint in mine.List.FindAll(e => same(e, id.Type, id.Identifier)))
						endpoint.Enabled = args.Enabled;
				mine.Version++;
				return new Msg.NotificationsToggleEndpointsOutput { Version = mine.Version.ToString(CultureInfo.InvariantCulture), Endpoints = mine.List };
			});
			On<Msg.NotificationsDeleteEndpointsArgs>(225, (me, args) =>
			{
				var mine = endpointsOf(me);
				foreach (var id in args.Endpoints ?? new List<Msg.NotificationsEndpointId>())
					mine.List.RemoveAll(e => same(e, id.Type, id.Identifier));
				mine.Version++;
				return new Msg.NotificationsDeleteEndpointsOutput { Version = mine.Version.ToString(CultureInfo.InvariantCulture), Endpoints = mine.List };
			});

			On<Msg.PlayerInsightRefreshArgs>(301, (me, args) => new Msg.PlayerInsightRefreshOutput { State = InsightOf(Require(me)) });
			On<Msg.PlayerInsightSetSegmentsArgs>(304, (me, args) =>
			{
				JoinSegments(Require(me), args.Segments);
				return new Msg.PlayerInsightSetSegmentsOutput { State = InsightOf(me) };
			});
			On<Msg.PlayerInsightTrackInvitedByArgs>(307, (me, args) =>
			{
				list(tracked, Require(me)).Add("invitedby:" + args.InvitingUserId + "/" + args.InvitationChannel);
				return new Msg.PlayerInsightTrackInvitedByOutput();
			});
			On<Msg.PlayerInsightTrackEventsArgs>(311, (me, args) =>
			{
				foreach (var e in args.Events ?? new List<Msg.Event>())
					list(tracked, Require(me)).Add("event:" + e.Type + "=" + e.Value);
				return new Msg.PlayerInsightTrackEventsOutput();
			});
			On<Msg.PlayerInsightTrackExternalPaymentArgs>(314, (me, args) =>
			{
				list(tracked, Require(me)).Add("payment:" + args.Currency + " " + args.Amount);
				return new Msg.PlayerInsightTrackExternalPaymentOutput();
			});

			On<Msg.PartnerPayTriggerArgs>(200, (me, args) =>
			{
				list(tracked, Require(me)).Add("partner:" + args.Key + "*" + args.Count);
				return new Msg.PartnerPayTriggerOutput();
			});
			On<Msg.PartnerPaySetTagArgs>(203, (me, args) =>
			{
				if (string.IsNullOrEmpty(args.PartnerId))
					throw new BackendError(ErrorCode.GeneralError, "A partner id is needed");
				SetPartner(Require(me), args.PartnerId);
				return new Msg.PartnerPaySetTagOutput();
			});

			On<Msg.ReportErrorInput>(50, (me, args) =>
			{
				lock (ErrorLogEntries)
					ErrorLogEntries.Add(args);
				return new Msg.ReportErrorOutput();
			});

			On<Msg.MyProfileArgs>(601, (me, args) => new Msg.MyProfileOutput
			{
				MyProfile = profile(Require(me)),
				Friends = list(friends, me).ConvertAll(profile),
				Blocked = new List<string>(list(blocked, me)),
			});
			On<Msg.GetProfilesInput>(604, (me, args) => new Msg.GetProfilesOutput { Profiles = (args.UserIds ?? new List<string>()).FindAll(users.ContainsKey).ConvertAll(profile) });

			On<Msg.AchievementRefreshArgs>(271, (me, args) => new Msg.AchievementRefreshOutput { Version = achievementVersion(Require(me)).ToString(CultureInfo.InvariantCulture), Achievements = achievementsOf(Require(me)) });
			On<Msg.AchievementsLoadArgs>(274, (me, args) => new Msg.AchievementsLoadOutput
			{
				UserAchievements = (args.UserIds ?? new List<string>()).FindAll(users.ContainsKey).ConvertAll(id => new Msg.AchievementsOfUser { UserId = id, Achievements = achievementsOf(id) })
			});
			On<Msg.AchievementSetProgressArgs>(277, (me, args) =>
			{
				var record = achievement(me, args.AchievementId);
				return new Msg.AchievementSetProgressOutput { CompletedNow = setProgress(me, record, args.Progress), Achievement = record };
			});
			On<Msg.AchievementAddProgressArgs>(280, (me, args) =>
			{
				var record = achievement(me, args.AchievementId);
				return new Msg.AchievementAddProgressOutput { CompletedNow = setProgress(me, record, (long)record.Progress + args.ProgressDelta), Achievement = record };
			});
			On<Msg.AchievementSetMaxProgressArgs>(283, (me, args) =>
			{
				var record = achievement(me, args.AchievementId);
				return new Msg.AchievementSetMaxProgressOutput { CompletedNow = setProgress(me, record, Math.Max(record.Progress, args.Progress)), Achievement = record };
			});
			On<Msg.AchievementCompleteProgressArgs>(286, (me, args) =>
			{
				var record = achievement(me, args.AchievementId);
				return new Msg.AchievementCompleteProgressOutput { CompletedNow = setProgress(me, record, record.ProgressGoal), Achievement = record };
			});

			On<Msg.GameRequestsSendArgs>(241, (me, args) =>
			{
				foreach (var recipient in args.RequestRecipients ?? new List<string>())
				{
					List<Msg.WaitingGameRequest> theirs;
					if (!requests.TryGetValue(recipient, out theirs))
						requests[recipient] = theirs = new List<Msg.WaitingGameRequest>();
					theirs.Add(new Msg.WaitingGameRequest { Id = "request" + (++nextRequest), Type = args.RequestType, SenderUserId = Require(me), Created = now(), Data = args.RequestData });
				}
				return new Msg.GameRequestsSendOutput();
			});
			On<Msg.GameRequestsRefreshArgs>(244, (me, args) =>
			{
				List<Msg.WaitingGameRequest> mine;
				requests.TryGetValue(Require(me), out mine);
				return new Msg.GameRequestsRefreshOutput { Requests = mine ?? new List<Msg.WaitingGameRequest>() };
			});
			On<Msg.GameRequestsDeleteArgs>(247, (me, args) =>
			{
				List<Msg.WaitingGameRequest> mine;
				if (requests.TryGetValue(Require(me), out mine))
					mine.RemoveAll(r => args.RequestIds != null && args.RequestIds.Contains(r.Id));
				return new Msg.GameRequestsDeleteOutput { Requests = mine ?? new List<Msg.WaitingGameRequest>() };
			});

			On<Msg.JoinClusterArgs>(504, (me, args) => new Msg.JoinClusterOutput());
			On<Msg.ServerHeartbeatArgs>(510, (me, args) => new Msg.ServerHeartbeatOutput());
			On<Msg.GetGameAssemblyUrlArgs>(513, (me, args) => new Msg.GetGameAssemblyUrlOutput { Urls = new List<string> { Url + "/gamecode/" + args.GameCodeId } });
		}
	}
}
