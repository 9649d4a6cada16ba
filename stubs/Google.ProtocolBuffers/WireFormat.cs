// Stand-in for protobuf-csharp-port's WireFormat: tag layout and wire types of the proto2 encoding.
namespace Google.ProtocolBuffers
{
    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5
        }

        public const int TagTypeBits = 3;
        public const uint TagTypeMask = 7;

        public static uint MakeTag(int fieldNumber, WireType wireType)
        {
            return (uint)(fieldNumber << TagTypeBits) | (uint)wireType;
        }

        public static WireType GetTagWireType(uint tag)
        {
            return (WireType)(tag & TagTypeMask);
        }

        public static int GetTagFieldNumber(uint tag)
        {
            return (int)(tag >> TagTypeBits);
        }

        public static bool IsEndGroupTag(uint tag)
        {
            return (WireType)(tag & TagTypeMask) == WireType.EndGroup;
        }

        public static WireType GetWireType(Descriptors.FieldType fieldType)
        {
            switch (fieldType)
            {
                case Descriptors.FieldType.Double:
                case Descriptors.FieldType.Fixed64:
                case Descriptors.FieldType.SFixed64:
                    return WireType.Fixed64;
                case Descriptors.FieldType.Float:
                case Descriptors.FieldType.Fixed32:
                case Descriptors.FieldType.SFixed32:
                    return WireType.Fixed32;
                case Descriptors.FieldType.String:
                case Descriptors.FieldType.Bytes:
                case Descriptors.FieldType.Message:
                    return WireType.LengthDelimited;
                case Descriptors.FieldType.Group:
                    return WireType.StartGroup;
                default:
                    return WireType.Varint;
            }
        }
    }
}
