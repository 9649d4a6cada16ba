/*
 * Holds a protocol-buffer message with four groups of three optional fields (physic, magic, gold
 * and exp, each with a count, a max count and an open flag), plus a nested Builder that creates
 * and fills it. Each field keeps a has-flag beside its value, and serialization, size, equality,
 * hashing and merging act only on fields whose flag is set. Parsing goes through the static
 * ParseFrom overloads: each creates a Builder, merges input into it through the tag switch in
 * MergeFrom, and then builds. The Builder shares its message until the first write, then copies
 * it. On BuildPartial it hands the message out and marks itself read-only again, so later builder
 * calls leave a built message unchanged.
 */
using System;
using System.IO;
using Google.ProtocolBuffers;

namespace com.norbelio.common.proto.client
{
    public sealed class PracticeParameter : GeneratedMessageLite<PracticeParameter, PracticeParameter.Builder>
    {
        /// <summary>
        /// Field numbers step by tens per group: 1–3, 11–13, 21–23 and 31–33. The tags in the
        /// static table and in the parse switch derive from them as number * 8 plus wire type 0,
        /// the varint type used here for int32 and bool. For example, ExpCount gives 31 * 8 = 248.
        /// </summary>
        public const int PhysicCountFieldNumber = 1;
        public const int PhysicMaxCountFieldNumber = 2;
        public const int PhysicOpenFieldNumber = 3;
        public const int MagicCountFieldNumber = 11;
        public const int MagicMaxCountFieldNumber = 12;
        public const int MagicOpenFieldNumber = 13;
        public const int GoldCountFieldNumber = 21;
        public const int GoldMaxCountFieldNumber = 22;
        public const int GoldOpenFieldNumber = 23;
        public const int ExpCountFieldNumber = 31;
        public const int ExpMaxCountFieldNumber = 32;
        public const int ExpOpenFieldNumber = 33;

        /// <summary>
        /// Shared empty message with no fields set. DefaultInstance returns it, and new or cleared
        /// builders start from it.
        /// </summary>
        private static readonly PracticeParameter defaultInstance;
        /// <summary>
        /// Names are sorted in ordinal order so MergeFrom can binary-search them. Index i here
        /// matches index i in _practiceParameterFieldTags, and WriteTo picks names by the same
        /// indexes; for example, index 9 is physicCount.
        /// </summary>
        private static readonly string[] _practiceParameterFieldNames;
        /// <summary>
        /// Holds the tag for the name at the same index. For example, index 0 (expCount) maps to
        /// 248 = 31 * 8, and index 9 (physicCount) maps to 8 = 1 * 8.
        /// </summary>
        private static readonly uint[] _practiceParameterFieldTags;

        /// <summary>
        /// Each has-flag records whether its paired value was set or parsed. The value alone can't
        /// tell an explicit 0 or false from an absent field.
        /// </summary>
        private bool hasPhysicCount;
        private int physicCount_;
        private bool hasPhysicMaxCount;
        private int physicMaxCount_;
        private bool hasPhysicOpen;
        private bool physicOpen_;
        private bool hasMagicCount;
        private int magicCount_;
        private bool hasMagicMaxCount;
        private int magicMaxCount_;
        private bool hasMagicOpen;
        private bool magicOpen_;
        private bool hasGoldCount;
        private int goldCount_;
        private bool hasGoldMaxCount;
        private int goldMaxCount_;
        private bool hasGoldOpen;
        private bool goldOpen_;
        private bool hasExpCount;
        private int expCount_;
        private bool hasExpMaxCount;
        private int expMaxCount_;
        private bool hasExpOpen;
        private bool expOpen_;
        /// <summary>
        /// The value -1 means the size is not yet computed. The first read of SerializedSize stores
        /// the sum here, and later reads return it directly.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// The constructor is private, so instances come only from the static constructor or from
        /// the Builder.
        /// </summary>
        private PracticeParameter()
        {
        }

        /// <summary>
        /// Builds the empty default instance first, then fills the name and tag tables in the same
        /// index order.
        /// </summary>
        static PracticeParameter()
        {
            defaultInstance = new PracticeParameter().MakeReadOnly();
            _practiceParameterFieldNames = new string[] { "expCount", "expMaxCount", "expOpen", "goldCount", "goldMaxCount", "goldOpen", "magicCount", "magicMaxCount", "magicOpen", "physicCount", "physicMaxCount", "physicOpen" };
            _practiceParameterFieldTags = new uint[] { 248, 256, 264, 168, 176, 184, 88, 96, 104, 8, 16, 24 };
            // The comparison result is discarded. Reading ClientProtocol.Descriptor only makes the
            // runtime run that type's static initialization before this one finishes.
            object.ReferenceEquals(ClientProtocol.Descriptor, null);
        }

        public static PracticeParameter DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override PracticeParameter DefaultInstanceForType
        {
            get { return DefaultInstance; }
        }

        protected override PracticeParameter ThisMessage
        {
            get { return this; }
        }

        /// <summary>
        /// Each Has getter reports whether its field is present. The value getters return the
        /// stored value even when the field is unset, and that value is then 0 or false.
        /// </summary>
        public bool HasPhysicCount
        {
            get { return hasPhysicCount; }
        }

        public int PhysicCount
        {
            get { return physicCount_; }
        }

        public bool HasPhysicMaxCount
        {
            get { return hasPhysicMaxCount; }
        }

        public int PhysicMaxCount
        {
            get { return physicMaxCount_; }
        }

        public bool HasPhysicOpen
        {
            get { return hasPhysicOpen; }
        }

        public bool PhysicOpen
        {
            get { return physicOpen_; }
        }

        public bool HasMagicCount
        {
            get { return hasMagicCount; }
        }

        public int MagicCount
        {
            get { return magicCount_; }
        }

        public bool HasMagicMaxCount
        {
            get { return hasMagicMaxCount; }
        }

        public int MagicMaxCount
        {
            get { return magicMaxCount_; }
        }

        public bool HasMagicOpen
        {
            get { return hasMagicOpen; }
        }

        public bool MagicOpen
        {
            get { return magicOpen_; }
        }

        public bool HasGoldCount
        {
            get { return hasGoldCount; }
        }

        public int GoldCount
        {
            get { return goldCount_; }
        }

        public bool HasGoldMaxCount
        {
            get { return hasGoldMaxCount; }
        }

        public int GoldMaxCount
        {
            get { return goldMaxCount_; }
        }

        public bool HasGoldOpen
        {
            get { return hasGoldOpen; }
        }

        public bool GoldOpen
        {
            get { return goldOpen_; }
        }

        public bool HasExpCount
        {
            get { return hasExpCount; }
        }

        public int ExpCount
        {
            get { return expCount_; }
        }

        public bool HasExpMaxCount
        {
            get { return hasExpMaxCount; }
        }

        public int ExpMaxCount
        {
            get { return expMaxCount_; }
        }

        public bool HasExpOpen
        {
            get { return hasExpOpen; }
        }

        public bool ExpOpen
        {
            get { return expOpen_; }
        }

        /// <summary>
        /// No field is required, so a message is always complete. Builder.IsInitialized forwards
        /// here.
        /// </summary>
        public override bool IsInitialized
        {
            get { return true; }
        }

        /// <summary>
        /// Writes each present field in ascending field-number order, passing both the number and
        /// the name. The name is taken from the alphabetic name table by index, so each index must
        /// match its field. Absent fields write nothing.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output)
        {
            // Reading SerializedSize here fills memoizedSerializedSize before any bytes are
            // written.
            int size = SerializedSize;
            string[] fieldNames = _practiceParameterFieldNames;
            if (hasPhysicCount)
            {
                // The name table is alphabetic while writes follow field numbers, which is why the
                // indexes jump around: 9, 10, 11, then 6, 7, 8, and so on down to 0, 1, 2.
                output.WriteInt32(1, fieldNames[9], PhysicCount);
            }
            if (hasPhysicMaxCount)
            {
                output.WriteInt32(2, fieldNames[10], PhysicMaxCount);
            }
            if (hasPhysicOpen)
            {
                output.WriteBool(3, fieldNames[11], PhysicOpen);
            }
            if (hasMagicCount)
            {
                output.WriteInt32(11, fieldNames[6], MagicCount);
            }
            if (hasMagicMaxCount)
            {
                output.WriteInt32(12, fieldNames[7], MagicMaxCount);
            }
            if (hasMagicOpen)
            {
                output.WriteBool(13, fieldNames[8], MagicOpen);
            }
            if (hasGoldCount)
            {
                output.WriteInt32(21, fieldNames[3], GoldCount);
            }
            if (hasGoldMaxCount)
            {
                output.WriteInt32(22, fieldNames[4], GoldMaxCount);
            }
            if (hasGoldOpen)
            {
                output.WriteBool(23, fieldNames[5], GoldOpen);
            }
            if (hasExpCount)
            {
                output.WriteInt32(31, fieldNames[0], ExpCount);
            }
            if (hasExpMaxCount)
            {
                output.WriteInt32(32, fieldNames[1], ExpMaxCount);
            }
            if (hasExpOpen)
            {
                output.WriteBool(33, fieldNames[2], ExpOpen);
            }
        }

        /// <summary>
        /// Sums the encoded size of each present field: tag bytes plus value bytes. Example: with
        /// only PhysicCount = 5 and GoldOpen = true set, field 1 takes 1 tag byte + 1 value byte =
        /// 2. Tag 184 for field 23 needs 2 bytes, plus 1 for the bool, giving 3. The total is 5. A
        /// negative int32 takes ten value bytes.
        /// </summary>
        public override int SerializedSize
        {
            get
            {
                // A cached size other than -1 is returned at once, without recounting.
                int size = memoizedSerializedSize;
                if (size != -1)
                {
                    return size;
                }
                size = 0;
                if (hasPhysicCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(1, PhysicCount);
                }
                if (hasPhysicMaxCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(2, PhysicMaxCount);
                }
                if (hasPhysicOpen)
                {
                    size += CodedOutputStream.ComputeBoolSize(3, PhysicOpen);
                }
                if (hasMagicCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(11, MagicCount);
                }
                if (hasMagicMaxCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(12, MagicMaxCount);
                }
                if (hasMagicOpen)
                {
                    size += CodedOutputStream.ComputeBoolSize(13, MagicOpen);
                }
                if (hasGoldCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(21, GoldCount);
                }
                if (hasGoldMaxCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(22, GoldMaxCount);
                }
                if (hasGoldOpen)
                {
                    size += CodedOutputStream.ComputeBoolSize(23, GoldOpen);
                }
                if (hasExpCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(31, ExpCount);
                }
                if (hasExpMaxCount)
                {
                    size += CodedOutputStream.ComputeInt32Size(32, ExpMaxCount);
                }
                if (hasExpOpen)
                {
                    size += CodedOutputStream.ComputeBoolSize(33, ExpOpen);
                }
                // The size is stored so later reads and WriteTo skip the recount.
                memoizedSerializedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Starts from the type's hash and XORs in the hash of each present value. Absent fields
        /// add nothing, so a message with no fields set hashes to the type hash alone. This matches
        /// Equals, which also ignores the values of absent fields.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = GetType().GetHashCode();
            if (hasPhysicCount) hash ^= physicCount_.GetHashCode();
            if (hasPhysicMaxCount) hash ^= physicMaxCount_.GetHashCode();
            if (hasPhysicOpen) hash ^= physicOpen_.GetHashCode();
            if (hasMagicCount) hash ^= magicCount_.GetHashCode();
            if (hasMagicMaxCount) hash ^= magicMaxCount_.GetHashCode();
            if (hasMagicOpen) hash ^= magicOpen_.GetHashCode();
            if (hasGoldCount) hash ^= goldCount_.GetHashCode();
            if (hasGoldMaxCount) hash ^= goldMaxCount_.GetHashCode();
            if (hasGoldOpen) hash ^= goldOpen_.GetHashCode();
            if (hasExpCount) hash ^= expCount_.GetHashCode();
            if (hasExpMaxCount) hash ^= expMaxCount_.GetHashCode();
            if (hasExpOpen) hash ^= expOpen_.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Two messages are equal when, for every field, both have the same has-flag and, if the
        /// field is set, the same value. A field set to 0 differs from an unset field, even though
        /// both getters return 0. Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            PracticeParameter other = obj as PracticeParameter;
            if (other == null) return false;
            if (hasPhysicCount != other.hasPhysicCount || (hasPhysicCount && !physicCount_.Equals(other.physicCount_))) return false;
            if (hasPhysicMaxCount != other.hasPhysicMaxCount || (hasPhysicMaxCount && !physicMaxCount_.Equals(other.physicMaxCount_))) return false;
            if (hasPhysicOpen != other.hasPhysicOpen || (hasPhysicOpen && !physicOpen_.Equals(other.physicOpen_))) return false;
            if (hasMagicCount != other.hasMagicCount || (hasMagicCount && !magicCount_.Equals(other.magicCount_))) return false;
            if (hasMagicMaxCount != other.hasMagicMaxCount || (hasMagicMaxCount && !magicMaxCount_.Equals(other.magicMaxCount_))) return false;
            if (hasMagicOpen != other.hasMagicOpen || (hasMagicOpen && !magicOpen_.Equals(other.magicOpen_))) return false;
            if (hasGoldCount != other.hasGoldCount || (hasGoldCount && !goldCount_.Equals(other.goldCount_))) return false;
            if (hasGoldMaxCount != other.hasGoldMaxCount || (hasGoldMaxCount && !goldMaxCount_.Equals(other.goldMaxCount_))) return false;
            if (hasGoldOpen != other.hasGoldOpen || (hasGoldOpen && !goldOpen_.Equals(other.goldOpen_))) return false;
            if (hasExpCount != other.hasExpCount || (hasExpCount && !expCount_.Equals(other.expCount_))) return false;
            if (hasExpMaxCount != other.hasExpMaxCount || (hasExpMaxCount && !expMaxCount_.Equals(other.expMaxCount_))) return false;
            if (hasExpOpen != other.hasExpOpen || (hasExpOpen && !expOpen_.Equals(other.expOpen_))) return false;
            return true;
        }

        /// <summary>
        /// Each ParseFrom overload creates an empty Builder, merges the input into it and returns
        /// the built message. Fields missing from the input stay unset.
        /// </summary>
        public static PracticeParameter ParseFrom(ByteString data)
        {
            return ((Builder)CreateBuilder().MergeFrom(data)).BuildParsed();
        }

        public static PracticeParameter ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return ((Builder)CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }

        public static PracticeParameter ParseFrom(byte[] data)
        {
            return ((Builder)CreateBuilder().MergeFrom(data)).BuildParsed();
        }

        public static PracticeParameter ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return ((Builder)CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }

        public static PracticeParameter ParseFrom(Stream input)
        {
            return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
        }

        public static PracticeParameter ParseFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return ((Builder)CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }

        /// <summary>
        /// Reads a length prefix first and then only that many bytes, so several messages can
        /// follow one another in a single stream.
        /// </summary>
        public static PracticeParameter ParseDelimitedFrom(Stream input)
        {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }

        public static PracticeParameter ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }

        public static PracticeParameter ParseFrom(ICodedInputStream input)
        {
            return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
        }

        public static PracticeParameter ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Returns the same instance and freezes nothing. Read-only state is tracked by the
        /// Builder's resultIsReadOnly flag, not by the message.
        /// </summary>
        private PracticeParameter MakeReadOnly()
        {
            return this;
        }

        /// <summary>
        /// Returns a builder over the default instance. Nothing is copied until the first write.
        /// </summary>
        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        /// <summary>
        /// The builder starts out sharing this message and copies it only on the first change, so
        /// this message itself is never modified.
        /// </summary>
        public override Builder ToBuilder()
        {
            return CreateBuilder(this);
        }

        public override Builder CreateBuilderForType()
        {
            return new Builder();
        }

        /// <summary>
        /// The prototype is shared, not copied, until the returned builder first changes a field.
        /// </summary>
        public static Builder CreateBuilder(PracticeParameter prototype)
        {
            return new Builder(prototype);
        }

        /// <summary>
        /// Builds messages copy-on-write. While resultIsReadOnly is true, result points at a shared
        /// message; once a change begins, it points at a private one.
        /// </summary>
        public sealed class Builder : GeneratedBuilderLite<PracticeParameter, Builder>
        {
            /// <summary>
            /// True while result may be shared with DefaultInstance, a prototype or a message
            /// already returned by BuildPartial. It is cleared only together with replacing result
            /// by a new instance.
            /// </summary>
            private bool resultIsReadOnly;
            private PracticeParameter result;

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            public Builder()
            {
                // A new builder starts on the shared empty message, marked read-only so the first
                // write copies it.
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            internal Builder(PracticeParameter cloneFrom)
            {
                // The given message is shared; the read-only flag makes the first change copy it
                // instead of altering it.
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// On the first write after construction, Clear or BuildPartial, swaps in a new empty
            /// message and copies the old message's present fields into it. The flag is cleared
            /// before MergeFrom, so the merge's own call to PrepareBuilder returns at once instead
            /// of copying again. If the old message is DefaultInstance, the merge returns early and
            /// the new message stays empty.
            /// </summary>
            private PracticeParameter PrepareBuilder()
            {
                if (resultIsReadOnly)
                {
                    PracticeParameter original = result;
                    result = new PracticeParameter();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            public override bool IsInitialized
            {
                get { return result.IsInitialized; }
            }

            /// <summary>
            /// Reading this goes through PrepareBuilder, so it always yields the builder's own
            /// writable message, never a shared one.
            /// </summary>
            protected override PracticeParameter MessageBeingBuilt
            {
                get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Drops all fields by pointing back at the shared default instance rather than
            /// clearing result in place. Clearing in place could alter a message already handed
            /// out.
            /// </summary>
            public override Builder Clear()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A read-only result can be shared by the clone, since both builders copy before
            /// writing. A writable one is copied through MergeFrom, so the two builders never share
            /// a message either can change.
            /// </summary>
            public override Builder Clone()
            {
                if (resultIsReadOnly)
                {
                    return new Builder(result);
                }
                return new Builder().MergeFrom(result);
            }

            public override PracticeParameter DefaultInstanceForType
            {
                get { return PracticeParameter.DefaultInstance; }
            }

            /// <summary>
            /// Hands out result and sets the flag, so the next setter copies instead of changing
            /// the returned message. Calling it twice with no change in between returns the same
            /// instance.
            /// </summary>
            public override PracticeParameter BuildPartial()
            {
                if (resultIsReadOnly)
                {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// Uses the typed merge for a PracticeParameter and leaves any other message type to
            /// the base class.
            /// </summary>
            public override Builder MergeFrom(IMessageLite other)
            {
                if (other is PracticeParameter)
                {
                    return MergeFrom((PracticeParameter)other);
                }
                base.MergeFrom(other);
                return this;
            }

            /// <summary>
            /// Copies only the fields present in other, overwriting those here and keeping the
            /// rest. For example, merging {GoldCount = 4} into {GoldCount = 1, ExpOpen = true}
            /// gives {GoldCount = 4, ExpOpen = true}. Merging the default instance changes nothing
            /// and returns before PrepareBuilder, so no copy is made.
            /// </summary>
            public override Builder MergeFrom(PracticeParameter other)
            {
                if (other == PracticeParameter.DefaultInstance) return this;
                PrepareBuilder();
                if (other.HasPhysicCount)
                {
                    PhysicCount = other.PhysicCount;
                }
                if (other.HasPhysicMaxCount)
                {
                    PhysicMaxCount = other.PhysicMaxCount;
                }
                if (other.HasPhysicOpen)
                {
                    PhysicOpen = other.PhysicOpen;
                }
                if (other.HasMagicCount)
                {
                    MagicCount = other.MagicCount;
                }
                if (other.HasMagicMaxCount)
                {
                    MagicMaxCount = other.MagicMaxCount;
                }
                if (other.HasMagicOpen)
                {
                    MagicOpen = other.MagicOpen;
                }
                if (other.HasGoldCount)
                {
                    GoldCount = other.GoldCount;
                }
                if (other.HasGoldMaxCount)
                {
                    GoldMaxCount = other.GoldMaxCount;
                }
                if (other.HasGoldOpen)
                {
                    GoldOpen = other.GoldOpen;
                }
                if (other.HasExpCount)
                {
                    ExpCount = other.ExpCount;
                }
                if (other.HasExpMaxCount)
                {
                    ExpMaxCount = other.ExpMaxCount;
                }
                if (other.HasExpOpen)
                {
                    ExpOpen = other.ExpOpen;
                }
                return this;
            }

            /// <summary>
            /// Parses with an empty extension registry.
            /// </summary>
            public override Builder MergeFrom(ICodedInputStream input)
            {
                return MergeFrom(input, ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tags until the input ends or an end-group tag appears. Each known field is
            /// stored straight into result, and any other tag goes to ParseUnknownField. When a
            /// field occurs more than once, the last value read wins.
            /// </summary>
            public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
            {
                // Must run before the loop, because the cases below write into result's fields
                // directly.
                PrepareBuilder();
                uint tag;
                string fieldName;
                while (input.ReadTag(out tag, out fieldName))
                {
                    // A zero tag that arrives with a field name is resolved by name: a binary
                    // search over the sorted name table, then the tag at the same index. For
                    // example, "goldOpen" at index 5 gives 184. An unknown name is passed on as an
                    // unknown field, and the loop moves on.
                    if (tag == 0 && fieldName != null)
                    {
                        // The search uses ordinal comparison, the same order the name table is
                        // sorted in; the search relies on that matching order.
                        int fieldOrdinal = Array.BinarySearch(_practiceParameterFieldNames, fieldName, StringComparer.Ordinal);
                        if (fieldOrdinal >= 0)
                        {
                            tag = _practiceParameterFieldTags[fieldOrdinal];
                        }
                        else
                        {
                            ParseUnknownField(input, extensionRegistry, tag, fieldName);
                            continue;
                        }
                    }
                    // Case 0 and default come before the field cases, but C# matches a switch by
                    // value, not by position, so their placement doesn't change which case runs.
                    switch (tag)
                    {
                        // A zero tag with no name is invalid and aborts the parse with an
                        // exception. Fields already read stay in result.
                        case 0:
                            throw InvalidProtocolBufferException.InvalidTag();
                        default:
                            // An end-group tag means this message was read as a nested group and
                            // ends here, so control returns to the caller without reading further.
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                return this;
                            }
                            ParseUnknownField(input, extensionRegistry, tag, fieldName);
                            break;
                        // Each case reads the value into the field by reference. The has-flag
                        // takes the read's boolean return value, so it follows whether the read
                        // reported success.
                        case 8:
                            result.hasPhysicCount = input.ReadInt32(ref result.physicCount_);
                            break;
                        case 16:
                            result.hasPhysicMaxCount = input.ReadInt32(ref result.physicMaxCount_);
                            break;
                        case 24:
                            result.hasPhysicOpen = input.ReadBool(ref result.physicOpen_);
                            break;
                        case 88:
                            result.hasMagicCount = input.ReadInt32(ref result.magicCount_);
                            break;
                        case 96:
                            result.hasMagicMaxCount = input.ReadInt32(ref result.magicMaxCount_);
                            break;
                        case 104:
                            result.hasMagicOpen = input.ReadBool(ref result.magicOpen_);
                            break;
                        case 168:
                            result.hasGoldCount = input.ReadInt32(ref result.goldCount_);
                            break;
                        case 176:
                            result.hasGoldMaxCount = input.ReadInt32(ref result.goldMaxCount_);
                            break;
                        case 184:
                            result.hasGoldOpen = input.ReadBool(ref result.goldOpen_);
                            break;
                        case 248:
                            result.hasExpCount = input.ReadInt32(ref result.expCount_);
                            break;
                        case 256:
                            result.hasExpMaxCount = input.ReadInt32(ref result.expMaxCount_);
                            break;
                        case 264:
                            result.hasExpOpen = input.ReadBool(ref result.expOpen_);
                            break;
                    }
                }
                return this;
            }

            /// <summary>
            /// Reads result directly, without PrepareBuilder, so checking a field never forces a
            /// copy.
            /// </summary>
            public bool HasPhysicCount
            {
                get { return result.hasPhysicCount; }
            }

            /// <summary>
            /// The setter goes through SetPhysicCount, so both the property and the method copy a
            /// shared result before writing.
            /// </summary>
            public int PhysicCount
            {
                get { return result.PhysicCount; }
                set { SetPhysicCount(value); }
            }

            /// <summary>
            /// PrepareBuilder runs before the write, so a shared message (the default, a prototype
            /// or an already built message) is never changed. The method returns this so calls can
            /// be chained.
            /// </summary>
            public Builder SetPhysicCount(int value)
            {
                PrepareBuilder();
                result.hasPhysicCount = true;
                result.physicCount_ = value;
                return this;
            }

            /// <summary>
            /// Sets the flag to false and the value back to 0, so the field drops out of output,
            /// size, hash and equality.
            /// </summary>
            public Builder ClearPhysicCount()
            {
                PrepareBuilder();
                result.hasPhysicCount = false;
                result.physicCount_ = 0;
                return this;
            }

            public bool HasPhysicMaxCount
            {
                get { return result.hasPhysicMaxCount; }
            }

            public int PhysicMaxCount
            {
                get { return result.PhysicMaxCount; }
                set { SetPhysicMaxCount(value); }
            }

            public Builder SetPhysicMaxCount(int value)
            {
                PrepareBuilder();
                result.hasPhysicMaxCount = true;
                result.physicMaxCount_ = value;
                return this;
            }

            public Builder ClearPhysicMaxCount()
            {
                PrepareBuilder();
                result.hasPhysicMaxCount = false;
                result.physicMaxCount_ = 0;
                return this;
            }

            public bool HasPhysicOpen
            {
                get { return result.hasPhysicOpen; }
            }

            public bool PhysicOpen
            {
                get { return result.PhysicOpen; }
                set { SetPhysicOpen(value); }
            }

            /// <summary>
            /// Setting false still marks the field present. It is then written and compared in
            /// Equals, unlike an unset field whose getter also returns false.
            /// </summary>
            public Builder SetPhysicOpen(bool value)
            {
                PrepareBuilder();
                result.hasPhysicOpen = true;
                result.physicOpen_ = value;
                return this;
            }

            public Builder ClearPhysicOpen()
            {
                PrepareBuilder();
                result.hasPhysicOpen = false;
                result.physicOpen_ = false;
                return this;
            }

            public bool HasMagicCount
            {
                get { return result.hasMagicCount; }
            }

            public int MagicCount
            {
                get { return result.MagicCount; }
                set { SetMagicCount(value); }
            }

            public Builder SetMagicCount(int value)
            {
                PrepareBuilder();
                result.hasMagicCount = true;
                result.magicCount_ = value;
                return this;
            }

            public Builder ClearMagicCount()
            {
                PrepareBuilder();
                result.hasMagicCount = false;
                result.magicCount_ = 0;
                return this;
            }

            public bool HasMagicMaxCount
            {
                get { return result.hasMagicMaxCount; }
            }

            public int MagicMaxCount
            {
                get { return result.MagicMaxCount; }
                set { SetMagicMaxCount(value); }
            }

            public Builder SetMagicMaxCount(int value)
            {
                PrepareBuilder();
                result.hasMagicMaxCount = true;
                result.magicMaxCount_ = value;
                return this;
            }

            public Builder ClearMagicMaxCount()
            {
                PrepareBuilder();
                result.hasMagicMaxCount = false;
                result.magicMaxCount_ = 0;
                return this;
            }

            public bool HasMagicOpen
            {
                get { return result.hasMagicOpen; }
            }

            public bool MagicOpen
            {
                get { return result.MagicOpen; }
                set { SetMagicOpen(value); }
            }

            public Builder SetMagicOpen(bool value)
            {
                PrepareBuilder();
                result.hasMagicOpen = true;
                result.magicOpen_ = value;
                return this;
            }

            public Builder ClearMagicOpen()
            {
                PrepareBuilder();
                result.hasMagicOpen = false;
                result.magicOpen_ = false;
                return this;
            }

            public bool HasGoldCount
            {
                get { return result.hasGoldCount; }
            }

            public int GoldCount
            {
                get { return result.GoldCount; }
                set { SetGoldCount(value); }
            }

            public Builder SetGoldCount(int value)
            {
                PrepareBuilder();
                result.hasGoldCount = true;
                result.goldCount_ = value;
                return this;
            }

            public Builder ClearGoldCount()
            {
                PrepareBuilder();
                result.hasGoldCount = false;
                result.goldCount_ = 0;
                return this;
            }

            public bool HasGoldMaxCount
            {
                get { return result.hasGoldMaxCount; }
            }

            public int GoldMaxCount
            {
                get { return result.GoldMaxCount; }
                set { SetGoldMaxCount(value); }
            }

            public Builder SetGoldMaxCount(int value)
            {
                PrepareBuilder();
                result.hasGoldMaxCount = true;
                result.goldMaxCount_ = value;
                return this;
            }

            public Builder ClearGoldMaxCount()
            {
                PrepareBuilder();
                result.hasGoldMaxCount = false;
                result.goldMaxCount_ = 0;
                return this;
            }

            public bool HasGoldOpen
            {
                get { return result.hasGoldOpen; }
            }

            public bool GoldOpen
            {
                get { return result.GoldOpen; }
                set { SetGoldOpen(value); }
            }

            public Builder SetGoldOpen(bool value)
            {
                PrepareBuilder();
                result.hasGoldOpen = true;
                result.goldOpen_ = value;
                return this;
            }

            public Builder ClearGoldOpen()
            {
                PrepareBuilder();
                result.hasGoldOpen = false;
                result.goldOpen_ = false;
                return this;
            }

            public bool HasExpCount
            {
                get { return result.hasExpCount; }
            }

            public int ExpCount
            {
                get { return result.ExpCount; }
                set { SetExpCount(value); }
            }

            /// <summary>
            /// Any int is accepted. A negative value costs 12 bytes on the wire: the 2-byte tag 248
            /// plus 10 value bytes, as counted by SerializedSize.
            /// </summary>
            public Builder SetExpCount(int value)
            {
                PrepareBuilder();
                result.hasExpCount = true;
                result.expCount_ = value;
                return this;
            }

            public Builder ClearExpCount()
            {
                PrepareBuilder();
                result.hasExpCount = false;
                result.expCount_ = 0;
                return this;
            }

            public bool HasExpMaxCount
            {
                get { return result.hasExpMaxCount; }
            }

            public int ExpMaxCount
            {
                get { return result.ExpMaxCount; }
                set { SetExpMaxCount(value); }
            }

            public Builder SetExpMaxCount(int value)
            {
                PrepareBuilder();
                result.hasExpMaxCount = true;
                result.expMaxCount_ = value;
                return this;
            }

            public Builder ClearExpMaxCount()
            {
                PrepareBuilder();
                result.hasExpMaxCount = false;
                result.expMaxCount_ = 0;
                return this;
            }

            public bool HasExpOpen
            {
                get { return result.hasExpOpen; }
            }

            public bool ExpOpen
            {
                get { return result.ExpOpen; }
                set { SetExpOpen(value); }
            }

            public Builder SetExpOpen(bool value)
            {
                PrepareBuilder();
                result.hasExpOpen = true;
                result.expOpen_ = value;
                return this;
            }

            /// <summary>
            /// Like the other Clear methods, this one copies a shared result first. Clearing on a
            /// builder made from a built message therefore leaves that message unchanged.
            /// </summary>
            public Builder ClearExpOpen()
            {
                PrepareBuilder();
                result.hasExpOpen = false;
                result.expOpen_ = false;
                return this;
            }
        }
    }
}
