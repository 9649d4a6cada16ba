/*
 * Holds an immutable protocol buffer message with a repeated int32 id list, an optional int32, two
 * repeated OwnedCardInfo lists under field numbers 4 and 50, and three optional strings. The
 * constructor is private, so instances come only from DefaultInstance or from the nested Builder.
 * The Builder fills an instance by parsing a stream or by setter calls, then freezes it. A frozen
 * message writes itself out through WriteTo in ascending field-number order, and SerializedSize is
 * computed once and cached. The Builder shares a read-only instance until its first change and
 * only then copies it, so a built message never changes afterwards.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace com.norbelio.common.proto.client {
  /// <summary>
  /// Each optional scalar or string field pairs its value with a has-flag, so an unset field and
  /// one set to 0 or "" stay distinct in Equals, GetHashCode and serialization.
  /// </summary>
  public sealed class StartCompetitionResponse : Google.ProtocolBuffers.GeneratedMessageLite<StartCompetitionResponse, StartCompetitionResponse.Builder> {
    /// <summary>
    /// Wire field numbers; these must match the tags in the tables below and the case labels in the
    /// Builder's parse loop.
    /// </summary>
    public const int MyActorIdsFieldNumber = 1;
    public const int LastSecFieldNumber = 3;
    public const int OwnedCardInfosFieldNumber = 4;
    public const int CompetitionSignFieldNumber = 5;
    /// <summary>
    /// Field 50 carries the same element type as field 4 but is a separate list; merging, equality
    /// and writing treat the two independently.
    /// </summary>
    public const int OwnedCardInfoFieldNumber = 50;
    public const int OwnerPositionInfoFieldNumber = 10;
    public const int EmemyPositionInfoFieldNumber = 11;
    /// <summary>
    /// The shared empty message; its lists are frozen, so every Builder that starts from it must
    /// copy it before changing anything.
    /// </summary>
    private static readonly StartCompetitionResponse defaultInstance = new StartCompetitionResponse().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom finds names with Array.BinarySearch; a new name
    /// must keep the order, and its tag must go at the same index in the tag table.
    /// </summary>
    private static readonly string[] _startCompetitionResponseFieldNames = new string[] { "competitionSign", "ememyPositionInfo", "lastSec", "myActorIds", "ownedCardInfo", "ownedCardInfos", "ownerPositionInfo" };
    /// <summary>
    /// Parallel to the name table; each tag is field number times 8 plus wire type, e.g.
    /// "ownedCardInfo" is 50*8+2 = 402 and "lastSec" is 3*8+0 = 24.
    /// </summary>
    private static readonly uint[] _startCompetitionResponseFieldTags = new uint[] { 42, 90, 24, 8, 402, 34, 82 };
    
    /// <summary>
    /// PopsicleList stays mutable while a Builder owns this instance and rejects changes after
    /// MakeReadOnly.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<int> myActorIds_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
    private bool hasLastSec;
    private int lastSec_;
    private Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfos_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo>();
    private bool hasCompetitionSign;
    private string competitionSign_ = "";
    private Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfo_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo>();
    private bool hasOwnerPositionInfo;
    private string ownerPositionInfo_ = "";
    private bool hasEmemyPositionInfo;
    private string ememyPositionInfo_ = "";
    /// <summary>
    /// -1 means the size has not been computed yet; SerializedSize replaces it on first use.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Private, so outside code cannot create a mutable instance directly.
    /// </summary>
    private StartCompetitionResponse() { }
    /// <summary>
    /// Reading ClientProtocol.Descriptor runs that class's static initialization before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static StartCompetitionResponse() {
      object.ReferenceEquals(global::com.norbelio.common.proto.client.ClientProtocol.Descriptor, null);
    }
    
    public static StartCompetitionResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override StartCompetitionResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override StartCompetitionResponse ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Wraps the list read-only, so callers cannot change the message through it.
    /// </summary>
    public scg::IList<int> MyActorIdsList {
      get { return pbc::Lists.AsReadOnly(myActorIds_); }
    }
    public int MyActorIdsCount {
      get { return myActorIds_.Count; }
    }
    public int GetMyActorIds(int index) {
      return myActorIds_[index];
    }
    
    public bool HasLastSec {
      get { return hasLastSec; }
    }
    public int LastSec {
      get { return lastSec_; }
    }
    
    /// <summary>
    /// Returns the backing list itself rather than a wrapper; once the message is frozen, the list
    /// rejects changes.
    /// </summary>
    public scg::IList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfosList {
      get { return ownedCardInfos_; }
    }
    public int OwnedCardInfosCount {
      get { return ownedCardInfos_.Count; }
    }
    public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfos(int index) {
      return ownedCardInfos_[index];
    }
    
    public bool HasCompetitionSign {
      get { return hasCompetitionSign; }
    }
    public string CompetitionSign {
      get { return competitionSign_; }
    }
    
    public scg::IList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfoList {
      get { return ownedCardInfo_; }
    }
    public int OwnedCardInfoCount {
      get { return ownedCardInfo_.Count; }
    }
    public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfo(int index) {
      return ownedCardInfo_[index];
    }
    
    public bool HasOwnerPositionInfo {
      get { return hasOwnerPositionInfo; }
    }
    public string OwnerPositionInfo {
      get { return ownerPositionInfo_; }
    }
    
    public bool HasEmemyPositionInfo {
      get { return hasEmemyPositionInfo; }
    }
    public string EmemyPositionInfo {
      get { return ememyPositionInfo_; }
    }
    
    /// <summary>
    /// Always true, because no field of this message is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields only, in ascending field-number order (1, 3, 4, 5, 10, 11, 50), not in
    /// declaration order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes the size and caches it in memoizedSerializedSize.
      int size = SerializedSize;
      string[] field_names = _startCompetitionResponseFieldNames;
      if (myActorIds_.Count > 0) {
        // Written unpacked: every id gets its own tag 8, which SerializedSize counts at one byte
        // per element.
        output.WriteInt32Array(1, field_names[3], myActorIds_);
      }
      if (hasLastSec) {
        output.WriteInt32(3, field_names[2], LastSec);
      }
      // An empty list writes nothing, so after a round trip an empty list and an absent one look
      // the same.
      if (ownedCardInfos_.Count > 0) {
        output.WriteMessageArray(4, field_names[5], ownedCardInfos_);
      }
      if (hasCompetitionSign) {
        output.WriteString(5, field_names[0], CompetitionSign);
      }
      if (hasOwnerPositionInfo) {
        output.WriteString(10, field_names[6], OwnerPositionInfo);
      }
      if (hasEmemyPositionInfo) {
        output.WriteString(11, field_names[1], EmemyPositionInfo);
      }
      if (ownedCardInfo_.Count > 0) {
        output.WriteMessageArray(50, field_names[4], ownedCardInfo_);
      }
    }
    
    /// <summary>
    /// The size is computed once and stored, which is valid only because a frozen message cannot
    /// change.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          // Example: ids {5, 300} give 1 + 2 varint bytes, plus 2 tag bytes, for 5 bytes in total;
          // a negative id takes 10 varint bytes.
          int dataSize = 0;
          foreach (int element in MyActorIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          #pragma warning disable 162
          size += dataSize;
          // One tag byte per id, because tag 8 is below 128 and fits in a single varint byte.
          size += 1 * myActorIds_.Count;
          #pragma warning restore 162
        }
        if (hasLastSec) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, LastSec);
        }
        // ComputeMessageSize counts the tag, the length prefix and the nested message body for
        // each element.
        foreach (global::com.norbelio.common.proto.client.OwnedCardInfo element in OwnedCardInfosList) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
        if (hasCompetitionSign) {
          size += pb::CodedOutputStream.ComputeStringSize(5, CompetitionSign);
        }
        // Tag 402 is over 127, so each field-50 element needs a two-byte tag, which the computed
        // size already includes.
        foreach (global::com.norbelio.common.proto.client.OwnedCardInfo element in OwnedCardInfoList) {
          size += pb::CodedOutputStream.ComputeMessageSize(50, element);
        }
        if (hasOwnerPositionInfo) {
          size += pb::CodedOutputStream.ComputeStringSize(10, OwnerPositionInfo);
        }
        if (hasEmemyPositionInfo) {
          size += pb::CodedOutputStream.ComputeStringSize(11, EmemyPositionInfo);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XOR combining makes the hash ignore element order within each list; Equals still compares
    /// lists position by position, so equal messages always hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(int i in myActorIds_) {
        hash ^= i.GetHashCode();
      }
      if (hasLastSec) {
        hash ^= LastSec.GetHashCode();
      }
      foreach(global::com.norbelio.common.proto.client.OwnedCardInfo i in ownedCardInfos_) {
        hash ^= i.GetHashCode();
      }
      if (hasCompetitionSign) {
        hash ^= CompetitionSign.GetHashCode();
      }
      foreach(global::com.norbelio.common.proto.client.OwnedCardInfo i in ownedCardInfo_) {
        hash ^= i.GetHashCode();
      }
      if (hasOwnerPositionInfo) {
        hash ^= OwnerPositionInfo.GetHashCode();
      }
      if (hasEmemyPositionInfo) {
        hash ^= EmemyPositionInfo.GetHashCode();
      }
      return hash;
    }
    
    /// <summary>
    /// Compares presence flags before values, so LastSec unset and LastSec set to 0 are not equal
    /// even though both read 0.
    /// </summary>
    public override bool Equals(object obj) {
      StartCompetitionResponse other = obj as StartCompetitionResponse;
      if (other == null) return false;
      // List lengths are checked first, so the element loops below never index past the end of the
      // other list.
      if (myActorIds_.Count != other.myActorIds_.Count) { return false; }
      for (int ix = 0; ix < myActorIds_.Count; ix++) {
        if (!myActorIds_[ix].Equals(other.myActorIds_[ix])) return false;
      }
      // Example: this has LastSec 7 and other has LastSec 7: flags match and values match, so the
      // check continues; if other's flag is false, Equals returns false at once.
      if (hasLastSec != other.hasLastSec || (hasLastSec && !LastSec.Equals(other.LastSec))) return false;
      if (ownedCardInfos_.Count != other.ownedCardInfos_.Count) { return false; }
      for (int ix = 0; ix < ownedCardInfos_.Count; ix++) {
        if (!ownedCardInfos_[ix].Equals(other.ownedCardInfos_[ix])) return false;
      }
      if (hasCompetitionSign != other.hasCompetitionSign || (hasCompetitionSign && !CompetitionSign.Equals(other.CompetitionSign))) return false;
      if (ownedCardInfo_.Count != other.ownedCardInfo_.Count) { return false; }
      for (int ix = 0; ix < ownedCardInfo_.Count; ix++) {
        if (!ownedCardInfo_[ix].Equals(other.ownedCardInfo_[ix])) return false;
      }
      if (hasOwnerPositionInfo != other.hasOwnerPositionInfo || (hasOwnerPositionInfo && !OwnerPositionInfo.Equals(other.OwnerPositionInfo))) return false;
      if (hasEmemyPositionInfo != other.hasEmemyPositionInfo || (hasEmemyPositionInfo && !EmemyPositionInfo.Equals(other.EmemyPositionInfo))) return false;
      return true;
    }
    
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh Builder merges the input, then
    /// BuildParsed freezes the result.
    /// </summary>
    public static StartCompetitionResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static StartCompetitionResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static StartCompetitionResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StartCompetitionResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the three lists in place; scalar and string fields need nothing here because no
    /// setter on the message itself exists.
    /// </summary>
    private StartCompetitionResponse MakeReadOnly() {
      myActorIds_.MakeReadOnly();
      ownedCardInfos_.MakeReadOnly();
      ownedCardInfo_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this frozen instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(StartCompetitionResponse prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: result is either a shared frozen message (resultIsReadOnly true) or a
    /// private instance only this Builder changes.
    /// </summary>
    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<StartCompetitionResponse, Builder> {
      private bool resultIsReadOnly;
      private StartCompetitionResponse result;
      
      public Builder() {
        // Starts from the shared empty message instead of allocating one until a change is made.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(StartCompetitionResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Every mutating member calls this first, so the shared frozen message is never written to.
      /// </summary>
      private StartCompetitionResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          StartCompetitionResponse original = result;
          result = new StartCompetitionResponse();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again and would recurse forever while the flag is still true.
          resultIsReadOnly = false;
          // Copies the old contents into the fresh instance; when the original is DefaultInstance,
          // MergeFrom returns at once and the fresh instance stays empty.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override StartCompetitionResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any private instance and goes back to sharing the empty default, with no allocation.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by both builders; a private one must be copied, or the two
      /// builders would change each other's data.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override StartCompetitionResponse DefaultInstanceForType {
        get { return global::com.norbelio.common.proto.client.StartCompetitionResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezing marks the result shared again, so a later change on this Builder copies it first
      /// and the returned message stays unchanged.
      /// </summary>
      public override StartCompetitionResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type go to the base class handling instead of being merged field by
      /// field.
      /// </summary>
      public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
        if (other is StartCompetitionResponse) {
          return MergeFrom((StartCompetitionResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(StartCompetitionResponse other) {
        // Merging the empty default changes nothing, so the copy in PrepareBuilder is skipped.
        if (other == global::com.norbelio.common.proto.client.StartCompetitionResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Repeated fields are appended, not replaced: ids [1] merged with [2, 3] become [1, 2, 3].
        if (other.myActorIds_.Count != 0) {
          result.myActorIds_.Add(other.myActorIds_);
        }
        if (other.HasLastSec) {
          // Scalars are taken only when set in other: a builder with LastSec 10 keeps it if other
          // lacks LastSec, and gets other's value otherwise.
          LastSec = other.LastSec;
        }
        if (other.ownedCardInfos_.Count != 0) {
          result.ownedCardInfos_.Add(other.ownedCardInfos_);
        }
        if (other.HasCompetitionSign) {
          CompetitionSign = other.CompetitionSign;
        }
        if (other.ownedCardInfo_.Count != 0) {
          result.ownedCardInfo_.Add(other.ownedCardInfo_);
        }
        if (other.HasOwnerPositionInfo) {
          OwnerPositionInfo = other.OwnerPositionInfo;
        }
        if (other.HasEmemyPositionInfo) {
          EmemyPositionInfo = other.EmemyPositionInfo;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, appending repeated fields
      /// and overwriting singular ones, so repeated input merges like MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
        // A zero tag with a field name comes from a name-based reader; the name is mapped to its
        // binary tag through the sorted tables, and unknown names are skipped as unknown fields.
        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_startCompetitionResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
          if(field_ordinal >= 0)
            tag = _startCompetitionResponseFieldTags[field_ordinal];
          else {
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            continue;
          }
        }
        switch (tag) {
          case 0: {
            // A zero tag without a name is not valid in the wire format, so parsing stops with an
            // exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group, and control goes
            // back to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            // Unrecognized fields go to ParseUnknownField and do not stop parsing.
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            break;
          }
          // Field 1 arrives either packed (wire type 2, tag 10) or as single varints (tag 8);
          // ReadInt32Array takes both forms.
          case 10:
          case 8: {
            input.ReadInt32Array(tag, field_name, result.myActorIds_);
            break;
          }
          case 24: {
            // ReadInt32 reports success, and that result becomes the presence flag.
            result.hasLastSec = input.ReadInt32(ref result.lastSec_);
            break;
          }
          case 34: {
            // Each element is parsed using OwnedCardInfo.DefaultInstance as a prototype and
            // appended to the list.
            input.ReadMessageArray(tag, field_name, result.ownedCardInfos_, global::com.norbelio.common.proto.client.OwnedCardInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            result.hasCompetitionSign = input.ReadString(ref result.competitionSign_);
            break;
          }
          case 82: {
            result.hasOwnerPositionInfo = input.ReadString(ref result.ownerPositionInfo_);
            break;
          }
          case 90: {
            result.hasEmemyPositionInfo = input.ReadString(ref result.ememyPositionInfo_);
            break;
          }
          // Tag 402 is field 50 as a length-delimited value, kept in a separate list from field 4.
          case 402: {
            input.ReadMessageArray(tag, field_name, result.ownedCardInfo_, global::com.norbelio.common.proto.client.OwnedCardInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Calls PrepareBuilder so the caller gets this Builder's private, mutable list; changes made
      /// through it go straight into the next build.
      /// </summary>
      public pbc::IPopsicleList<int> MyActorIdsList {
        get { return PrepareBuilder().myActorIds_; }
      }
      /// <summary>
      /// Reads result without copying, so count and index lookups never trigger the copy-on-write
      /// step.
      /// </summary>
      public int MyActorIdsCount {
        get { return result.MyActorIdsCount; }
      }
      public int GetMyActorIds(int index) {
        return result.GetMyActorIds(index);
      }
      /// <summary>
      /// An index outside the current list throws from the list itself; SetMyActorIds only replaces
      /// an element and never grows the list.
      /// </summary>
      public Builder SetMyActorIds(int index, int value) {
        PrepareBuilder();
        result.myActorIds_[index] = value;
        return this;
      }
      public Builder AddMyActorIds(int value) {
        PrepareBuilder();
        result.myActorIds_.Add(value);
        return this;
      }
      public Builder AddRangeMyActorIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.myActorIds_.Add(values);
        return this;
      }
      public Builder ClearMyActorIds() {
        PrepareBuilder();
        result.myActorIds_.Clear();
        return this;
      }
      
      public bool HasLastSec {
        get { return result.hasLastSec; }
      }
      public int LastSec {
        get { return result.LastSec; }
        set { SetLastSec(value); }
      }
      /// <summary>
      /// Sets the presence flag together with the value, so setting 0 still marks the field
      /// present.
      /// </summary>
      public Builder SetLastSec(int value) {
        PrepareBuilder();
        result.hasLastSec = true;
        result.lastSec_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is left out of writes and Equals.
      /// </summary>
      public Builder ClearLastSec() {
        PrepareBuilder();
        result.hasLastSec = false;
        result.lastSec_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfosList {
        get { return PrepareBuilder().ownedCardInfos_; }
      }
      public int OwnedCardInfosCount {
        get { return result.OwnedCardInfosCount; }
      }
      public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfos(int index) {
        return result.GetOwnedCardInfos(index);
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected call makes no copy and leaves the
      /// builder as it was.
      /// </summary>
      public Builder SetOwnedCardInfos(int index, global::com.norbelio.common.proto.client.OwnedCardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.ownedCardInfos_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built right away; later changes to builderForValue do not reach the
      /// stored element.
      /// </summary>
      public Builder SetOwnedCardInfos(int index, global::com.norbelio.common.proto.client.OwnedCardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.ownedCardInfos_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddOwnedCardInfos(global::com.norbelio.common.proto.client.OwnedCardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.ownedCardInfos_.Add(value);
        return this;
      }
      public Builder AddOwnedCardInfos(global::com.norbelio.common.proto.client.OwnedCardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.ownedCardInfos_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeOwnedCardInfos(scg::IEnumerable<global::com.norbelio.common.proto.client.OwnedCardInfo> values) {
        PrepareBuilder();
        result.ownedCardInfos_.Add(values);
        return this;
      }
      public Builder ClearOwnedCardInfos() {
        PrepareBuilder();
        result.ownedCardInfos_.Clear();
        return this;
      }
      
      public bool HasCompetitionSign {
        get { return result.hasCompetitionSign; }
      }
      public string CompetitionSign {
        get { return result.CompetitionSign; }
        set { SetCompetitionSign(value); }
      }
      /// <summary>
      /// Null is rejected because a present string field must have a value to write; "" is allowed
      /// and still counts as present.
      /// </summary>
      public Builder SetCompetitionSign(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCompetitionSign = true;
        result.competitionSign_ = value;
        return this;
      }
      /// <summary>
      /// Resets to "" with the flag cleared, the same state as a new message.
      /// </summary>
      public Builder ClearCompetitionSign() {
        PrepareBuilder();
        result.hasCompetitionSign = false;
        result.competitionSign_ = "";
        return this;
      }
      
      /// <summary>
      /// Like the field-4 list getter: it copies on first access and returns the live field-50
      /// list.
      /// </summary>
      public pbc::IPopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfoList {
        get { return PrepareBuilder().ownedCardInfo_; }
      }
      public int OwnedCardInfoCount {
        get { return result.OwnedCardInfoCount; }
      }
      public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfo(int index) {
        return result.GetOwnedCardInfo(index);
      }
      public Builder SetOwnedCardInfo(int index, global::com.norbelio.common.proto.client.OwnedCardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.ownedCardInfo_[index] = value;
        return this;
      }
      public Builder SetOwnedCardInfo(int index, global::com.norbelio.common.proto.client.OwnedCardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.ownedCardInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddOwnedCardInfo(global::com.norbelio.common.proto.client.OwnedCardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.ownedCardInfo_.Add(value);
        return this;
      }
      public Builder AddOwnedCardInfo(global::com.norbelio.common.proto.client.OwnedCardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.ownedCardInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values to the field-50 list in enumeration order.
      /// </summary>
      public Builder AddRangeOwnedCardInfo(scg::IEnumerable<global::com.norbelio.common.proto.client.OwnedCardInfo> values) {
        PrepareBuilder();
        result.ownedCardInfo_.Add(values);
        return this;
      }
      public Builder ClearOwnedCardInfo() {
        PrepareBuilder();
        result.ownedCardInfo_.Clear();
        return this;
      }
      
      public bool HasOwnerPositionInfo {
        get { return result.hasOwnerPositionInfo; }
      }
      public string OwnerPositionInfo {
        get { return result.OwnerPositionInfo; }
        set { SetOwnerPositionInfo(value); }
      }
      /// <summary>
      /// Same rule as CompetitionSign: null throws, and any other string marks field 10 present.
      /// </summary>
      public Builder SetOwnerPositionInfo(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOwnerPositionInfo = true;
        result.ownerPositionInfo_ = value;
        return this;
      }
      public Builder ClearOwnerPositionInfo() {
        PrepareBuilder();
        result.hasOwnerPositionInfo = false;
        result.ownerPositionInfo_ = "";
        return this;
      }
      
      public bool HasEmemyPositionInfo {
        get { return result.hasEmemyPositionInfo; }
      }
      public string EmemyPositionInfo {
        get { return result.EmemyPositionInfo; }
        set { SetEmemyPositionInfo(value); }
      }
      /// <summary>
      /// Same rule for field 11: null throws, and any other string marks it present.
      /// </summary>
      public Builder SetEmemyPositionInfo(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEmemyPositionInfo = true;
        result.ememyPositionInfo_ = value;
        return this;
      }
      /// <summary>
      /// Clears field 11, so it no longer appears in writes, hashing or Equals.
      /// </summary>
      public Builder ClearEmemyPositionInfo() {
        PrepareBuilder();
        result.hasEmemyPositionInfo = false;
        result.ememyPositionInfo_ = "";
        return this;
      }
    }
  }
  
}
