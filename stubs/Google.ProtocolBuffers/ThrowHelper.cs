// Stand-in for protobuf-csharp-port's ThrowHelper: argument checks used by generated builders.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        public static void ThrowIfNull(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }
        }

        public static void ThrowIfAnyNull<T>(IEnumerable<T> sequence)
        {
            foreach (T t in sequence)
            {
                if (t == null)
                {
                    throw new ArgumentNullException();
                }
            }
        }
    }
}
