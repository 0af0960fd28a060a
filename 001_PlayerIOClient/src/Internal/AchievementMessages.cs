/*
 * Encodes and decodes the achievement request and response messages as numbered, tagged fields,
 * and wraps each achievement remote call in a small caller object. Each message class implements
 * Serialize, Deserialize and CalculateSize over one shared set of field numbers and wire types.
 * Nested messages such as Achievement and AchievementsOfUser are written and read through the
 * writer's and reader's message methods. CalculateSize caches its total per token object, and
 * Serialize forwards that same token to nested messages. Each caller builds a fresh argument
 * message from its public fields, sends it on Channel with a fixed number, and runs the decoded
 * output through the abstract Convert before returning it or handing it to the success callback.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		public partial class AchievementRefreshOutput:ISerializable
		{
			/// <summary>
			/// Adds field 1 only when Version is not null, and for field 2 adds one tag plus the
			/// nested size for each non-null entry in Achievements. Null entries therefore cost
			/// nothing, the same way the message writers elsewhere here skip null list entries.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				// The token is compared by reference, so only the exact same object returns the
				// stored total. The fields are not rechecked on a hit, so a property changed after
				// caching still yields the old total for that token.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Version != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (Version);
				}
				if (Achievements != null && Achievements.Count > 0) {
					foreach (Achievement current in Achievements) {
						if (current != null) {
							size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetMessageSize (current, sizeCacheId);
						}
					}
				}
				// The token and total are stored only after the full sum, so the next call with
				// this token returns early at the check above.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Holds one achievement record. The strings use fields 1 to 4 with length-delimited
		/// encoding, and the numbers use fields 5 to 7 as varints. ProgressGoal and Progress are
		/// unsigned 32-bit, while LastUpdated is signed 64-bit.
		/// </summary>
		public class Achievement:ISerializable
		{
			/// <summary>
			/// Token from the last CalculateSize call, null until the first call, and paired with
			/// cachedSize below.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string id;
			private string title;
			private string description;
			private string imageUrl;
			private uint progressGoal;
			private uint progress;
			private long lastUpdated;
			public string Identifier {
				get {
					return id;
				}
				set {
					id = value;
				}
			}
			public string Title {
				get {
					return title;
				}
				set {
					title = value;
				}
			}
			public string Description {
				get {
					return description;
				}
				set {
					description = value;
				}
			}
			public string ImageUrl {
				get {
					return imageUrl;
				}
				set {
					imageUrl = value;
				}
			}
			public uint ProgressGoal {
				get {
					return progressGoal;
				}
				set {
					progressGoal = value;
				}
			}
			public uint Progress {
				get {
					return progress;
				}
				set {
					progress = value;
				}
			}
			public long LastUpdated {
				get {
					return lastUpdated;
				}
				set {
					lastUpdated = value;
				}
			}
			/// <summary>
			/// Writes the fields in order 1 to 7 and omits null strings and zero numbers, so a
			/// default Achievement writes nothing. For example, Progress 3 with every other field
			/// unset writes only tag 6 followed by 3. Deserialize leaves omitted fields at their
			/// defaults, so null and zero still round-trip.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (Identifier != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (Identifier);
				}
				if (Title != null) {
					writer.WriteTag (2, WireType.LengthDelimited);
					writer.WriteString (Title);
				}
				if (Description != null) {
					writer.WriteTag (3, WireType.LengthDelimited);
					writer.WriteString (Description);
				}
				if (ImageUrl != null) {
					writer.WriteTag (4, WireType.LengthDelimited);
					writer.WriteString (ImageUrl);
				}
				// A goal of 0 is not written, so on the wire it cannot be told apart from an
				// absent goal.
				if (ProgressGoal != 0u) {
					writer.WriteTag (5, WireType.Varint);
					writer.WriteUInt32 (ProgressGoal);
				}
				if (Progress != 0u) {
					writer.WriteTag (6, WireType.Varint);
					writer.WriteUInt32 (Progress);
				}
				if (LastUpdated != 0L) {
					writer.WriteTag (7, WireType.Varint);
					writer.WriteInt64 (LastUpdated);
				}
			}
			/// <summary>
			/// Reads headers until ReadHeader returns false. Each known field number must arrive
			/// with its expected wire type, or InvalidWireTypeException is thrown naming the number
			/// and property. If a field repeats, the last occurrence wins. Properties whose fields
			/// never arrive keep their current values, so reading into a reused object leaves its
			/// old values in place.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							Identifier = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "Identifier");
						}
						break;
					case 2:
						if (wireType == WireType.LengthDelimited) {
							Title = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (2, "Title");
						}
						break;
					case 3:
						if (wireType == WireType.LengthDelimited) {
							Description = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (3, "Description");
						}
						break;
					case 4:
						if (wireType == WireType.LengthDelimited) {
							ImageUrl = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (4, "ImageUrl");
						}
						break;
					case 5:
						if (wireType == WireType.Varint) {
							ProgressGoal = reader.ReadUInt32 ();
						} else {
							throw new InvalidWireTypeException (5, "ProgressGoal");
						}
						break;
					case 6:
						if (wireType == WireType.Varint) {
							Progress = reader.ReadUInt32 ();
						} else {
							throw new InvalidWireTypeException (6, "Progress");
						}
						break;
					case 7:
						if (wireType == WireType.Varint) {
							LastUpdated = reader.ReadInt64 ();
						} else {
							throw new InvalidWireTypeException (7, "LastUpdated");
						}
						break;
					// Unknown field numbers are consumed according to their wire type, so the loop
					// stays aligned on the next header and does not fail on them.
					default:
						reader.Skip (fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Uses exactly the same presence tests as Serialize: non-null strings and non-zero
			/// numbers. The total therefore counts the same fields that Serialize writes. A
			/// condition changed in one method must be changed in the other.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Identifier != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (Identifier);
				}
				if (Title != null) {
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetStringSize (Title);
				}
				if (Description != null) {
					size += SerializationUtility.GetTagSize (3) + SerializationUtility.GetStringSize (Description);
				}
				if (ImageUrl != null) {
					size += SerializationUtility.GetTagSize (4) + SerializationUtility.GetStringSize (ImageUrl);
				}
				if (ProgressGoal != 0u) {
					size += SerializationUtility.GetTagSize (5) + SerializationUtility.GetUInt32Size (ProgressGoal);
				}
				if (Progress != 0u) {
					size += SerializationUtility.GetTagSize (6) + SerializationUtility.GetUInt32Size (Progress);
				}
				if (LastUpdated != 0L) {
					size += SerializationUtility.GetTagSize (7) + SerializationUtility.GetInt64Size (LastUpdated);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Base for the refresh call; a subclass supplies Convert to turn the output into T. Both
		/// Call and CallAsync dereference Channel, so it must be assigned first. LastVersion is
		/// read into a new argument object on every call.
		/// </summary>
		public abstract class AchievementsRefreshCaller<T>
		{
			public PlayerIOChannel Channel;
			/// <summary>
			/// Set by CallAsync; while it is true, a further CallAsync on this instance throws
			/// instead of starting a second request.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string LastVersion;
			public abstract T Convert (AchievementRefreshOutput output);
			/// <summary>
			/// Blocking path: returns Convert applied to the channel's result. It does not touch
			/// inUse, so it can be called repeatedly. Call and CallAsync both use the number 271
			/// and build identical arguments, so a change to one must be mirrored in the other.
			/// </summary>
			public T Call ()
			{
				return Convert (Channel.Call<AchievementRefreshArgs, AchievementRefreshOutput, PlayerIOError> (271, new AchievementRefreshArgs {
					LastVersion = LastVersion
				}));
			}
			/// <summary>
			/// Errors go straight to onError without passing through Convert; only the success path
			/// is wrapped.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					// The callback is stored before Channel.Call starts, so success finds it even
					// if the channel invokes it during the call.
					this.onSuccess = onSuccess;
					Channel.Call<AchievementRefreshArgs, AchievementRefreshOutput, PlayerIOError> (271, new AchievementRefreshArgs {
						LastVersion = LastVersion
					}, new Callback<AchievementRefreshOutput> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			/// <summary>
			/// Convert runs even when onSuccess is null, so any work it does happens regardless;
			/// the result is simply dropped when there is no callback.
			/// </summary>
			private void success (AchievementRefreshOutput output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request for loading achievements, with UserIds sent as a repeated string in field 1, one
		/// tag per entry.
		/// </summary>
		public class AchievementsLoadArgs:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<string> userIds;
			public System.Collections.Generic.List<string> UserIds
			{
				get {
					return userIds;
				}
				set {
					userIds = value;
				}
			}
			/// <summary>
			/// Writes one field-1 entry per non-null string, in list order. For example, ["a",
			/// null, "b"] writes two entries, and a reader rebuilds ["a", "b"]. A null or empty
			/// list writes nothing.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (UserIds != null && UserIds.Count > 0) {
					foreach (string current in UserIds) {
						if (current != null) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteString (current);
						}
					}
				}
			}
			/// <summary>
			/// Collects every field-1 string in arrival order. If no field 1 arrives, UserIds keeps
			/// its previous value, which is null on a fresh object rather than an empty list.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					if (fieldNumber != 1) {
						reader.Skip (fieldNumber, wireType);
					} else {
						if (wireType != WireType.LengthDelimited) {
							throw new InvalidWireTypeException (1, "UserIds");
						}
						// The list is created on the first entry only; if UserIds is already set,
						// new entries are appended after the existing ones.
						if (UserIds == null) {
							UserIds = new System.Collections.Generic.List<string> ();
						}
						UserIds.Add (reader.ReadString ());
					}
				}
			}
			/// <summary>
			/// Counts one tag plus the string size per non-null entry, skipping nulls exactly as
			/// Serialize does, so ["a", null, "b"] counts two entries.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (UserIds != null && UserIds.Count > 0) {
					foreach (string current in UserIds) {
						if (current != null) {
							size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (current);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response for loading achievements: one nested AchievementsOfUser message per field-1
		/// occurrence.
		/// </summary>
		public class AchievementsLoadOutput:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<AchievementsOfUser> userAchievements;
			public System.Collections.Generic.List<AchievementsOfUser> UserAchievements
			{
				get {
					return userAchievements;
				}
				set {
					userAchievements = value;
				}
			}
			/// <summary>
			/// Forwards sizeCacheId to WriteMessage so nested messages are written with the same
			/// size-cache token as this message.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (UserAchievements != null && UserAchievements.Count > 0) {
					foreach (AchievementsOfUser current in UserAchievements) {
						if (current != null) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteMessage (current, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Same pattern as the argument reader above: a wrong wire type on field 1 throws,
			/// other fields are skipped, and groups are appended in arrival order.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					if (fieldNumber != 1) {
						reader.Skip (fieldNumber, wireType);
					} else {
						if (wireType != WireType.LengthDelimited) {
							throw new InvalidWireTypeException (1, "UserAchievements");
						}
						if (UserAchievements == null) {
							UserAchievements = new System.Collections.Generic.List<AchievementsOfUser> ();
						}
						// A fresh AchievementsOfUser is filled for each occurrence, so separate
						// groups never share an instance even if they repeat a user id.
						UserAchievements.Add (reader.ReadMessage<AchievementsOfUser> (new AchievementsOfUser ()));
					}
				}
			}
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (UserAchievements != null && UserAchievements.Count > 0) {
					foreach (AchievementsOfUser current in UserAchievements) {
						if (current != null) {
							size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetMessageSize (current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One user's group: UserId in field 1 and that user's achievements as repeated nested
		/// messages in field 2.
		/// </summary>
		public class AchievementsOfUser:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string userId;
			private System.Collections.Generic.List<Achievement> achievements;
			public string UserId {
				get {
					return userId;
				}
				set {
					userId = value;
				}
			}
			public System.Collections.Generic.List<Achievement> Achievements {
				get {
					return achievements;
				}
				set {
					achievements = value;
				}
			}
			/// <summary>
			/// Writes UserId first, then each non-null achievement under tag 2 in list order; null
			/// entries are skipped.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (UserId != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (UserId);
				}
				if (Achievements != null && Achievements.Count > 0) {
					foreach (Achievement current in Achievements) {
						if (current != null) {
							writer.WriteTag (2, WireType.LengthDelimited);
							writer.WriteMessage (current, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// UserId takes the last field-1 value read. Each field-2 occurrence is decoded into a
			/// new Achievement and appended, with the list created lazily on the first one.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							UserId = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "UserId");
						}
						break;
					case 2:
						if (wireType == WireType.LengthDelimited) {
							if (Achievements == null) {
								Achievements = new System.Collections.Generic.List<Achievement> ();
							}
							Achievements.Add (reader.ReadMessage<Achievement> (new Achievement ()));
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
			/// <summary>
			/// Sizes the same fields Serialize writes, using the token for each nested achievement
			/// so repeated sizing within one pass can hit that achievement's cache.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (UserId != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (UserId);
				}
				if (Achievements != null && Achievements.Count > 0) {
					foreach (Achievement current in Achievements) {
						if (current != null) {
							size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetMessageSize (current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for loading achievements; it uses the number 274 for both the blocking and the
		/// callback path.
		/// </summary>
		public abstract class AchievementsLoadCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			/// <summary>
			/// The argument object receives this same list instance, not a copy, so its contents at
			/// the time of sending are what get serialized.
			/// </summary>
			public System.Collections.Generic.List<string> UserIds;
			public abstract T Convert (AchievementsLoadOutput output);
			public T Call ()
			{
				return Convert (Channel.Call<AchievementsLoadArgs, AchievementsLoadOutput, PlayerIOError> (274, new AchievementsLoadArgs {
					UserIds = UserIds
				}));
			}
			/// <summary>
			/// Same single-use guard and callback order as the other callers: onSuccess is stored
			/// before the channel call, and errors bypass Convert.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AchievementsLoadArgs, AchievementsLoadOutput, PlayerIOError> (274, new AchievementsLoadArgs {
						UserIds = UserIds
					}, new Callback<AchievementsLoadOutput> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			/// <summary>
			/// Converts first and invokes onSuccess only when it is non-null.
			/// </summary>
			private void success (AchievementsLoadOutput output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request that sets an achievement's progress, using a signed 32-bit Progress in field 2,
		/// unlike the unsigned progress held in Achievement.
		/// </summary>
		public class AchievementSetProgressArgs:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			private int progress;
			public string AchievementId {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public int Progress {
				get {
					return progress;
				}
				set {
					progress = value;
				}
			}
			/// <summary>
			/// Writes AchievementId when it is not null and Progress when it is non-zero. A
			/// negative value such as -1 is non-zero, so it is written through WriteInt32; only 0
			/// is omitted.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (AchievementId != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (AchievementId);
				}
				if (Progress != 0) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (Progress);
				}
			}
			/// <summary>
			/// Reads field 1 as a string and field 2 as a varint int32, throwing on a mismatched
			/// wire type; a missing field 2 leaves Progress at 0.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							AchievementId = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "AchievementId");
						}
						break;
					case 2:
						if (wireType == WireType.Varint) {
							Progress = reader.ReadInt32 ();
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
			/// <summary>
			/// Uses the same non-null and non-zero tests as Serialize, so Progress 0 adds nothing
			/// to the total.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (AchievementId != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (AchievementId);
				}
				if (Progress != 0) {
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetInt32Size (Progress);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to a progress change: the updated achievement as a nested message in field 1
		/// and a CompletedNow flag in field 2.
		/// </summary>
		public class AchievementSetProgressOutput:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private Achievement achievement;
			private bool completedNow;
			public Achievement Achievement {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool CompletedNow {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (Achievement != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteMessage (Achievement, sizeCacheId);
				}
				// Only true is written. A reader that sees no field 2 keeps the default false, so
				// both values still round-trip.
				if (CompletedNow) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (CompletedNow);
				}
			}
			/// <summary>
			/// Each field-1 occurrence replaces Achievement with a newly decoded instance rather
			/// than merging into the existing one.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							Achievement = reader.ReadMessage<Achievement> (new Achievement ());
						} else {
							throw new InvalidWireTypeException (1, "Achievement");
						}
						break;
					case 2:
						if (wireType == WireType.Varint) {
							CompletedNow = reader.ReadBool ();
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
			/// <summary>
			/// Counts the nested achievement through its own cache for this token, and adds the
			/// bool's size only when CompletedNow is true, matching Serialize.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Achievement != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetMessageSize (Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetBoolSize (CompletedNow);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for setting progress: AchievementId and Progress are read into new arguments on
		/// each call, and both paths use the number 277.
		/// </summary>
		public abstract class AchievementsProgressSetCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string AchievementId;
			public int Progress;
			public abstract T Convert (AchievementSetProgressOutput output);
			public T Call ()
			{
				return Convert (Channel.Call<AchievementSetProgressArgs, AchievementSetProgressOutput, PlayerIOError> (277, new AchievementSetProgressArgs {
					AchievementId = AchievementId,
					Progress = Progress
				}));
			}
			/// <summary>
			/// Throws on a second asynchronous use of this instance; Call is unaffected by the
			/// guard.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AchievementSetProgressArgs, AchievementSetProgressOutput, PlayerIOError> (277, new AchievementSetProgressArgs {
						AchievementId = AchievementId,
						Progress = Progress
					}, new Callback<AchievementSetProgressOutput> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			/// <summary>
			/// Converts first and invokes onSuccess only when it is non-null.
			/// </summary>
			private void success (AchievementSetProgressOutput output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request that adds to an achievement's progress. It has the same layout as the
		/// set-progress request, but field 2 carries ProgressDelta.
		/// </summary>
		public class AchievementAddProgressArgs:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			private int progressDelta;
			public string AchievementId {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public int ProgressDelta {
				get {
					return progressDelta;
				}
				set {
					progressDelta = value;
				}
			}
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (AchievementId != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (AchievementId);
				}
				// A zero delta is omitted. A delta of 5 writes tag 2 followed by 5, and a negative
				// delta is written as a signed int32.
				if (ProgressDelta != 0) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (ProgressDelta);
				}
			}
			/// <summary>
			/// Reads the same two fields as the set-progress request and leaves ProgressDelta at 0
			/// when field 2 is absent.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							AchievementId = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "AchievementId");
						}
						break;
					case 2:
						if (wireType == WireType.Varint) {
							ProgressDelta = reader.ReadInt32 ();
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
			/// <summary>
			/// Counts the delta only when it is non-zero, mirroring Serialize.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (AchievementId != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (AchievementId);
				}
				if (ProgressDelta != 0) {
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetInt32Size (ProgressDelta);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to adding progress, with the same two-field layout and omission rules as the
		/// set-progress response.
		/// </summary>
		public class AchievementAddProgressOutput:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private Achievement achievement;
			private bool completedNow;
			public Achievement Achievement {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool CompletedNow {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (Achievement != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteMessage (Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (CompletedNow);
				}
			}
			/// <summary>
			/// A field-1 occurrence replaces Achievement with a new instance, and CompletedNow
			/// stays false unless field 2 arrives.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							Achievement = reader.ReadMessage<Achievement> (new Achievement ());
						} else {
							throw new InvalidWireTypeException (1, "Achievement");
						}
						break;
					case 2:
						if (wireType == WireType.Varint) {
							CompletedNow = reader.ReadBool ();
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
			/// <summary>
			/// Sizes the nested achievement through the shared token and adds the flag only when it
			/// is true.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Achievement != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetMessageSize (Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetBoolSize (CompletedNow);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for adding progress: AchievementId and ProgressDelta are read into new arguments
		/// on each call, and both paths use the number 280.
		/// </summary>
		public abstract class AchievementsProgressAddCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string AchievementId;
			public int ProgressDelta;
			public abstract T Convert (AchievementAddProgressOutput output);
			public T Call ()
			{
				return Convert (Channel.Call<AchievementAddProgressArgs, AchievementAddProgressOutput, PlayerIOError> (280, new AchievementAddProgressArgs {
					AchievementId = AchievementId,
					ProgressDelta = ProgressDelta
				}));
			}
			/// <summary>
			/// Same single-use guard and callback order as the other callers.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AchievementAddProgressArgs, AchievementAddProgressOutput, PlayerIOError> (280, new AchievementAddProgressArgs {
						AchievementId = AchievementId,
						ProgressDelta = ProgressDelta
					}, new Callback<AchievementAddProgressOutput> (success), onError);
				} else {
					throw new System.Exception ("Caller already in use");
				}
			}
			/// <summary>
			/// Converts first and invokes onSuccess only when it is non-null.
			/// </summary>
			private void success (AchievementAddProgressOutput output)
			{
				T obj = Convert (output);
				if (onSuccess != null) {
					onSuccess (obj);
				}
			}
		}
		/// <summary>
		/// Request carrying an achievement id and a signed Progress, with the same field numbers
		/// and omission rules as the set-progress request.
		/// </summary>
		public class AchievementSetMaxProgressArgs:ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			private int progress;
			public string AchievementId {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public int Progress {
				get {
					return progress;
				}
				set {
					progress = value;
				}
			}
			/// <summary>
			/// Omits a null id and a zero Progress, so a default instance writes nothing.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (AchievementId != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (AchievementId);
				}
				if (Progress != 0) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (Progress);
				}
			}
			public void Deserialize (MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader (out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType == WireType.LengthDelimited) {
							AchievementId = reader.ReadString ();
						} else {
							throw new InvalidWireTypeException (1, "AchievementId");
						}
						break;
					case 2:
						if (wireType == WireType.Varint) {
							Progress = reader.ReadInt32 ();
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
			/// <summary>
			/// Uses the same tests as Serialize, so the total is 0 for a default instance.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (AchievementId != null) {
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (AchievementId);
				}
				if (Progress != 0) {
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetInt32Size (Progress);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public partial class AchievementSetMaxProgressOutput:ISerializable
		{
			/// <summary>
			/// Size-cache token and total, with the same pairing as in the other message classes.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private Achievement achievement;
			private bool completedNow;
			/// <summary>
			/// Holds the same achievement-plus-CompletedNow pair as the other progress responses,
			/// exposed through plain properties.
			/// </summary>
			public Achievement Achievement {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool CompletedNow {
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
