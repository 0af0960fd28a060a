/*
 * Tracks a user's friend and blocked lists from a profile refresh, answers membership questions
 * from them, and opens relation dialogs that can trigger another refresh before the caller's close
 * callback runs. Small conversion helpers turn null inputs into empty results so callers need no
 * null checks. Play codes are persisted per platform as one '|'-joined string, through a Java
 * class on Android or native functions on iOS, and split back into a list on read.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{   
    class YahooRelationsImpl : YahooRelations
    {
        internal PlayerIOChannel Channel;
        private Yahoo yahoo;
        /// <summary>
        /// Null until Refreshed has run, which is what the accessors below test to raise
        /// YahooNotLoaded.
        /// </summary>
        private YahooProfile[] friends;
        /// <summary>
        /// Used as a set: every stored value is true, and only key presence is checked.
        /// </summary>
        private Dictionary<string, bool> friendLookup;
        private Dictionary<string, bool> blockedLookup;
       
        public YahooRelationsImpl(PlayerIOChannel channel, Yahoo yahoo)
        {
            Channel = channel;
            this.yahoo = yahoo;
        }

        /// <summary>
        /// Rebuilds all three collections from the latest profile output; each lookup is filled in
        /// a local and assigned only when complete, so the field never holds a half-built
        /// dictionary.
        /// </summary>
        internal void Refreshed(PlayerIOChannel.MyProfileOutput content)
        {
            // A null Friends list yields an empty array, so after a refresh the accessors stop
            // throwing even when the user has no friends.
            friends = Conversions.ConvertToArray(content.Friends, f => new YahooProfileImpl(f));
            var friendLookup = new Dictionary<string, bool>();
            foreach (var friend in friends)
                friendLookup.Add(friend.UserId, true);
            this.friendLookup = friendLookup;

            var blockedLookup = new Dictionary<string, bool>();
            // A missing Blocked list is treated as nobody blocked rather than as not loaded.
            if (content.Blocked != null)
            {
                foreach (var blocked in content.Blocked)
                    blockedLookup.Add(blocked, true);
            }
            this.blockedLookup = blockedLookup;
        }
        
        public override YahooProfile[] Friends { get {
            if (friends == null)
                throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access friends before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
            return friends;
        }}

        public override bool IsFriend(string userId)
        {
            if (friendLookup == null)
                throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access friends before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
            return friendLookup.ContainsKey(userId);
        }

        public override bool IsBlocked(string userId)
        {
            if (blockedLookup == null)
                throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access blocked users before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
            return blockedLookup.ContainsKey(userId);
        }

        public override void ShowRequestFriendshipDialog(string userId, Callback closedCallback)
        {
            // The dialog result is ignored and nothing is refreshed; the close callback only
            // signals that the dialog was dismissed.
            YahooImpl.ShowDialog("requestfriendship", new Dictionary<string, string> { {"userId", userId } }, Channel, result => {
                if (closedCallback != null)
                    closedCallback();
            });
        }

        public override void ShowRequestBlockUserDialog(string userId, Callback closedCallback)
        {
            YahooImpl.ShowDialog("requestblockuser", new Dictionary<string, string> {{"userId", userId}}, Channel, result =>
                                                                                                                    {
                                                                                                                        // Refreshes whatever the dialog returned, then calls
                                                                                                                        // closedCallback from both the success and the error
                                                                                                                        // handler, so the caller is told once either way.
                                                                                                                        yahoo.Refresh(() =>
                                                                                                                                          {
                                                                                                                                              if (closedCallback != null) closedCallback();
                                                                                                                                          }, a =>
                                                                                                                                                 {
                                                                                                                                                     if (closedCallback != null) closedCallback();
                                                                                                                                                 });
                                                                                                                    });
        }

        public override void ShowFriendsManager(Callback closedCallback)
        {
            YahooImpl.ShowDialog("friendsmanager", new Dictionary<string, string>(), Channel, result => {
                // Only a result carrying an "updated" key triggers a refresh; otherwise the
                // callback fires at once with the cached lists left as they were.
                if (result.ContainsKey("updated"))
                    yahoo.Refresh(() => { if (closedCallback != null) closedCallback(); }, a => { if (closedCallback != null) closedCallback(); });
                else if (closedCallback != null)
                    closedCallback();
            });
        }

        public override void ShowBlockedUsersManager(Callback closedCallback)
        {
            YahooImpl.ShowDialog("blockedusersmanager", new Dictionary<string, string>(), Channel, result =>
                                                                                                          {
                                                                                                              if (result.ContainsKey("updated"))
                                                                                                                  yahoo.Refresh(() => { if (closedCallback != null) closedCallback(); }, a => { if (closedCallback != null) closedCallback(); });
                                                                                                              else if (closedCallback != null)
                                                                                                                  closedCallback();
                                                                                                          });
        }
    }

    class Conversions
    {
        /// <summary>
        /// Each overload maps a null source to an empty List, never null.
        /// </summary>
        internal static List<O> ConvertAll<T, O>(List<T> list, Converter<T, O> converter)
        {
            if (list == null) return new List<O>();
            return list.ConvertAll(converter);
        }

        internal static List<O> ConvertAll<T, O>(T[] array, Converter<T, O> converter)
        {
            if (array == null) return new List<O>();
            var list = new List<O>(array.Length);
            // Presizes the list to the array length so adding never has to grow it.
            for (int i = 0; i != array.Length; i++)
                list.Add(converter(array[i]));
            return list;
        }

        internal static O[] ConvertToArray<T, O>(List<T> list, Converter<T, O> converter)
        {
            if (list == null) return new O[0];
            var array = new O[list.Count];
            for (int i = 0; i != list.Count; i++)
                array[i] = converter(list[i]);
            return array;
        }

        /// <summary>
        /// Returns the first element matching the predicate, or default(T) (null for reference
        /// types) when nothing matches or the array is null.
        /// </summary>
        internal static T Find<T>(T[] list, Predicate<T> predicate)
        {
            if (list != null)
            {
                for (int i = 0; i != list.Length; i++)
                    if (predicate(list[i])) return list[i];
            }
            return default(T);
        }
    }
    
    class AndroidPlayCodeStorage
    {
        public static List<string> GetPlayCodes()
        {
            // Dispatches on the running platform despite the class name: iOS goes to the native
            // store, Android to the Java class, and every other platform gets an empty list.
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    return IOSPlayCodeStorage.GetPlayCodes();

                case RuntimePlatform.Android:
                    var playCodeStorageCls = new AndroidJavaClassWrapper();
                    playCodeStorageCls.Setup("com.playerio.PlayCodeStorage", new object[0]);
                    string playCodesString = playCodeStorageCls.Call<string>("getPlayCodes", new object[0]);
                    // RemoveEmptyEntries drops blanks, so "a||b|" gives ["a", "b"] and a stored
                    // empty string gives an empty list.
                    return new List<string>(playCodesString.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return new List<string>();
        }

        public static void SetPlayCodes(List<string> playCodes)
        {
            // A null list becomes empty so the join below writes "" instead of failing on null.
            if (playCodes == null || playCodes.Count == 0) playCodes = new List<string>();

           // Platforms other than Android and iOS fall through and store nothing.
           switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    var playCodeStorageCls = new AndroidJavaClassWrapper();
                    playCodeStorageCls.Setup("com.playerio.PlayCodeStorage", new object[0]);
                    // The Java side receives one joined string; ["x", "y"] is stored as "x|y".
                    playCodeStorageCls.Call("setPlayCodes", new object[] { string.Join("|", playCodes.ToArray()) });
                    break;

                case RuntimePlatform.IPhonePlayer:
                    IOSPlayCodeStorage.SetPlayCodes(playCodes);
                    break;
            }
        }
    }
    
    class IOSPlayCodeStorage
    {
        /// <summary>
        /// "__Internal" binds to native code statically linked into the iOS build.
        /// </summary>
        [DllImport ("__Internal", EntryPoint = "__PlayerIO_PlayCodeStorage_IOS_SetPlayCodes")]
        private static extern void __PlayerIO_PlayCodeStorage_IOS_SetPlayCodes(string playCode);

        [DllImport ("__Internal", EntryPoint = "__PlayerIO_PlayCodeStorage_IOS_GetPlayCodes")]
        private static extern string __PlayerIO_PlayCodeStorage_IOS_GetPlayCodes();
        
        public static List<string> GetPlayCodes()
        {
            string playCodes = __PlayerIO_PlayCodeStorage_IOS_GetPlayCodes();
            // Uses the same split as the Android path, so both platforms read the stored string
            // identically.
            return new List<string>(playCodes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }
        
        public static void SetPlayCodes(List<string> playCodes)
        {
            // Expects a non-null list; the Android-facing SetPlayCodes supplies an empty one in
            // place of null before calling here.
            __PlayerIO_PlayCodeStorage_IOS_SetPlayCodes(string.Join("|", playCodes.ToArray()));
        }
    }
}
