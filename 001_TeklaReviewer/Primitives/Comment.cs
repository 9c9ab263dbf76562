using System;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// A comment on the primitive named by ParentId, with the presentation it was written with.
    /// </summary>
    public sealed class Comment : Primitive
    {
        public static readonly string LibraryName = "comments";

        public Comment() : base(CreateIdentifier(LibraryName)) { }

        public string Text { get; set; }

        public DateTime Created { get; set; }

        public string ParentId { get; set; }

        public Presentation Presentation { get; set; }
    }
}
