/*
 * Exposes the profile, payment and relation parts, plus a refresh whose one-argument form passes a
 * null error callback.
 */
namespace PlayerIOClient
{
    public abstract class Yahoo
    {
        public abstract YahooProfiles Profiles { get; }
        public abstract YahooPayments Payments { get; }
        public abstract YahooRelations Relations { get; }

        public void Refresh(Callback successCallback)
        {
            Refresh(successCallback, null);
        }

        public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
    }
}
