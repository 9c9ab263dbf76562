/*
 * Defines the load states of a data set and the read-only members a concrete data set must supply:
 * identifier, state, name, reference file, and a placement given by an origin, three axes and a
 * scale.
 */
using System;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public enum DataSetState
    {
        NotLoaded,
        Loaded,
        Loading,
        FailedToLoad
    }

    public abstract class DataSet
    {
        public abstract DataSetIdentifier Identifier { get; }

        public abstract DataSetState State { get; }

        public abstract String Name { get; }

        public abstract ReferenceFile ReferenceFile { get; }

        public abstract PositionVector Origin { get; }

        public abstract UnitVector XAxis { get; }

        public abstract UnitVector YAxis { get; }

        public abstract UnitVector ZAxis { get; }

        public abstract double Scale { get; }
    }
}
