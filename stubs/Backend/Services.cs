// Stand-in for the game's backend server: notifications, player insight, partner pay, the error
// log, portal profiles and relations, achievements, game requests and the management calls, all
// kept in memory per user.
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.identifier105;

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
		private readonly Dictionary<string, Dictionary<string, Msg.identifier465>> progress = new Dictionary<string, Dictionary<string, Msg.identifier465>>();
		private readonly Dictionary<string, int> achievementVersions = new Dictionary<string, int>();
		private readonly Dictionary<string, List<Msg.identifier447>> requests = new Dictionary<string, List<Msg.identifier447>>();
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

		private Msg.identifier465 achievement(string userId, string id)
		{
			Achievement definition;
			if (!achievements.TryGetValue(id ?? "", out definition))
				throw new BackendError(ErrorCode.GeneralError, "Unknown achievement " + id);
			Dictionary<string, Msg.identifier465> mine;
			if (!progress.TryGetValue(Require(userId), out mine))
				progress[userId] = mine = new Dictionary<string, Msg.identifier465>();
			Msg.identifier465 record;
			if (!mine.TryGetValue(id, out record))
				mine[id] = record = new Msg.identifier465 { identifier466 = id, identifier467 = definition.Title, identifier470 = definition.Goal };
			return record;
		}

		/// <summary>Sets the progress, capped at the goal; true when this completed the achievement. A change moves the user's version.</summary>
		private bool setProgress(string userId, Msg.identifier465 record, long value)
		{
			bool wasComplete = record.identifier471 >= record.identifier470;
			uint old = record.identifier471;
			record.identifier471 = (uint)Math.Max(0, Math.Min(value, record.identifier470));
			if (record.identifier471 != old)
				achievementVersions[userId] = achievementVersion(userId) + 1;
			record.identifier472 = now();
			return !wasComplete && record.identifier471 >= record.identifier470;
		}

		private int achievementVersion(string userId)
		{
			int version;
			achievementVersions.TryGetValue(userId, out version);
			return version;
		}

		private List<Msg.identifier465> achievementsOf(string userId)
		{
			var all = new List<Msg.identifier465>();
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
				foreach (var e in args.Events ?? new List<Msg.identifier525>())
					list(tracked, Require(me)).Add("event:" + e.identifier526 + "=" + e.identifier527);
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

			On<Msg.identifier460>(271, (me, args) => new Msg.identifier462 { identifier463 = achievementVersion(Require(me)).ToString(CultureInfo.InvariantCulture), identifier464 = achievementsOf(Require(me)) });
			On<Msg.identifier474>(274, (me, args) => new Msg.identifier476
			{
				identifier477 = (args.identifier475 ?? new List<string>()).FindAll(users.ContainsKey).ConvertAll(id => new Msg.identifier478 { identifier479 = id, identifier480 = achievementsOf(id) })
			});
			On<Msg.identifier482>(277, (me, args) =>
			{
				var record = achievement(me, args.identifier483);
				return new Msg.identifier485 { identifier487 = setProgress(me, record, args.identifier484), identifier486 = record };
			});
			On<Msg.identifier489>(280, (me, args) =>
			{
				var record = achievement(me, args.identifier490);
				return new Msg.identifier492 { identifier494 = setProgress(me, record, (long)record.identifier471 + args.identifier491), identifier493 = record };
			});
			On<Msg.identifier496>(283, (me, args) =>
			{
				var record = achievement(me, args.identifier497);
				return new Msg.identifier499 { identifier501 = setProgress(me, record, Math.Max(record.identifier471, args.identifier498)), identifier500 = record };
			});
			On<Msg.AchievementCompleteProgressArgs>(286, (me, args) =>
			{
				var record = achievement(me, args.AchievementId);
				return new Msg.AchievementCompleteProgressOutput { CompletedNow = setProgress(me, record, record.identifier470), Achievement = record };
			});

			On<Msg.identifier435>(241, (me, args) =>
			{
				foreach (var recipient in args.identifier438 ?? new List<string>())
				{
					List<Msg.identifier447> theirs;
					if (!requests.TryGetValue(recipient, out theirs))
						requests[recipient] = theirs = new List<Msg.identifier447>();
					theirs.Add(new Msg.identifier447 { identifier448 = "request" + (++nextRequest), identifier449 = args.identifier436, identifier450 = Require(me), identifier451 = now(), identifier452 = args.identifier437 });
				}
				return new Msg.identifier439();
			});
			On<Msg.identifier441>(244, (me, args) =>
			{
				List<Msg.identifier447> mine;
				requests.TryGetValue(Require(me), out mine);
				return new Msg.identifier443 { identifier444 = mine ?? new List<Msg.identifier447>() };
			});
			On<Msg.identifier454>(247, (me, args) =>
			{
				List<Msg.identifier447> mine;
				if (requests.TryGetValue(Require(me), out mine))
					mine.RemoveAll(r => args.identifier455 != null && args.identifier455.Contains(r.identifier448));
				return new Msg.identifier456 { identifier457 = mine ?? new List<Msg.identifier447>() };
			});

			On<Msg.JoinClusterArgs>(504, (me, args) => new Msg.JoinClusterOutput());
			On<Msg.ServerHeartbeatArgs>(510, (me, args) => new Msg.ServerHeartbeatOutput());
			On<Msg.GetGameAssemblyUrlArgs>(513, (me, args) => new Msg.GetGameAssemblyUrlOutput { Urls = new List<string> { Url + "/gamecode/" + args.GameCodeId } });
		}
	}
}
