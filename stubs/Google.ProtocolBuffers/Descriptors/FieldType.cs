// Stand-in for protobuf-csharp-port's Descriptors.FieldType: the proto2 scalar and composite field types.
namespace Google.ProtocolBuffers.Descriptors
{
    public enum FieldType
    {
        Double,
        Float,
        Int64,
        UInt64,
        Int32,
        Fixed64,
        Fixed32,
        Bool,
        String,
        Group,
        Message,
        Bytes,
        UInt32,
        SFixed32,
        SFixed64,
        SInt32,
        SInt64,
        Enum
    }
}
