using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace NameCard
{
    // lets a BinaryFormatter build only the given types, so that a file can hold nothing else
    class KnownTypesBinder : SerializationBinder
    {
        Type[] _types;

        public KnownTypesBinder(params Type[] types)
        {
            _types = types;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            string name = WithoutVersion(typeName);
            foreach (Type t in _types)
            {
                // Compared by full type name only; the assembly name passed in is not consulted.
                if (WithoutVersion(t.FullName) == name)
                {
                    return t;
                }
            }
            // Returning null would let the formatter fall back to its own type lookup, so an
            // unknown name throws instead.
            throw new SerializationException("The type " + typeName + " is not expected.");
        }

        // names of generic arguments carry their assembly's version, culture and key, which are ignored
        static string WithoutVersion(string typeName)
        {
            return Regex.Replace(typeName, @",\s*(Version|Culture|PublicKeyToken)=[^,\]]*", "");
        }
    }
}
