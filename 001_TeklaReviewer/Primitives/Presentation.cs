using System;
using System.Collections.Generic;
using System.Linq;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// How the models were shown: a sequence of snapshots.
    /// </summary>
    public sealed class Presentation : Primitive, ICloneable
    {
        public static readonly string LibraryName = "presentations";

        public Presentation() : base(CreateIdentifier(LibraryName)) { }

        public List<Snapshot> Snapshots { get; set; } = new List<Snapshot>();

        /// <summary>
        /// Copies the presentation with copies of its snapshots, so the copy's snapshots can be
        /// changed without touching these.
        /// </summary>
        public object Clone()
        {
            var presentation = (Presentation)MemberwiseClone();
            presentation.Snapshots = Snapshots.Select(p => p.Clone()).ToList();
            return presentation;
        }
    }

    /// <summary>
    /// One view of the models: for each model of PartModels, at the same position, a bit mask of
    /// its visible and one of its selected objects.
    /// </summary>
    public sealed class Snapshot
    {
        public string[] PartModels { get; set; }

        public byte[][] VisibleParts { get; set; }

        public byte[][] SelectedParts { get; set; }

        public int SchemaVersion { get; set; } = Primitive.CurrentSchemaVersion;

        internal Snapshot Clone()
        {
            return (Snapshot)MemberwiseClone();
        }
    }
}
