// Stand-in for protobuf-csharp-port's Descriptors.FileDescriptor: names a schema file and its package.
namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        private readonly string name;
        private readonly string package;

        public FileDescriptor(string name, string package)
        {
            this.name = name;
            this.package = package;
        }

        public string Name
        {
            get { return name; }
        }

        public string Package
        {
            get { return package; }
        }
    }
}
