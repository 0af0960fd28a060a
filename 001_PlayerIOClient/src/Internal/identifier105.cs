namespace PlayerIOClient.Internal
{
	using identifier983 = ISerializable;
	using identifier1007 = MessageReader;
	using identifier1009 = MessageWriter;
	using identifier987 = WireType;
	using identifier1008 = SerializationUtility;
	public abstract partial class identifier105
	{
		public partial class identifier462:identifier983
		{
			public int CalculateSize (object sizeCacheId)
			{
				// The cache key is compared by reference, so a size is reused only for the same
				// key object; a new key object forces a full recount after any field change.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier463 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (identifier463);
				}
				// Null entries in the list are skipped here, matching a serializer that skips
				// them, so they never reach the wire.
				if (identifier464 != null && identifier464.Count > 0) {
					foreach (identifier465 current in identifier464) {
						if (current != null) {
							size += identifier1008.GetTagSize (2) + identifier1008.GetMessageSize (current, sizeCacheId);
						}
					}
				}
				// Stored only after the full count, so a partial result is never cached.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One achievement record. Strings are written only when non-null and numbers only when
		/// non-zero, so a zero progress or an empty timestamp is simply absent and reads back as
		/// zero.
		/// </summary>
		public class identifier465:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private string id;
			private string title;
			private string description;
			private string imageUrl;
			private uint progressGoal;
			private uint progress;
			private long lastUpdated;
			public string identifier466 {
				get {
					return id;
				}
				set {
					id = value;
				}
			}
			public string identifier467 {
				get {
					return title;
				}
				set {
					title = value;
				}
			}
			public string identifier468 {
				get {
					return description;
				}
				set {
					description = value;
				}
			}
			public string identifier469 {
				get {
					return imageUrl;
				}
				set {
					imageUrl = value;
				}
			}
			public uint identifier470 {
				get {
					return progressGoal;
				}
				set {
					progressGoal = value;
				}
			}
			public uint identifier471 {
				get {
					return progress;
				}
				set {
					progress = value;
				}
			}
			public long identifier472 {
				get {
					return lastUpdated;
				}
				set {
					lastUpdated = value;
				}
			}
			/// <summary>
			/// Fields go out in ascending field number order; sizeCacheId is unused here because no
			/// nested message is written.
			/// </summary>
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier466 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteString (identifier466);
				}
				if (identifier467 != null) {
					writer.WriteTag (2, identifier987.LengthDelimited);
					writer.WriteString (identifier467);
				}
				if (identifier468 != null) {
					writer.WriteTag (3, identifier987.LengthDelimited);
					writer.WriteString (identifier468);
				}
				if (identifier469 != null) {
					writer.WriteTag (4, identifier987.LengthDelimited);
					writer.WriteString (identifier469);
				}
				// A zero goal is omitted entirely, so the receiver cannot tell zero from unset.
				if (identifier470 != 0u) {
					writer.WriteTag (5, identifier987.Varint);
					writer.WriteUInt32 (identifier470);
				}
				if (identifier471 != 0u) {
					writer.WriteTag (6, identifier987.Varint);
					writer.WriteUInt32 (identifier471);
				}
				// Negative values still take the long varint form, so a negative timestamp costs
				// the maximum varint length rather than being skipped.
				if (identifier472 != 0L) {
					writer.WriteTag (7, identifier987.Varint);
					writer.WriteInt64 (identifier472);
				}
			}
			/// <summary>
			/// Reads until the stream ends; a repeated field number overwrites the earlier value,
			/// so the last occurrence wins. A known field with the wrong wire type throws rather
			/// than being skipped.
			/// </summary>
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier466 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "Identifier");
						}
						break;
					case 2:
						if (wireType == identifier987.LengthDelimited) {
							identifier467 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (2, "Title");
						}
						break;
					case 3:
						if (wireType == identifier987.LengthDelimited) {
							identifier468 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (3, "Description");
						}
						break;
					case 4:
						if (wireType == identifier987.LengthDelimited) {
							identifier469 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (4, "ImageUrl");
						}
						break;
					case 5:
						if (wireType == identifier987.Varint) {
							identifier470 = reader.ReadUInt32 ();
						} else {
							throw new InvalidWireTypeException (5, "ProgressGoal");
						}
						break;
					case 6:
						if (wireType == identifier987.Varint) {
							identifier471 = reader.ReadUInt32 ();
						} else {
							throw new InvalidWireTypeException (6, "Progress");
						}
						break;
					case 7:
						if (wireType == identifier987.Varint) {
							identifier472 = reader.ReadInt64 ();
						} else {
							throw new InvalidWireTypeException (7, "LastUpdated");
						}
						break;
					// Unknown field numbers are skipped so newer senders with extra fields still
					// decode.
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Must count exactly the fields Serialize writes, under the same null and zero
			/// conditions, because a length prefix taken from this size precedes the message bytes
			/// and a mismatch corrupts the stream.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				// Reuses the size only when the caller passes the same key object; mutating fields
				// and reusing the key returns a stale count.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier466 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (identifier466);
				}
				if (identifier467 != null) {
					size += identifier1008.GetTagSize (2) + identifier1008.GetStringSize (identifier467);
				}
				if (identifier468 != null) {
					size += identifier1008.GetTagSize (3) + identifier1008.GetStringSize (identifier468);
				}
				if (identifier469 != null) {
					size += identifier1008.GetTagSize (4) + identifier1008.GetStringSize (identifier469);
				}
				if (identifier470 != 0u) {
					size += identifier1008.GetTagSize (5) + identifier1008.GetUInt32Size (identifier470);
				}
				if (identifier471 != 0u) {
					size += identifier1008.GetTagSize (6) + identifier1008.GetUInt32Size (identifier471);
				}
				if (identifier472 != 0L) {
					size += identifier1008.GetTagSize (7) + identifier1008.GetInt64Size (identifier472);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for request type 271, sending LastVersion so the reply can be checked against the
		/// version the caller already holds. Subclasses turn the raw reply into T.
		/// </summary>
		public abstract class identifier473<T>
		{
			public identifier105 Channel;
			/// <summary>
			/// Set once and never cleared, so each instance can run CallAsync only a single time,
			/// even after completion or error.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string LastVersion;
			public abstract T Convert (identifier462 output);
			/// <summary>
			/// Synchronous form does not touch inUse, so it can be called repeatedly and alongside
			/// an async call.
			/// </summary>
			public T Call ()
			{
				return Convert (Channel.Call<identifier460, identifier462, PlayerIOError> (271, new identifier460 {
					identifier461 = LastVersion
				}));
			}
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// A second async call on the same instance throws instead of overwriting the
				// pending success callback.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier460, identifier462, PlayerIOError> (271, new identifier460 {
						identifier461 = LastVersion
					}, new Callback<identifier462> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			/// <summary>
			/// Convert runs even when no success callback was given, so any side effects of
			/// conversion still happen; an exception from Convert propagates to whoever delivers
			/// the reply.
			/// </summary>
			private void success (identifier462 output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request listing the users whose achievements are wanted. Null ids are dropped when
		/// writing, and an empty or null list writes nothing, which reads back as a null list
		/// rather than an empty one.
		/// </summary>
		public class identifier474:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<string> userIds;
			public System.Collections.Generic.List<string> identifier475
			{
				get {
					return userIds;
				}
				set {
					userIds = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier475 != null && identifier475.Count > 0) {
					foreach (string current in identifier475) {
						if (current != null) {
							writer.WriteTag (1, identifier987.LengthDelimited);
							writer.WriteString (current);
						}
					}
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					if (fieldNumber != 1) {
						reader.Skip (fieldNumber, wireType);
					} else {
						if (wireType != identifier987.LengthDelimited) {
							throw new InvalidWireTypeException (1, "UserIds");
						}
						// The list is created lazily, so a reply with no ids leaves the property
						// null; callers must check for null.
						if (identifier475 == null) {
							identifier475 = new System.Collections.Generic.List<string> ();
						}
						identifier475.Add (reader.ReadString ());
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier475 != null && identifier475.Count > 0) {
					foreach (string current in identifier475) {
						if (current != null) {
							size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (current);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply holding one entry per user. Like the request, an empty list round-trips as null.
		/// </summary>
		public class identifier476:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<identifier478> userAchievements;
			public System.Collections.Generic.List<identifier478> identifier477
			{
				get {
					return userAchievements;
				}
				set {
					userAchievements = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier477 != null && identifier477.Count > 0) {
					foreach (identifier478 current in identifier477) {
						if (current != null) {
							writer.WriteTag (1, identifier987.LengthDelimited);
							writer.WriteMessage (current, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					if (fieldNumber != 1) {
						reader.Skip (fieldNumber, wireType);
					} else {
						if (wireType != identifier987.LengthDelimited) {
							throw new InvalidWireTypeException (1, "UserAchievements");
						}
						if (identifier477 == null) {
							identifier477 = new System.Collections.Generic.List<identifier478> ();
						}
						// Each entry is a length-delimited nested message read into a fresh
						// instance, so entries never share state.
						identifier477.Add (reader.ReadMessage<identifier478> (new identifier478 ()));
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier477 != null && identifier477.Count > 0) {
					foreach (identifier478 current in identifier477) {
						if (current != null) {
							size += identifier1008.GetTagSize (1) + identifier1008.GetMessageSize (current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Achievements belonging to one user. Achievements are repeated under field 2 and appended
		/// in stream order.
		/// </summary>
		public class identifier478:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private string userId;
			private System.Collections.Generic.List<identifier465> achievements;
			public string identifier479 {
				get {
					return userId;
				}
				set {
					userId = value;
				}
			}
			public System.Collections.Generic.List<identifier465> identifier480 {
				get {
					return achievements;
				}
				set {
					achievements = value;
				}
			}
			/// <summary>
			/// Nested messages reuse the caller's sizeCacheId so the writer's length prefixes match
			/// the sizes computed earlier with the same key.
			/// </summary>
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier479 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteString (identifier479);
				}
				if (identifier480 != null && identifier480.Count > 0) {
					foreach (identifier465 current in identifier480) {
						if (current != null) {
							writer.WriteTag (2, identifier987.LengthDelimited);
							writer.WriteMessage (current, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier479 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "UserId");
						}
						break;
					case 2:
						if (wireType == identifier987.LengthDelimited) {
							// A null list becomes a new list only when the first achievement
							// arrives, so a user with none keeps a null list.
							if (identifier480 == null) {
								identifier480 = new System.Collections.Generic.List<identifier465> ();
							}
							identifier480.Add (reader.ReadMessage<identifier465> (new identifier465 ()));
						} else {
							throw new InvalidWireTypeException (2, "Achievements");
						}
						break;
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier479 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (identifier479);
				}
				if (identifier480 != null && identifier480.Count > 0) {
					foreach (identifier465 current in identifier480) {
						if (current != null) {
							size += identifier1008.GetTagSize (2) + identifier1008.GetMessageSize (current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for request type 274 fetching achievements of the users in UserIds. The list is
		/// passed by reference, so changing it before the request is written changes what is sent.
		/// </summary>
		public abstract class identifier481<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<string> UserIds;
			public abstract T Convert (identifier476 output);
			public T Call ()
			{
				return Convert (Channel.Call<identifier474, identifier476, PlayerIOError> (274, new identifier474 {
					identifier475 = UserIds
				}));
			}
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier474, identifier476, PlayerIOError> (274, new identifier474 {
						identifier475 = UserIds
					}, new Callback<identifier476> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			private void success (identifier476 output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request setting an achievement's progress to an absolute value. A progress of zero is
		/// not written, so the receiver sees it as unset.
		/// </summary>
		public class identifier482:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			private int progress;
			public string identifier483 {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public int identifier484 {
				get {
					return progress;
				}
				set {
					progress = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier483 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteString (identifier483);
				}
				// Signed 32-bit values go out as varints; a negative value takes the full long
				// varint length.
				if (identifier484 != 0) {
					writer.WriteTag (2, identifier987.Varint);
					writer.WriteInt32 (identifier484);
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier483 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "AchievementId");
						}
						break;
					case 2:
						if (wireType == identifier987.Varint) {
							identifier484 = reader.ReadInt32 ();
						} else {
							throw new InvalidWireTypeException (2, "Progress");
						}
						break;
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier483 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (identifier483);
				}
				if (identifier484 != 0) {
					size += identifier1008.GetTagSize (2) + identifier1008.GetInt32Size (identifier484);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply with the updated achievement and whether this call completed it. CompletedNow is
		/// written only when true, so absence means false.
		/// </summary>
		public class identifier485:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private identifier465 achievement;
			private bool completedNow;
			public identifier465 identifier486 {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool identifier487 {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier486 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteMessage (identifier486, sizeCacheId);
				}
				if (identifier487) {
					writer.WriteTag (2, identifier987.Varint);
					writer.WriteBool (identifier487);
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier486 = reader.ReadMessage<identifier465> (new identifier465 ());
						} else {
							throw new InvalidWireTypeException (1, "Achievement");
						}
						break;
					case 2:
						if (wireType == identifier987.Varint) {
							identifier487 = reader.ReadBool ();
						} else {
							throw new InvalidWireTypeException (2, "CompletedNow");
						}
						break;
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier486 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetMessageSize (identifier486, sizeCacheId);
				}
				if (identifier487) {
					size += identifier1008.GetTagSize (2) + identifier1008.GetBoolSize (identifier487);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for request type 277, setting AchievementId to the absolute Progress. Single use
		/// for async calls, as with the other callers.
		/// </summary>
		public abstract class identifier488<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string AchievementId;
			public int Progress;
			public abstract T Convert (identifier485 output);
			public T Call ()
			{
				return Convert (Channel.Call<identifier482, identifier485, PlayerIOError> (277, new identifier482 {
					identifier483 = AchievementId,
					identifier484 = Progress
				}));
			}
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier482, identifier485, PlayerIOError> (277, new identifier482 {
						identifier483 = AchievementId,
						identifier484 = Progress
					}, new Callback<identifier485> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			private void success (identifier485 output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request adding ProgressDelta to current progress. A zero delta is omitted on the wire,
		/// making a zero-delta request indistinguishable from one with no delta.
		/// </summary>
		public class identifier489:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			private int progressDelta;
			public string identifier490 {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public int identifier491 {
				get {
					return progressDelta;
				}
				set {
					progressDelta = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier490 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteString (identifier490);
				}
				if (identifier491 != 0) {
					writer.WriteTag (2, identifier987.Varint);
					writer.WriteInt32 (identifier491);
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier490 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "AchievementId");
						}
						break;
					case 2:
						if (wireType == identifier987.Varint) {
							identifier491 = reader.ReadInt32 ();
						} else {
							throw new InvalidWireTypeException (2, "ProgressDelta");
						}
						break;
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier490 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (identifier490);
				}
				if (identifier491 != 0) {
					size += identifier1008.GetTagSize (2) + identifier1008.GetInt32Size (identifier491);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply to the add-progress request, with the same layout and the same absent-means-false
		/// rule as the set-progress reply.
		/// </summary>
		public class identifier492:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private identifier465 achievement;
			private bool completedNow;
			public identifier465 identifier493 {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool identifier494 {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier493 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteMessage (identifier493, sizeCacheId);
				}
				if (identifier494) {
					writer.WriteTag (2, identifier987.Varint);
					writer.WriteBool (identifier494);
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier493 = reader.ReadMessage<identifier465> (new identifier465 ());
						} else {
							throw new InvalidWireTypeException (1, "Achievement");
						}
						break;
					case 2:
						if (wireType == identifier987.Varint) {
							identifier494 = reader.ReadBool ();
						} else {
							throw new InvalidWireTypeException (2, "CompletedNow");
						}
						break;
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier493 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetMessageSize (identifier493, sizeCacheId);
				}
				if (identifier494) {
					size += identifier1008.GetTagSize (2) + identifier1008.GetBoolSize (identifier494);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for request type 280, adding ProgressDelta to AchievementId. Fields are copied
		/// into the message when the call is made, so later changes do not affect a request already
		/// sent.
		/// </summary>
		public abstract class identifier495<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string AchievementId;
			public int ProgressDelta;
			public abstract T Convert (identifier492 output);
			public T Call ()
			{
				return Convert (Channel.Call<identifier489, identifier492, PlayerIOError> (280, new identifier489 {
					identifier490 = AchievementId,
					identifier491 = ProgressDelta
				}));
			}
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier489, identifier492, PlayerIOError> (280, new identifier489 {
						identifier490 = AchievementId,
						identifier491 = ProgressDelta
					}, new Callback<identifier492> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			private void success (identifier492 output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request with an achievement id and absolute progress, laid out the same as the
		/// set-progress request; zero progress is omitted.
		/// </summary>
		public class identifier496:identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			private int progress;
			public string identifier497 {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public int identifier498 {
				get {
					return progress;
				}
				set {
					progress = value;
				}
			}
			public void Serialize (identifier1009 writer, object sizeCacheId)
			{
				if (identifier497 != null) {
					writer.WriteTag (1, identifier987.LengthDelimited);
					writer.WriteString (identifier497);
				}
				if (identifier498 != 0) {
					writer.WriteTag (2, identifier987.Varint);
					writer.WriteInt32 (identifier498);
				}
			}
			public void Deserialize (identifier1007 reader)
			{
				int fieldNumber;
				identifier987 wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == identifier987.LengthDelimited) {
							identifier497 = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "AchievementId");
						}
						break;
					case 2:
						if (wireType == identifier987.Varint) {
							identifier498 = reader.ReadInt32 ();
						} else {
							throw new InvalidWireTypeException (2, "Progress");
						}
						break;
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier497 != null) {
					size += identifier1008.GetTagSize (1) + identifier1008.GetStringSize (identifier497);
				}
				if (identifier498 != 0) {
					size += identifier1008.GetTagSize (2) + identifier1008.GetInt32Size (identifier498);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public partial class identifier499:identifier983
		{
			/// <summary>
			/// Shares the reply layout: the achievement record plus a flag that is true only when
			/// this request completed it.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private identifier465 achievement;
			private bool completedNow;
			public identifier465 identifier500 {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool identifier501 {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
		}
	}
}
