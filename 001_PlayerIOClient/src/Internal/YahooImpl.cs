/*
 * Groups the profile, relation and payment helpers, which share one channel and a back-reference
 * to this object. One social refresh call updates the first two. On success, the profile in the
 * response goes to profiles and the whole response goes to relations, both before the caller's
 * callback runs. ShowDialog is a static helper that opens a portal dialog with the channel's
 * player token and passes the result on.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class YahooImpl : Yahoo
    {
        internal PlayerIOChannel Channel;

        private YahooProfilesImpl profiles;
        private YahooRelationsImpl relations;
        private YahooPaymentsImpl payments;

        public override YahooProfiles Profiles { get { return profiles; } }
        public override YahooRelations Relations { get { return relations; } }
        public override YahooPayments Payments { get { return payments; } }

        public YahooImpl(PlayerIOChannel channel)
        {
            Channel = channel;
            profiles = new YahooProfilesImpl(Channel, this);
            relations = new YahooRelationsImpl(Channel, this);
            payments = new YahooPaymentsImpl(Channel, this);
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.SocialRefresh((o) => { refreshed(o); if (successCallback != null) successCallback(); }, errorCallback);
        }

        private void refreshed(PlayerIOChannel.MyProfileOutput content)
        {
            profiles.Refreshed(new YahooProfileImpl(content.MyProfile));
            relations.Refreshed(content);
        }

        internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, PlayerIOChannel channel, Callback<Dictionary<string, string>> callback)
        {
            PortalDialogs.ShowDialog(dialog, arguments, channel.PlayerToken, delegate(Dictionary<string, string> result)
            {
                // With no callback, the dialog result is discarded.
                if (callback != null)
                {
                    callback(result);
                }
            });
        }
    }
}
