// Stand-in for protobuf-csharp-port's ICodedInputStream and CodedInputStream: reads the proto2 wire format (varints, zigzag, fixed, length-delimited, packed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface ICodedInputStream
    {
        bool IsAtEnd { get; }
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadDouble(ref double value);
        bool ReadFloat(ref float value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadInt32(ref int value);
        bool ReadFixed64(ref ulong value);
        bool ReadFixed32(ref uint value);
        bool ReadBool(ref bool value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadUInt32(ref uint value);
        bool ReadEnum(ref int value, ref string fieldName);
        bool ReadSFixed32(ref int value);
        bool ReadSFixed64(ref long value);
        bool ReadSInt32(ref int value);
        bool ReadSInt64(ref long value);
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessageLite;
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadPrimitiveArray<T>(FieldType fieldType, uint fieldTag, string fieldName, ICollection<T> list);
        void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list) where T : struct, Enum;
        bool SkipField();
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        private const int RecursionLimit = 64;

        private readonly byte[] buffer;
        private int position;
        private int bufferEnd;
        private int currentLimit;
        private uint lastTag;
        private int recursionDepth;

        private CodedInputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            position = offset;
            bufferEnd = offset + length;
            currentLimit = bufferEnd;
        }

        public static CodedInputStream CreateInstance(byte[] buffer)
        {
            return new CodedInputStream(buffer, 0, buffer.Length);
        }

        public static CodedInputStream CreateInstance(byte[] buffer, int offset, int length)
        {
            return new CodedInputStream(buffer, offset, length);
        }

        public static CodedInputStream CreateInstance(Stream input)
        {
            MemoryStream copy = new MemoryStream();
            input.CopyTo(copy);
            return CreateInstance(copy.ToArray());
        }

        public void CheckLastTagWas(uint value)
        {
            if (lastTag != value)
            {
                throw InvalidProtocolBufferException.InvalidEndTag();
            }
        }

        public bool IsAtEnd
        {
            get { return position >= currentLimit; }
        }

        public int PushLimit(int byteLimit)
        {
            if (byteLimit < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            int newLimit = position + byteLimit;
            if (newLimit > currentLimit)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            int oldLimit = currentLimit;
            currentLimit = newLimit;
            return oldLimit;
        }

        public void PopLimit(int oldLimit)
        {
            currentLimit = oldLimit;
        }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            if (IsAtEnd)
            {
                lastTag = 0;
                fieldTag = 0;
                return false;
            }
            lastTag = ReadRawVarint32();
            if (lastTag == 0)
            {
                throw InvalidProtocolBufferException.InvalidTag();
            }
            fieldTag = lastTag;
            return true;
        }

        public byte ReadRawByte()
        {
            if (position >= currentLimit)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            return buffer[position++];
        }

        public byte[] ReadRawBytes(int size)
        {
            if (size < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            if (size > currentLimit - position)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            byte[] bytes = new byte[size];
            Array.Copy(buffer, position, bytes, 0, size);
            position += size;
            return bytes;
        }

        public uint ReadRawVarint32()
        {
            return (uint)ReadRawVarint64();
        }

        public ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                byte b = ReadRawByte();
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw InvalidProtocolBufferException.MalformedVarint();
        }

        public static uint ReadRawVarint32(Stream input)
        {
            uint result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                int b = input.ReadByte();
                if (b == -1)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                if (shift < 32)
                {
                    result |= (uint)(b & 0x7F) << shift;
                }
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw InvalidProtocolBufferException.MalformedVarint();
        }

        public uint ReadRawLittleEndian32()
        {
            uint b1 = ReadRawByte();
            uint b2 = ReadRawByte();
            uint b3 = ReadRawByte();
            uint b4 = ReadRawByte();
            return b1 | (b2 << 8) | (b3 << 16) | (b4 << 24);
        }

        public ulong ReadRawLittleEndian64()
        {
            ulong low = ReadRawLittleEndian32();
            ulong high = ReadRawLittleEndian32();
            return low | (high << 32);
        }

        public static int DecodeZigZag32(uint n)
        {
            return (int)(n >> 1) ^ -(int)(n & 1);
        }

        public static long DecodeZigZag64(ulong n)
        {
            return (long)(n >> 1) ^ -(long)(n & 1);
        }

        public bool ReadDouble(ref double value)
        {
            value = BitConverter.Int64BitsToDouble((long)ReadRawLittleEndian64());
            return true;
        }

        public bool ReadFloat(ref float value)
        {
            value = BitConverter.Int32BitsToSingle((int)ReadRawLittleEndian32());
            return true;
        }

        public bool ReadUInt64(ref ulong value)
        {
            value = ReadRawVarint64();
            return true;
        }

        public bool ReadInt64(ref long value)
        {
            value = (long)ReadRawVarint64();
            return true;
        }

        public bool ReadInt32(ref int value)
        {
            value = (int)ReadRawVarint32();
            return true;
        }

        public bool ReadFixed64(ref ulong value)
        {
            value = ReadRawLittleEndian64();
            return true;
        }

        public bool ReadFixed32(ref uint value)
        {
            value = ReadRawLittleEndian32();
            return true;
        }

        public bool ReadBool(ref bool value)
        {
            value = ReadRawVarint64() != 0;
            return true;
        }

        public bool ReadString(ref string value)
        {
            int size = (int)ReadRawVarint32();
            if (size < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            if (size > currentLimit - position)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            value = Encoding.UTF8.GetString(buffer, position, size);
            position += size;
            return true;
        }

        public bool ReadBytes(ref ByteString value)
        {
            int size = (int)ReadRawVarint32();
            value = size == 0 ? ByteString.Empty : ByteString.AttachBytes(ReadRawBytes(size));
            return true;
        }

        public bool ReadUInt32(ref uint value)
        {
            value = ReadRawVarint32();
            return true;
        }

        public bool ReadEnum(ref int value, ref string fieldName)
        {
            value = (int)ReadRawVarint32();
            return true;
        }

        public bool ReadSFixed32(ref int value)
        {
            value = (int)ReadRawLittleEndian32();
            return true;
        }

        public bool ReadSFixed64(ref long value)
        {
            value = (long)ReadRawLittleEndian64();
            return true;
        }

        public bool ReadSInt32(ref int value)
        {
            value = DecodeZigZag32(ReadRawVarint32());
            return true;
        }

        public bool ReadSInt64(ref long value)
        {
            value = DecodeZigZag64(ReadRawVarint64());
            return true;
        }

        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            int length = (int)ReadRawVarint32();
            if (recursionDepth >= RecursionLimit)
            {
                throw InvalidProtocolBufferException.RecursionLimitExceeded();
            }
            int oldLimit = PushLimit(length);
            ++recursionDepth;
            builder.WeakMergeFrom(this, extensionRegistry);
            CheckLastTagWas(0);
            --recursionDepth;
            PopLimit(oldLimit);
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessageLite
        {
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.WeakBuildPartial());
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list)
        {
            string value = null;
            ReadString(ref value);
            list.Add(value);
        }

        public void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list)
        {
            ByteString value = null;
            ReadBytes(ref value);
            list.Add(value);
        }

        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list)
        {
            ReadPrimitiveArray(FieldType.Int32, fieldTag, fieldName, list);
        }

        /// <summary>
        /// Reads one element of a repeated scalar field, or all elements of its packed form.
        /// </summary>
        public void ReadPrimitiveArray<T>(FieldType fieldType, uint fieldTag, string fieldName, ICollection<T> list)
        {
            if (WireFormat.GetTagWireType(fieldTag) == WireFormat.WireType.LengthDelimited)
            {
                int length = (int)ReadRawVarint32();
                int oldLimit = PushLimit(length);
                while (!IsAtEnd)
                {
                    list.Add((T)ReadPrimitiveField(fieldType));
                }
                PopLimit(oldLimit);
            }
            else
            {
                list.Add((T)ReadPrimitiveField(fieldType));
            }
        }

        public void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list) where T : struct, Enum
        {
            List<int> values = new List<int>();
            ReadPrimitiveArray(FieldType.Enum, fieldTag, fieldName, values);
            foreach (int value in values)
            {
                list.Add((T)Enum.ToObject(typeof(T), value));
            }
        }

        private object ReadPrimitiveField(FieldType fieldType)
        {
            switch (fieldType)
            {
                case FieldType.Double: return BitConverter.Int64BitsToDouble((long)ReadRawLittleEndian64());
                case FieldType.Float: return BitConverter.Int32BitsToSingle((int)ReadRawLittleEndian32());
                case FieldType.Int64: return (long)ReadRawVarint64();
                case FieldType.UInt64: return ReadRawVarint64();
                case FieldType.Int32: return (int)ReadRawVarint32();
                case FieldType.Fixed64: return ReadRawLittleEndian64();
                case FieldType.Fixed32: return ReadRawLittleEndian32();
                case FieldType.Bool: return ReadRawVarint64() != 0;
                case FieldType.UInt32: return ReadRawVarint32();
                case FieldType.SFixed32: return (int)ReadRawLittleEndian32();
                case FieldType.SFixed64: return (long)ReadRawLittleEndian64();
                case FieldType.SInt32: return DecodeZigZag32(ReadRawVarint32());
                case FieldType.SInt64: return DecodeZigZag64(ReadRawVarint64());
                case FieldType.Enum: return (int)ReadRawVarint32();
                default: throw new ArgumentException("Not a packable field type: " + fieldType);
            }
        }

        /// <summary>
        /// Skips the field whose tag was read last. Returns false on an end-group tag.
        /// </summary>
        public bool SkipField()
        {
            uint tag = lastTag;
            switch (WireFormat.GetTagWireType(tag))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    return true;
                case WireFormat.WireType.Fixed64:
                    ReadRawLittleEndian64();
                    return true;
                case WireFormat.WireType.LengthDelimited:
                    ReadRawBytes((int)ReadRawVarint32());
                    return true;
                case WireFormat.WireType.StartGroup:
                    SkipMessage();
                    CheckLastTagWas(WireFormat.MakeTag(WireFormat.GetTagFieldNumber(tag), WireFormat.WireType.EndGroup));
                    return true;
                case WireFormat.WireType.EndGroup:
                    return false;
                case WireFormat.WireType.Fixed32:
                    ReadRawLittleEndian32();
                    return true;
                default:
                    throw InvalidProtocolBufferException.InvalidWireType();
            }
        }

        private void SkipMessage()
        {
            uint tag;
            string name;
            while (ReadTag(out tag, out name))
            {
                if (!SkipField())
                {
                    return;
                }
            }
        }
    }
}
