namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// A named group of the project's model files, held by their identifiers.
    /// </summary>
    public sealed class ModelGroup : Primitive
    {
        public static readonly string LibraryName = "modelgroups";

        public ModelGroup() : base(CreateIdentifier(LibraryName)) { }

        public string Name { get; set; }

        public string[] ModelFiles { get; set; }
    }
}
