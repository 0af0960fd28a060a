using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// Push notifications: the signed-in user's endpoints (devices and addresses that receive
	/// notifications), and sending notifications to users.
	/// </summary>
	public abstract class Notifications
	{
		/// <summary>The user's endpoints as of the last refresh or change; Refresh must come first.</summary>
		public abstract NotificationEndpoint[] MyEndpoints { get; }
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>Adds or changes an endpoint; nothing is sent when an equal one is already there.</summary>
		public abstract void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback, Callback<PlayerIOError> errorCallback);
	}

	/// <summary>
	/// A notification to send to a user's endpoints of one type, with its data.
	/// </summary>
	public class Notification
	{
		public string RecipientUserId { get; private set; }
		public string EndpointType { get; private set; }
		public Dictionary<string, string> Data { get; private set; }

		public Notification(string recipientUserId, string endpointType)
		{
			RecipientUserId = recipientUserId;
			EndpointType = endpointType;
			Data = new Dictionary<string, string>();
		}
	}
}
