// Stand-in for protobuf-csharp-port's ExtensionRegistry: the lite messages here declare no extensions, so only the empty registry exists.
namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry();

        private ExtensionRegistry()
        {
        }

        public static ExtensionRegistry Empty
        {
            get { return empty; }
        }
    }
}
