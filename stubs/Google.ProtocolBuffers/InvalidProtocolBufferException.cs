// Stand-in for protobuf-csharp-port's InvalidProtocolBufferException and UninitializedMessageException: parse and build failures.
using System;
using System.IO;

namespace Google.ProtocolBuffers
{
    public class InvalidProtocolBufferException : IOException
    {
        internal InvalidProtocolBufferException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The library's text for this case goes on to name likely causes, such as a cut-off input
        /// or an embedded message that misreported its length. This stub keeps only the first
        /// sentence.
        /// </summary>
        public static InvalidProtocolBufferException TruncatedMessage()
        {
            return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
        }

        public static InvalidProtocolBufferException NegativeSize()
        {
            return new InvalidProtocolBufferException("CodedInputStream encountered an embedded string or message which claimed to have negative size.");
        }

        public static InvalidProtocolBufferException MalformedVarint()
        {
            return new InvalidProtocolBufferException("CodedInputStream encountered a malformed varint.");
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }

        public static InvalidProtocolBufferException InvalidEndTag()
        {
            return new InvalidProtocolBufferException("Protocol message end-group tag did not match expected tag.");
        }

        public static InvalidProtocolBufferException InvalidWireType()
        {
            return new InvalidProtocolBufferException("Protocol message tag had invalid wire type.");
        }

        public static InvalidProtocolBufferException RecursionLimitExceeded()
        {
            return new InvalidProtocolBufferException("Protocol message had too many levels of nesting.");
        }
    }

    public sealed class UninitializedMessageException : Exception
    {
        public UninitializedMessageException(IMessageLite message)
            : base("Message missing required fields: " + message.GetType().FullName)
        {
        }
    }
}
