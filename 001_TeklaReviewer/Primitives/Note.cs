using System;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// A note: a topic text with the date and presentation it was written with; comments refer to
    /// it by their parent identifier.
    /// </summary>
    public sealed class Note : Primitive
    {
        public static readonly string LibraryName = "notes";

        public Note() : base(CreateIdentifier(LibraryName)) { }

        public string Text { get; set; }

        public DateTime Created { get; set; }

        public string ParentId { get; set; }

        public Presentation Presentation { get; set; }
    }
}
