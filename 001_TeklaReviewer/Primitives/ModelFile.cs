namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// A reference model file of the project.
    /// </summary>
    public sealed class ModelFile : Primitive
    {
        public static readonly string LibraryName = "modelfiles";

        public ModelFile() : base(CreateIdentifier(LibraryName)) { }

        /// <summary>
        /// Gets or sets the path of the model file on disk.
        /// </summary>
        public string FileName { get; set; }
    }
}
