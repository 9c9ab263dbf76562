using System;
using Tekla.Reviewer.Primitives;

namespace Tekla.Reviewer.BSVersionConversion.ConverterV1ToV2.Primitives
{
    /// <summary>
    /// A comment as schema 1 kept it: on the note named by Note, with the presentation it was
    /// written with.
    /// </summary>
    public sealed class Comment : Primitive
    {
        public Comment() : base(CreateIdentifier(LibraryName)) { }

        public static readonly string LibraryName = "comments";

        public string Note { get; set; }

        public DateTime Created { get; set; }

        public string Text { get; set; }

        public Presentation Presentation { get; set; }
    }
}
