/*
 * Holds a protocol buffer header message with ten optional fields (tokens, device, version, client
 * address, zone, channel, user, room and sign) and converts it to and from the wire format. Code
 * outside this class cannot change a message; every change goes through the nested Builder. The
 * Builder starts by sharing an existing instance and copies it into a fresh one only on its first
 * write. Parsing runs CreateBuilder, then the Builder's MergeFrom over a coded input stream, then
 * BuildParsed. Writing uses SerializedSize and WriteTo, which emit only fields whose presence flag
 * is set, and Equals, GetHashCode and merging likewise check that flag before the value.
 */
using pb = global::Google.ProtocolBuffers;

namespace com.norbelio.common.proto.client {
  
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]  
  public sealed class MessageHeaderInfo : pb::GeneratedMessageLite<MessageHeaderInfo, MessageHeaderInfo.Builder> {
    #region Constants
    /// <summary>
    /// Field numbers on the wire. Each field's wire tag is its number shifted left by three, with
    /// the wire type in the low bits. UserToken is (1 &lt;&lt; 3) | 2 = 10 for a length-delimited
    /// string, and ZoneId is (6 &lt;&lt; 3) | 0 = 48 for a varint.
    /// </summary>
    public const int UserTokenFieldNumber = 1;
    public const int UserDeviceFieldNumber = 2;
    public const int VersionFieldNumber = 3;
    public const int RequestTokenFieldNumber = 4;
    public const int ClientIpFieldNumber = 5;
    public const int ZoneIdFieldNumber = 6;
    /// <summary>
    /// ChannelId and Sign use numbers above 15, so their tags ((89 &lt;&lt; 3) | 2 = 714 and (90
    /// &lt;&lt; 3) | 2 = 722) need two varint bytes instead of one.
    /// </summary>
    public const int ChannelIdFieldNumber = 89;
    public const int UserIdFieldNumber = 7;
    public const int RoomIdFieldNumber = 8;
    public const int SignFieldNumber = 90;
    #endregion
    
    /// <summary>
    /// Private, so instances come only from the shared default or from a Builder, which keeps the
    /// sharing rules in one place.
    /// </summary>
    private MessageHeaderInfo() { }
    /// <summary>
    /// Shared empty message: every has-flag is false, strings are empty and numbers are zero.
    /// Builders start from it, and MergeFrom treats it as nothing to merge.
    /// </summary>
    private static readonly MessageHeaderInfo defaultInstance = new MessageHeaderInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the parser binary-searches it by name. Index i here lines
    /// up with tag i in the next array, and WriteTo picks names by these indexes (7 is userToken, 9
    /// is zoneId).
    /// </summary>
    private static readonly string[] _messageHeaderInfoFieldNames = new string[] { "channelId", "clientIp", "requestToken", "roomId", "sign", "userDevice", "userId", "userToken", "version", "zoneId" };
    /// <summary>
    /// Wire tags parallel to the names above: index 0 (channelId) maps to 714 and index 7
    /// (userToken) to 10. Reordering one array without the other would map names to the wrong
    /// fields.
    /// </summary>
    private static readonly uint[] _messageHeaderInfoFieldTags = new uint[] { 714, 42, 34, 66, 722, 16, 56, 10, 26, 48 };
    
    /// <summary>
    /// Reading ClientProtocol.Descriptor forces that type's static initialization before this type
    /// is used; the comparison's result is discarded.
    /// </summary>
    static MessageHeaderInfo() {
      object.ReferenceEquals(global::com.norbelio.common.proto.client.ClientProtocol.Descriptor, null);
    }
    
    public static MessageHeaderInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MessageHeaderInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MessageHeaderInfo ThisMessage {
      get { return this; }
    }
    
    #region MessageHeaderInfo methods
    
    public bool HasUserToken {
      get { return hasUserToken; }
    }
    private bool hasUserToken;
    public string UserToken {
      get { return userToken_; }
    }
    /// <summary>
    /// Unset strings hold the empty string, so the getters never hand out null. Use the Has
    /// property to tell an unset field from one set to empty.
    /// </summary>
    private string userToken_ = "";
    
    public bool HasUserDevice {
      get { return hasUserDevice; }
    }
    private bool hasUserDevice;
    public global::com.norbelio.common.proto.client.EDeviceType UserDevice {
      get { return userDevice_; }
    }
    /// <summary>
    /// Holds default(EDeviceType) until set; whether the field is present is tracked only by
    /// hasUserDevice.
    /// </summary>
    private global::com.norbelio.common.proto.client.EDeviceType userDevice_;
    
    public bool HasVersion {
      get { return hasVersion; }
    }
    private bool hasVersion;
    public string Version {
      get { return version_; }
    }
    private string version_ = "";
    
    public bool HasRequestToken {
      get { return hasRequestToken; }
    }
    private bool hasRequestToken;
    public string RequestToken {
      get { return requestToken_; }
    }
    private string requestToken_ = "";
    
    public bool HasClientIp {
      get { return hasClientIp; }
    }
    private bool hasClientIp;
    public string ClientIp {
      get { return clientIp_; }
    }
    private string clientIp_ = "";
    
    public bool HasZoneId {
      get { return hasZoneId; }
    }
    private bool hasZoneId;
    public int ZoneId {
      get { return zoneId_; }
    }
    private int zoneId_;
    
    public bool HasChannelId {
      get { return hasChannelId; }
    }
    private bool hasChannelId;
    public string ChannelId {
      get { return channelId_; }
    }
    private string channelId_ = "";
    
    public bool HasUserId {
      get { return hasUserId; }
    }
    private bool hasUserId;
    public long UserId {
      get { return userId_; }
    }
    private long userId_;
    
    public bool HasRoomId {
      get { return hasRoomId; }
    }
    private bool hasRoomId;
    public string RoomId {
      get { return roomId_; }
    }
    private string roomId_ = "";
    
    public bool HasSign {
      get { return hasSign; }
    }
    private bool hasSign;
    public string Sign {
      get { return sign_; }
    }
    private string sign_ = "";
    
    /// <summary>
    /// No field is required, so every message counts as initialized whatever its has-flags.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields in field-number order: 1 through 8, then 89 and 90. Fields whose
    /// has-flag is false are skipped, so a message with nothing set writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _messageHeaderInfoFieldNames;
      if (hasUserToken) {
        output.WriteString(1, field_names[7], UserToken);
      }
      if (hasUserDevice) {
        output.WriteEnum(2, field_names[5], (int) UserDevice, UserDevice);
      }
      if (hasVersion) {
        output.WriteString(3, field_names[8], Version);
      }
      if (hasRequestToken) {
        output.WriteString(4, field_names[2], RequestToken);
      }
      if (hasClientIp) {
        output.WriteString(5, field_names[1], ClientIp);
      }
      if (hasZoneId) {
        output.WriteInt32(6, field_names[9], ZoneId);
      }
      if (hasUserId) {
        output.WriteInt64(7, field_names[6], UserId);
      }
      if (hasRoomId) {
        output.WriteString(8, field_names[3], RoomId);
      }
      if (hasChannelId) {
        output.WriteString(ChannelIdFieldNumber, field_names[0], ChannelId);
      }
      if (hasSign) {
        output.WriteString(SignFieldNumber, field_names[4], Sign);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums the encoded size of each present field and caches it. A UserToken of "abc" costs 1 tag
    /// byte + 1 length byte + 3 = 5, while a ChannelId of "abc" costs 6 because tag 714 needs two
    /// bytes. The sum runs in a different order from WriteTo, but the total is the same.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasUserToken) {
          size += pb::CodedOutputStream.ComputeStringSize(1, UserToken);
        }
        if (hasUserDevice) {
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) UserDevice);
        }
        if (hasVersion) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Version);
        }
        if (hasRequestToken) {
          size += pb::CodedOutputStream.ComputeStringSize(4, RequestToken);
        }
        if (hasClientIp) {
          size += pb::CodedOutputStream.ComputeStringSize(5, ClientIp);
        }
        if (hasZoneId) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, ZoneId);
        }
        if (hasChannelId) {
          size += pb::CodedOutputStream.ComputeStringSize(ChannelIdFieldNumber, ChannelId);
        }
        if (hasUserId) {
          size += pb::CodedOutputStream.ComputeInt64Size(7, UserId);
        }
        if (hasRoomId) {
          size += pb::CodedOutputStream.ComputeStringSize(8, RoomId);
        }
        if (hasSign) {
          size += pb::CodedOutputStream.ComputeStringSize(SignFieldNumber, Sign);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each present field. Unset fields
    /// contribute nothing, so two messages that are Equals hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUserToken) hash ^= userToken_.GetHashCode();
      if (hasUserDevice) hash ^= userDevice_.GetHashCode();
      if (hasVersion) hash ^= version_.GetHashCode();
      if (hasRequestToken) hash ^= requestToken_.GetHashCode();
      if (hasClientIp) hash ^= clientIp_.GetHashCode();
      if (hasZoneId) hash ^= zoneId_.GetHashCode();
      if (hasChannelId) hash ^= channelId_.GetHashCode();
      if (hasUserId) hash ^= userId_.GetHashCode();
      if (hasRoomId) hash ^= roomId_.GetHashCode();
      if (hasSign) hash ^= sign_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Compares presence first and value second, field by field. A field explicitly set to "" or 0
    /// is not equal to the same field left unset, even though both getters return the same value.
    /// </summary>
    public override bool Equals(object obj) {
      MessageHeaderInfo other = obj as MessageHeaderInfo;
      if (other == null) return false;
      if (hasUserToken != other.hasUserToken || (hasUserToken && !userToken_.Equals(other.userToken_))) return false;
      if (hasUserDevice != other.hasUserDevice || (hasUserDevice && !userDevice_.Equals(other.userDevice_))) return false;
      if (hasVersion != other.hasVersion || (hasVersion && !version_.Equals(other.version_))) return false;
      if (hasRequestToken != other.hasRequestToken || (hasRequestToken && !requestToken_.Equals(other.requestToken_))) return false;
      if (hasClientIp != other.hasClientIp || (hasClientIp && !clientIp_.Equals(other.clientIp_))) return false;
      if (hasZoneId != other.hasZoneId || (hasZoneId && !zoneId_.Equals(other.zoneId_))) return false;
      if (hasChannelId != other.hasChannelId || (hasChannelId && !channelId_.Equals(other.channelId_))) return false;
      if (hasUserId != other.hasUserId || (hasUserId && !userId_.Equals(other.userId_))) return false;
      if (hasRoomId != other.hasRoomId || (hasRoomId && !roomId_.Equals(other.roomId_))) return false;
      if (hasSign != other.hasSign || (hasSign && !sign_.Equals(other.sign_))) return false;
      return true;
    }
    
    /// <summary>
    /// Each ParseFrom overload creates an empty Builder, merges the input into it and returns the
    /// built message. The extension registry is passed through to the merge, where it reaches
    /// ParseUnknownField.
    /// </summary>
    public static MessageHeaderInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static MessageHeaderInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MessageHeaderInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static MessageHeaderInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns this. Immutability rests on the Builder's resultIsReadOnly flag, which forces a
    /// copy before any write to an instance that has been handed out.
    /// </summary>
    private MessageHeaderInfo MakeReadOnly() {
      return this;
    }
 
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder makes no copy when
    /// nothing is modified.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MessageHeaderInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]  
    public sealed class Builder : pb::GeneratedBuilderLite<MessageHeaderInfo, Builder> {
      /// <summary>
      /// True while result may be seen elsewhere: the default instance, a prototype, or a message
      /// already returned from BuildPartial. Every mutator calls PrepareBuilder first to get a
      /// private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private MessageHeaderInfo result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(MessageHeaderInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step: it swaps a shared result for a fresh instance and merges the old
      /// values into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself and would otherwise loop back here. When the old result is the
      /// default instance, MergeFrom returns at once and the fresh instance stays empty.
      /// </summary>
      private MessageHeaderInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          MessageHeaderInfo original = result;
          result = new MessageHeaderInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Returns the private, writable instance, copying first if needed. The field getters below,
      /// by contrast, read result directly without copying.
      /// </summary>
      protected override MessageHeaderInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Goes back to the shared default without allocating; the next write makes a new copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again by the clone. A private one is copied field by field,
      /// so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MessageHeaderInfo DefaultInstanceForType {
        get { return global::com.norbelio.common.proto.client.MessageHeaderInfo.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out result and marks it shared, so later setter calls copy it instead of changing
      /// the message already returned. Calling this twice with no changes in between returns the
      /// same instance.
      /// </summary>
      public override MessageHeaderInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Uses the typed merge when other is a MessageHeaderInfo; any other message type is left to
      /// the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MessageHeaderInfo) {
          return MergeFrom((MessageHeaderInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MessageHeaderInfo other) {
        // Merging the shared default changes nothing, so this returns before forcing a copy.
        if (other == global::com.norbelio.common.proto.client.MessageHeaderInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder's values, and absent ones keep what
        // was there. Merging {ZoneId=3} into {ZoneId=1, RoomId="a"} gives {ZoneId=3, RoomId="a"}.
        if (other.HasUserToken) {
          UserToken = other.UserToken;
        }
        if (other.HasUserDevice) {
          UserDevice = other.UserDevice;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasRequestToken) {
          RequestToken = other.RequestToken;
        }
        if (other.HasClientIp) {
          ClientIp = other.ClientIp;
        }
        if (other.HasZoneId) {
          ZoneId = other.ZoneId;
        }
        if (other.HasChannelId) {
          ChannelId = other.ChannelId;
        }
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasRoomId) {
          RoomId = other.RoomId;
        }
        if (other.HasSign) {
          Sign = other.Sign;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until ReadTag reports the end of input. If a field occurs twice, the
      /// later value overwrites the earlier one, since each case simply assigns.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the stream identified the field by name rather than by number.
          // The name is binary-searched in the sorted name array and replaced by the matching wire
          // tag, so "zoneId" at index 9 becomes 48. Unknown names go to ParseUnknownField and the
          // loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_messageHeaderInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _messageHeaderInfoFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that could not be resolved from a name is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group, so parsing stops here and leaves the
              // rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Any other unrecognised tag goes to ParseUnknownField, and the loop then continues
              // with the next tag.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills the field and returns whether a value was read; that result
              // becomes the has-flag.
              result.hasUserToken = input.ReadString(ref result.userToken_);
              break;
            }
            case 16: {
              int rawValue = 0;
              string fieldName = null;
              // The enum may arrive as a name or as a number. A name is mapped with Enum.Parse,
              // while a number is cast directly, and a C# cast accepts any int, not only defined
              // members. If Enum.Parse throws on an unknown name, the catch leaves userDevice_ and
              // hasUserDevice as they were.
              if (input.ReadEnum(ref rawValue, ref fieldName)) {
              try {
              if(fieldName != null) {
              result.userDevice_ = (global::com.norbelio.common.proto.client.EDeviceType) global::System.Enum.Parse(typeof(global::com.norbelio.common.proto.client.EDeviceType), fieldName); 
              }
              else {
              result.userDevice_ = (global::com.norbelio.common.proto.client.EDeviceType) rawValue;
              }
              result.hasUserDevice = true;
              }
              catch {
              }
              }
              break;
            }
            case 26: {
              result.hasVersion = input.ReadString(ref result.version_);
              break;
            }
            case 34: {
              result.hasRequestToken = input.ReadString(ref result.requestToken_);
              break;
            }
            case 42: {
              result.hasClientIp = input.ReadString(ref result.clientIp_);
              break;
            }
            case 48: {
              // Int32 and Int64 fields are plain varints, so their tags' low bits are 0: 48 = 6 <<
              // 3 and 56 = 7 << 3.
              result.hasZoneId = input.ReadInt32(ref result.zoneId_);
              break;
            }
            case 56: {
              result.hasUserId = input.ReadInt64(ref result.userId_);
              break;
            }
            case 66: {
              result.hasRoomId = input.ReadString(ref result.roomId_);
              break;
            }
            // Two-byte tags for field numbers 89 and 90.
            case 714: {
              result.hasChannelId = input.ReadString(ref result.channelId_);
              break;
            }
            case 722: {
              result.hasSign = input.ReadString(ref result.sign_);
              break;
            }
          }
        }
        
        
        // Reached when the input is exhausted; returning the builder lets callers chain
        // BuildParsed.
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly without calling PrepareBuilder, so inspecting a
      /// builder never forces a copy.
      /// </summary>
      public bool HasUserToken {
        get { return result.hasUserToken; }
      }
      public string UserToken {
        get { return result.UserToken; }
        set { SetUserToken(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a null argument throws without copying or
      /// changing anything. Once the has-flag is set, the value is written even if it is empty.
      /// </summary>
      public Builder SetUserToken(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserToken = true;
        result.userToken_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field drops out of WriteTo, SerializedSize,
      /// Equals and GetHashCode.
      /// </summary>
      public Builder ClearUserToken() {
        PrepareBuilder();
        result.hasUserToken = false;
        result.userToken_ = "";
        return this;
      }
      
      public bool HasUserDevice {
        get { return result.hasUserDevice; }
      }
      public global::com.norbelio.common.proto.client.EDeviceType UserDevice {
        get { return result.UserDevice; }
        set { SetUserDevice(value); }
      }
      /// <summary>
      /// Any EDeviceType value is stored, defined or not; a value type needs no null check.
      /// </summary>
      public Builder SetUserDevice(global::com.norbelio.common.proto.client.EDeviceType value) {
        PrepareBuilder();
        result.hasUserDevice = true;
        result.userDevice_ = value;
        return this;
      }
      public Builder ClearUserDevice() {
        PrepareBuilder();
        result.hasUserDevice = false;
        // Resets the value to EDeviceType.None; HasUserDevice becomes false whatever that value
        // is.
        result.userDevice_ = global::com.norbelio.common.proto.client.EDeviceType.None;
        return this;
      }
      
      public bool HasVersion {
        get { return result.hasVersion; }
      }
      public string Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      public Builder SetVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = "";
        return this;
      }
      
      public bool HasRequestToken {
        get { return result.hasRequestToken; }
      }
      public string RequestToken {
        get { return result.RequestToken; }
        set { SetRequestToken(value); }
      }
      public Builder SetRequestToken(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequestToken = true;
        result.requestToken_ = value;
        return this;
      }
      public Builder ClearRequestToken() {
        PrepareBuilder();
        result.hasRequestToken = false;
        result.requestToken_ = "";
        return this;
      }
      
      public bool HasClientIp {
        get { return result.hasClientIp; }
      }
      public string ClientIp {
        get { return result.ClientIp; }
        set { SetClientIp(value); }
      }
      public Builder SetClientIp(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientIp = true;
        result.clientIp_ = value;
        return this;
      }
      public Builder ClearClientIp() {
        PrepareBuilder();
        result.hasClientIp = false;
        result.clientIp_ = "";
        return this;
      }
      
      public bool HasZoneId {
        get { return result.hasZoneId; }
      }
      public int ZoneId {
        get { return result.ZoneId; }
        set { SetZoneId(value); }
      }
      /// <summary>
      /// Any int, including zero and negatives, counts as present once set. Under the standard
      /// int32 varint encoding, a negative ZoneId takes ten bytes on the wire.
      /// </summary>
      public Builder SetZoneId(int value) {
        PrepareBuilder();
        result.hasZoneId = true;
        result.zoneId_ = value;
        return this;
      }
      public Builder ClearZoneId() {
        PrepareBuilder();
        result.hasZoneId = false;
        result.zoneId_ = 0;
        return this;
      }
      
      public bool HasChannelId {
        get { return result.hasChannelId; }
      }
      public string ChannelId {
        get { return result.ChannelId; }
        set { SetChannelId(value); }
      }
      public Builder SetChannelId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChannelId = true;
        result.channelId_ = value;
        return this;
      }
      public Builder ClearChannelId() {
        PrepareBuilder();
        result.hasChannelId = false;
        result.channelId_ = "";
        return this;
      }
      
      public bool HasUserId {
        get { return result.hasUserId; }
      }
      public long UserId {
        get { return result.UserId; }
        set { SetUserId(value); }
      }
      /// <summary>
      /// Stored as a plain int64 varint, so a negative id also takes ten bytes on the wire.
      /// </summary>
      public Builder SetUserId(long value) {
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }
      public Builder ClearUserId() {
        PrepareBuilder();
        result.hasUserId = false;
        result.userId_ = 0L;
        return this;
      }
      
      public bool HasRoomId {
        get { return result.hasRoomId; }
      }
      public string RoomId {
        get { return result.RoomId; }
        set { SetRoomId(value); }
      }
      public Builder SetRoomId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRoomId = true;
        result.roomId_ = value;
        return this;
      }
      public Builder ClearRoomId() {
        PrepareBuilder();
        result.hasRoomId = false;
        result.roomId_ = "";
        return this;
      }
      
      public bool HasSign {
        get { return result.hasSign; }
      }
      public string Sign {
        get { return result.Sign; }
        set { SetSign(value); }
      }
      /// <summary>
      /// Sign is written last in WriteTo because its field number, 90, is the highest.
      /// </summary>
      public Builder SetSign(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSign = true;
        result.sign_ = value;
        return this;
      }
      /// <summary>
      /// After this call and the other Clear calls, a built message equals the default instance by
      /// Equals, though it may be a different object.
      /// </summary>
      public Builder ClearSign() {
        PrepareBuilder();
        result.hasSign = false;
        result.sign_ = "";
        return this;
      }
    }
    #endregion
  }
}
