// Stand-in for protobuf-csharp-port's Collections.Lists: read-only views of lists.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public static class Lists
    {
        public static IList<T> AsReadOnly<T>(IList<T> list)
        {
            return list.IsReadOnly ? list : new ReadOnlyCollection<T>(list);
        }
    }
}
