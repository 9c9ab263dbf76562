using System.IO;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// A project: a folder under DefaultFolder, named by its short identifier, holding one folder
    /// per library.
    /// </summary>
    public sealed class Project : Primitive
    {
        public static readonly string LibraryName = "projects";

        public static readonly string DefaultFolder = Path.Combine(DefaultRootFolder, LibraryName);

        public Project() : base(CreateIdentifier(LibraryName)) { }

        /// <summary>
        /// Gets or sets the name the project is shown by.
        /// </summary>
        public string Name { get; set; }

        public string DirectoryPath
        {
            get { return Path.Combine(DefaultFolder, ShortIdentifier); }
        }
    }
}
