/*
 * Keeps a local copy of the player's notification endpoints with a version string, and forwards
 * register, toggle, delete and send requests through the channel. Refresh, RegisterEndpoint,
 * ToggleEndpoints and DeleteEndpoints each pass the current version. On success they hand the
 * returned version and endpoint list to refreshed, which rebuilds the cached array only when the
 * version differs. MyEndpoints throws while no array has been built. Calls with nothing to do skip
 * the channel and invoke the success callback directly.
 */
namespace PlayerIOClient.Internal
{
    internal class NotificationsImpl : Notifications
    {
        private PlayerIOChannel channel;
        /// <summary>
        /// Last version received from the server, null at first; it is sent with each refresh and
        /// endpoint change, and refreshed compares it to decide whether to rebuild the endpoint
        /// array.
        /// </summary>
        private string version;
        /// <summary>
        /// Null until refreshed first builds it; MyEndpoints and get both treat null as not loaded.
        /// </summary>
        private NotificationEndpointImpl[] myEndpoints;

        public NotificationsImpl(PlayerIOChannel channel)
        {
            this.channel = channel;
        }

        public override NotificationEndpoint[] MyEndpoints
        {
            get
            {
                // Until a response has rebuilt the array, reading it is an error rather than an
                // empty result. After that, the same array is returned until a version change
                // replaces it.
                if (myEndpoints == null)
                {
                    throw new PlayerIOError(ErrorCode.NotificationsNotLoaded, "Cannot access notification endpoints before refresh is called. Please call client.Notifications.Refresh() first");
                }

                return myEndpoints;
            }
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // The success callback runs only after refreshed has updated the cache, so code inside
            // it can read MyEndpoints. Errors go to errorCallback without touching the cached
            // state.
            channel.NotificationsRefresh(version, (output) => { refreshed(output.Version, output.Endpoints); if (successCallback != null) successCallback(); }, errorCallback);
        }

        private void refreshed(string version, System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> endpoints)
        {
            // A matching version means the server's list is the one already cached, so the array
            // is kept. For example, cached version v1 and a response of v1 leave myEndpoints
            // untouched, while a response of v2 rebuilds it.
            if (this.version != version)
            {
                this.version = version;
                // A null endpoint list becomes an empty array, so MyEndpoints then reports
                // loaded-but-empty instead of throwing.
                myEndpoints = (endpoints ?? new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>())
                    .ConvertAll((ep) => { return new NotificationEndpointImpl(ep); })
                    .ToArray();
            }
        }

        public override void RegisterEndpoint(string endpointType, string identifier, System.Collections.Generic.Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Finds the cached endpoint with the same type and identifier; before any refresh this
            // is null, so the registration is sent.
            NotificationEndpoint endpoint = get(endpointType, identifier);

            // The request is skipped only when an equal endpoint is already cached, with the same
            // enabled flag and the same configuration by areEqual. For example, a cached endpoint
            // that is enabled with {token:A}, registered again as enabled with {token:A}, just
            // succeeds locally. Passing {token:B}, or enabled false, sends one registration.
            if (endpoint == null || endpoint.Enabled != enabled || !areEqual(endpoint.Configuration, configuration))
            {
                // Sends a one-element list; the server's returned version and full endpoint list
                // then replace the cache through refreshed.
                channel.NotificationsRegisterEndpoints(version, new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>
                    {
                        new PlayerIOChannel.NotificationsEndpoint
                        {
                            Type = endpointType,
                            Identifier = identifier,
                            Configuration = Converter.Convert(configuration),
                            Enabled = enabled
                        }
                    }, output => { refreshed(output.Version, output.Endpoints); if (successCallback != null) successCallback(); }, errorCallback);
            }
            else if (successCallback != null)
            {
                successCallback();
            }
        }

        public override void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null array yields an empty list, which counts as nothing to send.
            System.Collections.Generic.List<PlayerIOChannel.Notification> nots = convert(notifications);
            if (nots.Count > 0)
            {
                // Sending leaves the cached endpoints and version alone; the caller's callbacks
                // are passed straight through.
                channel.NotificationsSend(nots, successCallback, errorCallback);
            }
            else if (successCallback != null)
            {
                successCallback();
            }
        }

        private System.Collections.Generic.List<PlayerIOChannel.Notification> convert(Notification[] notifications)
        {
            System.Collections.Generic.List<PlayerIOChannel.Notification> nots = new System.Collections.Generic.List<PlayerIOChannel.Notification>();
            if (notifications != null)
            {
                foreach (Notification not in notifications)
                {
                    nots.Add(new PlayerIOChannel.Notification
                    {
                        Recipient = not.RecipientUserId,
                        EndpointType = not.EndpointType,
                        Data = Converter.Convert(not.Data)
                    });
                }
            }
            return nots;
        }

        public override void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Only the type and identifier of each endpoint are sent; each endpoint's own Enabled
            // value is ignored in favour of enable.
            System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId> eps = convert(endpoints);

            if (eps.Count > 0)
            {
                channel.NotificationsToggleEndpoints(version, eps, enable, (output) => { refreshed(output.Version, output.Endpoints); if (successCallback != null) successCallback(); }, errorCallback);
            }
            else if (successCallback != null)
            {
                successCallback();
            }
        }

        public override void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId> eps = convert(endpoints);

            if (eps.Count > 0)
            {
                // As with toggling, the cache is replaced by the server's returned list, so
                // deleted endpoints leave MyEndpoints only once the response arrives.
                channel.NotificationsDeleteEndpoints(version, eps, (output) => { refreshed(output.Version, output.Endpoints); if (successCallback != null) successCallback(); }, errorCallback);
            }
            else if (successCallback != null)
            {
                successCallback();
            }
        }

        private NotificationEndpoint get(string endpointType, string identifier)
        {
            // Returns the first cached endpoint whose type and identifier both equal the arguments
            // by ordinal string comparison. Returns null when nothing is cached or nothing
            // matches.
            return myEndpoints == null ? null : System.Array.Find<NotificationEndpointImpl>(myEndpoints, (e) => e.Type == endpointType && e.Identifier == identifier);
        }

        private System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId> convert(NotificationEndpoint[] endpoints)
        {
            System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId> eps = new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId>();
            if (endpoints != null)
            {
                foreach (NotificationEndpoint ep in endpoints)
                {
                    eps.Add(new PlayerIOChannel.NotificationsEndpointId
                    {
                        Type = ep.Type,
                        Identifier = ep.Identifier
                    });
                }
            }
            return eps;
        }

        private bool areEqual(System.Collections.Generic.Dictionary<string, string> a, System.Collections.Generic.Dictionary<string, string> b)
        {
            // Null and empty configurations count as equal, so a cached null configuration and a
            // new empty dictionary are treated as unchanged.
            if (a == null) a = new System.Collections.Generic.Dictionary<string,string>();
            if (b == null) b = new System.Collections.Generic.Dictionary<string,string>();

            // Equal counts, plus every key of a found in b with an equal value, mean the same set
            // of pairs. For example, {x:1,y:2} matches {y:2,x:1}; {x:1} against {x:2} fails on the
            // value; {x:1} against {x:1,y:2} fails on the count.
            if (a.Count == b.Count)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, string> pair in a)
                {
                    string value;
                    if (!b.TryGetValue(pair.Key, out value) || pair.Value != value)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}

namespace PlayerIOClient
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Read-only view of a notification endpoint. RegisterEndpoint, ToggleEndpoints and
    /// DeleteEndpoints identify an endpoint by its Type together with its Identifier.
    /// </summary>
    public abstract class NotificationEndpoint
    {
        public abstract string Type { get; }
        public abstract string Identifier { get; }
        public abstract Dictionary<string, string> Configuration { get; }
        public abstract bool Enabled { get; }
    }
}
