using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Tekla.Reviewer.Primitives.Logic
{
    /// <summary>
    /// A library kept in the folder &lt;project folder&gt;/&lt;library name&gt;, one XML file per item named
    /// by the item's short identifier.
    /// </summary>
    public class FileSystemLibrary<T> : Library<T> where T : Primitive
    {
        private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();
        private readonly string _folder;

        public FileSystemLibrary(string path, string libraryName)
        {
            _folder = Path.Combine(path, libraryName);
        }

        /// <summary>
        /// A missing folder gives an empty library. Files are read in name order.
        /// </summary>
        public override void Load()
        {
            Items.Clear();
            if (!Directory.Exists(_folder))
            {
                return;
            }

            var serializer = GetSerializer();
            foreach (var file in Directory.GetFiles(_folder).OrderBy(p => p, StringComparer.Ordinal))
            {
                using (var stream = File.OpenRead(file))
                {
                    Items.Add((T)serializer.Deserialize(stream));
                }
            }
        }

        public override void Save(T item)
        {
            Directory.CreateDirectory(_folder);
            var serializer = GetSerializer();
            foreach (var primitive in item == null ? Items : new[] { item })
            {
                using (var stream = File.Create(Path.Combine(_folder, primitive.ShortIdentifier)))
                {
                    serializer.Serialize(stream, primitive);
                }
            }
        }

        /// <summary>
        /// Constrain criteria and issue details are declared by the checkers, in assemblies that
        /// reference this one, so the serializer is told of each such type loaded. A serializer built
        /// with extra types is not cached by the framework, so it is kept here per type list.
        /// </summary>
        private static XmlSerializer GetSerializer()
        {
            var primitivesAssembly = typeof(Primitive).Assembly;
            var extraTypes = (from assembly in AppDomain.CurrentDomain.GetAssemblies()
                              where assembly == primitivesAssembly || assembly.GetReferencedAssemblies().Any(p => p.FullName == primitivesAssembly.FullName)
                              from type in GetTypes(assembly)
                              where !type.IsAbstract && (typeof(ConstrainCriteria).IsAssignableFrom(type) || typeof(IssueDetails).IsAssignableFrom(type))
                              select type).ToArray();
            var key = typeof(T).FullName + string.Concat(extraTypes.Select(p => ";" + p.AssemblyQualifiedName));
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(typeof(T), extraTypes);
                    Serializers.Add(key, serializer);
                }
                return serializer;
            }
        }

        /// <summary>
        /// Types whose base types cannot be loaded here (e.g. WPF ones under Mono) are passed over.
        /// </summary>
        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(p => p != null);
            }
        }
    }
}
