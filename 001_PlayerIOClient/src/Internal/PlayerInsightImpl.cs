/*
 * Holds a snapshot of the player's insight state and answers PlayersOnline and GetSegment from it
 * without a channel call. Refresh and SetSegments replace the whole snapshot with the channel's
 * response before calling the success callback. The Track methods only forward data and leave the
 * snapshot unchanged.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class PlayerInsightImpl : PlayerInsight
    {
        private PlayerIOChannel.PlayerInsightCoreState state;

        internal PlayerIOChannel Channel;

        /// <summary>
        /// Copies the array into a new list for the channel request; a null array stays null
        /// instead of becoming an empty list.
        /// </summary>
        internal static List<string> GetSegments(string[] playerInsightSegments)
        {
            if (playerInsightSegments != null)
            {
                return new List<string>(playerInsightSegments);
            }
            return null;
        }

        public PlayerInsightImpl(PlayerIOChannel channel, PlayerIOChannel.PlayerInsightCoreState state)
        {
            this.Channel = channel;
            this.state = state;
        }

        public override int PlayersOnline
        {
            get
            {
                // -1 marks a value this connection may not read, so it raises AccessDenied instead
                // of returning a negative count. Any other number, including 0, is returned as is.
                if (state.PlayersOnline == -1)
                    throw new PlayerIOError(ErrorCode.AccessDenied, "The current connection does not have the rights required to read the playersonline variable.");
                return state.PlayersOnline;
            }
        }

        public override string GetSegment(string segmentGroup)
        {
            // A linear scan returns the value of the first entry whose key equals segmentGroup. It
            // returns null when there are no segments or no key matches. For example, the segments
            // [{level, high}] give "high" for "level" and null for "age".
            if (state.Segments != null)
            {
                foreach (PlayerIOChannel.KeyValuePairEntry segment in state.Segments)
                {
                    if (segment.Key == segmentGroup)
                    {
                        return segment.Value;
                    }
                }
            }
            return null;
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightRefresh((output) => { state = output; if (successCallback != null) successCallback(); }, errorCallback);
        }

        public override void SetSegments(string[] playerInsightSegments, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightSetSegments(GetSegments(playerInsightSegments), (output) => { state = output; if (successCallback != null) successCallback(); }, errorCallback);
        }

        public override void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightTrackInvitedBy(invitingUserId, invitationChannel, successCallback, errorCallback);
        }

        public override void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // The single event is wrapped in a one-element list, because the channel call takes a
            // batch of events.
            Channel.PlayerInsightTrackEvents(new List<PlayerIOChannel.Event> { new PlayerIOChannel.Event { Type = eventType, Value = value } }, successCallback, errorCallback);
        }

        public override void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightTrackExternalPayment(currency, amount, successCallback, errorCallback);
        }
    }
}
