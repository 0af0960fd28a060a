/*
 * Exposes each remote service operation as a pair of typed methods on the channel: a blocking form
 * that returns the call's output, one field of it, or nothing, and a callback form that reports
 * through success and error delegates. Every wrapper puts its parameters into a newly built args
 * object and passes it, with a fixed integer method id, to one of the two abstract Call overloads,
 * which subclasses implement to do the transport. Both forms of one operation pass the same id and
 * args type, so they differ only in how the result comes back. In the callback form, a non-null
 * onSuccess is wrapped in an adapter that receives the full output object and forwards all of it,
 * one field of it, or nothing, while onError is passed through unwrapped. Dictionary parameters go
 * through Converter.Convert before they are stored on the args, while list parameters are assigned
 * by reference.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		/// <summary>
		/// Blocking transport hook that every non-callback wrapper below relies on. A is the args
		/// type sent, O the output type produced and E the error type for the call. A and O must
		/// implement ISerializable and have a parameterless constructor, and E must derive from
		/// System.Exception. Wrappers that return something take it from this O, either whole or
		/// one field of it; wrappers declared void call it only for its effect and discard the O.
		/// </summary>
		public abstract O Call<A, O, E>(int methodId, A args)
			where A : ISerializable, new()
			where O : ISerializable, new()
			where E : System.Exception;

		/// <summary>
		/// Callback transport hook used by every callback wrapper. The success argument it receives
		/// is null whenever the caller passed a null onSuccess, because each wrapper tests for that
		/// before building its adapter. The error argument is the caller's delegate as given. Its
		/// type Callback&lt;E&gt; has to match the E type argument, which is why the registration
		/// wrappers pass a Callback&lt;PlayerIORegistrationError&gt; while the rest pass
		/// Callback&lt;PlayerIOError&gt;.
		/// </summary>
		public abstract void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error)
			where A : ISerializable, new()
			where O : ISerializable, new()
			where E : System.Exception;

		#region NotificationService
		/// <summary>
		/// Only the callback form of this operation is declared among these wrappers. The adapter
		/// forwards the output unchanged; the null test matters because wrapping a null onSuccess
		/// would give Call a non-null delegate that throws NullReferenceException once the call
		/// succeeds.
		/// </summary>
		public void NotificationsRegisterEndpoints(string lastVersion, List<NotificationsEndpoint> endpoints, Callback<NotificationsRegisterEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) { Call<NotificationsRegisterEndpointsArgs, NotificationsRegisterEndpointsOutput, PlayerIOError>(216, new NotificationsRegisterEndpointsArgs() { LastVersion = lastVersion, Endpoints = endpoints }, onSuccess == null ? null : new Callback<NotificationsRegisterEndpointsOutput>(delegate(NotificationsRegisterEndpointsOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// The NotificationsSendOutput returned by Call is dropped, so this method gives the caller
		/// nothing back on success.
		/// </summary>
		public void NotificationsSend(List<Notification> notifications) { Call<NotificationsSendArgs, NotificationsSendOutput, PlayerIOError>(219, new NotificationsSendArgs() { Notifications = notifications }); }
		/// <summary>
		/// onSuccess is a parameterless Callback, so the adapter takes the NotificationsSendOutput,
		/// ignores it and invokes onSuccess(). For example, passing onSuccess with onError null
		/// hands Call the adapter and a null error delegate.
		/// </summary>
		public void NotificationsSend(List<Notification> notifications, Callback onSuccess, Callback<PlayerIOError> onError) { Call<NotificationsSendArgs, NotificationsSendOutput, PlayerIOError>(219, new NotificationsSendArgs() { Notifications = notifications }, onSuccess == null ? null : new Callback<NotificationsSendOutput>(delegate(NotificationsSendOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// One Enabled flag travels in the same args object as the whole endpoint list, so all
		/// listed endpoints are sent in a single request with the same flag value. lastVersion is
		/// passed through as given, and the full output object is returned.
		/// </summary>
		public NotificationsToggleEndpointsOutput NotificationsToggleEndpoints(string lastVersion, List<NotificationsEndpointId> endpoints, bool enabled) { return Call<NotificationsToggleEndpointsArgs, NotificationsToggleEndpointsOutput, PlayerIOError>(222, new NotificationsToggleEndpointsArgs() { LastVersion = lastVersion, Endpoints = endpoints, Enabled = enabled }); }
		/// <summary>
		/// Callback form of the toggle, sending the same args and id as the blocking overload; the
		/// adapter forwards the whole NotificationsToggleEndpointsOutput.
		/// </summary>
		public void NotificationsToggleEndpoints(string lastVersion, List<NotificationsEndpointId> endpoints, bool enabled, Callback<NotificationsToggleEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) { Call<NotificationsToggleEndpointsArgs, NotificationsToggleEndpointsOutput, PlayerIOError>(222, new NotificationsToggleEndpointsArgs() { LastVersion = lastVersion, Endpoints = endpoints, Enabled = enabled }, onSuccess == null ? null : new Callback<NotificationsToggleEndpointsOutput>(delegate(NotificationsToggleEndpointsOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Sends the endpoint id list and lastVersion in one request and returns the complete
		/// output object without inspecting it.
		/// </summary>
		public NotificationsDeleteEndpointsOutput NotificationsDeleteEndpoints(string lastVersion, List<NotificationsEndpointId> endpoints) { return Call<NotificationsDeleteEndpointsArgs, NotificationsDeleteEndpointsOutput, PlayerIOError>(225, new NotificationsDeleteEndpointsArgs() { LastVersion = lastVersion, Endpoints = endpoints }); }
		/// <summary>
		/// Callback form of the delete; the adapter passes the full output to onSuccess, and
		/// onError is handed to Call as given.
		/// </summary>
		public void NotificationsDeleteEndpoints(string lastVersion, List<NotificationsEndpointId> endpoints, Callback<NotificationsDeleteEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) { Call<NotificationsDeleteEndpointsArgs, NotificationsDeleteEndpointsOutput, PlayerIOError>(225, new NotificationsDeleteEndpointsArgs() { LastVersion = lastVersion, Endpoints = endpoints }, onSuccess == null ? null : new Callback<NotificationsDeleteEndpointsOutput>(delegate(NotificationsDeleteEndpointsOutput result) { onSuccess(result); }), onError); }
		#endregion
		#region GameRequestService
		/// <summary>
		/// The dictionary is turned into the wire form by Converter.Convert before sending. The
		/// caller keeps a Dictionary while the args object holds the converted value.
		/// </summary>
		public void GameRequestsSend(string requestType, Dictionary<string,string> requestData, List<string > requestRecipients) { Call<GameRequestsSendArgs, GameRequestsSendOutput, PlayerIOError>(241, new GameRequestsSendArgs() { RequestType = requestType, RequestData = Converter.Convert(requestData), RequestRecipients = requestRecipients }); }
		/// <summary>
		/// Converter.Convert runs in the object initializer, before Call is invoked, so an
		/// exception thrown during conversion propagates out of this method rather than reaching
		/// onError. On success the output is discarded and onSuccess() is called without arguments.
		/// </summary>
		public void GameRequestsSend(string requestType, Dictionary<string,string> requestData, List<string > requestRecipients, Callback onSuccess, Callback<PlayerIOError> onError) { Call<GameRequestsSendArgs, GameRequestsSendOutput, PlayerIOError>(241, new GameRequestsSendArgs() { RequestType = requestType, RequestData = Converter.Convert(requestData), RequestRecipients = requestRecipients }, onSuccess == null ? null : new Callback<GameRequestsSendOutput>(delegate(GameRequestsSendOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// The playCodes list is assigned to the args by reference, not copied here, and the whole
		/// refresh output is returned to the caller.
		/// </summary>
		public GameRequestsRefreshOutput GameRequestsRefresh(List<string > playCodes) { return Call<GameRequestsRefreshArgs, GameRequestsRefreshOutput, PlayerIOError>(244, new GameRequestsRefreshArgs() { PlayCodes = playCodes }); }
		/// <summary>
		/// Callback form of the refresh; the same id and args type as the blocking overload, with
		/// the full output forwarded to onSuccess.
		/// </summary>
		public void GameRequestsRefresh(List<string > playCodes, Callback<GameRequestsRefreshOutput> onSuccess, Callback<PlayerIOError> onError) { Call<GameRequestsRefreshArgs, GameRequestsRefreshOutput, PlayerIOError>(244, new GameRequestsRefreshArgs() { PlayCodes = playCodes }, onSuccess == null ? null : new Callback<GameRequestsRefreshOutput>(delegate(GameRequestsRefreshOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// All request ids go in one args object, so a single call covers the whole list; the
		/// complete output is returned.
		/// </summary>
		public GameRequestsDeleteOutput GameRequestsDelete(List<string > requestIds) { return Call<GameRequestsDeleteArgs, GameRequestsDeleteOutput, PlayerIOError>(247, new GameRequestsDeleteArgs() { RequestIds = requestIds }); }
		/// <summary>
		/// Callback form of the delete; the adapter forwards the full GameRequestsDeleteOutput.
		/// </summary>
		public void GameRequestsDelete(List<string > requestIds, Callback<GameRequestsDeleteOutput> onSuccess, Callback<PlayerIOError> onError) { Call<GameRequestsDeleteArgs, GameRequestsDeleteOutput, PlayerIOError>(247, new GameRequestsDeleteArgs() { RequestIds = requestIds }, onSuccess == null ? null : new Callback<GameRequestsDeleteOutput>(delegate(GameRequestsDeleteOutput result) { onSuccess(result); }), onError); }
		#endregion
		#region AchievementsService
		/// <summary>
		/// lastVersion is sent unchanged and the full AchievementRefreshOutput is returned, leaving
		/// the caller to read whatever the output carries.
		/// </summary>
		public AchievementRefreshOutput AchievementsRefresh(string lastVersion) { return Call<AchievementRefreshArgs, AchievementRefreshOutput, PlayerIOError>(271, new AchievementRefreshArgs() { LastVersion = lastVersion }); }
		/// <summary>
		/// Callback form of the refresh, forwarding the whole output object to onSuccess.
		/// </summary>
		public void AchievementsRefresh(string lastVersion, Callback<AchievementRefreshOutput> onSuccess, Callback<PlayerIOError> onError) { Call<AchievementRefreshArgs, AchievementRefreshOutput, PlayerIOError>(271, new AchievementRefreshArgs() { LastVersion = lastVersion }, onSuccess == null ? null : new Callback<AchievementRefreshOutput>(delegate(AchievementRefreshOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Unwraps the output: only output.UserAchievements is returned, so other fields of
		/// AchievementsLoadOutput are not reachable through this method. Loading for two user ids
		/// returns whatever list the output holds for them.
		/// </summary>
		public List<AchievementsOfUser> AchievementsLoad(List<string> userIds) { AchievementsLoadOutput output = Call<AchievementsLoadArgs, AchievementsLoadOutput, PlayerIOError>(274, new AchievementsLoadArgs() { UserIds = userIds }); return output.UserAchievements; }
		/// <summary>
		/// The adapter projects the output the same way as the blocking form: Call gets a
		/// Callback&lt;AchievementsLoadOutput&gt;, and the caller's
		/// Callback&lt;List&lt;AchievementsOfUser&gt;&gt; receives result.UserAchievements.
		/// </summary>
		public void AchievementsLoad(List<string> userIds, Callback<List<AchievementsOfUser>> onSuccess, Callback<PlayerIOError> onError) { Call<AchievementsLoadArgs, AchievementsLoadOutput, PlayerIOError>(274, new AchievementsLoadArgs() { UserIds = userIds }, onSuccess == null ? null : new Callback<AchievementsLoadOutput>(delegate(AchievementsLoadOutput result) { onSuccess(result.UserAchievements); }), onError); }
		/// <summary>
		/// progress is sent as an absolute value with no range check in this method; any int,
		/// including zero or a negative number, is passed on as given.
		/// </summary>
		public AchievementSetProgressOutput AchievementsProgressSet(string achievementId, int progress) { return Call<AchievementSetProgressArgs, AchievementSetProgressOutput, PlayerIOError>(277, new AchievementSetProgressArgs() { AchievementId = achievementId, Progress = progress }); }
		/// <summary>
		/// Callback form of setting progress, forwarding the full AchievementSetProgressOutput.
		/// </summary>
		public void AchievementsProgressSet(string achievementId, int progress, Callback<AchievementSetProgressOutput> onSuccess, Callback<PlayerIOError> onError) { Call<AchievementSetProgressArgs, AchievementSetProgressOutput, PlayerIOError>(277, new AchievementSetProgressArgs() { AchievementId = achievementId, Progress = progress }, onSuccess == null ? null : new Callback<AchievementSetProgressOutput>(delegate(AchievementSetProgressOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Sends a change rather than an absolute value: progressDelta is placed in ProgressDelta
		/// as given, so a delta of -5 goes out as -5 with no clamping here.
		/// </summary>
		public AchievementAddProgressOutput AchievementsProgressAdd(string achievementId, int progressDelta) { return Call<AchievementAddProgressArgs, AchievementAddProgressOutput, PlayerIOError>(280, new AchievementAddProgressArgs() { AchievementId = achievementId, ProgressDelta = progressDelta }); }
		/// <summary>
		/// Callback form of adding progress; same args and id as the blocking overload, full output
		/// forwarded.
		/// </summary>
		public void AchievementsProgressAdd(string achievementId, int progressDelta, Callback<AchievementAddProgressOutput> onSuccess, Callback<PlayerIOError> onError) { Call<AchievementAddProgressArgs, AchievementAddProgressOutput, PlayerIOError>(280, new AchievementAddProgressArgs() { AchievementId = achievementId, ProgressDelta = progressDelta }, onSuccess == null ? null : new Callback<AchievementAddProgressOutput>(delegate(AchievementAddProgressOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Builds args with the same two fields as AchievementsProgressSet, AchievementId and
		/// Progress, but with a different args type and id, which is all that tells the two
		/// operations apart on the call.
		/// </summary>
		public AchievementSetMaxProgressOutput AchievementsProgressMax(string achievementId, int progress) { return Call<AchievementSetMaxProgressArgs, AchievementSetMaxProgressOutput, PlayerIOError>(283, new AchievementSetMaxProgressArgs() { AchievementId = achievementId, Progress = progress }); }
		/// <summary>
		/// Callback form of the max operation, forwarding the full AchievementSetMaxProgressOutput.
		/// </summary>
		public void AchievementsProgressMax(string achievementId, int progress, Callback<AchievementSetMaxProgressOutput> onSuccess, Callback<PlayerIOError> onError) { Call<AchievementSetMaxProgressArgs, AchievementSetMaxProgressOutput, PlayerIOError>(283, new AchievementSetMaxProgressArgs() { AchievementId = achievementId, Progress = progress }, onSuccess == null ? null : new Callback<AchievementSetMaxProgressOutput>(delegate(AchievementSetMaxProgressOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Only the achievement id is sent; no progress value is part of this request.
		/// </summary>
		public AchievementCompleteProgressOutput AchievementsProgressComplete(string achievementId) { return Call<AchievementCompleteProgressArgs, AchievementCompleteProgressOutput, PlayerIOError>(286, new AchievementCompleteProgressArgs() { AchievementId = achievementId }); }
		/// <summary>
		/// Callback form of completing an achievement, forwarding the whole output object.
		/// </summary>
		public void AchievementsProgressComplete(string achievementId, Callback<AchievementCompleteProgressOutput> onSuccess, Callback<PlayerIOError> onError) { Call<AchievementCompleteProgressArgs, AchievementCompleteProgressOutput, PlayerIOError>(286, new AchievementCompleteProgressArgs() { AchievementId = achievementId }, onSuccess == null ? null : new Callback<AchievementCompleteProgressOutput>(delegate(AchievementCompleteProgressOutput result) { onSuccess(result); }), onError); }
		#endregion
		#region PlayerInsightService
		/// <summary>
		/// Sends an args object with no fields set and returns only output.State, dropping the rest
		/// of PlayerInsightRefreshOutput.
		/// </summary>
		public PlayerInsightCoreState PlayerInsightRefresh() { PlayerInsightRefreshOutput output = Call<PlayerInsightRefreshArgs, PlayerInsightRefreshOutput, PlayerIOError>(301, new PlayerInsightRefreshArgs()); return output.State; }
		/// <summary>
		/// The adapter passes result.State to onSuccess, so Call sees a
		/// Callback&lt;PlayerInsightRefreshOutput&gt; while the caller gets the
		/// PlayerInsightCoreState directly.
		/// </summary>
		public void PlayerInsightRefresh(Callback<PlayerInsightCoreState> onSuccess, Callback<PlayerIOError> onError) { Call<PlayerInsightRefreshArgs, PlayerInsightRefreshOutput, PlayerIOError>(301, new PlayerInsightRefreshArgs(), onSuccess == null ? null : new Callback<PlayerInsightRefreshOutput>(delegate(PlayerInsightRefreshOutput result) { onSuccess(result.State); }), onError); }
		/// <summary>
		/// Sends the segments list by reference and returns the State field of the output rather
		/// than the output itself.
		/// </summary>
		public PlayerInsightCoreState PlayerInsightSetSegments(List<string > segments) { PlayerInsightSetSegmentsOutput output = Call<PlayerInsightSetSegmentsArgs, PlayerInsightSetSegmentsOutput, PlayerIOError>(304, new PlayerInsightSetSegmentsArgs() { Segments = segments }); return output.State; }
		/// <summary>
		/// Callback form of setting segments, projecting result.State for onSuccess like the
		/// blocking form.
		/// </summary>
		public void PlayerInsightSetSegments(List<string > segments, Callback<PlayerInsightCoreState> onSuccess, Callback<PlayerIOError> onError) { Call<PlayerInsightSetSegmentsArgs, PlayerInsightSetSegmentsOutput, PlayerIOError>(304, new PlayerInsightSetSegmentsArgs() { Segments = segments }, onSuccess == null ? null : new Callback<PlayerInsightSetSegmentsOutput>(delegate(PlayerInsightSetSegmentsOutput result) { onSuccess(result.State); }), onError); }
		/// <summary>
		/// Sends the inviting user id and channel strings as given; the output is dropped and
		/// nothing is returned.
		/// </summary>
		public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel) { Call<PlayerInsightTrackInvitedByArgs, PlayerInsightTrackInvitedByOutput, PlayerIOError>(307, new PlayerInsightTrackInvitedByArgs() { InvitingUserId = invitingUserId, InvitationChannel = invitationChannel }); }
		/// <summary>
		/// The adapter ignores PlayerInsightTrackInvitedByOutput and calls the parameterless
		/// onSuccess.
		/// </summary>
		public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PlayerInsightTrackInvitedByArgs, PlayerInsightTrackInvitedByOutput, PlayerIOError>(307, new PlayerInsightTrackInvitedByArgs() { InvitingUserId = invitingUserId, InvitationChannel = invitationChannel }, onSuccess == null ? null : new Callback<PlayerInsightTrackInvitedByOutput>(delegate(PlayerInsightTrackInvitedByOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// The events list is assigned by reference, not copied here, and the output of the call is
		/// discarded.
		/// </summary>
		public void PlayerInsightTrackEvents(List<Event> events) { Call<PlayerInsightTrackEventsArgs, PlayerInsightTrackEventsOutput, PlayerIOError>(311, new PlayerInsightTrackEventsArgs() { Events = events }); }
		/// <summary>
		/// Callback form of event tracking; the output is ignored and onSuccess() is called with no
		/// arguments.
		/// </summary>
		public void PlayerInsightTrackEvents(List<Event> events, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PlayerInsightTrackEventsArgs, PlayerInsightTrackEventsOutput, PlayerIOError>(311, new PlayerInsightTrackEventsArgs() { Events = events }, onSuccess == null ? null : new Callback<PlayerInsightTrackEventsOutput>(delegate(PlayerInsightTrackEventsOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// currency and amount are passed unchanged; this method performs no conversion or
		/// validation of either value.
		/// </summary>
		public void PlayerInsightTrackExternalPayment(string currency, int amount) { Call<PlayerInsightTrackExternalPaymentArgs, PlayerInsightTrackExternalPaymentOutput, PlayerIOError>(314, new PlayerInsightTrackExternalPaymentArgs() { Currency = currency, Amount = amount }); }
		/// <summary>
		/// Callback form of payment tracking; on success the output is discarded and the
		/// parameterless onSuccess is invoked.
		/// </summary>
		public void PlayerInsightTrackExternalPayment(string currency, int amount, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PlayerInsightTrackExternalPaymentArgs, PlayerInsightTrackExternalPaymentOutput, PlayerIOError>(314, new PlayerInsightTrackExternalPaymentArgs() { Currency = currency, Amount = amount }, onSuccess == null ? null : new Callback<PlayerInsightTrackExternalPaymentOutput>(delegate(PlayerInsightTrackExternalPaymentOutput result) { onSuccess(); }), onError); }
		#endregion
		#region IWebConnectionService
		/// <summary>
		/// The clientInfo dictionary goes through Converter.Convert, while playerInsightSegments is
		/// assigned as the same List reference. The output object is returned whole, so the caller
		/// reads any session data from it.
		/// </summary>
		public ConnectOutput SimpleConnect(string gameId, string usernameOrEmail, string password, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) { return Call<SimpleConnectArgs, ConnectOutput, PlayerIOError>(400, new SimpleConnectArgs() { GameId = gameId, UsernameOrEmail = usernameOrEmail, Password = password, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }); }
		/// <summary>
		/// As in the blocking form, clientInfo is converted while the args are built, so a
		/// conversion exception is thrown from this method and not delivered to onError. The
		/// adapter forwards the whole ConnectOutput.
		/// </summary>
		public void SimpleConnect(string gameId, string usernameOrEmail, string password, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<ConnectOutput> onSuccess, Callback<PlayerIOError> onError) { Call<SimpleConnectArgs, ConnectOutput, PlayerIOError>(400, new SimpleConnectArgs() { GameId = gameId, UsernameOrEmail = usernameOrEmail, Password = password, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess == null ? null : new Callback<ConnectOutput>(delegate(ConnectOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Two dictionaries are converted separately, extraData and clientInfo, both before Call
		/// runs. This is the only operation here whose E type argument is PlayerIORegistrationError
		/// instead of PlayerIOError.
		/// </summary>
		public ConnectOutput SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string,string> extraData, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) { return Call<SimpleRegisterArgs, ConnectOutput, PlayerIORegistrationError>(403, new SimpleRegisterArgs() { GameId = gameId, Username = username, Password = password, Email = email, CaptchaKey = captchaKey, CaptchaValue = captchaValue, ExtraData = Converter.Convert(extraData), PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }); }
		/// <summary>
		/// onError is typed Callback&lt;PlayerIORegistrationError&gt;, matching the E type
		/// argument, so a registration failure reaches the caller as that type; the adapter
		/// forwards the full ConnectOutput.
		/// </summary>
		public void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string,string> extraData, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<ConnectOutput > onSuccess, Callback<PlayerIORegistrationError > onError) { Call<SimpleRegisterArgs, ConnectOutput, PlayerIORegistrationError>(403, new SimpleRegisterArgs() { GameId = gameId, Username = username, Password = password, Email = email, CaptchaKey = captchaKey, CaptchaValue = captchaValue, ExtraData = Converter.Convert(extraData), PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess == null ? null : new Callback<ConnectOutput>(delegate(ConnectOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Sends game id and username or email only; the output is dropped and nothing is returned.
		/// </summary>
		public void SimpleRecoverPassword(string gameId, string usernameOrEmail) { Call<SimpleRecoverPasswordArgs, SimpleRecoverPasswordOutput, PlayerIOError>(406, new SimpleRecoverPasswordArgs() { GameId = gameId, UsernameOrEmail = usernameOrEmail }); }
		/// <summary>
		/// Callback form of password recovery; the output is ignored and onSuccess() is called
		/// without arguments.
		/// </summary>
		public void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback onSuccess, Callback<PlayerIOError> onError) { Call<SimpleRecoverPasswordArgs, SimpleRecoverPasswordOutput, PlayerIOError>(406, new SimpleRecoverPasswordArgs() { GameId = gameId, UsernameOrEmail = usernameOrEmail }, onSuccess == null ? null : new Callback<SimpleRecoverPasswordOutput>(delegate(SimpleRecoverPasswordOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// Returns the same ConnectOutput type as the other connect and register wrappers, so code
		/// handling the result does not depend on which login path produced it.
		/// </summary>
		public ConnectOutput KongregateConnect(string gameId, string userId, string gameAuthToken, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) { return Call<KongregateConnectArgs, ConnectOutput, PlayerIOError>(412, new KongregateConnectArgs() { GameId = gameId, UserId = userId, GameAuthToken = gameAuthToken, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }); }
		/// <summary>
		/// Callback form of this connect; clientInfo conversion happens before Call, and the full
		/// ConnectOutput is forwarded.
		/// </summary>
		public void KongregateConnect(string gameId, string userId, string gameAuthToken, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<ConnectOutput> onSuccess, Callback<PlayerIOError> onError) { Call<KongregateConnectArgs, ConnectOutput, PlayerIOError>(412, new KongregateConnectArgs() { GameId = gameId, UserId = userId, GameAuthToken = gameAuthToken, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess == null ? null : new Callback<ConnectOutput>(delegate(ConnectOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// width and height are sent as given with no check in this method, so zero or negative
		/// values go out unchanged; the whole output is returned.
		/// </summary>
		public SimpleGetCaptchaOutput SimpleGetCaptcha(string gameId, int width, int height) { return Call<SimpleGetCaptchaArgs, SimpleGetCaptchaOutput, PlayerIOError>(415, new SimpleGetCaptchaArgs() { GameId = gameId, Width = width, Height = height }); }
		/// <summary>
		/// Callback form of the captcha request, forwarding the complete SimpleGetCaptchaOutput.
		/// </summary>
		public void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> onSuccess, Callback<PlayerIOError> onError) { Call<SimpleGetCaptchaArgs, SimpleGetCaptchaOutput, PlayerIOError>(415, new SimpleGetCaptchaArgs() { GameId = gameId, Width = width, Height = height }, onSuccess == null ? null : new Callback<SimpleGetCaptchaOutput>(delegate(SimpleGetCaptchaOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Carries partnerId alongside the access token, as SimpleRegister does; the segments list
		/// is assigned by reference and clientInfo is converted.
		/// </summary>
		public ConnectOutput FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) { return Call<FacebookOAuthConnectArgs, ConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectArgs() { GameId = gameId, AccessToken = accessToken, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }); }
		/// <summary>
		/// Callback form of this connect, sending the same args and id as the blocking overload and
		/// forwarding the full ConnectOutput.
		/// </summary>
		public void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<ConnectOutput> onSuccess, Callback<PlayerIOError> onError) { Call<FacebookOAuthConnectArgs, ConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectArgs() { GameId = gameId, AccessToken = accessToken, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess == null ? null : new Callback<ConnectOutput>(delegate(ConnectOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Sends the app id and session ticket strings unchanged, with the same segments, client
		/// API and converted clientInfo fields as the other connect calls.
		/// </summary>
		public ConnectOutput SteamConnect(string gameId, string steamAppId, string steamSessionTicket, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo) { return Call<SteamConnectArgs, ConnectOutput, PlayerIOError>(421, new SteamConnectArgs() { GameId = gameId, SteamAppId = steamAppId, SteamSessionTicket = steamSessionTicket, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }); }
		/// <summary>
		/// Callback form of this connect; the adapter forwards the whole ConnectOutput and onError
		/// is passed through.
		/// </summary>
		public void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, List<string> playerInsightSegments, string clientAPI, Dictionary<string,string> clientInfo, Callback<ConnectOutput> onSuccess, Callback<PlayerIOError> onError) { Call<SteamConnectArgs, ConnectOutput, PlayerIOError>(421, new SteamConnectArgs() { GameId = gameId, SteamAppId = steamAppId, SteamSessionTicket = steamSessionTicket, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess == null ? null : new Callback<ConnectOutput>(delegate(ConnectOutput result) { onSuccess(result); }), onError); }
		#endregion
		#region ManagementService
		/// <summary>
		/// Maps 14 parameters one-to-one onto the args fields. Several adjacent parameters share a
		/// type, such as the six uint hardware values, so swapping two of them still compiles but
		/// sends each value in the other's field; keep parameter order and field assignments in
		/// step.
		/// </summary>
		public JoinClusterOutput JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed) { return Call<JoinClusterArgs, JoinClusterOutput, PlayerIOError>(504, new JoinClusterArgs() { ClusterAccessKey = clusterAccessKey, IsDevelopmentServer = isDevelopmentServer, Ports = ports, MachineName = machineName, Version = version, MachineId = machineId, OS = os, CPU = cpu, CPUCores = cpuCores, CPULogicalCores = cpuLogicalCores, CPUAddressWidth = cpuAddressWidth, CPUMaxClockSpeed = cpuMaxClockSpeed, RAMMegabytes = ramMegabytes, RAMSpeed = ramSpeed }); }
		/// <summary>
		/// Callback form of joining, with the same 14 field assignments as the blocking overload;
		/// any change to one overload has to be repeated here.
		/// </summary>
		public void JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed, Callback<JoinClusterOutput> onSuccess, Callback<PlayerIOError> onError) { Call<JoinClusterArgs, JoinClusterOutput, PlayerIOError>(504, new JoinClusterArgs() { ClusterAccessKey = clusterAccessKey, IsDevelopmentServer = isDevelopmentServer, Ports = ports, MachineName = machineName, Version = version, MachineId = machineId, OS = os, CPU = cpu, CPUCores = cpuCores, CPULogicalCores = cpuLogicalCores, CPUAddressWidth = cpuAddressWidth, CPUMaxClockSpeed = cpuMaxClockSpeed, RAMMegabytes = ramMegabytes, RAMSpeed = ramSpeed }, onSuccess == null ? null : new Callback<JoinClusterOutput>(delegate(JoinClusterOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Maps 17 parameters onto the args, mixing int, uint, long and two lists. Long runs of
		/// same-typed positional parameters, such as the six uint request counters, make it easy to
		/// pass values in the wrong slot without a compile error. Both lists are assigned by
		/// reference.
		/// </summary>
		public ServerHeartbeatOutput ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<RunningRoom> runningRooms, List<Metric> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc) { return Call<ServerHeartbeatArgs, ServerHeartbeatOutput, PlayerIOError>(510, new ServerHeartbeatArgs() { ServerId = serverId, AppDomains = appDomains, ServerTypes = serverTypes, MachineCPU = machineCPU, ProcessCPU = processCPU, MemoryUsage = memoryUsage, AvaliableMemory = avaliableMemory, FreeMemory = freeMemory, RunningRooms = runningRooms, UsedResources = usedResources, APIRequests = aPIRequests, APIRequestsError = aPIRequestsError, APIRequestsFailed = aPIRequestsFailed, APIRequestsExecuting = aPIRequestsExecuting, APIRequestsQueued = aPIRequestsQueued, APIRequestsTime = aPIRequestsTime, ServerUnixTimeUtc = serverUnixTimeUtc }); }
		/// <summary>
		/// Callback form of the heartbeat, repeating all 17 assignments of the blocking overload;
		/// the adapter forwards the full ServerHeartbeatOutput.
		/// </summary>
		public void ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<RunningRoom> runningRooms, List<Metric> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc, Callback<ServerHeartbeatOutput> onSuccess, Callback<PlayerIOError> onError) { Call<ServerHeartbeatArgs, ServerHeartbeatOutput, PlayerIOError>(510, new ServerHeartbeatArgs() { ServerId = serverId, AppDomains = appDomains, ServerTypes = serverTypes, MachineCPU = machineCPU, ProcessCPU = processCPU, MemoryUsage = memoryUsage, AvaliableMemory = avaliableMemory, FreeMemory = freeMemory, RunningRooms = runningRooms, UsedResources = usedResources, APIRequests = aPIRequests, APIRequestsError = aPIRequestsError, APIRequestsFailed = aPIRequestsFailed, APIRequestsExecuting = aPIRequestsExecuting, APIRequestsQueued = aPIRequestsQueued, APIRequestsTime = aPIRequestsTime, ServerUnixTimeUtc = serverUnixTimeUtc }, onSuccess == null ? null : new Callback<ServerHeartbeatOutput>(delegate(ServerHeartbeatOutput result) { onSuccess(result); }), onError); }
		/// <summary>
		/// Returns only output.Urls, a list of strings, rather than the whole
		/// GetGameAssemblyUrlOutput.
		/// </summary>
		public List<string > GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId) { GetGameAssemblyUrlOutput output = Call<GetGameAssemblyUrlArgs, GetGameAssemblyUrlOutput, PlayerIOError>(513, new GetGameAssemblyUrlArgs() { ClusterAccessKey = clusterAccessKey, GameCodeId = gameCodeId, MachineId = machineId }); return output.Urls; }
		/// <summary>
		/// The adapter projects result.Urls, so Call receives a
		/// Callback&lt;GetGameAssemblyUrlOutput&gt; while the caller's onSuccess gets the list of
		/// URLs directly.
		/// </summary>
		public void GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId, Callback<List<string > > onSuccess, Callback<PlayerIOError > onError) { Call<GetGameAssemblyUrlArgs, GetGameAssemblyUrlOutput, PlayerIOError>(513, new GetGameAssemblyUrlArgs() { ClusterAccessKey = clusterAccessKey, GameCodeId = gameCodeId, MachineId = machineId }, onSuccess == null ? null : new Callback<GetGameAssemblyUrlOutput>(delegate(GetGameAssemblyUrlOutput result) { onSuccess(result.Urls); }), onError); }
		#endregion

	}
}
