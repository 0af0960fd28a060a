using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using PlayerIOClient.Internal;
using PlayerIOClient;

namespace PlayerIOClient.Internal {
    
    public abstract partial class PlayerIOChannel {
        #region MyProfileOutput
        public partial class MyProfileOutput : ISerializable {

		/// <summary>
		/// Reads tags in any order until ReadHeader returns false. Tag 1 replaces MyProfile, while
		/// tags 2 and 3 append to Friends and Blocked, creating each list on first use.
		/// Deserializing into an instance whose lists are already filled therefore adds to them
		/// rather than replacing them. A known tag with the wrong wire type throws
		/// InvalidWireTypeException with the tag number and field name.
		/// </summary>
		public void Deserialize(MessageReader reader) {
            int tag;
            WireType wireType;
            while (reader.ReadHeader(out tag, out wireType)) {
                switch(tag) {
                    case 1: {
                        if (wireType == WireType.LengthDelimited) {
                            // If tag 1 occurs more than once, the last profile read is kept.
                            MyProfile = reader.ReadMessage<Profile>(new Profile());
                        }
                        else {
                            throw new InvalidWireTypeException(1, "MyProfile");
                        }
                        break;
                    }
                    case 2: {
                        if (wireType == WireType.LengthDelimited) {
                            if (Friends == null) {
                                Friends = new System.Collections.Generic.List<Profile>();
                            }
                            Friends.Add(reader.ReadMessage<Profile>(new Profile()));
                        }
                        else {
                            throw new InvalidWireTypeException(2, "Friends");
                        }
                        break;
                    }
                    case 3: {
                        if (wireType == WireType.LengthDelimited) {
                            if (Blocked == null) {
                                Blocked = new System.Collections.Generic.List<System.String>();
                            }
                            Blocked.Add(reader.ReadString());
                        }
                        else {
                            throw new InvalidWireTypeException(3, "Blocked");
                        }
                        break;
                    }
                    default: {
                        // Unknown tags are passed over with Skip instead of failing the whole
                        // read.
                        reader.Skip(tag, wireType);
                        break;
                    }
                }
            }
        }

		/// <summary>
		/// The id is compared by reference, so passing the same object within one pass reuses the
		/// stored total, and any new object forces a recount. The total adds a tag size plus a
		/// payload size for each present field. Null list entries and empty lists contribute
		/// nothing. The same id is handed to nested profiles so they can cache too.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
      		if (cachedSizeId == sizeCacheId) {
				return cachedSize;
        	}

            int size = 0;
            if (MyProfile != null) {
                size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(MyProfile, sizeCacheId);
            }
            if (Friends != null && Friends.Count > 0) {
                foreach (var friend in Friends) {
                    if (friend != null) {
                        size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(friend, sizeCacheId);
                    }
                }
            }
            if (Blocked != null && Blocked.Count > 0) {
                foreach (var blocked in Blocked) {
                    if (blocked != null) {
                        size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(blocked);
                    }
                }
            }
            // Recording the id only after the sum is complete means a repeated call with this id
            // returns exactly this total.
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }

	    public MyProfileOutput() {
        }
        }
        #endregion

        #region Profile
        /// <summary>
        /// Five optional fields under tags 1 to 5: four strings sent length-delimited and
        /// LastOnline sent as a varint.
        /// </summary>
        public class Profile : ISerializable {
        /// <summary>
        /// Id object from the last CalculateSize call, paired with cachedSize; compared by
        /// reference.
        /// </summary>
        private object cachedSizeId;
        private int cachedSize;

	    public System.String UserId { get; set; }
	    public System.String DisplayName { get; set; }
	    public System.String AvatarUrl { get; set; }
	    public System.Int64 LastOnline { get; set; }
	    public System.String CountryCode { get; set; }

        /// <summary>
        /// Writes fields in tag order and only when set: strings when non-null, so an empty string
        /// is still written, and LastOnline only when nonzero. sizeCacheId is not consulted here.
        /// </summary>
        public void Serialize(MessageWriter writer, object sizeCacheId) {
            if (UserId != null) {
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteString(UserId);
            }
            if (DisplayName != null) {
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteString(DisplayName);
            }
            if (AvatarUrl != null) {
                writer.WriteTag(3, WireType.LengthDelimited);
                writer.WriteString(AvatarUrl);
            }
            // A LastOnline of 0 is left off the wire. Deserialize then leaves it at its default 0,
            // so the value still round-trips.
            if (LastOnline != 0) {
                writer.WriteTag(4, WireType.Varint);
                writer.WriteInt64(LastOnline);
            }
            if (CountryCode != null) {
                writer.WriteTag(5, WireType.LengthDelimited);
                writer.WriteString(CountryCode);
            }
        }

		/// <summary>
		/// Each tag overwrites its property, so if a tag repeats, the last value wins. Properties
		/// whose tags are absent keep whatever they held before.
		/// </summary>
		public void Deserialize(MessageReader reader) {
            int tag;
            WireType wireType;
            while (reader.ReadHeader(out tag, out wireType)) {
                switch(tag) {
                    case 1: {
                        if (wireType == WireType.LengthDelimited) {
                            UserId = reader.ReadString();
                        }
                        else {
                            throw new InvalidWireTypeException(1, "UserId");
                        }
                        break;
                    }
                    case 2: {
                        if (wireType == WireType.LengthDelimited) {
                            DisplayName = reader.ReadString();
                        }
                        else {
                            throw new InvalidWireTypeException(2, "DisplayName");
                        }
                        break;
                    }
                    case 3: {
                        if (wireType == WireType.LengthDelimited) {
                            AvatarUrl = reader.ReadString();
                        }
                        else {
                            throw new InvalidWireTypeException(3, "AvatarUrl");
                        }
                        break;
                    }
                    case 4: {
                        // Tag 4 must arrive as a varint; every other known tag must be
                        // length-delimited, or the read throws.
                        if (wireType == WireType.Varint) {
                            LastOnline = reader.ReadInt64();
                        }
                        else {
                            throw new InvalidWireTypeException(4, "LastOnline");
                        }
                        break;
                    }
                    case 5: {
                        if (wireType == WireType.LengthDelimited) {
                            CountryCode = reader.ReadString();
                        }
                        else {
                            throw new InvalidWireTypeException(5, "CountryCode");
                        }
                        break;
                    }
                    default: {
                        reader.Skip(tag, wireType);
                        break;
                    }
                }
            }
        }

		/// <summary>
		/// Uses the same presence tests as Serialize, so the total matches what Serialize writes.
		/// For example, a profile with only DisplayName set counts just GetTagSize(2) plus
		/// GetStringSize(DisplayName).
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
      		if (cachedSizeId == sizeCacheId) {
				return cachedSize;
        	}

            int size = 0;
            if (UserId != null) {
                size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(UserId);
            }
            if (DisplayName != null) {
                size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(DisplayName);
            }
            if (AvatarUrl != null) {
                size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(AvatarUrl);
            }
            if (LastOnline != 0) {
                size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetInt64Size(LastOnline);
            }
            if (CountryCode != null) {
                size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetStringSize(CountryCode);
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }

	    public Profile() {
        }
        }
        #endregion

        #region GetProfile
        /// <summary>
        /// Base for callers of method 601. Channel must be assigned before either call. Subclasses
        /// decide the result type through Convert.
        /// </summary>
        public abstract class GetProfile<O> {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared here, so a second CallAsync on the same
            /// instance throws.
            /// </summary>
            bool inUse;
            Callback<O> onSuccess;

            public abstract O Convert(MyProfileOutput output);
            
            public O Call() {
                // Sends empty arguments. On an HTTPEndpointClient this synchronous path always
                // throws a PlayerIOError.
                MyProfileOutput output = Channel.Call<MyProfileArgs, MyProfileOutput, PlayerIOError>(601, new MyProfileArgs()
                );
                return Convert(output);
            }
            
            public void CallAsync(
                Callback<O> onSuccess, 
                Callback<PlayerIOError> onError
            ) {
                if (inUse) {
                    throw new Exception("Caller already in use");
                }
                
                inUse = true;
                this.onSuccess = onSuccess;
                // The channel gets the private success wrapper rather than the user callback, so
                // Convert runs before the user sees the result. onError is passed through
                // unchanged.
                Channel.Call<MyProfileArgs, MyProfileOutput, PlayerIOError>(
                    601, new MyProfileArgs(),
                    new Callback<MyProfileOutput>(success),
                    onError
                );
            }
            
            /// <summary>
            /// Convert runs even when no success callback was given.
            /// </summary>
            void success(MyProfileOutput output) {
                O returnValue = Convert(output);
                if (onSuccess != null) onSuccess(returnValue);
            }
        }
        #endregion

        #region GetProfiles
        /// <summary>
        /// Request message holding the user ids to look up, each sent as a separate tag 1 entry.
        /// </summary>
        public class GetProfilesInput : ISerializable {
            private object cachedSizeId;
            private int cachedSize;

            public List<System.String> UserIds { get; set; }

            /// <summary>
            /// A null or empty list writes nothing, and null ids inside the list are skipped.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (var userId in UserIds) {
                        if (userId != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(userId);
                        }
                    }
                }
            }

            /// <summary>
            /// Every tag 1 string is appended, so the list keeps wire order and any duplicates.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch(tag) {
                        case 1: {
                            if (wireType == WireType.LengthDelimited) {
                                if (UserIds == null) {
                                    UserIds = new System.Collections.Generic.List<System.String>();
                                }
                                UserIds.Add(reader.ReadString());
                            }
                            else {
                                throw new InvalidWireTypeException(1, "UserIds");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, wireType);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Counts only the non-null ids, matching what Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                int size = 0;
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (var userId in UserIds) {
                        if (userId != null) {
                            size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(userId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

            public GetProfilesInput() {
            }
        }

        /// <summary>
        /// Response message holding the returned profiles as repeated nested messages under tag 1.
        /// </summary>
        public class GetProfilesOutput : ISerializable {
            private object cachedSizeId;
            private int cachedSize;

            public List<Profile> Profiles { get; set; }

            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Profiles != null && Profiles.Count > 0) {
                    foreach (var profile in Profiles) {
                        if (profile != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            // Passes the same sizeCacheId down to each nested profile.
                            writer.WriteMessage(profile, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Each tag 1 entry is read into a fresh Profile and appended in wire order.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (Profiles == null) {
                                        Profiles = new System.Collections.Generic.List<Profile>();
                                    }
                                    Profiles.Add(reader.ReadMessage<Profile>(new Profile()));
                                }
                                else {
                                    throw new InvalidWireTypeException(1, "Profiles");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Counts only non-null profiles, matching Serialize, and reuses nested profile sizes
            /// through the shared id.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                int size = 0;
                if (Profiles != null && Profiles.Count > 0) {
                    foreach (var profile in Profiles) {
                        if (profile != null) {
                            size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(profile, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

            public GetProfilesOutput() {
            }
        }

        /// <summary>
        /// Caller for method 604. Fill UserIds and Channel before calling. As with GetProfile,
        /// inUse makes CallAsync usable once per instance.
        /// </summary>
        public abstract class GetProfiles<O> {
            public PlayerIOChannel Channel;
            bool inUse;
            Callback<O> onSuccess;

            /// <summary>
            /// The object initializers below store this list reference in the request without
            /// copying it.
            /// </summary>
            public List<System.String> UserIds;

            public abstract O Convert(GetProfilesOutput output);

            public O Call() {
				// The request shares this caller's list, so changes made to it before
				// serialization show up in what is sent.
				GetProfilesOutput output = Channel.Call<GetProfilesInput, GetProfilesOutput, PlayerIOError>(604, new GetProfilesInput {
					UserIds = UserIds
				}
                );
                return Convert(output);
            }

            public void CallAsync(
                Callback<O> onSuccess,
                Callback<PlayerIOError> onError
            ) {
                if (inUse) {
                    throw new Exception("Caller already in use");
                }

                inUse = true;
                this.onSuccess = onSuccess;
                // With HTTPEndpointClient, serialization happens only when the queued coroutine
                // first runs. Edits to UserIds after CallAsync returns but before then still reach
                // the request.
                Channel.Call<GetProfilesInput, GetProfilesOutput, PlayerIOError>(604, new GetProfilesInput {
						UserIds = UserIds
                    },
                    new Callback<GetProfilesOutput>(success),
                    onError
                );
            }

            void success(GetProfilesOutput output) {
                O returnValue = Convert(output);
                if (onSuccess != null) onSuccess(returnValue);
            }
        }
        #endregion

        #region HTTPEndpointClient
        /// <summary>
        /// Channel that sends each call as an HTTP POST through Unity's WWW and can only run calls
        /// asynchronously.
        /// </summary>
        public class HTTPEndpointClient : PlayerIOChannel {
            string endpointUrl;      
            /// <summary>
            /// Sent as request headers; holds at most the player token.
            /// </summary>
            Hashtable headers = new Hashtable();
            
            public HTTPEndpointClient(string endpointUrl) {
                this.endpointUrl = endpointUrl;    
            }
            
            /// <summary>
            /// Returns null when no token is stored. Setting the token replaces the whole table, so
            /// any other header entry is dropped.
            /// </summary>
            public override string PlayerToken {
                get {
                    return headers["playertoken"] as string;
                }
                set {
                    headers = new Hashtable { { "playertoken", value } };
                }
            }
                        
            // Send a request to the endpoint. It doesn't seem like it is allowed to have
            // synchronous HTTP calls with browser sockets. Due to that we will have to enqueue all calls and
            // do them on callback.
            WWW getRequest<A>(int method, ISerializable args) {
                try {
                    // An empty serialized body is replaced by a one-byte array, so a body is
                    // always supplied. For method 604 the URL is endpointUrl followed by "/604".
                    byte[] data = SerializationUtility.Serialize(args);                                          
                    return new WWW(
                        endpointUrl + "/" + method, 
                        data.Length > 0 ? data : new byte[1], 
                        headers ?? new Hashtable()
                    );
                }
                catch (Exception e) {
                    // Logs and rethrows. This runs outside the coroutine's try block, so the
                    // exception escapes to whatever iterates the coroutine.
                    UnityEngine.Debug.LogError(e.ToString());
                    throw;
                }
            }
            
            public override O Call<A, O, E>(int method, A args) {
                // Always throws, whatever the method or arguments.
                throw new PlayerIOError(
                    ErrorCode.GeneralError,
                    "Synchronous calls are not support with Unity3D, because they would stall the entire unity runtime"
                );
            }
            
            // Start a call
            public override void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) {
                // Calling call only builds the iterator; no request is made until the code that
                // drains QueuedHttpCalls iterates it.
                QueuedHttpCalls.Enqueue(call(method, args, success, error));                   
            }
            
            /// <summary>
            /// Coroutine that builds the request, yields it until it finishes, then sends either
            /// the decoded result or an error to the matching callback.
            /// </summary>
            IEnumerator call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) 
            where A : ISerializable, new() where O : ISerializable, new() where E : System.Exception {
                WWW req = getRequest<A>(method, args);
                
                // Yielding the WWW lets the coroutine driver wait for the download before the code
                // below reads req.error and req.bytes.
                yield return req;
                
                try {
                    if (req.error == null) {
                        using (MemoryStream responseStream = new MemoryStream(req.bytes)) {
                            // readHeader consumes the header bytes, leaving the stream at the
                            // result or error payload.
                            if (readHeader(responseStream)) {
                                if (success != null)
                                    success(SerializationUtility.Deserialize<O>(responseStream));
                            }
                            else if (error != null) {
                                // The bytes after the header are decoded by GetError<E> into the
                                // error passed to the callback.
                                error(GetError<E>(responseStream));
                            }
                        }
                    }
                    else {
                        if (error != null) {
                            // Only this exact message maps to NetworkIssue; any other transport
                            // error becomes GeneralError. The as E cast yields null when E cannot
                            // hold a PlayerIOError.
                            if ("The request timed out.".Equals(req.error)) {
                                error(new PlayerIOError(ErrorCode.NetworkIssue, req.error) as E);             
                            } else {
                                error(new PlayerIOError(ErrorCode.GeneralError, req.error) as E);                           
                            }
                        }
                        else {
                            // Without an error callback, transport failures are only logged.
                            UnityEngine.Debug.LogError(new PlayerIOError(ErrorCode.GeneralError, req.error)); 
                        }
                    }
                } catch (Exception ex) {
                    // Exceptions thrown by decoding or by either callback are logged here and do
                    // not leave the coroutine.
                    UnityEngine.Debug.LogError(ex.ToString());               
                }                
            }
            
            /// <summary>
            /// Reads the response header. The first byte is 1 when a new session token follows. The
            /// token comes as a two-byte big-endian length and that many UTF-8 bytes. The next byte
            /// is 1 on success. For example, the bytes 1, 0, 3, then three UTF-8 bytes, then 1
            /// store the three-character token and return true. On an empty stream ReadByte returns
            /// -1, so the method returns false and the error path runs.
            /// </summary>
            bool readHeader(Stream responseStream) {
                bool sessionChanged = responseStream.ReadByte() == 1;
                if (sessionChanged) {
                    // High byte first: bytes 0x01 then 0x2C give a length of 300.
                    ushort length = (ushort)((responseStream.ReadByte() << 8) | responseStream.ReadByte());
                    byte[] sessionTokenBytes = new byte[length];
                    responseStream.Read(sessionTokenBytes, 0, sessionTokenBytes.Length);
                    // Going through the PlayerToken setter replaces the headers, so later requests
                    // from this channel send the new token.
                    PlayerToken = Encoding.UTF8.GetString(sessionTokenBytes, 0, sessionTokenBytes.Length);
                }
                return responseStream.ReadByte() == 1;
            }
        }
        #endregion
    }       
}
