// Stand-in for protobuf-csharp-port's ICodedOutputStream and CodedOutputStream: writes the proto2 wire format and computes encoded sizes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface ICodedOutputStream
    {
        void Flush();
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteFixed64(int fieldNumber, string fieldName, ulong value);
        void WriteFixed32(int fieldNumber, string fieldName, uint value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteSFixed32(int fieldNumber, string fieldName, int value);
        void WriteSFixed64(int fieldNumber, string fieldName, long value);
        void WriteSInt32(int fieldNumber, string fieldName, int value);
        void WriteSInt64(int fieldNumber, string fieldName, long value);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite;
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
        void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list);
        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
        void WriteArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list);
        void WritePackedArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list);
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private const int DefaultBufferSize = 4096;

        private readonly byte[] buffer;
        private readonly int limit;
        private int position;
        private readonly Stream output;

        private CodedOutputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            position = offset;
            limit = offset + length;
        }

        private CodedOutputStream(Stream output, byte[] buffer)
        {
            this.output = output;
            this.buffer = buffer;
            position = 0;
            limit = buffer.Length;
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(output, new byte[DefaultBufferSize]);
        }

        public static CodedOutputStream CreateInstance(byte[] flatArray)
        {
            return new CodedOutputStream(flatArray, 0, flatArray.Length);
        }

        public int SpaceLeft
        {
            get
            {
                if (output != null)
                {
                    throw new InvalidOperationException("SpaceLeft can only be called on CodedOutputStreams that are writing to a flat array.");
                }
                return limit - position;
            }
        }

        public void CheckNoSpaceLeft()
        {
            if (SpaceLeft != 0)
            {
                throw new InvalidOperationException("Did not write as much data as expected.");
            }
        }

        public void Flush()
        {
            if (output != null)
            {
                output.Write(buffer, 0, position);
                position = 0;
                output.Flush();
            }
        }

        #region Raw writes

        public void WriteRawByte(byte value)
        {
            if (position == limit)
            {
                if (output == null)
                {
                    throw new IOException("CodedOutputStream was writing to a flat byte array and ran out of space.");
                }
                output.Write(buffer, 0, position);
                position = 0;
            }
            buffer[position++] = value;
        }

        public void WriteRawBytes(byte[] value, int offset, int length)
        {
            for (int i = 0; i < length; i++)
            {
                WriteRawByte(value[offset + i]);
            }
        }

        public void WriteRawVarint32(uint value)
        {
            while (value > 0x7F)
            {
                WriteRawByte((byte)((value & 0x7F) | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte)value);
        }

        public void WriteRawVarint64(ulong value)
        {
            while (value > 0x7F)
            {
                WriteRawByte((byte)((value & 0x7F) | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte)value);
        }

        public void WriteRawLittleEndian32(uint value)
        {
            WriteRawByte((byte)value);
            WriteRawByte((byte)(value >> 8));
            WriteRawByte((byte)(value >> 16));
            WriteRawByte((byte)(value >> 24));
        }

        public void WriteRawLittleEndian64(ulong value)
        {
            WriteRawLittleEndian32((uint)value);
            WriteRawLittleEndian32((uint)(value >> 32));
        }

        public void WriteTag(int fieldNumber, WireFormat.WireType type)
        {
            WriteRawVarint32(WireFormat.MakeTag(fieldNumber, type));
        }

        public static uint EncodeZigZag32(int n)
        {
            return (uint)((n << 1) ^ (n >> 31));
        }

        public static ulong EncodeZigZag64(long n)
        {
            return (ulong)((n << 1) ^ (n >> 63));
        }

        #endregion

        #region Values without tag

        public void WriteInt32NoTag(int value)
        {
            if (value >= 0)
            {
                WriteRawVarint32((uint)value);
            }
            else
            {
                WriteRawVarint64((ulong)value);
            }
        }

        public void WriteStringNoTag(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteRawVarint32((uint)bytes.Length);
            WriteRawBytes(bytes, 0, bytes.Length);
        }

        public void WriteBytesNoTag(ByteString value)
        {
            WriteRawVarint32((uint)value.Length);
            value.WriteRawBytesTo(this);
        }

        public void WriteMessageNoTag(IMessageLite value)
        {
            WriteRawVarint32((uint)value.SerializedSize);
            value.WriteTo(this);
        }

        /// <summary>
        /// Writes a scalar value (any type but string, bytes, message and group) without its tag.
        /// </summary>
        public void WriteFieldNoTag(FieldType fieldType, object value)
        {
            switch (fieldType)
            {
                case FieldType.Double: WriteRawLittleEndian64((ulong)BitConverter.DoubleToInt64Bits((double)value)); break;
                case FieldType.Float: WriteRawLittleEndian32((uint)BitConverter.SingleToInt32Bits((float)value)); break;
                case FieldType.Int64: WriteRawVarint64((ulong)(long)value); break;
                case FieldType.UInt64: WriteRawVarint64((ulong)value); break;
                case FieldType.Int32: WriteInt32NoTag((int)value); break;
                case FieldType.Fixed64: WriteRawLittleEndian64((ulong)value); break;
                case FieldType.Fixed32: WriteRawLittleEndian32((uint)value); break;
                case FieldType.Bool: WriteRawByte((bool)value ? (byte)1 : (byte)0); break;
                case FieldType.UInt32: WriteRawVarint32((uint)value); break;
                case FieldType.SFixed32: WriteRawLittleEndian32((uint)(int)value); break;
                case FieldType.SFixed64: WriteRawLittleEndian64((ulong)(long)value); break;
                case FieldType.SInt32: WriteRawVarint32(EncodeZigZag32((int)value)); break;
                case FieldType.SInt64: WriteRawVarint64(EncodeZigZag64((long)value)); break;
                case FieldType.Enum: WriteInt32NoTag(Convert.ToInt32(value)); break;
                default: throw new ArgumentException("Not a scalar field type: " + fieldType);
            }
        }

        #endregion

        #region Fields with tag

        public void WriteDouble(int fieldNumber, string fieldName, double value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteFieldNoTag(FieldType.Double, value);
        }

        public void WriteFloat(int fieldNumber, string fieldName, float value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteFieldNoTag(FieldType.Float, value);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(value);
        }

        public void WriteInt64(int fieldNumber, string fieldName, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64((ulong)value);
        }

        public void WriteInt32(int fieldNumber, string fieldName, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteInt32NoTag(value);
        }

        public void WriteFixed64(int fieldNumber, string fieldName, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64(value);
        }

        public void WriteFixed32(int fieldNumber, string fieldName, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32(value);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawByte(value ? (byte)1 : (byte)0);
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteStringNoTag(value);
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteBytesNoTag(value);
        }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(value);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteInt32NoTag(value);
        }

        public void WriteSFixed32(int fieldNumber, string fieldName, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32((uint)value);
        }

        public void WriteSFixed64(int fieldNumber, string fieldName, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64((ulong)value);
        }

        public void WriteSInt32(int fieldNumber, string fieldName, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(EncodeZigZag32(value));
        }

        public void WriteSInt64(int fieldNumber, string fieldName, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(EncodeZigZag64(value));
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteMessageNoTag(value);
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite
        {
            foreach (T value in list)
            {
                WriteMessage(fieldNumber, fieldName, value);
            }
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list)
        {
            foreach (string value in list)
            {
                WriteString(fieldNumber, fieldName, value);
            }
        }

        public void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list)
        {
            foreach (ByteString value in list)
            {
                WriteBytes(fieldNumber, fieldName, value);
            }
        }

        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list)
        {
            WriteArray(FieldType.Int32, fieldNumber, fieldName, list);
        }

        /// <summary>
        /// Writes a repeated scalar field unpacked: one tag per element.
        /// </summary>
        public void WriteArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list)
        {
            WireFormat.WireType wireType = WireFormat.GetWireType(fieldType);
            foreach (object value in list)
            {
                WriteTag(fieldNumber, wireType);
                WriteFieldNoTag(fieldType, value);
            }
        }

        /// <summary>
        /// Writes a repeated scalar field packed: one tag, the byte length, then the bare values.
        /// An empty list writes nothing.
        /// </summary>
        public void WritePackedArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list)
        {
            if (!list.GetEnumerator().MoveNext())
            {
                return;
            }
            int dataSize = ComputeArraySizeNoTag(fieldType, list);
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint)dataSize);
            foreach (object value in list)
            {
                WriteFieldNoTag(fieldType, value);
            }
        }

        #endregion

        #region Size computation

        public static int ComputeRawVarint32Size(uint value)
        {
            if ((value & (0xffffffff << 7)) == 0) return 1;
            if ((value & (0xffffffff << 14)) == 0) return 2;
            if ((value & (0xffffffff << 21)) == 0) return 3;
            if ((value & (0xffffffff << 28)) == 0) return 4;
            return 5;
        }

        public static int ComputeRawVarint64Size(ulong value)
        {
            int size = 1;
            while (value > 0x7F)
            {
                value >>= 7;
                size++;
            }
            return size;
        }

        public static int ComputeTagSize(int fieldNumber)
        {
            return ComputeRawVarint32Size(WireFormat.MakeTag(fieldNumber, 0));
        }

        public static int ComputeInt32SizeNoTag(int value)
        {
            return value >= 0 ? ComputeRawVarint32Size((uint)value) : 10;
        }

        public static int ComputeStringSizeNoTag(string value)
        {
            int byteArraySize = Encoding.UTF8.GetByteCount(value);
            return ComputeRawVarint32Size((uint)byteArraySize) + byteArraySize;
        }

        public static int ComputeBytesSizeNoTag(ByteString value)
        {
            return ComputeRawVarint32Size((uint)value.Length) + value.Length;
        }

        public static int ComputeMessageSizeNoTag(IMessageLite value)
        {
            int size = value.SerializedSize;
            return ComputeRawVarint32Size((uint)size) + size;
        }

        public static int ComputeEnumSizeNoTag(int value)
        {
            return ComputeInt32SizeNoTag(value);
        }

        /// <summary>
        /// Size of a scalar value (any type but string, bytes, message and group) without its tag.
        /// </summary>
        public static int ComputeFieldSizeNoTag(FieldType fieldType, object value)
        {
            switch (fieldType)
            {
                case FieldType.Double: return 8;
                case FieldType.Float: return 4;
                case FieldType.Int64: return ComputeRawVarint64Size((ulong)(long)value);
                case FieldType.UInt64: return ComputeRawVarint64Size((ulong)value);
                case FieldType.Int32: return ComputeInt32SizeNoTag((int)value);
                case FieldType.Fixed64: return 8;
                case FieldType.Fixed32: return 4;
                case FieldType.Bool: return 1;
                case FieldType.UInt32: return ComputeRawVarint32Size((uint)value);
                case FieldType.SFixed32: return 4;
                case FieldType.SFixed64: return 8;
                case FieldType.SInt32: return ComputeRawVarint32Size(EncodeZigZag32((int)value));
                case FieldType.SInt64: return ComputeRawVarint64Size(EncodeZigZag64((long)value));
                case FieldType.Enum: return ComputeInt32SizeNoTag(Convert.ToInt32(value));
                default: throw new ArgumentException("Not a scalar field type: " + fieldType);
            }
        }

        public static int ComputeDoubleSize(int fieldNumber, double value)
        {
            return ComputeTagSize(fieldNumber) + 8;
        }

        public static int ComputeFloatSize(int fieldNumber, float value)
        {
            return ComputeTagSize(fieldNumber) + 4;
        }

        public static int ComputeUInt64Size(int fieldNumber, ulong value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size(value);
        }

        public static int ComputeInt64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size((ulong)value);
        }

        public static int ComputeInt32Size(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value);
        }

        public static int ComputeFixed64Size(int fieldNumber, ulong value)
        {
            return ComputeTagSize(fieldNumber) + 8;
        }

        public static int ComputeFixed32Size(int fieldNumber, uint value)
        {
            return ComputeTagSize(fieldNumber) + 4;
        }

        public static int ComputeBoolSize(int fieldNumber, bool value)
        {
            return ComputeTagSize(fieldNumber) + 1;
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value);
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            return ComputeTagSize(fieldNumber) + ComputeBytesSizeNoTag(value);
        }

        public static int ComputeUInt32Size(int fieldNumber, uint value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint32Size(value);
        }

        public static int ComputeEnumSize(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value);
        }

        public static int ComputeSFixed32Size(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + 4;
        }

        public static int ComputeSFixed64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + 8;
        }

        public static int ComputeSInt32Size(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint32Size(EncodeZigZag32(value));
        }

        public static int ComputeSInt64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size(EncodeZigZag64(value));
        }

        public static int ComputeMessageSize(int fieldNumber, IMessageLite value)
        {
            return ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value);
        }

        /// <summary>
        /// Size of the bare values of a repeated scalar field (the payload of its packed form).
        /// </summary>
        public static int ComputeArraySizeNoTag(FieldType fieldType, IEnumerable list)
        {
            int size = 0;
            foreach (object value in list)
            {
                size += ComputeFieldSizeNoTag(fieldType, value);
            }
            return size;
        }

        /// <summary>
        /// Size of a whole repeated field (scalar, string, bytes or message), packed or not.
        /// </summary>
        public static int ComputeArraySize(FieldType fieldType, int fieldNumber, bool packed, IEnumerable list)
        {
            int tagSize = ComputeTagSize(fieldNumber);
            int size = 0;
            int count = 0;
            foreach (object value in list)
            {
                count++;
                switch (fieldType)
                {
                    case FieldType.String: size += ComputeStringSizeNoTag((string)value); break;
                    case FieldType.Bytes: size += ComputeBytesSizeNoTag((ByteString)value); break;
                    case FieldType.Message: size += ComputeMessageSizeNoTag((IMessageLite)value); break;
                    default: size += ComputeFieldSizeNoTag(fieldType, value); break;
                }
            }
            if (count == 0)
            {
                return 0;
            }
            if (packed)
            {
                return tagSize + ComputeRawVarint32Size((uint)size) + size;
            }
            return size + tagSize * count;
        }

        #endregion
    }
}
