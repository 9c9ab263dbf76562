using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Tekla.XmlSerialization
{
    /// <summary>
    /// Reads and writes objects as XML through <see cref="XmlSerializer"/>.
    /// </summary>
    public static class XmlExtensions
    {
        public static object ReadXml(this XmlReader reader, Type type)
        {
            return new XmlSerializer(type).Deserialize(reader);
        }

        public static void WriteXml(this XmlWriter writer, object item)
        {
            new XmlSerializer(item.GetType()).Serialize(writer, item);
        }

        public static T ReadXml<T>(this TextReader reader)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static void WriteXml(this TextWriter writer, object item)
        {
            new XmlSerializer(item.GetType()).Serialize(writer, item);
        }
    }

    /// <summary>
    /// Finds types by their full names in the loaded assemblies, remembering what it found.
    /// </summary>
    public static class TypeCache
    {
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Type> Types =
            new System.Collections.Concurrent.ConcurrentDictionary<string, Type>();

        /// <summary>
        /// The type of that full name, or null when no loaded assembly has it.
        /// </summary>
        public static Type GetType(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;
            Type type;
            if (Types.TryGetValue(typeName, out type))
                return type;
            type = Type.GetType(typeName);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (type != null)
                    break;
                type = assembly.GetType(typeName);
            }
            if (type != null)
                Types[typeName] = type;
            return type;
        }
    }
}
