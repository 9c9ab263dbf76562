namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// Ties the primitive named by the first item to the model objects named by the others.
    /// </summary>
    public sealed class Association : Primitive
    {
        public static readonly string LibraryName = "associations";

        public Association() : base(CreateIdentifier(LibraryName)) { }

        public string[] Items { get; set; }
    }
}
