/*
 * Wraps one endpoint record received from the channel as a read-only NotificationEndpoint. It
 * copies the type, identifier and enabled flag, and converts the configuration into a string
 * dictionary once, at construction.
 */
namespace PlayerIOClient.Internal
{
    internal class NotificationEndpointImpl : NotificationEndpoint
    {
        private readonly string type;
        private readonly string identifier;
        private readonly System.Collections.Generic.Dictionary<string, string> configuration;
        private readonly bool enabled;

        public override string Type { get { return type; } }
        public override string Identifier { get { return identifier; } }
        public override System.Collections.Generic.Dictionary<string, string> Configuration { get { return configuration; } }
        public override bool Enabled { get { return enabled; } }

        public NotificationEndpointImpl(PlayerIOChannel.NotificationsEndpoint endpoint)
        {
            type = endpoint.Type;
            identifier = endpoint.Identifier;
            // Converted here rather than in the getter, so every read of Configuration returns
            // this same dictionary instance.
            configuration = Converter.Convert(endpoint.Configuration);
            enabled = endpoint.Enabled;
        }
    }
}
