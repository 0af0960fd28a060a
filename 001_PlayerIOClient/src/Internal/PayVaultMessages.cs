/*
 * Defines request and response messages for a purchase-and-currency service and the generic caller
 * classes that send them over a PlayerIOChannel. Each message class encodes numbered fields with
 * Varint or LengthDelimited wire types, in the style of protocol buffers, through MessageWriter,
 * and decodes them through MessageReader. CalculateSize sums the bytes that Serialize would emit
 * and caches the total against a sizeCacheId object, so nested messages are sized once per writing
 * pass. Each caller copies its public fields into a fresh input message and passes it, with a
 * fixed numeric code, to Channel.Call. The decoded output then goes to an abstract Convert, whose
 * result Call returns directly and CallAsync hands to a stored success callback.
 */
namespace PlayerIOClient.Internal {
    using System;
    
    public abstract partial class PlayerIOChannel {
        
        public partial class PurchaseReceipt : PlayerIOClient.Internal.ISerializable {
            
            /// <summary>
            /// Reads field headers until the reader reports no more. Fields 1 and 2 are strings,
            /// field 3 is a varint Int64 and field 4 is a repeated nested ObjectProperty. For the
            /// single-valued fields the last occurrence in the stream wins.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                // Each pass either reads exactly one field's value or hands it to Skip, so the
                // reader stays aligned on the next header; ReadHeader returning false ends the
                // loop.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    switch (field) {
                        case 1:
                            // Checking the wire type before reading means a field sent with an
                            // unexpected encoding raises InvalidWireTypeException with its number
                            // and property name, instead of reading bytes in the wrong format.
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                this.Id = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "Id");
                            }
                            break;
                        case 2:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                this.ItemKey = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(2, "ItemKey");
                            }
                            break;
                        case 3:
                            if ((wireType == PlayerIOClient.Internal.WireType.Varint)) {
                                // If field 3 appears twice, the second value overwrites the first;
                                // a stream without field 3 leaves PurchaseDate at whatever it held
                                // before this call.
                                this.PurchaseDate = reader.ReadInt64();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(3, "PurchaseDate");
                            }
                            break;
                        case 4:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                // The list is created only when absent, so calling Deserialize
                                // again on the same object appends new properties after the old
                                // ones; a stream with no field 4 leaves Properties null rather
                                // than empty.
                                if ((this.Properties == null)) {
                                    this.Properties = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty>();
                                }
                                // ReadMessage fills the freshly constructed ObjectProperty from
                                // the length-delimited bytes and returns it, so each occurrence of
                                // field 4 adds one element in stream order.
                                this.Properties.Add(reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty()));
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(4, "Properties");
                            }
                            break;
                        default:
                            // Any other field number is skipped by its wire type, so a message
                            // that carries extra fields still decodes the known ones.
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Returns the encoded byte count of every field that is set, tag bytes included, so a
            /// writer can prefix this message with its length. The result is reused when the same
            /// sizeCacheId object is passed again.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // The == here compares object references, so only the very same sizeCacheId
                // instance hits the cache; fields changed after sizing with one id are not
                // reflected until a different id object is used.
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                // A null Id adds nothing, matching the rule that absent strings are not encoded at
                // all.
                if ((this.Id != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetStringSize(this.Id)));
                }
                if ((this.ItemKey != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(2) 
                                + PlayerIOClient.Internal.SerializationUtility.GetStringSize(this.ItemKey)));
                }
                // A PurchaseDate of 0 adds no bytes, so zero and absent look the same on the wire;
                // decoding either into a fresh receipt leaves 0.
                if ((this.PurchaseDate != 0)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(3) 
                                + PlayerIOClient.Internal.SerializationUtility.GetInt64Size(this.PurchaseDate)));
                }
                // Both a null list and an empty list contribute zero bytes. Null elements inside
                // are passed over, so a list holding p1, null and p2 is sized as two field-4
                // entries.
                if (((this.Properties != null) 
                            && (this.Properties.Count > 0))) {
                    // The explicit enumerator with Dispose in finally behaves like foreach:
                    // changing Properties while this loop runs makes MoveNext throw
                    // InvalidOperationException.
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty>.Enumerator enumerator = this.Properties.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty property;
                            property = enumerator.Current;
                            if ((property != null)) {
                                // Each nested ObjectProperty is sized with the same sizeCacheId, so its
                                // own cached size is reused when the writer later emits its length
                                // prefix in the same pass.
                                size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(4) 
                                            + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(property, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                // Storing the id and size only after the full sum means an exception while sizing
                // a nested ObjectProperty leaves the previous cache entry in place.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for sending the receipts request. A subclass implements Convert to turn the decoded
        /// output into T, and the caller sets Channel and LastVersion before using Call or
        /// CallAsync.
        /// </summary>
        public abstract class GetPurchaseReceiptsCaller<T> {
            
            /// <summary>
            /// Both Call and CallAsync dereference this, so it must be assigned before either is
            /// used.
            /// </summary>
            public PlayerIOChannel Channel;
            
            /// <summary>
            /// Set by CallAsync and checked on entry to it; Call neither reads nor sets it.
            /// </summary>
            private bool inUse;
            
            /// <summary>
            /// Holds the success callback given to CallAsync, so that success can reach it once the
            /// channel delivers the output.
            /// </summary>
            private Callback<T> onSuccess;
            
            /// <summary>
            /// Copied into a new input object at the moment of the call, so changing it afterwards
            /// does not alter a request already handed to the channel.
            /// </summary>
            public string LastVersion;
            
            /// <summary>
            /// Runs on both the synchronous and the asynchronous path; an exception thrown here
            /// reaches the Call caller directly, or whoever invokes success on the async path.
            /// </summary>
            public abstract T Convert(PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsOutput output);
            
            /// <summary>
            /// Blocks on Channel.Call and converts the returned output. The first argument 163 is
            /// the same value CallAsync passes, so both paths issue the same request.
            /// </summary>
            public T Call() {
                PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsOutput output = this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsInput, PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsOutput, PlayerIOError>(163, new PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsInput {
                            LastVersion = this.LastVersion});
                return this.Convert(output);
            }
            
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                // Only the first CallAsync on an instance passes this check. It stores the
                // callback before calling the channel so that success finds it however soon the
                // reply comes.
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The private success method becomes the channel's success delegate, while
                    // onError goes to the channel unchanged, so errors never pass through Convert.
                    this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsInput, PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsOutput, PlayerIOError>(163, new PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsInput {
                                LastVersion = this.LastVersion}, success, onError);
                    return;
                }
                // Thrown as a plain System.Exception when inUse is already set, with no request
                // sent and the stored callback left as it was.
                throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// Convert runs even when no success callback was supplied, so any work it does happens
            /// whether or not a result is wanted.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIOChannel.GetPurchaseReceiptsOutput output) {
                T result = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(result);
                }
            }
        }
        
        /// <summary>
        /// Request message holding a list of string ids, each written as a separate field-1 entry.
        /// </summary>
        public class GetPurchasedItemsInput : PlayerIOClient.Internal.ISerializable {
            
            /// <summary>
            /// Null and empty both encode to zero bytes, and decoding either into a fresh instance
            /// leaves this null.
            /// </summary>
            private System.Collections.Generic.List<string> ids;
            
            /// <summary>
            /// Identity of the last sizeCacheId passed to CalculateSize, compared by reference
            /// together with cachedSize.
            /// </summary>
            private object cachedSizeId;
            
            private int cachedSize;
            
            public System.Collections.Generic.List<string> Ids {
                get {
                    return this.ids;
                }
                set {
                    this.ids = value;
                }
            }
            
            /// <summary>
            /// Writes one field-1 tag and string for each non-null id, in list order. For example,
            /// ids "a", null and "b" produce two entries, which decode back as the two-element list
            /// "a", "b".
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if (((this.Ids != null) 
                            && (this.Ids.Count > 0))) {
                    System.Collections.Generic.List<string>.Enumerator enumerator = this.Ids.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            string id;
                            id = enumerator.Current;
                            // This null check must match the one in CalculateSize; skipping an
                            // element in one method but not the other would make the computed size
                            // disagree with the written bytes.
                            if ((id != null)) {
                                writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                                writer.WriteString(id);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Every field-1 entry appends one string to Ids, so repeated entries rebuild the list
            /// in order; other field numbers are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            // Created lazily, so a second Deserialize on the same object keeps the
                            // earlier ids and appends the new ones.
                            if ((this.Ids == null)) {
                                this.Ids = new System.Collections.Generic.List<string>();
                            }
                            this.Ids.Add(reader.ReadString());
                        }
                        else {
                            // A field 1 that is not length-delimited is rejected rather than
                            // skipped, because a string cannot be read from any other encoding.
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "Ids");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            /// <summary>
            /// Sums the tag size plus the encoded string size for each non-null id, walking the
            /// list in the same order and with the same null filter as Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if (((this.Ids != null) 
                            && (this.Ids.Count > 0))) {
                    System.Collections.Generic.List<string>.Enumerator enumerator = this.Ids.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            string id;
                            id = enumerator.Current;
                            if ((id != null)) {
                                size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                            + PlayerIOClient.Internal.SerializationUtility.GetStringSize(id)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                // The id and total are stored together after the loop, so a later call with the
                // same id returns this total without walking the list again.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Response message that carries a single nested CatalogVaultContents under field 1.
        /// </summary>
        public class GetPurchasedItemsOutput : PlayerIOClient.Internal.ISerializable {
            
            private PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents vaultContents;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents VaultContents {
                get {
                    return this.vaultContents;
                }
                set {
                    this.vaultContents = value;
                }
            }
            
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                // A null VaultContents is omitted entirely; the message then encodes to zero
                // bytes.
                if ((this.vaultContents != null)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                    // Passing the same sizeCacheId lets the nested message reuse the size computed
                    // during CalculateSize when its length prefix is written.
                    writer.WriteMessage(this.vaultContents, sizeCacheId);
                }
            }
            
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            // A second field-1 entry replaces the earlier contents with a newly
                            // decoded instance; the two are not merged.
                            this.vaultContents = reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents());
                        }
                        else {
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "VaultContents");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                // The nested size is computed with this pass's sizeCacheId, so the contents are
                // cached under the same id that Serialize later passes to WriteMessage.
                if ((this.vaultContents != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(this.vaultContents, sizeCacheId)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for sending the purchased-items request with the Ids list; a subclass supplies
        /// Convert.
        /// </summary>
        public abstract class GetPurchasedItemsCaller<T> {
            
            public PlayerIOChannel Channel;
            
            private bool inUse;
            
            private Callback<T> onSuccess;
            
            /// <summary>
            /// The list reference itself is placed in the input, not a copy, so changes made to
            /// this list before the channel serializes the request appear in what is sent.
            /// </summary>
            public System.Collections.Generic.List<string> Ids;
            
            public abstract T Convert(PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsOutput output);
            
            /// <summary>
            /// Uses code 166 on both the synchronous and asynchronous paths, then converts the
            /// returned output.
            /// </summary>
            public T Call() {
                PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsOutput output = this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsInput, PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsOutput, PlayerIOError>(166, new PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsInput {
                            Ids = this.Ids});
                return this.Convert(output);
            }
            
            /// <summary>
            /// Stores the callback and starts the request only on the first call for this instance;
            /// after that inUse stays set as far as this class is concerned.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Builds a fresh input around the current Ids reference for this call alone.
                    this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsInput, PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsOutput, PlayerIOError>(166, new PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsInput {
                                Ids = this.Ids}, success, onError);
                    return;
                }
                // Raised without touching the channel when inUse is already true.
                throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// Converts first and then invokes onSuccess only when one was given.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIOChannel.GetPurchasedItemsOutput output) {
                T result = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(result);
                }
            }
        }
        
        /// <summary>
        /// Request with an unsigned amount (field 1, varint) and an optional reason string (field
        /// 2).
        /// </summary>
        public class GainCoinsInput : PlayerIOClient.Internal.ISerializable {
            
            /// <summary>
            /// Unsigned, so negative amounts cannot be expressed; the value 0 is never written.
            /// </summary>
            private uint amount;
            
            private string reason;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public uint Amount {
                get {
                    return this.amount;
                }
                set {
                    this.amount = value;
                }
            }
            
            public string Reason {
                get {
                    return this.reason;
                }
                set {
                    this.reason = value;
                }
            }
            
            /// <summary>
            /// Writes field 1 only when Amount is nonzero and field 2 only when Reason is non-null.
            /// With Amount 0 and Reason null nothing is written, and CalculateSize returns 0 for
            /// the same state.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.Amount != 0)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.Varint);
                    // WriteUInt32 matches ReadUInt32 in Deserialize and GetUInt32Size in
                    // CalculateSize; changing one encoding means changing all three.
                    writer.WriteUInt32(this.Amount);
                }
                if ((this.Reason != null)) {
                    writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteString(this.Reason);
                }
            }
            
            /// <summary>
            /// Field 1 must be a varint and field 2 length-delimited; the last occurrence of each
            /// wins and unknown numbers are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    switch (field) {
                        case 1:
                            if ((wireType == PlayerIOClient.Internal.WireType.Varint)) {
                                // Reading a 0 here leaves Amount at 0, the same result as when
                                // field 1 is absent.
                                this.Amount = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "Amount");
                            }
                            break;
                        case 2:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                this.Reason = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(2, "Reason");
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Mirrors Serialize field by field. For example, Amount 50 with a null Reason totals
            /// GetTagSize(1) plus GetUInt32Size(50), and Reason adds nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                // The nonzero test must match Serialize's, or the length prefix written for this
                // message would not match its bytes.
                if ((this.Amount != 0)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetUInt32Size(this.Amount)));
                }
                if ((this.Reason != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(2) 
                                + PlayerIOClient.Internal.SerializationUtility.GetStringSize(this.Reason)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Response message carrying one nested CatalogVaultContents at field 1, encoded the same
        /// way as the other output types here.
        /// </summary>
        public class GainCoinsOutput : PlayerIOClient.Internal.ISerializable {
            
            private PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents vaultContents;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents VaultContents {
                get {
                    return this.vaultContents;
                }
                set {
                    this.vaultContents = value;
                }
            }
            
            /// <summary>
            /// Writes nothing when vaultContents is null; otherwise it writes the nested message
            /// with the same sizeCacheId used for sizing.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.vaultContents != null)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteMessage(this.vaultContents, sizeCacheId);
                }
            }
            
            /// <summary>
            /// Only field 1 is recognised; a repeated occurrence replaces the contents, and other
            /// fields are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            this.vaultContents = reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents());
                        }
                        else {
                            // A non-length-delimited field 1 cannot hold a nested message, so it
                            // is rejected instead of skipped.
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "VaultContents");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            /// <summary>
            /// Zero when the contents are null; otherwise one tag plus the nested message's size
            /// for this sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if ((this.vaultContents != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(this.vaultContents, sizeCacheId)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for sending the coin-gain request with Amount and Reason; a subclass supplies
        /// Convert.
        /// </summary>
        public abstract class GainCoinsCaller<T> {
            
            public PlayerIOChannel Channel;
            
            private bool inUse;
            
            private Callback<T> onSuccess;
            
            /// <summary>
            /// Copied by value into each new input; an Amount of 0 is sent as no field at all,
            /// because GainCoinsInput omits zero.
            /// </summary>
            public uint Amount;
            
            /// <summary>
            /// Copied into the input at call time; a null Reason is not sent.
            /// </summary>
            public string Reason;
            
            public abstract T Convert(PlayerIOClient.Internal.PlayerIOChannel.GainCoinsOutput output);
            
            /// <summary>
            /// Sends code 169 synchronously with the current Amount and Reason and returns
            /// Convert's result.
            /// </summary>
            public T Call() {
                PlayerIOClient.Internal.PlayerIOChannel.GainCoinsOutput output = this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GainCoinsInput, PlayerIOClient.Internal.PlayerIOChannel.GainCoinsOutput, PlayerIOError>(169, new PlayerIOClient.Internal.PlayerIOChannel.GainCoinsInput {
                            Amount = this.Amount, Reason = this.Reason});
                return this.Convert(output);
            }
            
            /// <summary>
            /// Only the first call on an instance starts a request; success later receives the
            /// output.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Uses the same code 169 as Call, so both paths reach the same operation.
                    this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GainCoinsInput, PlayerIOClient.Internal.PlayerIOChannel.GainCoinsOutput, PlayerIOError>(169, new PlayerIOClient.Internal.PlayerIOChannel.GainCoinsInput {
                                Amount = this.Amount, Reason = this.Reason}, success, onError);
                    return;
                }
                // Raised without sending anything when inUse is already set.
                throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// Converts the output and forwards it only if a success callback was supplied.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIOChannel.GainCoinsOutput output) {
                T result = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(result);
                }
            }
        }
        
        /// <summary>
        /// Same layout as GainCoinsInput: uint Amount at field 1 (varint) and string Reason at
        /// field 2.
        /// </summary>
        public class SpendCoinsInput : PlayerIOClient.Internal.ISerializable {
            
            private uint amount;
            
            private string reason;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public uint Amount {
                get {
                    return this.amount;
                }
                set {
                    this.amount = value;
                }
            }
            
            public string Reason {
                get {
                    return this.reason;
                }
                set {
                    this.reason = value;
                }
            }
            
            /// <summary>
            /// Writes Amount only when nonzero and Reason only when non-null, in field-number
            /// order, matching CalculateSize below.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.Amount != 0)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.Varint);
                    writer.WriteUInt32(this.Amount);
                }
                if ((this.Reason != null)) {
                    writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteString(this.Reason);
                }
            }
            
            /// <summary>
            /// Last-wins for both fields; a wrong wire type on field 1 or 2 throws, and any other
            /// field is skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    switch (field) {
                        case 1:
                            if ((wireType == PlayerIOClient.Internal.WireType.Varint)) {
                                this.Amount = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "Amount");
                            }
                            break;
                        case 2:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                this.Reason = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(2, "Reason");
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Returns the cached size for the same sizeCacheId object; otherwise it sums tag plus
            /// value size for each set field.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                // Zero amounts add no bytes, keeping the size consistent with Serialize's omission
                // of them.
                if ((this.Amount != 0)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetUInt32Size(this.Amount)));
                }
                if ((this.Reason != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(2) 
                                + PlayerIOClient.Internal.SerializationUtility.GetStringSize(this.Reason)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Response with a single nested CatalogVaultContents at field 1; null encodes to nothing.
        /// </summary>
        public class SpendCoinsOutput : PlayerIOClient.Internal.ISerializable {
            
            private PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents vaultContents;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents VaultContents {
                get {
                    return this.vaultContents;
                }
                set {
                    this.vaultContents = value;
                }
            }
            
            /// <summary>
            /// Nested contents are written with the caller's sizeCacheId so their cached size is
            /// reused for the length prefix.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.vaultContents != null)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteMessage(this.vaultContents, sizeCacheId);
                }
            }
            
            /// <summary>
            /// Decodes field 1 into a new CatalogVaultContents, replacing any previous one; other
            /// field numbers are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            this.vaultContents = reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents());
                        }
                        else {
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "VaultContents");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            /// <summary>
            /// Size is zero without contents, otherwise one tag plus the nested message size
            /// computed under this pass's id.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if ((this.vaultContents != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(this.vaultContents, sizeCacheId)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for sending the coin-spend request; it has the same shape as GainCoinsCaller with
        /// its own code.
        /// </summary>
        public abstract class SpendCoinsCaller<T> {
            
            public PlayerIOChannel Channel;
            
            private bool inUse;
            
            private Callback<T> onSuccess;
            
            /// <summary>
            /// Copied into a fresh SpendCoinsInput on each call; 0 is sent as an absent field.
            /// </summary>
            public uint Amount;
            
            public string Reason;
            
            public abstract T Convert(PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsOutput output);
            
            /// <summary>
            /// Sends code 172 synchronously and converts the output.
            /// </summary>
            public T Call() {
                PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsOutput output = this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsInput, PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsOutput, PlayerIOError>(172, new PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsInput {
                            Amount = this.Amount, Reason = this.Reason});
                return this.Convert(output);
            }
            
            /// <summary>
            /// Starts an async request only when inUse is not set, storing onSuccess before the
            /// channel call.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsInput, PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsOutput, PlayerIOError>(172, new PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsInput {
                                Amount = this.Amount, Reason = this.Reason}, success, onError);
                    return;
                }
                // No request is sent when this throws.
                throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// Convert runs before the null check on onSuccess.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIOChannel.SpendCoinsOutput output) {
                T result = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(result);
                }
            }
        }
        
        /// <summary>
        /// Request carrying a repeated nested Item (field 1) and a flag (field 2, varint bool).
        /// </summary>
        public class GainItemsInput : PlayerIOClient.Internal.ISerializable {
            
            private System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item> items;
            
            /// <summary>
            /// False is the default and is never written, so a decoded fresh instance reads false
            /// whether the sender sent false or nothing.
            /// </summary>
            private bool storeItems;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item> Items {
                get {
                    return this.items;
                }
                set {
                    this.items = value;
                }
            }
            
            public bool StoreItems {
                get {
                    return this.storeItems;
                }
                set {
                    this.storeItems = value;
                }
            }
            
            /// <summary>
            /// Writes all non-null items first as field-1 entries, then the flag, in the same order
            /// CalculateSize counts them.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if (((this.Items != null) 
                            && (this.Items.Count > 0))) {
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item>.Enumerator enumerator = this.Items.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.Item item;
                            item = enumerator.Current;
                            if ((item != null)) {
                                writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                                // Each Item is written with the shared sizeCacheId, so its own
                                // CalculateSize result from this pass supplies its length prefix.
                                writer.WriteMessage(item, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                // Only true is written. For example, two items with StoreItems false encode as
                // exactly two field-1 entries.
                if ((this.StoreItems != false)) {
                    writer.WriteTag(2, PlayerIOClient.Internal.WireType.Varint);
                    writer.WriteBool(this.StoreItems);
                }
            }
            
            /// <summary>
            /// Items accumulate across field-1 entries in stream order; field 2 is last-wins;
            /// unknown fields are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    switch (field) {
                        case 1:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                if ((this.Items == null)) {
                                    this.Items = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item>();
                                }
                                // Each entry decodes into its own new Item, so entries never share
                                // state.
                                this.Items.Add(reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.Item()));
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "Items");
                            }
                            break;
                        case 2:
                            if ((wireType == PlayerIOClient.Internal.WireType.Varint)) {
                                // A varint field 2 sets the flag; any other wire type for field 2
                                // throws below.
                                this.StoreItems = reader.ReadBool();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(2, "StoreItems");
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Adds tag plus nested size for each non-null item, then tag plus bool size when the
            /// flag is true, matching Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if (((this.Items != null) 
                            && (this.Items.Count > 0))) {
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item>.Enumerator enumerator = this.Items.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.Item item;
                            item = enumerator.Current;
                            if ((item != null)) {
                                size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                            + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(item, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                // The flag test must match Serialize so the total agrees with the bytes written.
                if ((this.StoreItems != false)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(2) 
                                + PlayerIOClient.Internal.SerializationUtility.GetBoolSize(this.StoreItems)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Nested message used in item requests: a string key at field 1 and a repeated
        /// ObjectProperty payload at field 2.
        /// </summary>
        public class Item : PlayerIOClient.Internal.ISerializable {
            
            private string itemKey;
            
            /// <summary>
            /// Null and empty encode the same way (no field 2 entries); decoding either into a
            /// fresh Item leaves this null.
            /// </summary>
            private System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty> payload;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public string ItemKey {
                get {
                    return this.itemKey;
                }
                set {
                    this.itemKey = value;
                }
            }
            
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty> Payload {
                get {
                    return this.payload;
                }
                set {
                    this.payload = value;
                }
            }
            
            /// <summary>
            /// Writes the key when non-null, then each non-null payload property as its own
            /// length-delimited field-2 entry, in list order.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.ItemKey != null)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteString(this.ItemKey);
                }
                if (((this.Payload != null) 
                            && (this.Payload.Count > 0))) {
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty>.Enumerator enumerator = this.Payload.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty property;
                            property = enumerator.Current;
                            if ((property != null)) {
                                writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
                                // The property is written with the same sizeCacheId its size was
                                // cached under while this Item was being sized.
                                writer.WriteMessage(property, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Key is last-wins; payload entries are appended to any list already present; other
            /// fields are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    switch (field) {
                        case 1:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                this.ItemKey = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "ItemKey");
                            }
                            break;
                        case 2:
                            if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                                if ((this.Payload == null)) {
                                    this.Payload = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty>();
                                }
                                // The list is created on the first field-2 entry only, so an Item
                                // without payload keeps a null Payload.
                                this.Payload.Add(reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty()));
                            }
                            else {
                                throw new PlayerIOClient.Internal.InvalidWireTypeException(2, "Payload");
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Sums the key's tag and string size plus, for every non-null property, a field-2 tag
            /// and its nested size under this sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if ((this.ItemKey != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetStringSize(this.ItemKey)));
                }
                if (((this.Payload != null) 
                            && (this.Payload.Count > 0))) {
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty>.Enumerator enumerator = this.Payload.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty property;
                            property = enumerator.Current;
                            if ((property != null)) {
                                // Nested sizes are cached on each property under the same id, so
                                // Serialize's WriteMessage can reuse them.
                                size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(2) 
                                            + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(property, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Response holding one nested CatalogVaultContents at field 1.
        /// </summary>
        public class GainItemsOutput : PlayerIOClient.Internal.ISerializable {
            
            private PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents vaultContents;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents VaultContents {
                get {
                    return this.vaultContents;
                }
                set {
                    this.vaultContents = value;
                }
            }
            
            /// <summary>
            /// Null contents produce no bytes; otherwise a field-1 tag followed by the nested
            /// message.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.vaultContents != null)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteMessage(this.vaultContents, sizeCacheId);
                }
            }
            
            /// <summary>
            /// A second field 1 overwrites the first decoded contents; non-length-delimited field 1
            /// throws.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            this.vaultContents = reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents());
                        }
                        else {
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "VaultContents");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            /// <summary>
            /// Returns the cached total for a repeated sizeCacheId, otherwise recomputes from the
            /// nested contents.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if ((this.vaultContents != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(this.vaultContents, sizeCacheId)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for sending the item-gain request with an item list and the store flag; a subclass
        /// supplies Convert.
        /// </summary>
        public abstract class GainItemsCaller<T> {
            
            public PlayerIOChannel Channel;
            
            private bool inUse;
            
            private Callback<T> onSuccess;
            
            /// <summary>
            /// The list reference is passed into the input, not copied, so edits to it before
            /// serialization change what is sent.
            /// </summary>
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item> Items;
            
            /// <summary>
            /// Copied by value into each input; false is not encoded on the wire.
            /// </summary>
            public bool StoreItems;
            
            public abstract T Convert(PlayerIOClient.Internal.PlayerIOChannel.GainItemsOutput output);
            
            /// <summary>
            /// Sends code 175 synchronously with the current Items and StoreItems, then converts
            /// the output.
            /// </summary>
            public T Call() {
                PlayerIOClient.Internal.PlayerIOChannel.GainItemsOutput output = this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GainItemsInput, PlayerIOClient.Internal.PlayerIOChannel.GainItemsOutput, PlayerIOError>(175, new PlayerIOClient.Internal.PlayerIOChannel.GainItemsInput {
                            Items = this.Items, StoreItems = this.StoreItems});
                return this.Convert(output);
            }
            
            /// <summary>
            /// Starts the async request only when inUse is clear; the stored onSuccess is later
            /// invoked by success.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Uses code 175, the same as Call, with a newly built input.
                    this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.GainItemsInput, PlayerIOClient.Internal.PlayerIOChannel.GainItemsOutput, PlayerIOError>(175, new PlayerIOClient.Internal.PlayerIOChannel.GainItemsInput {
                                Items = this.Items, StoreItems = this.StoreItems}, success, onError);
                    return;
                }
                // Thrown before any request is made when inUse is already set.
                throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// Converts the channel's output, then forwards it to onSuccess when one exists.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIOChannel.GainItemsOutput output) {
                T result = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(result);
                }
            }
        }
        
        /// <summary>
        /// Request carrying only a repeated nested Item at field 1.
        /// </summary>
        public class SpendItemsInput : PlayerIOClient.Internal.ISerializable {
            
            private System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item> items;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item> Items {
                get {
                    return this.items;
                }
                set {
                    this.items = value;
                }
            }
            
            /// <summary>
            /// Each non-null Item becomes one field-1 entry written with the shared sizeCacheId; a
            /// null or empty list writes nothing.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if (((this.Items != null) 
                            && (this.Items.Count > 0))) {
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item>.Enumerator enumerator = this.Items.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.Item item;
                            item = enumerator.Current;
                            if ((item != null)) {
                                writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                                writer.WriteMessage(item, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Appends one decoded Item per field-1 entry; field 1 with another wire type throws,
            /// and other numbers are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            if ((this.Items == null)) {
                                this.Items = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item>();
                            }
                            this.Items.Add(reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.Item()));
                        }
                        else {
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "Items");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            /// <summary>
            /// Tag plus nested size for each non-null item, with the same null filtering as
            /// Serialize so the length prefix matches.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if (((this.Items != null) 
                            && (this.Items.Count > 0))) {
                    System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item>.Enumerator enumerator = this.Items.GetEnumerator();
                    try {
                        for (; enumerator.MoveNext(); ) {
                            PlayerIOClient.Internal.PlayerIOChannel.Item item;
                            item = enumerator.Current;
                            if ((item != null)) {
                                size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                            + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(item, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Response with one nested CatalogVaultContents at field 1, laid out like the other
        /// outputs here.
        /// </summary>
        public class SpendItemsOutput : PlayerIOClient.Internal.ISerializable {
            
            private PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents vaultContents;
            
            private object cachedSizeId;
            
            private int cachedSize;
            
            public PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents VaultContents {
                get {
                    return this.vaultContents;
                }
                set {
                    this.vaultContents = value;
                }
            }
            
            /// <summary>
            /// Omits null contents; otherwise writes them with the current sizeCacheId.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
                if ((this.vaultContents != null)) {
                    writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
                    writer.WriteMessage(this.vaultContents, sizeCacheId);
                }
            }
            
            /// <summary>
            /// Decodes field 1 into new contents, replacing earlier ones, and skips unknown fields.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
                int fieldNumber;
                PlayerIOClient.Internal.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    int field;
                    field = fieldNumber;
                    if ((field == 1)) {
                        if ((wireType == PlayerIOClient.Internal.WireType.LengthDelimited)) {
                            this.vaultContents = reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.CatalogVaultContents());
                        }
                        else {
                            throw new PlayerIOClient.Internal.InvalidWireTypeException(1, "VaultContents");
                        }
                    }
                    else {
                        reader.Skip(fieldNumber, wireType);
                    }
                }
            }
            
            /// <summary>
            /// Zero when empty; otherwise one tag plus the nested size cached under this id.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int size;
                size = 0;
                if ((this.vaultContents != null)) {
                    size = (size + (PlayerIOClient.Internal.SerializationUtility.GetTagSize(1) 
                                + PlayerIOClient.Internal.SerializationUtility.GetMessageSize(this.vaultContents, sizeCacheId)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        
        public abstract partial class SpendItemsCaller<T> {
            
            /// <summary>
            /// Must be assigned before Call, which dereferences it to send the request.
            /// </summary>
            public PlayerIOChannel Channel;
            
            private bool inUse;
            
            private Callback<T> onSuccess;
            
            /// <summary>
            /// Shared by reference with the input built in Call, so the list's contents at
            /// serialization time are what get sent.
            /// </summary>
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.Item> Items;
            
            /// <summary>
            /// Turns the decoded SpendItemsOutput into T; any exception it throws propagates out of
            /// Call.
            /// </summary>
            public abstract T Convert(PlayerIOClient.Internal.PlayerIOChannel.SpendItemsOutput output);
            
            /// <summary>
            /// Sends code 178 synchronously with the current Items and returns the converted
            /// output.
            /// </summary>
            public T Call() {
                PlayerIOClient.Internal.PlayerIOChannel.SpendItemsOutput output = this.Channel.Call<PlayerIOClient.Internal.PlayerIOChannel.SpendItemsInput, PlayerIOClient.Internal.PlayerIOChannel.SpendItemsOutput, PlayerIOError>(178, new PlayerIOClient.Internal.PlayerIOChannel.SpendItemsInput {
                            Items = this.Items});
                return this.Convert(output);
            }
        }
    }
}
