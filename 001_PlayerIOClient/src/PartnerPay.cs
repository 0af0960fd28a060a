/*
 * Defines the public partner-pay API. Each convenience overload fills in a count of 1 or null
 * callbacks, then delegates to one of the two abstract methods that an implementation supplies.
 */
namespace PlayerIOClient
{
    public abstract class PartnerPay
    {
        public abstract string CurrentPartner { get; }

        /// <summary>
        /// Counts one occurrence of key; with both callbacks null, the caller learns of neither
        /// success nor failure.
        /// </summary>
        public void Trigger(string key)
        {
            Trigger(key, 1, null, null);
        }

        public void Trigger(string key, Callback successCallback)
        {
            Trigger(key, 1, successCallback, null);
        }

        public void Trigger(string key, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Trigger(key, 1, successCallback, errorCallback);
        }

        public void Trigger(string key, uint count, Callback successCallback)
        {
            Trigger(key, count, successCallback, null);
        }

        public abstract void Trigger(string key, uint count, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// With no callbacks, the caller cannot tell whether the tag was stored.
        /// </summary>
        public void SetTag(string partnerId)
        {
            SetTag(partnerId, null, null);
        }

        public void SetTag(string partnerId, Callback successCallback)
        {
            SetTag(partnerId, successCallback, null);
        }

        public abstract void SetTag(string partnerId, Callback successCallback, Callback<PlayerIOError> errorCallback);
    }
}
