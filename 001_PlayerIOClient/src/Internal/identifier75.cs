namespace PlayerIOClient.Internal
{
    using identifier29 = Converter;
    /// <summary>
    /// Immutable snapshot of one endpoint from a server reply; fields are set once in the
    /// constructor.
    /// </summary>
    internal class identifier75 : NotificationEndpoint
    {
        private readonly string type;
        private readonly string identifier;
        private readonly System.Collections.Generic.Dictionary<string, string> configuration;
        private readonly bool enabled;

        public override string Type { get { return type; } }
        public override string Identifier { get { return identifier; } }
        public override System.Collections.Generic.Dictionary<string, string> Configuration { get { return configuration; } }
        public override bool Enabled { get { return enabled; } }

        public identifier75(identifier105.NotificationsEndpoint endpoint)
        {
            type = endpoint.Type;
            identifier = endpoint.Identifier;
            // The configuration is rebuilt from the reply's form into a dictionary, so it matches
            // the form areEqual compares.
            configuration = identifier29.Convert(endpoint.Configuration);
            enabled = endpoint.Enabled;
        }
    }
}
