// Stand-in for protobuf-csharp-port's lite message interfaces and base classes (IMessageLite, IBuilderLite, AbstractMessageLite, GeneratedMessageLite, AbstractBuilderLite, GeneratedBuilderLite).
using System.IO;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
        void WriteTo(Stream output);
        void WriteDelimitedTo(Stream output);
        ByteString ToByteString();
        byte[] ToByteArray();
        IBuilderLite WeakCreateBuilderForType();
        IBuilderLite WeakToBuilder();
        IMessageLite WeakDefaultInstanceForType { get; }
    }

    public interface IMessageLite<TMessage, TBuilder> : IMessageLite
        where TMessage : IMessageLite<TMessage, TBuilder>
        where TBuilder : IBuilderLite<TMessage, TBuilder>
    {
        TMessage DefaultInstanceForType { get; }
        TBuilder CreateBuilderForType();
        TBuilder ToBuilder();
    }

    public interface IBuilderLite
    {
        bool IsInitialized { get; }
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
        IMessageLite WeakBuild();
        IMessageLite WeakBuildPartial();
        IBuilderLite WeakClone();
        IBuilderLite WeakClear();
    }

    public interface IBuilderLite<TMessage, TBuilder> : IBuilderLite
        where TMessage : IMessageLite<TMessage, TBuilder>
        where TBuilder : IBuilderLite<TMessage, TBuilder>
    {
        TMessage Build();
        TMessage BuildPartial();
        TBuilder Clone();
        TBuilder Clear();
        TBuilder MergeFrom(IMessageLite other);
        TBuilder MergeFrom(ICodedInputStream input);
        TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
        TMessage DefaultInstanceForType { get; }
    }

    public abstract class AbstractMessageLite<TMessage, TBuilder> : IMessageLite<TMessage, TBuilder>
        where TMessage : AbstractMessageLite<TMessage, TBuilder>
        where TBuilder : AbstractBuilderLite<TMessage, TBuilder>
    {
        public abstract TBuilder CreateBuilderForType();
        public abstract TBuilder ToBuilder();
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract bool IsInitialized { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract int SerializedSize { get; }

        public ByteString ToByteString()
        {
            return ByteString.AttachBytes(ToByteArray());
        }

        public byte[] ToByteArray()
        {
            byte[] result = new byte[SerializedSize];
            CodedOutputStream output = CodedOutputStream.CreateInstance(result);
            WriteTo(output);
            output.CheckNoSpaceLeft();
            return result;
        }

        public void WriteTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        public void WriteDelimitedTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            codedOutput.WriteRawVarint32((uint)SerializedSize);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        IBuilderLite IMessageLite.WeakCreateBuilderForType()
        {
            return CreateBuilderForType();
        }

        IBuilderLite IMessageLite.WeakToBuilder()
        {
            return ToBuilder();
        }

        IMessageLite IMessageLite.WeakDefaultInstanceForType
        {
            get { return DefaultInstanceForType; }
        }
    }

    public abstract class GeneratedMessageLite<TMessage, TBuilder> : AbstractMessageLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage ThisMessage { get; }

        /// <summary>
        /// Two messages are equal when they are of the same type and encode to the same bytes.
        /// Generated messages that do not write their own Equals rely on this.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            TMessage other = obj as TMessage;
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            return System.MemoryExtensions.SequenceEqual<byte>(ToByteArray(), other.ToByteArray());
        }

        public override int GetHashCode()
        {
            System.HashCode hash = new System.HashCode();
            hash.Add(GetType());
            hash.AddBytes(ToByteArray());
            return hash.ToHashCode();
        }
    }

    public abstract class AbstractBuilderLite<TMessage, TBuilder> : IBuilderLite<TMessage, TBuilder>
        where TMessage : AbstractMessageLite<TMessage, TBuilder>
        where TBuilder : AbstractBuilderLite<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        public abstract bool IsInitialized { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract TMessage Build();
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(IMessageLite other);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
        public abstract TMessage DefaultInstanceForType { get; }

        public virtual TBuilder MergeFrom(ICodedInputStream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream input = data.CreateCodedInput();
            MergeFrom(input, extensionRegistry);
            input.CheckLastTagWas(0);
            return ThisBuilder;
        }

        public virtual TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            MergeFrom(input, extensionRegistry);
            input.CheckLastTagWas(0);
            return ThisBuilder;
        }

        public virtual TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream codedInput = CodedInputStream.CreateInstance(input);
            MergeFrom(codedInput, extensionRegistry);
            codedInput.CheckLastTagWas(0);
            return ThisBuilder;
        }

        public virtual TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads a varint length, then exactly that many bytes as one message.
        /// </summary>
        public virtual TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            // If the stream ends early, this stub fails in Stream.ReadExactly with an
            // EndOfStreamException. The library instead reads through a length-limited stream and
            // reports a truncated message as an InvalidProtocolBufferException.
            int size = (int)CodedInputStream.ReadRawVarint32(input);
            byte[] data = new byte[size];
            input.ReadExactly(data, 0, size);
            return MergeFrom(data, extensionRegistry);
        }

        /// <summary>
        /// The message as parsed, without the check for required fields that Build makes.
        /// </summary>
        public TMessage BuildParsed()
        {
            return BuildPartial();
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry)
        {
            return MergeFrom(input, registry);
        }

        IMessageLite IBuilderLite.WeakBuild()
        {
            return Build();
        }

        IMessageLite IBuilderLite.WeakBuildPartial()
        {
            return BuildPartial();
        }

        IBuilderLite IBuilderLite.WeakClone()
        {
            return Clone();
        }

        IBuilderLite IBuilderLite.WeakClear()
        {
            return Clear();
        }
    }

    public abstract class GeneratedBuilderLite<TMessage, TBuilder> : AbstractBuilderLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage MessageBeingBuilt { get; }

        public abstract TBuilder MergeFrom(TMessage other);

        /// <summary>
        /// A message of another type is merged through its encoding, field number by field number.
        /// </summary>
        public override TBuilder MergeFrom(IMessageLite other)
        {
            // The library's lite builder ignores a message of another type and returns itself
            // unchanged, because its lite runtime does not merge across message types.
            return MergeFrom(other.ToByteString());
        }

        public override TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(MessageBeingBuilt);
            }
            return BuildPartial();
        }

        /// <summary>
        /// Skips a field this message does not know. Returns false on an end-group tag.
        /// </summary>
        protected virtual bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return input.SkipField();
        }
    }
}
