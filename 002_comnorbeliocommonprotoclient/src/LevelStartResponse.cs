/*
 * Defines a protocol-buffer lite message that carries a level-start reply: a list of player cards,
 * two lists of drop strings, an optional SyncHeart sub-message and a list of owned cards. A parse
 * call creates a Builder, merges the wire data into a private copy of the message, then freezes
 * that copy and hands it out, so a built message is not changed in place. Builders share the
 * frozen default instance or a frozen result and copy it only at the first change
 * (PrepareBuilder). SerializedSize is cached on the frozen message, and WriteTo uses it before
 * writing the fields in field-number order. The field-name and tag tables at the end support
 * lookups by name when a stream reports fields by name.
 */
namespace com.norbelio.common.proto.client {
    /// <summary>
    /// Immutable message type; it has no required fields, so every instance counts as initialized.
    /// </summary>
    public sealed class LevelStartResponse : Google.ProtocolBuffers.GeneratedMessageLite<LevelStartResponse, LevelStartResponse.Builder> {
        private LevelStartResponse() {
        }
        
        public static LevelStartResponse DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override LevelStartResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        protected override LevelStartResponse ThisMessage {
            get { return this; }
        }
        
        public override bool IsInitialized {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Computing the size first fills memoizedSerializedSize before any bytes are written.
        /// field_names is indexed by the sorted name table, not by field number: playerCardInfo is
        /// entry 3 and bossDrop is entry 0. Empty repeated fields and an absent SyncHeart are not
        /// written at all.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _levelStartResponseFieldNames;
            if (playerCardInfo_.Count > 0) {
                output.WriteMessageArray(1, field_names[3], playerCardInfo_);
            }
            if (monsterDrop_.Count > 0) {
                output.WriteStringArray(2, field_names[1], monsterDrop_);
            }
            if (bossDrop_.Count > 0) {
                output.WriteStringArray(3, field_names[0], bossDrop_);
            }
            if (hasSyncHeart) {
                output.WriteMessage(9, field_names[4], SyncHeart);
            }
            if (ownedCardInfo_.Count > 0) {
                output.WriteMessageArray(OwnedCardInfoFieldNumber, field_names[2], ownedCardInfo_);
            }
        }
        
        /// <summary>
        /// Returns the cached byte count once it has been computed. The cache is never reset, which
        /// holds only because the message is frozen after it is built.
        /// </summary>
        public override int SerializedSize {
            get {
                int size = memoizedSerializedSize;
                if (size != -1) return size;
                
                size = 0;
                // ComputeMessageSize counts the tag, the length prefix and the body of each card.
                foreach (PlayerCardInfo element in PlayerCardInfoList) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
                }
                {
                    // Each string costs its length-prefixed bytes, and then 1 tag byte per
                    // element. Field numbers 2 and 3 with wire type 2 give tags 18 and 26, and
                    // each fits in a single varint byte. Example: monsterDrop ["ab"] gives 1
                    // length byte + 2 data bytes + 1 tag byte = 4.
                    int dataSize = 0;
                    foreach (string element in MonsterDropList) {
                        dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSizeNoTag(element);
                    }
                    size += dataSize;
                    size += 1 * monsterDrop_.Count;
                }
                {
                    int dataSize = 0;
                    foreach (string element in BossDropList) {
                        dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSizeNoTag(element);
                    }
                    size += dataSize;
                    size += 1 * bossDrop_.Count;
                }
                if (hasSyncHeart) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(9, SyncHeart);
                }
                // Field 50 gives tag 402, which needs two varint bytes. ComputeMessageSize
                // accounts for that, so no fixed per-element count is added here as it is for the
                // string lists.
                foreach (OwnedCardInfo element in OwnedCardInfoList) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(OwnedCardInfoFieldNumber, element);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        /// <summary>
        /// XOR combines the element hashes, so the result does not depend on the order of elements.
        /// Messages that are equal under Equals still hash the same.
        /// </summary>
        public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            foreach (PlayerCardInfo i in playerCardInfo_)
                hash ^= i.GetHashCode();
            foreach (string i in monsterDrop_)
                hash ^= i.GetHashCode();
            foreach (string i in bossDrop_)
                hash ^= i.GetHashCode();
            if (hasSyncHeart) hash ^= syncHeart_.GetHashCode();
            foreach (OwnedCardInfo i in ownedCardInfo_)
                hash ^= i.GetHashCode();
            return hash;
        }
        
        /// <summary>
        /// Compares field by field: each list must have the same count and equal elements at the
        /// same positions. SyncHeart takes part only when both sides have it, and its presence
        /// flags must match.
        /// </summary>
        public override bool Equals(object obj) {
            LevelStartResponse other = obj as LevelStartResponse;
            if (other == null) return false;
            if (playerCardInfo_.Count != other.playerCardInfo_.Count) return false;
            for (int ix=0; ix < playerCardInfo_.Count; ix++) {
                if (!playerCardInfo_[ix].Equals(other.playerCardInfo_[ix])) return false;
            }
            if (monsterDrop_.Count != other.monsterDrop_.Count) return false;
            for (int ix=0; ix < monsterDrop_.Count; ix++) {
                if (!monsterDrop_[ix].Equals(other.monsterDrop_[ix])) return false;
            }
            if (bossDrop_.Count != other.bossDrop_.Count) return false;
            for (int ix=0; ix < bossDrop_.Count; ix++) {
                if (!bossDrop_[ix].Equals(other.bossDrop_[ix])) return false;
            }
            if (hasSyncHeart != other.hasSyncHeart || (hasSyncHeart && !syncHeart_.Equals(other.syncHeart_))) return false;
            if (ownedCardInfo_.Count != other.ownedCardInfo_.Count) return false;
            for (int ix=0; ix < ownedCardInfo_.Count; ix++) {
                if (!ownedCardInfo_[ix].Equals(other.ownedCardInfo_[ix])) return false;
            }
            return true;
        }
        /// <summary>
        /// Each ParseFrom overload builds through a fresh Builder and BuildParsed. The cast picks
        /// the base builder's MergeFrom overload for ByteString, byte array and Stream input.
        /// </summary>
        public static LevelStartResponse ParseFrom(Google.ProtocolBuffers.ByteString data) {
            return ((Google.ProtocolBuffers.AbstractBuilderLite<LevelStartResponse, LevelStartResponse.Builder>) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(byte[] data) {
            return ((Google.ProtocolBuffers.AbstractBuilderLite<LevelStartResponse, LevelStartResponse.Builder>) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(System.IO.Stream input) {
            return ((Google.ProtocolBuffers.AbstractBuilderLite<LevelStartResponse, LevelStartResponse.Builder>) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a length prefix first, then exactly one message of that length, so several
        /// messages can follow each other on one stream.
        /// </summary>
        public static LevelStartResponse ParseDelimitedFrom(System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static LevelStartResponse ParseDelimitedFrom(System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(Google.ProtocolBuffers.ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static LevelStartResponse ParseFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Freezes all four lists so later Add or set calls on them fail. It returns this so it can
        /// be chained at the point where the instance is created.
        /// </summary>
        private LevelStartResponse MakeReadOnly() {
            playerCardInfo_.MakeReadOnly();
            monsterDrop_.MakeReadOnly();
            bossDrop_.MakeReadOnly();
            ownedCardInfo_.MakeReadOnly();
            return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new builder shares this instance as read-only and copies it only when first changed.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(LevelStartResponse prototype) {
            return new Builder(prototype);
        }
        
        /// <summary>
        /// Copy-on-write builder. While resultIsReadOnly is true, result may be the shared default
        /// or a message already handed out, so it must not be changed.
        /// </summary>
        public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<LevelStartResponse, Builder> {
            private bool resultIsReadOnly;
            private LevelStartResponse result;
            
            /// <summary>
            /// Starts from the frozen empty default; the first change makes a private copy.
            /// </summary>
            public Builder() {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }
            internal Builder(LevelStartResponse cloneFrom) {
                result = cloneFrom;
                resultIsReadOnly = true;
            }
            
            protected override Builder ThisBuilder {
                get { return this; }
            }
            
            /// <summary>
            /// Runs before any change. When result is shared, it swaps in a new empty message and
            /// merges the old contents into it, so a message already returned by BuildPartial stays
            /// unchanged. It returns the writable result.
            /// </summary>
            private LevelStartResponse PrepareBuilder() {
                if (resultIsReadOnly) {
                    LevelStartResponse original = result;
                    result = new LevelStartResponse();
                    resultIsReadOnly = false;
                    // resultIsReadOnly is already false here, so the PrepareBuilder call inside
                    // MergeFrom does not copy again.
                    MergeFrom(original);
                }
                return result;
            }
            
            public override bool IsInitialized {
                get { return result.IsInitialized; }
            }
            
            protected override LevelStartResponse MessageBeingBuilt {
                get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Does not empty the current lists. It points back at the default instance, so a
            /// message already built from this builder is left untouched.
            /// </summary>
            public override Builder Clear() {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }
            
            /// <summary>
            /// A read-only result can be shared by both builders. A writable one is copied, so
            /// changes through either builder do not affect the other.
            /// </summary>
            public override Builder Clone() {
                if (resultIsReadOnly) {
                    return new Builder(result);
                } else {
                    return new Builder().MergeFrom(result);
                }
            }
            
            public override LevelStartResponse DefaultInstanceForType {
                get { return global::com.norbelio.common.proto.client.LevelStartResponse.DefaultInstance; }
            }
            
            /// <summary>
            /// Hands out the current result and marks it read-only, so any later change through
            /// this builder starts a fresh copy. Calling it twice in a row returns the same
            /// instance.
            /// </summary>
            public override LevelStartResponse BuildPartial() {
                if (resultIsReadOnly) {
                    return result;
                }
                resultIsReadOnly = true;
                // Freezes the lists of the message being handed out.
                return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Other message types fall through to the base merge.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
                if (other is LevelStartResponse) {
                    return MergeFrom((LevelStartResponse) other);
                } else {
                    base.MergeFrom(other);
                    return this;
                }
            }
            
            /// <summary>
            /// Skips the default instance by reference, since it adds nothing. Repeated fields are
            /// appended after existing entries, not replaced, and SyncHeart is merged field by
            /// field instead of overwritten.
            /// </summary>
            public override Builder MergeFrom(LevelStartResponse other) {
                if (other == global::com.norbelio.common.proto.client.LevelStartResponse.DefaultInstance) return this;
                PrepareBuilder();
                if (other.playerCardInfo_.Count != 0) {
                    result.playerCardInfo_.Add(other.playerCardInfo_);
                }
                if (other.monsterDrop_.Count != 0) {
                    result.monsterDrop_.Add(other.monsterDrop_);
                }
                if (other.bossDrop_.Count != 0) {
                    result.bossDrop_.Add(other.bossDrop_);
                }
                if (other.HasSyncHeart) {
                    MergeSyncHeart(other.SyncHeart);
                }
                if (other.ownedCardInfo_.Count != 0) {
                    result.ownedCardInfo_.Add(other.ownedCardInfo_);
                }
                return this;
            }
            
            /// <summary>
            /// Uses the empty extension registry.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
                return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
            }
            /// <summary>
            /// Reads tags until the stream ends or an end-group tag appears. Fields already present
            /// are kept, with list entries appended, so calling this on a filled builder merges.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                PrepareBuilder();
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name)) {
                    // Some input formats report a field by name with tag 0. The name is looked up
                    // by binary search in the sorted name table, and the matching entry in the
                    // parallel tag table supplies the real tag.
                    if(tag == 0 && field_name != null) {
                        int field_ordinal = global::System.Array.BinarySearch(_levelStartResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
                        if(field_ordinal >= 0)
                            tag = _levelStartResponseFieldTags[field_ordinal];
                        else {
                            // An unknown name is passed on as an unknown field and reading
                            // continues.
                            ParseUnknownField(input, extensionRegistry, tag, field_name);
                            continue;
                        }
                    }
                    switch (tag) {
                        // Tag 0 with no name is not a valid field tag, so parsing fails.
                        case 0: {
                            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                        }
                        default: {
                            // When this message is parsed as a group, the end-group tag ends it
                            // and hands control back to the caller.
                            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                                return this;
                            }
                            ParseUnknownField(input, extensionRegistry, tag, field_name);
                            break;
                        }
                        // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2). Cards
                        // are appended to the list.
                        case 10: {
                            input.ReadMessageArray(tag, field_name, result.playerCardInfo_, global::com.norbelio.common.proto.client.PlayerCardInfo.DefaultInstance, extensionRegistry);
                            break;
                        }
                        // Tag 18 is field 2 (2 << 3 | 2); strings are appended.
                        case 18: {
                            input.ReadStringArray(tag, field_name, result.monsterDrop_);
                            break;
                        }
                        // Tag 26 is field 3 (3 << 3 | 2).
                        case 26: {
                            input.ReadStringArray(tag, field_name, result.bossDrop_);
                            break;
                        }
                        // Tag 74 is field 9 (9 << 3 | 2). An already-present SyncHeart is loaded
                        // into the sub-builder first, so a repeated occurrence merges into it
                        // instead of replacing it.
                        case 74: {
                            global::com.norbelio.common.proto.client.SyncHeart.Builder subBuilder = global::com.norbelio.common.proto.client.SyncHeart.CreateBuilder();
                            if (result.hasSyncHeart) {
                                subBuilder.MergeFrom(SyncHeart);
                            }
                            input.ReadMessage(subBuilder, extensionRegistry);
                            // Assigning through the property goes through SetSyncHeart, which also
                            // sets hasSyncHeart.
                            SyncHeart = subBuilder.BuildPartial();
                            break;
                        }
                        // Tag 402 is field 50 (50 << 3 | 2).
                        case 402: {
                            input.ReadMessageArray(tag, field_name, result.ownedCardInfo_, global::com.norbelio.common.proto.client.OwnedCardInfo.DefaultInstance, extensionRegistry);
                            break;
                        }
                    }
                }
                
                return this;
            }
            
            /// <summary>
            /// Calls PrepareBuilder so the list it returns is this builder's private, writable
            /// copy. Count and Get below read result directly and never force a copy.
            /// </summary>
            public Google.ProtocolBuffers.Collections.IPopsicleList<global::com.norbelio.common.proto.client.PlayerCardInfo> PlayerCardInfoList { 
                get { return PrepareBuilder().playerCardInfo_; }
            }
            public int PlayerCardInfoCount {
                get { return result.PlayerCardInfoCount; }
            }
            public global::com.norbelio.common.proto.client.PlayerCardInfo GetPlayerCardInfo(int index) {
                return result.GetPlayerCardInfo(index);
            }
            /// <summary>
            /// Replaces one entry. The index must be inside the current list.
            /// </summary>
            public Builder SetPlayerCardInfo(int index, global::com.norbelio.common.proto.client.PlayerCardInfo value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.playerCardInfo_[index] = value;
                return this;
            }
            /// <summary>
            /// Builds the value at once, so later changes to builderForValue do not reach this
            /// list.
            /// </summary>
            public Builder SetPlayerCardInfo(int index, global::com.norbelio.common.proto.client.PlayerCardInfo.Builder builderForValue) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.playerCardInfo_[index] = builderForValue.Build();
                return this;
            }
            public Builder AddPlayerCardInfo(global::com.norbelio.common.proto.client.PlayerCardInfo value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.playerCardInfo_.Add(value);
                return this;
            }
            public Builder AddPlayerCardInfo(global::com.norbelio.common.proto.client.PlayerCardInfo.Builder builderForValue) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.playerCardInfo_.Add(builderForValue.Build());
                return this;
            }
            /// <summary>
            /// Appends every item of values in order. Nulls are not checked here, unlike in the
            /// single-item Add methods.
            /// </summary>
            public Builder AddRangePlayerCardInfo(System.Collections.Generic.IEnumerable<global::com.norbelio.common.proto.client.PlayerCardInfo> values) {
                PrepareBuilder();
                result.playerCardInfo_.Add(values);
                return this;
            }
            public Builder ClearPlayerCardInfo() {
                PrepareBuilder();
                result.playerCardInfo_.Clear();
                return this;
            }
            
            /// <summary>
            /// Writable list of monster drop strings, prepared the same way as the card list.
            /// </summary>
            public Google.ProtocolBuffers.Collections.IPopsicleList<string> MonsterDropList { 
                get { return PrepareBuilder().monsterDrop_; }
            }
            public int MonsterDropCount {
                get { return result.MonsterDropCount; }
            }
            public string GetMonsterDrop(int index) {
                return result.GetMonsterDrop(index);
            }
            /// <summary>
            /// Null strings are rejected before the copy is made, so a failed call leaves the
            /// builder as it was.
            /// </summary>
            public Builder SetMonsterDrop(int index, string value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.monsterDrop_[index] = value;
                return this;
            }
            public Builder AddMonsterDrop(string value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.monsterDrop_.Add(value);
                return this;
            }
            public Builder AddRangeMonsterDrop(System.Collections.Generic.IEnumerable<string> values) {
                PrepareBuilder();
                result.monsterDrop_.Add(values);
                return this;
            }
            public Builder ClearMonsterDrop() {
                PrepareBuilder();
                result.monsterDrop_.Clear();
                return this;
            }
            
            /// <summary>
            /// Writable list of boss drop strings, prepared the same way as the card list.
            /// </summary>
            public Google.ProtocolBuffers.Collections.IPopsicleList<string> BossDropList { 
                get { return PrepareBuilder().bossDrop_; }
            }
            public int BossDropCount {
                get { return result.BossDropCount; }
            }
            public string GetBossDrop(int index) {
                return result.GetBossDrop(index);
            }
            public Builder SetBossDrop(int index, string value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.bossDrop_[index] = value;
                return this;
            }
            public Builder AddBossDrop(string value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.bossDrop_.Add(value);
                return this;
            }
            public Builder AddRangeBossDrop(System.Collections.Generic.IEnumerable<string> values) {
                PrepareBuilder();
                result.bossDrop_.Add(values);
                return this;
            }
            public Builder ClearBossDrop() {
                PrepareBuilder();
                result.bossDrop_.Clear();
                return this;
            }
            
            public bool HasSyncHeart {
                get { return result.hasSyncHeart; }
            }
            /// <summary>
            /// Reading returns the default SyncHeart when none is set. Setting rejects null through
            /// SetSyncHeart.
            /// </summary>
            public global::com.norbelio.common.proto.client.SyncHeart SyncHeart {
                get { return result.SyncHeart; }
                set { SetSyncHeart(value); }
            }
            public Builder SetSyncHeart(global::com.norbelio.common.proto.client.SyncHeart value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasSyncHeart = true;
                result.syncHeart_ = value;
                return this;
            }
            public Builder SetSyncHeart(global::com.norbelio.common.proto.client.SyncHeart.Builder builderForValue) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasSyncHeart = true;
                result.syncHeart_ = builderForValue.Build();
                return this;
            }
            /// <summary>
            /// Merges field by field into an existing non-default SyncHeart. When SyncHeart is
            /// absent, or is the default instance, the value is stored directly. The field is
            /// present afterwards in both cases.
            /// </summary>
            public Builder MergeSyncHeart(global::com.norbelio.common.proto.client.SyncHeart value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasSyncHeart &&
                    result.syncHeart_ != global::com.norbelio.common.proto.client.SyncHeart.DefaultInstance) {
                        result.syncHeart_ = global::com.norbelio.common.proto.client.SyncHeart.CreateBuilder(result.syncHeart_).MergeFrom(value).BuildPartial();
                } else {
                    result.syncHeart_ = value;
                }
                result.hasSyncHeart = true;
                return this;
            }
            /// <summary>
            /// Setting the field to null makes the message getter fall back to the default
            /// instance.
            /// </summary>
            public Builder ClearSyncHeart() {
                PrepareBuilder();
                result.hasSyncHeart = false;
                result.syncHeart_ = null;
                return this;
            }
            
            /// <summary>
            /// Writable list of owned cards, prepared the same way as the card list.
            /// </summary>
            public Google.ProtocolBuffers.Collections.IPopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfoList { 
                get { return PrepareBuilder().ownedCardInfo_; }
            }
            public int OwnedCardInfoCount {
                get { return result.OwnedCardInfoCount; }
            }
            public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfo(int index) {
                return result.GetOwnedCardInfo(index);
            }
            public Builder SetOwnedCardInfo(int index, global::com.norbelio.common.proto.client.OwnedCardInfo value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.ownedCardInfo_[index] = value;
                return this;
            }
            public Builder SetOwnedCardInfo(int index, global::com.norbelio.common.proto.client.OwnedCardInfo.Builder builderForValue) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.ownedCardInfo_[index] = builderForValue.Build();
                return this;
            }
            public Builder AddOwnedCardInfo(global::com.norbelio.common.proto.client.OwnedCardInfo value) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.ownedCardInfo_.Add(value);
                return this;
            }
            public Builder AddOwnedCardInfo(global::com.norbelio.common.proto.client.OwnedCardInfo.Builder builderForValue) {
                Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.ownedCardInfo_.Add(builderForValue.Build());
                return this;
            }
            public Builder AddRangeOwnedCardInfo(System.Collections.Generic.IEnumerable<global::com.norbelio.common.proto.client.OwnedCardInfo> values) {
                PrepareBuilder();
                result.ownedCardInfo_.Add(values);
                return this;
            }
            public Builder ClearOwnedCardInfo() {
                PrepareBuilder();
                result.ownedCardInfo_.Clear();
                return this;
            }
        }
        /// <summary>
        /// Reading ClientProtocol.Descriptor runs that class's static setup before this type is
        /// used; the comparison result is discarded.
        /// </summary>
        static LevelStartResponse() {
            object.ReferenceEquals(global::com.norbelio.common.proto.client.ClientProtocol.Descriptor, null);
        }

        public const int PlayerCardInfoFieldNumber = 1;
        /// <summary>
        /// Returns the list itself, not a wrapper. It is frozen once the message is built, so
        /// callers cannot add to it.
        /// </summary>
        public System.Collections.Generic.IList<global::com.norbelio.common.proto.client.PlayerCardInfo> PlayerCardInfoList {
            get { return playerCardInfo_; }
        }
        public int PlayerCardInfoCount {
            get { return playerCardInfo_.Count; }
        }
        public global::com.norbelio.common.proto.client.PlayerCardInfo GetPlayerCardInfo(int index) {
            return playerCardInfo_[index];
        }

        public const int MonsterDropFieldNumber = 2;
        /// <summary>
        /// Wraps the string list in a read-only view.
        /// </summary>
        public System.Collections.Generic.IList<string> MonsterDropList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(monsterDrop_); }
        }
        public int MonsterDropCount {
            get { return monsterDrop_.Count; }
        }
        public string GetMonsterDrop(int index) {
            return monsterDrop_[index];
        }

        public const int BossDropFieldNumber = 3;
        public System.Collections.Generic.IList<string> BossDropList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(bossDrop_); }
        }
        public int BossDropCount {
            get { return bossDrop_.Count; }
        }
        public string GetBossDrop(int index) {
            return bossDrop_[index];
        }

        public const int SyncHeartFieldNumber = 9;
        private bool hasSyncHeart;
        private global::com.norbelio.common.proto.client.SyncHeart syncHeart_;
        /// <summary>
        /// Tells an explicitly set SyncHeart apart from the default value that the getter below
        /// returns.
        /// </summary>
        public bool HasSyncHeart {
            get { return hasSyncHeart; }
        }
        public global::com.norbelio.common.proto.client.SyncHeart SyncHeart {
            get { return syncHeart_ ?? global::com.norbelio.common.proto.client.SyncHeart.DefaultInstance; }
        }

        public const int OwnedCardInfoFieldNumber = 50;
        public System.Collections.Generic.IList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfoList {
            get { return ownedCardInfo_; }
        }
        public int OwnedCardInfoCount {
            get { return ownedCardInfo_.Count; }
        }
        public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfo(int index) {
            return ownedCardInfo_[index];
        }

        /// <summary>
        /// The shared empty message. It is frozen at creation, so Builders can start from it and
        /// copy it before any change.
        /// </summary>
        private static readonly LevelStartResponse defaultInstance = new LevelStartResponse().MakeReadOnly();
        /// <summary>
        /// Sorted in ordinal order for the binary search in MergeFrom, and index-aligned with the
        /// tag table below. WriteTo also indexes it by position, so adding a field means updating
        /// both tables and those indexes.
        /// </summary>
        private static readonly string[] _levelStartResponseFieldNames = new string[] { "bossDrop", "monsterDrop", "ownedCardInfo", "playerCardInfo", "syncHeart" };
        private static readonly uint[] _levelStartResponseFieldTags = new uint[] { 26, 18, 402, 10, 74 };
        private Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.PlayerCardInfo> playerCardInfo_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.PlayerCardInfo>();
        private Google.ProtocolBuffers.Collections.PopsicleList<string> monsterDrop_ = new Google.ProtocolBuffers.Collections.PopsicleList<string>();
        private Google.ProtocolBuffers.Collections.PopsicleList<string> bossDrop_ = new Google.ProtocolBuffers.Collections.PopsicleList<string>();
        private Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfo_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo>();
        /// <summary>
        /// -1 marks the size as not yet computed.
        /// </summary>
        private int memoizedSerializedSize = -1;
    }
}
