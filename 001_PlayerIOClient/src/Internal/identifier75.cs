namespace PlayerIOClient.Internal
{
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

        public identifier75(identifier105.identifier396 endpoint)
        {
            type = endpoint.identifier397;
            identifier = endpoint.identifier398;
            // The configuration is rebuilt from the reply's form into a dictionary, so it matches
            // the form areEqual compares.
            configuration = identifier29.Convert(endpoint.identifier399);
            enabled = endpoint.identifier400;
        }
    }
}
