/*
 * Holds one protocol buffer message made of two lists of card messages, two lists of strings and
 * two optional sub-messages, and converts it to and from the protobuf wire format. A built message
 * is frozen, and all changes go through the nested copy-on-write Builder. Parsing runs a fresh
 * Builder through MergeFrom on the input, then BuildParsed returns the frozen result. WriteTo and
 * the stream reader share the field-name and tag arrays declared below, matched by index.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.norbelio.common.proto.client {
  public sealed class BecomeStartResponse : pb::GeneratedMessageLite<BecomeStartResponse, BecomeStartResponse.Builder> {
    /// <summary>
    /// Shared empty message: its lists are frozen and both sub-messages are unset. Builders start
    /// from it, and the typed MergeFrom returns at once when handed it, so it is never copied field
    /// by field.
    /// </summary>
    private static readonly BecomeStartResponse defaultInstance = new BecomeStartResponse().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal alphabetical order because the stream reader looks names up with
    /// Array.BinarySearch. Entry i pairs with the tag at the same index in the next array, and
    /// WriteTo picks names by index (index 3 is playerCardInfo). Adding a field means keeping the
    /// names, the tags and those indexes in step.
    /// </summary>
    private static readonly string[] _becomeStartResponseFieldNames = new string[] { "bossDrop", "monsterDrop", "ownedCardInfo", "playerCardInfo", "syncCouragePoint", "syncHeart" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 2 (length-delimited).
    /// For example, bossDrop, field 3, gives 3*8+2 = 26, and ownedCardInfo, field 50, gives 50*8+2
    /// = 402.
    /// </summary>
    private static readonly uint[] _becomeStartResponseFieldTags = new uint[] { 26, 18, 402, 10, 82, 74 };
    #region Constructors
    /// <summary>
    /// Private, so instances come only from DefaultInstance, the parse methods and the Builder.
    /// </summary>
    private BecomeStartResponse() { }
    #endregion
    
    public static BecomeStartResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BecomeStartResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override BecomeStartResponse ThisMessage {
      get { return this; }
    }

    static BecomeStartResponse() {
      // Reads the ClientProtocol descriptor and throws away the comparison result; the read forces
      // that class's static setup to run before this type is used.
      object.ReferenceEquals(global::com.norbelio.common.proto.client.ClientProtocol.Descriptor, null);
    }
    
    public const int PlayerCardInfoFieldNumber = 1;
    /// <summary>
    /// Repeated field 1. PlayerCardInfoList hands out this list itself; once MakeReadOnly has
    /// frozen it, it refuses changes, so a built message can't be altered through it.
    /// </summary>
    private pbc::PopsicleList<global::com.norbelio.common.proto.client.PlayerCardInfo> playerCardInfo_ = new pbc::PopsicleList<global::com.norbelio.common.proto.client.PlayerCardInfo>();
    public scg::IList<global::com.norbelio.common.proto.client.PlayerCardInfo> PlayerCardInfoList {
      get { return playerCardInfo_; }
    }
    public int PlayerCardInfoCount {
      get { return playerCardInfo_.Count; }
    }
    public global::com.norbelio.common.proto.client.PlayerCardInfo GetPlayerCardInfo(int index) {
      return playerCardInfo_[index];
    }
    
    public const int MonsterDropFieldNumber = 2;
    private pbc::PopsicleList<string> monsterDrop_ = new pbc::PopsicleList<string>();
    /// <summary>
    /// String lists are handed out through a read-only wrapper, unlike the message lists above and
    /// below.
    /// </summary>
    public scg::IList<string> MonsterDropList {
      get { return pbc::Lists.AsReadOnly(monsterDrop_); }
    }
    public int MonsterDropCount {
      get { return monsterDrop_.Count; }
    }
    public string GetMonsterDrop(int index) {
      return monsterDrop_[index];
    }
    
    public const int BossDropFieldNumber = 3;
    private pbc::PopsicleList<string> bossDrop_ = new pbc::PopsicleList<string>();
    public scg::IList<string> BossDropList {
      get { return pbc::Lists.AsReadOnly(bossDrop_); }
    }
    public int BossDropCount {
      get { return bossDrop_.Count; }
    }
    public string GetBossDrop(int index) {
      return bossDrop_[index];
    }
    
    /// <summary>
    /// Optional sub-message field 9. hasSyncHeart, not a null check, records whether it was set.
    /// </summary>
    public const int SyncHeartFieldNumber = 9;
    private bool hasSyncHeart;
    private global::com.norbelio.common.proto.client.SyncHeart syncHeart_;
    public bool HasSyncHeart {
      get { return hasSyncHeart; }
    }
    /// <summary>
    /// Never returns null: when the field is unset it yields SyncHeart.DefaultInstance, so use
    /// HasSyncHeart to tell an absent value from an empty one.
    /// </summary>
    public global::com.norbelio.common.proto.client.SyncHeart SyncHeart {
      get { return syncHeart_ ?? global::com.norbelio.common.proto.client.SyncHeart.DefaultInstance; }
    }
    
    public const int SyncCouragePointFieldNumber = 10;
    private bool hasSyncCouragePoint;
    private global::com.norbelio.common.proto.client.SyncCouragePoint syncCouragePoint_;
    public bool HasSyncCouragePoint {
      get { return hasSyncCouragePoint; }
    }
    public global::com.norbelio.common.proto.client.SyncCouragePoint SyncCouragePoint {
      get { return syncCouragePoint_ ?? global::com.norbelio.common.proto.client.SyncCouragePoint.DefaultInstance; }
    }
    
    /// <summary>
    /// Field number 50 needs a two-byte tag on the wire, unlike the other fields here.
    /// </summary>
    public const int OwnedCardInfoFieldNumber = 50;
    private pbc::PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfo_ = new pbc::PopsicleList<global::com.norbelio.common.proto.client.OwnedCardInfo>();
    public scg::IList<global::com.norbelio.common.proto.client.OwnedCardInfo> OwnedCardInfoList {
      get { return ownedCardInfo_; }
    }
    public int OwnedCardInfoCount {
      get { return ownedCardInfo_.Count; }
    }
    public global::com.norbelio.common.proto.client.OwnedCardInfo GetOwnedCardInfo(int index) {
      return ownedCardInfo_[index];
    }
    
    /// <summary>
    /// No required fields are checked, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes the fields in ascending field-number order, and writes each one only when it holds
    /// data, so an empty list or an unset sub-message adds nothing to the output. Each name
    /// argument comes from the names array by its index.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _becomeStartResponseFieldNames;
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
        output.WriteMessage(9, field_names[5], SyncHeart);
      }
      if (hasSyncCouragePoint) {
        output.WriteMessage(10, field_names[4], SyncCouragePoint);
      }
      if (ownedCardInfo_.Count > 0) {
        output.WriteMessageArray(50, field_names[2], ownedCardInfo_);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums the encoded length of every field and stores it in memoizedSerializedSize, so later
    /// calls return the stored value without walking the lists again.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        foreach (global::com.norbelio.common.proto.client.PlayerCardInfo element in PlayerCardInfoList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        {
          int dataSize = 0;
          foreach (string element in MonsterDropList) {
            // Strings are sized without their tags here; the next lines then add one byte per
            // element, because tag 18 fits in a single varint byte. For example, monsterDrop
            // ["ab","c"] gives (1+2)+(1+1) = 5 data bytes plus 2 tag bytes = 7.
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          size += 1 * monsterDrop_.Count;
        }
        {
          int dataSize = 0;
          foreach (string element in BossDropList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          // Tag 26 also fits in one byte, so each bossDrop element adds exactly one tag byte.
          size += 1 * bossDrop_.Count;
        }
        if (hasSyncHeart) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, SyncHeart);
        }
        if (hasSyncCouragePoint) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, SyncCouragePoint);
        }
        // ComputeMessageSize includes the tag, and for field 50 (tag 402) the tag takes two varint
        // bytes.
        foreach (global::com.norbelio.common.proto.client.OwnedCardInfo element in OwnedCardInfoList) {
          size += pb::CodedOutputStream.ComputeMessageSize(50, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in every list element and each set sub-message. XOR
    /// ignores order, so lists with the same items in a different order hash alike while Equals
    /// still tells them apart; equal messages always get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach (global::com.norbelio.common.proto.client.PlayerCardInfo i in playerCardInfo_)
        hash ^= i.GetHashCode();
      foreach (string i in monsterDrop_)
        hash ^= i.GetHashCode();
      foreach (string i in bossDrop_)
        hash ^= i.GetHashCode();
      if (hasSyncHeart) hash ^= syncHeart_.GetHashCode();
      if (hasSyncCouragePoint) hash ^= syncCouragePoint_.GetHashCode();
      foreach (global::com.norbelio.common.proto.client.OwnedCardInfo i in ownedCardInfo_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Compares the lists element by element and in order, and compares sub-messages only when both
    /// sides have them set. A message whose SyncHeart was set to an empty value therefore differs
    /// from one where it is unset.
    /// </summary>
    public override bool Equals(object obj) {
      BecomeStartResponse other = obj as BecomeStartResponse;
      if (other == null) return false;
      if (playerCardInfo_.Count != other.playerCardInfo_.Count) return false;
      for (int ix=0; ix < playerCardInfo_.Count; ix++)
        if (!playerCardInfo_[ix].Equals(other.playerCardInfo_[ix])) return false;
      if (monsterDrop_.Count != other.monsterDrop_.Count) return false;
      for (int ix=0; ix < monsterDrop_.Count; ix++)
        if (!monsterDrop_[ix].Equals(other.monsterDrop_[ix])) return false;
      if (bossDrop_.Count != other.bossDrop_.Count) return false;
      for (int ix=0; ix < bossDrop_.Count; ix++)
        if (!bossDrop_[ix].Equals(other.bossDrop_[ix])) return false;
      if (hasSyncHeart != other.hasSyncHeart || (hasSyncHeart && !syncHeart_.Equals(other.syncHeart_))) return false;
      if (hasSyncCouragePoint != other.hasSyncCouragePoint || (hasSyncCouragePoint && !syncCouragePoint_.Equals(other.syncCouragePoint_))) return false;
      if (ownedCardInfo_.Count != other.ownedCardInfo_.Count) return false;
      for (int ix=0; ix < ownedCardInfo_.Count; ix++)
        if (!ownedCardInfo_[ix].Equals(other.ownedCardInfo_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Every ParseFrom overload runs a fresh builder through the matching MergeFrom and finishes
    /// with BuildParsed, so the returned message is frozen.
    /// </summary>
    public static BecomeStartResponse ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message bytes, so several messages
    /// can follow one another in one stream.
    /// </summary>
    public static BecomeStartResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BecomeStartResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static BecomeStartResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the four lists in place and returns the same object. The two sub-message fields have
    /// no list to freeze and change only through a Builder, which copies first.
    /// </summary>
    private BecomeStartResponse MakeReadOnly() {
      playerCardInfo_.MakeReadOnly();
      monsterDrop_.MakeReadOnly();
      bossDrop_.MakeReadOnly();
      ownedCardInfo_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// CreateBuilder() starts from the empty default, while CreateBuilder(prototype) and ToBuilder
    /// share the given message until the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BecomeStartResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<BecomeStartResponse, Builder> {
      /// <summary>
      /// True while result may be shared with other holders and must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private BecomeStartResponse result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BecomeStartResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Makes result private before any change by creating an empty message and merging the old
      /// one into it. When the old one is DefaultInstance, the merge returns at once and the new
      /// copy stays empty. Once resultIsReadOnly is false, later calls return result as it is.
      /// </summary>
      private BecomeStartResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          BecomeStartResponse original = result;
          result = new BecomeStartResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so the base class always gets a private, writable copy.
      /// </summary>
      protected override BecomeStartResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of emptying the lists, so a message built
      /// earlier keeps its contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can stay shared with the clone. A private one is copied by merging it into
      /// a new builder, so the two builders never change the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override BecomeStartResponse DefaultInstanceForType {
        get { return global::com.norbelio.common.proto.client.BecomeStartResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and marks it shared, so the next change on this builder makes a new copy
      /// instead of altering the returned message. Calling it twice with no change in between
      /// returns the same instance.
      /// </summary>
      public override BecomeStartResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type go to the base class merge; this type takes the typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is BecomeStartResponse) {
          return MergeFrom((BecomeStartResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Appends repeated fields after the existing ones: merging a message with 2 player cards
      /// into a builder holding 1 gives 3. Set sub-messages are combined through MergeSyncHeart and
      /// MergeSyncCouragePoint rather than replaced.
      /// </summary>
      public override Builder MergeFrom(BecomeStartResponse other) {
        // Merging the empty default would change nothing, so returning here also skips a needless
        // copy.
        if (other == global::com.norbelio.common.proto.client.BecomeStartResponse.DefaultInstance) return this;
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
        if (other.HasSyncCouragePoint) {
          MergeSyncCouragePoint(other.SyncCouragePoint);
        }
        if (other.ownedCardInfo_.Count != 0) {
          result.ownedCardInfo_.Add(other.ownedCardInfo_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each known field is appended
      /// to or merged into result, and anything else goes to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
        // A zero tag with a name comes from a reader that reports fields by name, and the name is
        // mapped to its tag. For example, "syncHeart" sits at index 5 and becomes 74; an unknown
        // name is skipped.
        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_becomeStartResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
          if(field_ordinal >= 0)
            tag = _becomeStartResponseFieldTags[field_ordinal];
          else {
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            continue;
          }
        }
        switch (tag) {
          // A zero tag that is still zero after the name lookup is invalid and aborts parsing.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes an enclosing group, so parsing stops here and hands control
            // back.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            break;
          }
          case 10: {
            // Each occurrence of tag 10 adds elements to the list instead of replacing it.
            input.ReadMessageArray(tag, field_name, result.playerCardInfo_, global::com.norbelio.common.proto.client.PlayerCardInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            input.ReadStringArray(tag, field_name, result.monsterDrop_);
            break;
          }
          case 26: {
            input.ReadStringArray(tag, field_name, result.bossDrop_);
            break;
          }
          case 74: {
            // If a SyncHeart is already set, the new bytes are merged onto it, so a field that
            // arrives twice combines both occurrences. Assigning through the property also sets
            // hasSyncHeart.
            global::com.norbelio.common.proto.client.SyncHeart.Builder subBuilder = global::com.norbelio.common.proto.client.SyncHeart.CreateBuilder();
            if (result.hasSyncHeart) {
              subBuilder.MergeFrom(SyncHeart);
            }
            input.ReadMessage(subBuilder, extensionRegistry);
            SyncHeart = subBuilder.BuildPartial();
            break;
          }
          case 82: {
            // Same merge-onto-existing rule as tag 74, applied to SyncCouragePoint.
            global::com.norbelio.common.proto.client.SyncCouragePoint.Builder subBuilder = global::com.norbelio.common.proto.client.SyncCouragePoint.CreateBuilder();
            if (result.hasSyncCouragePoint) {
              subBuilder.MergeFrom(SyncCouragePoint);
            }
            input.ReadMessage(subBuilder, extensionRegistry);
            SyncCouragePoint = subBuilder.BuildPartial();
            break;
          }
          case 402: {
            input.ReadMessageArray(tag, field_name, result.ownedCardInfo_, global::com.norbelio.common.proto.client.OwnedCardInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
        }
        return this;
      }
      
      
      /// <summary>
      /// Returns the builder's own mutable list after making it private, so edits made through it
      /// go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::com.norbelio.common.proto.client.PlayerCardInfo> PlayerCardInfoList {
        get { return PrepareBuilder().playerCardInfo_; }
      }
      /// <summary>
      /// Counts and items are read from result directly and don't trigger a copy.
      /// </summary>
      public int PlayerCardInfoCount {
        get { return result.PlayerCardInfoCount; }
      }
      public global::com.norbelio.common.proto.client.PlayerCardInfo GetPlayerCardInfo(int index) {
        return result.GetPlayerCardInfo(index);
      }
      /// <summary>
      /// Replaces an existing element rather than appending, so index must fall within the current
      /// count.
      /// </summary>
      public Builder SetPlayerCardInfo(int index, global::com.norbelio.common.proto.client.PlayerCardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.playerCardInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the time of this call.
      /// </summary>
      public Builder SetPlayerCardInfo(int index, global::com.norbelio.common.proto.client.PlayerCardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.playerCardInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPlayerCardInfo(global::com.norbelio.common.proto.client.PlayerCardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.playerCardInfo_.Add(value);
        return this;
      }
      public Builder AddPlayerCardInfo(global::com.norbelio.common.proto.client.PlayerCardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.playerCardInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the items of values in order after the existing ones.
      /// </summary>
      public Builder AddRangePlayerCardInfo(scg::IEnumerable<global::com.norbelio.common.proto.client.PlayerCardInfo> values) {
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
      /// Calls PrepareBuilder, so the returned list is the builder's writable copy, not the
      /// read-only wrapper the message exposes.
      /// </summary>
      public pbc::IPopsicleList<string> MonsterDropList {
        get { return PrepareBuilder().monsterDrop_; }
      }
      public int MonsterDropCount {
        get { return result.MonsterDropCount; }
      }
      public string GetMonsterDrop(int index) {
        return result.GetMonsterDrop(index);
      }
      public Builder SetMonsterDrop(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.monsterDrop_[index] = value;
        return this;
      }
      public Builder AddMonsterDrop(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.monsterDrop_.Add(value);
        return this;
      }
      public Builder AddRangeMonsterDrop(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.monsterDrop_.Add(values);
        return this;
      }
      public Builder ClearMonsterDrop() {
        PrepareBuilder();
        result.monsterDrop_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<string> BossDropList {
        get { return PrepareBuilder().bossDrop_; }
      }
      public int BossDropCount {
        get { return result.BossDropCount; }
      }
      public string GetBossDrop(int index) {
        return result.GetBossDrop(index);
      }
      public Builder SetBossDrop(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bossDrop_[index] = value;
        return this;
      }
      public Builder AddBossDrop(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bossDrop_.Add(value);
        return this;
      }
      public Builder AddRangeBossDrop(scg::IEnumerable<string> values) {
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
      public global::com.norbelio.common.proto.client.SyncHeart SyncHeart {
        get { return result.SyncHeart; }
        set { SetSyncHeart(value); }
      }
      /// <summary>
      /// Replaces any earlier SyncHeart outright; MergeSyncHeart combines values instead.
      /// </summary>
      public Builder SetSyncHeart(global::com.norbelio.common.proto.client.SyncHeart value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSyncHeart = true;
        result.syncHeart_ = value;
        return this;
      }
      public Builder SetSyncHeart(global::com.norbelio.common.proto.client.SyncHeart.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSyncHeart = true;
        result.syncHeart_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default SyncHeart is already set, the incoming value is merged into a copy of
      /// it; otherwise the incoming value replaces the field. Either way, the field ends up marked
      /// as set.
      /// </summary>
      public Builder MergeSyncHeart(global::com.norbelio.common.proto.client.SyncHeart value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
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
      /// Setting the field to null makes the getter fall back to SyncHeart.DefaultInstance.
      /// </summary>
      public Builder ClearSyncHeart() {
        PrepareBuilder();
        result.hasSyncHeart = false;
        result.syncHeart_ = null;
        return this;
      }

      public bool HasSyncCouragePoint {
        get { return result.hasSyncCouragePoint; }
      }
      public global::com.norbelio.common.proto.client.SyncCouragePoint SyncCouragePoint {
        get { return result.SyncCouragePoint; }
        set { SetSyncCouragePoint(value); }
      }
      public Builder SetSyncCouragePoint(global::com.norbelio.common.proto.client.SyncCouragePoint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSyncCouragePoint = true;
        result.syncCouragePoint_ = value;
        return this;
      }
      public Builder SetSyncCouragePoint(global::com.norbelio.common.proto.client.SyncCouragePoint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSyncCouragePoint = true;
        result.syncCouragePoint_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge-or-replace rule as MergeSyncHeart: an existing non-default value absorbs the
      /// incoming one, and otherwise the incoming one is stored.
      /// </summary>
      public Builder MergeSyncCouragePoint(global::com.norbelio.common.proto.client.SyncCouragePoint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSyncCouragePoint &&
            result.syncCouragePoint_ != global::com.norbelio.common.proto.client.SyncCouragePoint.DefaultInstance) {
            result.syncCouragePoint_ = global::com.norbelio.common.proto.client.SyncCouragePoint.CreateBuilder(result.syncCouragePoint_).MergeFrom(value).BuildPartial();
        } else {
          result.syncCouragePoint_ = value;
        }
        result.hasSyncCouragePoint = true;
        return this;
      }
      /// <summary>
      /// Unsets the field, after which the getter returns SyncCouragePoint.DefaultInstance.
      /// </summary>
      public Builder ClearSyncCouragePoint() {
        PrepareBuilder();
        result.hasSyncCouragePoint = false;
        result.syncCouragePoint_ = null;
        return this;
      }
      
      /// <summary>
      /// Like PlayerCardInfoList, hands out the live list after PrepareBuilder, so changes made
      /// through it land in the message being built.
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
      /// <summary>
      /// Replaces the element at index, which must already exist.
      /// </summary>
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
      public Builder AddRangeOwnedCardInfo(scg::IEnumerable<global::com.norbelio.common.proto.client.OwnedCardInfo> values) {
        PrepareBuilder();
        result.ownedCardInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the builder's private copy, so messages already built keep their entries.
      /// </summary>
      public Builder ClearOwnedCardInfo() {
        PrepareBuilder();
        result.ownedCardInfo_.Clear();
        return this;
      }
    }
  }
  
}
