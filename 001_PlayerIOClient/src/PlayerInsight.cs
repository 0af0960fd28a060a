/*
 * Defines the public insight API, in which each three-argument overload passes a null error
 * callback to the four-argument abstract method that an implementation supplies. PlayersOnline and
 * GetSegment return their values directly. The other members report completion only through
 * callbacks.
 */
namespace PlayerIOClient
{
    public abstract class PlayerInsight
    {
        public abstract int PlayersOnline { get; }

        /// <summary>
        /// Failures from these shorter overloads reach no callback, since the error callback is
        /// null.
        /// </summary>
        public void SetSegments(string[] segments, Callback successCallback)
        {
            SetSegments(segments, successCallback, null);
        }

        public abstract void SetSegments(string[] segments, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// Synchronous, unlike the operations around it, so callers get the answer without waiting
        /// for a callback.
        /// </summary>
        public abstract string GetSegment(string segmentGroup);

        public void Refresh(Callback successCallback)
        {
            Refresh(successCallback, null);
        }

        public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

        public void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback)
        {
            TrackInvitedBy(invitingUserId, invitationChannel, successCallback, null);
        }

        public abstract void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback);

        public void TrackEvent(string eventType, int value, Callback successCallback)
        {
            TrackEvent(eventType, value, successCallback, null);
        }

        public abstract void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback);

        public void TrackExternalPayment(string currency, int amount, Callback successCallback)
        {
            TrackExternalPayment(currency, amount, successCallback, null);
        }

        public abstract void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback);
    }
}
