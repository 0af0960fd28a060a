/*
 * Forwards partner-pay trigger and tag requests to the channel and keeps the partner tag locally.
 * currentPartner starts from the constructor value and changes only after SetTag's request
 * succeeds, just before the caller's success callback runs.
 */
namespace PlayerIOClient.Internal
{
    internal class PartnerPayImpl : PartnerPay
    {
        private string currentPartner;

        internal PlayerIOChannel Channel;
        public override string CurrentPartner { get { return currentPartner; } }

        public PartnerPayImpl(PlayerIOChannel channel, string currentPartner)
        {
            this.Channel = channel;
            this.currentPartner = currentPartner;
        }

        public override void Trigger(string key, uint count, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Triggering changes no local state; the callbacks pass straight through.
            Channel.PartnerPayTrigger(key, count, successCallback, errorCallback);
        }

        public override void SetTag(string partnerId, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PartnerPaySetTag(partnerId, () => { currentPartner = partnerId; if (successCallback != null) successCallback(); }, errorCallback);
        }
    }
}
