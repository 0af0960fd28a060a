using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    using identifier96 = YahooRelationsImpl;
    using identifier899 = YahooProfileImpl;
    internal class identifier87 : Yahoo
    {
        internal identifier105 Channel;

        private identifier893 profiles;
        private identifier96 relations;
        private identifier93 payments;

        public override YahooProfiles Profiles { get { return profiles; } }
        public override YahooRelations Relations { get { return relations; } }
        public override YahooPayments Payments { get { return payments; } }

        public identifier87(identifier105 channel)
        {
            Channel = channel;
            // Each part is given this object and the shared channel.
            profiles = new identifier893(Channel, this);
            relations = new identifier96(Channel, this);
            payments = new identifier93(Channel, this);
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.SocialRefresh((o) => { refreshed(o); if (successCallback != null) successCallback(); }, errorCallback);
        }

        /// <summary>
        /// Only profiles and relations take the refreshed content; payments keep no cached state.
        /// </summary>
        private void refreshed(identifier105.MyProfileOutput content)
        {
            profiles.Refreshed(new identifier899(content.MyProfile));
            relations.Refreshed(content);
        }

        internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, identifier105 channel, Callback<Dictionary<string, string>> callback)
        {
            // The result is forwarded only when a callback is given; a null callback drops it.
            identifier961.ShowDialog(dialog, arguments, channel.identifier106, delegate(Dictionary<string, string> result)
            {
                if (callback != null)
                {
                    callback(result);
                }
            });
        }
    }
}
