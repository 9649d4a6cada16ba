/*
 * Holds one guild's battle result as a read-only protocol buffer message, with a nested Builder
 * that is the only way to create or change one. A Builder starts from a shared message, either the
 * empty default or a prototype, and copies it into a private instance on the first write. Building
 * hands that instance out and marks it read-only, so a later write copies again. Every field has a
 * presence flag. Writing, size, hashing, equality and merging all skip fields whose flag is off,
 * and parsing accepts either numeric wire tags or field names.
 */
using pb = global::Google.ProtocolBuffers;

namespace com.norbelio.common.proto.client {
  #pragma warning disable 1591, 0612
  #region Messages
  /// <summary>
  /// The constructor is private, so callers get instances only through DefaultInstance, the
  /// ParseFrom methods or a Builder. Nothing outside the nested Builder assigns the backing fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public sealed class GuildBattleReport : pb::GeneratedMessageLite<GuildBattleReport, GuildBattleReport.Builder> {
    private GuildBattleReport() { }
    /// <summary>
    /// The empty message, with every presence flag false. New and cleared builders share it until
    /// their first write. Builder.MergeFrom treats it by reference as a no-op source.
    /// </summary>
    private static readonly GuildBattleReport defaultInstance = new GuildBattleReport().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because Builder.MergeFrom finds names with Array.BinarySearch.
    /// For example, "guildScore" sorts before "guildheroTotalFightNum" because 'S' is below 'h'. A
    /// new name must go in at its sorted place, with its tag at the same index below.
    /// </summary>
    private static readonly string[] _guildBattleReportFieldNames = new string[] { "guildId", "guildLevel", "guildName", "guildScore", "guildheroTotalFightNum", "icon", "iconBorder", "isWin", "killCount", "occupiedPointCount", "ranking", "zoneId" };
    /// <summary>
    /// Parallel to the name array: each entry is field number shifted left by three, ORed with the
    /// wire type. So "zoneId" (field 1, varint) maps to 8, and "guildName" (field 4,
    /// length-delimited) maps to 4*8+2 = 34.
    /// </summary>
    private static readonly uint[] _guildBattleReportFieldTags = new uint[] { 16, 24, 34, 48, 72, 58, 66, 96, 88, 80, 40, 8 };

    public static GuildBattleReport DefaultInstance {
      get { return defaultInstance; }
    }
    public override GuildBattleReport DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override GuildBattleReport ThisMessage {
      get { return this; }
    }

    public const int ZoneIdFieldNumber = 1;
    /// <summary>
    /// Each field keeps a presence flag beside its value. While the flag is false, the value holds
    /// its default (0, false or "") and the field is left out of writing, size, hash and equality.
    /// </summary>
    private bool hasZoneId;
    private int zoneId_;
    public bool HasZoneId {
      get { return hasZoneId; }
    }
    public int ZoneId {
      get { return zoneId_; }
    }

    public const int GuildIdFieldNumber = 2;
    private bool hasGuildId;
    private int guildId_;
    public bool HasGuildId {
      get { return hasGuildId; }
    }
    public int GuildId {
      get { return guildId_; }
    }

    public const int GuildLevelFieldNumber = 3;
    private bool hasGuildLevel;
    private int guildLevel_;
    public bool HasGuildLevel {
      get { return hasGuildLevel; }
    }
    public int GuildLevel {
      get { return guildLevel_; }
    }

    public const int GuildNameFieldNumber = 4;
    private bool hasGuildName;
    /// <summary>
    /// Starts as "" rather than null, so GuildName returns an empty string when the field was never
    /// set. HasGuildName is what tells unset apart from an explicit empty name.
    /// </summary>
    private string guildName_ = "";
    public bool HasGuildName {
      get { return hasGuildName; }
    }
    public string GuildName {
      get { return guildName_; }
    }

    public const int RankingFieldNumber = 5;
    private bool hasRanking;
    private int ranking_;
    public bool HasRanking {
      get { return hasRanking; }
    }
    public int Ranking {
      get { return ranking_; }
    }

    public const int GuildScoreFieldNumber = 6;
    private bool hasGuildScore;
    private int guildScore_;
    public bool HasGuildScore {
      get { return hasGuildScore; }
    }
    public int GuildScore {
      get { return guildScore_; }
    }

    public const int IconFieldNumber = 7;
    private bool hasIcon;
    private string icon_ = "";
    public bool HasIcon {
      get { return hasIcon; }
    }
    public string Icon {
      get { return icon_; }
    }

    public const int IconBorderFieldNumber = 8;
    private bool hasIconBorder;
    private string iconBorder_ = "";
    public bool HasIconBorder {
      get { return hasIconBorder; }
    }
    public string IconBorder {
      get { return iconBorder_; }
    }

    public const int GuildheroTotalFightNumFieldNumber = 9;
    private bool hasGuildheroTotalFightNum;
    /// <summary>
    /// The only 64-bit field. It is written with WriteInt64, sized with ComputeInt64Size and read
    /// under tag 72 (field 9, varint).
    /// </summary>
    private long guildheroTotalFightNum_;
    public bool HasGuildheroTotalFightNum {
      get { return hasGuildheroTotalFightNum; }
    }
    public long GuildheroTotalFightNum {
      get { return guildheroTotalFightNum_; }
    }

    public const int OccupiedPointCountFieldNumber = 10;
    private bool hasOccupiedPointCount;
    private int occupiedPointCount_;
    public bool HasOccupiedPointCount {
      get { return hasOccupiedPointCount; }
    }
    public int OccupiedPointCount {
      get { return occupiedPointCount_; }
    }

    public const int KillCountFieldNumber = 11;
    private bool hasKillCount;
    private int killCount_;
    public bool HasKillCount {
      get { return hasKillCount; }
    }
    public int KillCount {
      get { return killCount_; }
    }

    public const int IsWinFieldNumber = 12;
    private bool hasIsWin;
    private bool isWin_;
    public bool HasIsWin {
      get { return hasIsWin; }
    }
    public bool IsWin {
      get { return isWin_; }
    }

    /// <summary>
    /// Always reports true because no field here is required, so building or parsing never fails
    /// for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields in field-number order. Each name comes from the sorted name array by
    /// its sorted position, not its field number: field 1 uses field_names[11] ("zoneId") and field
    /// 2 uses field_names[0] ("guildId"). Streams that key on names get the right label that way.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _guildBattleReportFieldNames;
      if (hasZoneId) {
        output.WriteInt32(1, field_names[11], ZoneId);
      }
      if (hasGuildId) {
        output.WriteInt32(2, field_names[0], GuildId);
      }
      if (hasGuildLevel) {
        output.WriteInt32(3, field_names[1], GuildLevel);
      }
      if (hasGuildName) {
        output.WriteString(4, field_names[2], GuildName);
      }
      if (hasRanking) {
        output.WriteInt32(5, field_names[10], Ranking);
      }
      if (hasGuildScore) {
        output.WriteInt32(6, field_names[3], GuildScore);
      }
      if (hasIcon) {
        output.WriteString(7, field_names[5], Icon);
      }
      if (hasIconBorder) {
        output.WriteString(8, field_names[6], IconBorder);
      }
      if (hasGuildheroTotalFightNum) {
        output.WriteInt64(9, field_names[4], GuildheroTotalFightNum);
      }
      if (hasOccupiedPointCount) {
        output.WriteInt32(10, field_names[9], OccupiedPointCount);
      }
      if (hasKillCount) {
        output.WriteInt32(11, field_names[8], KillCount);
      }
      if (hasIsWin) {
        output.WriteBool(12, field_names[7], IsWin);
      }
    }
    
    /// <summary>
    /// -1 marks "not yet computed". A message with no fields set has a true size of 0, so 0 cannot
    /// serve as the marker.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums the tag-plus-value size of each present field. With only ZoneId = 5 set, the size is 1
    /// byte of tag plus 1 byte of varint = 2. A negative int32 such as Ranking = -1 costs 10 value
    /// bytes, because protobuf sign-extends it to 64 bits.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasZoneId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, ZoneId);
        }
        if (hasGuildId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, GuildId);
        }
        if (hasGuildLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, GuildLevel);
        }
        if (hasGuildName) {
          size += pb::CodedOutputStream.ComputeStringSize(4, GuildName);
        }
        if (hasRanking) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, Ranking);
        }
        if (hasGuildScore) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, GuildScore);
        }
        if (hasIcon) {
          size += pb::CodedOutputStream.ComputeStringSize(7, Icon);
        }
        if (hasIconBorder) {
          size += pb::CodedOutputStream.ComputeStringSize(8, IconBorder);
        }
        if (hasGuildheroTotalFightNum) {
          size += pb::CodedOutputStream.ComputeInt64Size(9, GuildheroTotalFightNum);
        }
        if (hasOccupiedPointCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(10, OccupiedPointCount);
        }
        if (hasKillCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(11, KillCount);
        }
        if (hasIsWin) {
          size += pb::CodedOutputStream.ComputeBoolSize(12, IsWin);
        }
        // The cached value is returned on every later read, so it relies on the message not
        // changing after this first computation.
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each present field. Unset fields add
    /// nothing, so messages that Equals judges equal produce the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasZoneId) hash ^= ZoneId.GetHashCode();
      if (hasGuildId) hash ^= GuildId.GetHashCode();
      if (hasGuildLevel) hash ^= GuildLevel.GetHashCode();
      if (hasGuildName) hash ^= GuildName.GetHashCode();
      if (hasRanking) hash ^= Ranking.GetHashCode();
      if (hasGuildScore) hash ^= GuildScore.GetHashCode();
      if (hasIcon) hash ^= Icon.GetHashCode();
      if (hasIconBorder) hash ^= IconBorder.GetHashCode();
      if (hasGuildheroTotalFightNum) hash ^= GuildheroTotalFightNum.GetHashCode();
      if (hasOccupiedPointCount) hash ^= OccupiedPointCount.GetHashCode();
      if (hasKillCount) hash ^= KillCount.GetHashCode();
      if (hasIsWin) hash ^= IsWin.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages match only when every presence flag agrees. Values are compared only for
    /// present fields, so an unset ZoneId and an explicitly set ZoneId of 0 are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      GuildBattleReport other = obj as GuildBattleReport;
      if (other == null) return false;
      if (hasZoneId != other.hasZoneId || (hasZoneId && !ZoneId.Equals(other.ZoneId))) return false;
      if (hasGuildId != other.hasGuildId || (hasGuildId && !GuildId.Equals(other.GuildId))) return false;
      if (hasGuildLevel != other.hasGuildLevel || (hasGuildLevel && !GuildLevel.Equals(other.GuildLevel))) return false;
      if (hasGuildName != other.hasGuildName || (hasGuildName && !GuildName.Equals(other.GuildName))) return false;
      if (hasRanking != other.hasRanking || (hasRanking && !Ranking.Equals(other.Ranking))) return false;
      if (hasGuildScore != other.hasGuildScore || (hasGuildScore && !GuildScore.Equals(other.GuildScore))) return false;
      if (hasIcon != other.hasIcon || (hasIcon && !Icon.Equals(other.Icon))) return false;
      if (hasIconBorder != other.hasIconBorder || (hasIconBorder && !IconBorder.Equals(other.IconBorder))) return false;
      if (hasGuildheroTotalFightNum != other.hasGuildheroTotalFightNum || (hasGuildheroTotalFightNum && !GuildheroTotalFightNum.Equals(other.GuildheroTotalFightNum))) return false;
      if (hasOccupiedPointCount != other.hasOccupiedPointCount || (hasOccupiedPointCount && !OccupiedPointCount.Equals(other.OccupiedPointCount))) return false;
      if (hasKillCount != other.hasKillCount || (hasKillCount && !KillCount.Equals(other.KillCount))) return false;
      if (hasIsWin != other.hasIsWin || (hasIsWin && !IsWin.Equals(other.IsWin))) return false;
      return true;
    }
    
    /// <summary>
    /// Each overload creates a fresh Builder, merges the input into it and finishes with
    /// BuildParsed. The result is a new read-only message. Fields absent from the input keep their
    /// defaults, with their flags false.
    /// </summary>
    public static GuildBattleReport ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then only that many bytes as the message. Several
    /// messages can then be read one after another from a single stream.
    /// </summary>
    public static GuildBattleReport ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GuildBattleReport ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GuildBattleReport ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged, since every field is a scalar or string with nothing to
    /// freeze. Read-only status is tracked by the builder's resultIsReadOnly flag, not by the
    /// message.
    /// </summary>
    private GuildBattleReport MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first write. Editing it therefore never
    /// changes this instance.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GuildBattleReport prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
    public sealed class Builder : pb::GeneratedBuilderLite<GuildBattleReport, Builder> {
      
      /// <summary>
      /// While resultIsReadOnly is true, result may be the shared default or a message already
      /// handed to a caller, so it must not be written. PrepareBuilder swaps in a private copy
      /// first.
      /// </summary>
      private bool resultIsReadOnly;
      private GuildBattleReport result;

      /// <summary>
      /// No message is allocated up front. The first setter or merge triggers the copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it. That sharing is only sound because the flag
      /// forces a copy before any write.
      /// </summary>
      internal Builder(GuildBattleReport cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) runs. MergeFrom itself
      /// calls PrepareBuilder, so clearing the flag afterwards would recurse without end. When
      /// original is the default instance, MergeFrom returns at once, leaving a fresh empty
      /// message.
      /// </summary>
      private GuildBattleReport PrepareBuilder() {
        if (resultIsReadOnly) {
          GuildBattleReport original = result;
          result = new GuildBattleReport();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get {
          return result.IsInitialized;
        }
      }
      
      /// <summary>
      /// The base builder writes through this property, so reaching it always yields a private,
      /// writable copy.
      /// </summary>
      protected override GuildBattleReport MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the private copy and points back at the shared default without allocating. The next
      /// write starts from an empty message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, since neither will write it without
      /// copying. A writable one is copied, so the two builders never write the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override GuildBattleReport DefaultInstanceForType {
        get { return global::com.norbelio.common.proto.client.GuildBattleReport.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result read-only before returning it. A later setter on this builder then copies
      /// instead of changing the returned message. For example, SetZoneId(1), build, then
      /// SetZoneId(2) leaves the built message at 1.
      /// </summary>
      public override GuildBattleReport BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the base implementation. Only a GuildBattleReport takes
      /// the field-by-field path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GuildBattleReport) {
          return MergeFrom((GuildBattleReport) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites only the fields present in other. A field unset there keeps this builder's
      /// current value, and repeated merges end with the last present value.
      /// </summary>
      public override Builder MergeFrom(GuildBattleReport other) {
        // A reference check that skips all work, including the copy in PrepareBuilder, when
        // merging the empty default.
        if (other == global::com.norbelio.common.proto.client.GuildBattleReport.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasZoneId) {
          ZoneId = other.ZoneId;
        }
        if (other.HasGuildId) {
          GuildId = other.GuildId;
        }
        if (other.HasGuildLevel) {
          GuildLevel = other.GuildLevel;
        }
        if (other.HasGuildName) {
          GuildName = other.GuildName;
        }
        if (other.HasRanking) {
          Ranking = other.Ranking;
        }
        if (other.HasGuildScore) {
          GuildScore = other.GuildScore;
        }
        if (other.HasIcon) {
          Icon = other.Icon;
        }
        if (other.HasIconBorder) {
          IconBorder = other.IconBorder;
        }
        if (other.HasGuildheroTotalFightNum) {
          GuildheroTotalFightNum = other.GuildheroTotalFightNum;
        }
        if (other.HasOccupiedPointCount) {
          OccupiedPointCount = other.OccupiedPointCount;
        }
        if (other.HasKillCount) {
          KillCount = other.KillCount;
        }
        if (other.HasIsWin) {
          IsWin = other.IsWin;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream reports none are left, storing each known field and handing
      /// unknown ones to ParseUnknownField. The same field read twice keeps the later value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 paired with a name comes from a stream that identifies fields by name. The name
          // is turned into its wire tag through the parallel arrays, so the switch below handles
          // both kinds of input the same way.
          if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_guildBattleReportFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _guildBattleReportFieldTags[field_ordinal];
            else {
              // An unrecognised name is passed on as unknown. The loop then continues, so it never
              // reaches the switch with tag 0.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no name is never valid on the wire, so parsing stops with an exception
              // rather than looping on it.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message.
              // Returning here leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Each read returns whether it produced a value, and that result sets the presence
              // flag. Tag 8 is field 1 with wire type 0.
              result.hasZoneId = input.ReadInt32(ref result.zoneId_);
              break;
            }
            case 16: {
              result.hasGuildId = input.ReadInt32(ref result.guildId_);
              break;
            }
            case 24: {
              result.hasGuildLevel = input.ReadInt32(ref result.guildLevel_);
              break;
            }
            case 34: {
              // Tag 34 is field 4, length-delimited: a varint byte count followed by the UTF-8
              // text.
              result.hasGuildName = input.ReadString(ref result.guildName_);
              break;
            }
            case 40: {
              result.hasRanking = input.ReadInt32(ref result.ranking_);
              break;
            }
            case 48: {
              result.hasGuildScore = input.ReadInt32(ref result.guildScore_);
              break;
            }
            case 58: {
              result.hasIcon = input.ReadString(ref result.icon_);
              break;
            }
            case 66: {
              result.hasIconBorder = input.ReadString(ref result.iconBorder_);
              break;
            }
            case 72: {
              result.hasGuildheroTotalFightNum = input.ReadInt64(ref result.guildheroTotalFightNum_);
              break;
            }
            case 80: {
              result.hasOccupiedPointCount = input.ReadInt32(ref result.occupiedPointCount_);
              break;
            }
            case 88: {
              result.hasKillCount = input.ReadInt32(ref result.killCount_);
              break;
            }
            case 96: {
              // Tag 96 is field 12 as a varint: 0 reads as false and any other value as true.
              result.hasIsWin = input.ReadBool(ref result.isWin_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly without calling PrepareBuilder, so reading never
      /// forces a copy.
      /// </summary>
      public bool HasZoneId {
        get { return result.hasZoneId; }
      }
      public int ZoneId {
        get { return result.ZoneId; }
        set { SetZoneId(value); }
      }
      /// <summary>
      /// Every setter calls PrepareBuilder first, so a value never lands in the shared default or
      /// in a message already built.
      /// </summary>
      public Builder SetZoneId(int value) {
        PrepareBuilder();
        result.hasZoneId = true;
        result.zoneId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so the getter returns 0 and the field drops
      /// out of writing and equality.
      /// </summary>
      public Builder ClearZoneId() {
        PrepareBuilder();
        result.hasZoneId = false;
        result.zoneId_ = 0;
        return this;
      }
      
      public bool HasGuildId {
        get { return result.hasGuildId; }
      }
      public int GuildId {
        get { return result.GuildId; }
        set { SetGuildId(value); }
      }
      public Builder SetGuildId(int value) {
        PrepareBuilder();
        result.hasGuildId = true;
        result.guildId_ = value;
        return this;
      }
      public Builder ClearGuildId() {
        PrepareBuilder();
        result.hasGuildId = false;
        result.guildId_ = 0;
        return this;
      }
      
      public bool HasGuildLevel {
        get { return result.hasGuildLevel; }
      }
      public int GuildLevel {
        get { return result.GuildLevel; }
        set { SetGuildLevel(value); }
      }
      public Builder SetGuildLevel(int value) {
        PrepareBuilder();
        result.hasGuildLevel = true;
        result.guildLevel_ = value;
        return this;
      }
      public Builder ClearGuildLevel() {
        PrepareBuilder();
        result.hasGuildLevel = false;
        result.guildLevel_ = 0;
        return this;
      }
      
      public bool HasGuildName {
        get { return result.hasGuildName; }
      }
      public string GuildName {
        get { return result.GuildName; }
        set { SetGuildName(value); }
      }
      public Builder SetGuildName(string value) {
        // The null check runs before PrepareBuilder, so a rejected null leaves the builder
        // unchanged and causes no copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuildName = true;
        result.guildName_ = value;
        return this;
      }
      /// <summary>
      /// Resets to "" rather than null, keeping the invariant that GuildName is never null.
      /// </summary>
      public Builder ClearGuildName() {
        PrepareBuilder();
        result.hasGuildName = false;
        result.guildName_ = "";
        return this;
      }
      
      public bool HasRanking {
        get { return result.hasRanking; }
      }
      public int Ranking {
        get { return result.Ranking; }
        set { SetRanking(value); }
      }
      public Builder SetRanking(int value) {
        PrepareBuilder();
        result.hasRanking = true;
        result.ranking_ = value;
        return this;
      }
      public Builder ClearRanking() {
        PrepareBuilder();
        result.hasRanking = false;
        result.ranking_ = 0;
        return this;
      }
      
      public bool HasGuildScore {
        get { return result.hasGuildScore; }
      }
      public int GuildScore {
        get { return result.GuildScore; }
        set { SetGuildScore(value); }
      }
      public Builder SetGuildScore(int value) {
        PrepareBuilder();
        result.hasGuildScore = true;
        result.guildScore_ = value;
        return this;
      }
      public Builder ClearGuildScore() {
        PrepareBuilder();
        result.hasGuildScore = false;
        result.guildScore_ = 0;
        return this;
      }
      
      public bool HasIcon {
        get { return result.hasIcon; }
      }
      public string Icon {
        get { return result.Icon; }
        set { SetIcon(value); }
      }
      public Builder SetIcon(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIcon = true;
        result.icon_ = value;
        return this;
      }
      public Builder ClearIcon() {
        PrepareBuilder();
        result.hasIcon = false;
        result.icon_ = "";
        return this;
      }
      
      public bool HasIconBorder {
        get { return result.hasIconBorder; }
      }
      public string IconBorder {
        get { return result.IconBorder; }
        set { SetIconBorder(value); }
      }
      public Builder SetIconBorder(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIconBorder = true;
        result.iconBorder_ = value;
        return this;
      }
      public Builder ClearIconBorder() {
        PrepareBuilder();
        result.hasIconBorder = false;
        result.iconBorder_ = "";
        return this;
      }
      
      public bool HasGuildheroTotalFightNum {
        get { return result.hasGuildheroTotalFightNum; }
      }
      public long GuildheroTotalFightNum {
        get { return result.GuildheroTotalFightNum; }
        set { SetGuildheroTotalFightNum(value); }
      }
      public Builder SetGuildheroTotalFightNum(long value) {
        PrepareBuilder();
        result.hasGuildheroTotalFightNum = true;
        result.guildheroTotalFightNum_ = value;
        return this;
      }
      public Builder ClearGuildheroTotalFightNum() {
        PrepareBuilder();
        result.hasGuildheroTotalFightNum = false;
        // The 64-bit default is 0L to match the long field's type.
        result.guildheroTotalFightNum_ = 0L;
        return this;
      }
      
      public bool HasOccupiedPointCount {
        get { return result.hasOccupiedPointCount; }
      }
      public int OccupiedPointCount {
        get { return result.OccupiedPointCount; }
        set { SetOccupiedPointCount(value); }
      }
      public Builder SetOccupiedPointCount(int value) {
        PrepareBuilder();
        result.hasOccupiedPointCount = true;
        result.occupiedPointCount_ = value;
        return this;
      }
      public Builder ClearOccupiedPointCount() {
        PrepareBuilder();
        result.hasOccupiedPointCount = false;
        result.occupiedPointCount_ = 0;
        return this;
      }
      
      public bool HasKillCount {
        get { return result.hasKillCount; }
      }
      public int KillCount {
        get { return result.KillCount; }
        set { SetKillCount(value); }
      }
      public Builder SetKillCount(int value) {
        PrepareBuilder();
        result.hasKillCount = true;
        result.killCount_ = value;
        return this;
      }
      public Builder ClearKillCount() {
        PrepareBuilder();
        result.hasKillCount = false;
        result.killCount_ = 0;
        return this;
      }
      
      public bool HasIsWin {
        get { return result.hasIsWin; }
      }
      public bool IsWin {
        get { return result.IsWin; }
        set { SetIsWin(value); }
      }
      public Builder SetIsWin(bool value) {
        PrepareBuilder();
        result.hasIsWin = true;
        result.isWin_ = value;
        return this;
      }
      /// <summary>
      /// False serves both as the cleared value and as the default for IsWin.
      /// </summary>
      public Builder ClearIsWin() {
        PrepareBuilder();
        result.hasIsWin = false;
        result.isWin_ = false;
        return this;
      }
    }

    /// <summary>
    /// Reading ClientProtocol.Descriptor makes the runtime run ClientProtocol's static
    /// initialisation before this type is first used. The comparison with null exists only to
    /// reference it, and its result is discarded.
    /// </summary>
    static GuildBattleReport() {
      object.ReferenceEquals(global::com.norbelio.common.proto.client.ClientProtocol.Descriptor, null);
    }
  }
  
  #endregion
}
#pragma warning restore 1591, 0612
