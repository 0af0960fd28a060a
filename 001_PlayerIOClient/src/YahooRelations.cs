/*
 * Declares the public relations API: synchronous friend and block checks, plus dialogs that report
 * only their closing, through a callback with no result.
 */
namespace PlayerIOClient
{
    public abstract class YahooRelations
    {
        public abstract YahooProfile[] Friends { get; }

        public abstract bool IsFriend(string userId);

        public abstract bool IsBlocked(string userId);


        public abstract void ShowRequestFriendshipDialog(string userId, Callback closedCallback);

        public abstract void ShowRequestBlockUserDialog(string userId, Callback closedCallback);

        public abstract void ShowFriendsManager(Callback closedCallback);

        public abstract void ShowBlockedUsersManager(Callback closedCallback);
    }
}
