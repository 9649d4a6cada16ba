// The game's request body for calls that send no fields.
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;

public static class NNetCallback
{
    // A message with no field set goes on the wire as zero bytes: an empty request.
    public static IMessageLite Empty
    {
        get { return MessageHeaderInfo.DefaultInstance; }
    }
}
