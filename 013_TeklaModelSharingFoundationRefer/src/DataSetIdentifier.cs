/*
 * Immutable pair that names one data set: the ModelVersion it belongs to and a Guid that
 * XmlProject.Load takes from a reference file's Guid attribute.
 */
using System;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class DataSetIdentifier
    {
        public DataSetIdentifier(ModelVersion version, Guid dataSet)
        {
            _dataSet = dataSet;
            _version = version;
        }

        private readonly Guid _dataSet;
        public Guid DataSet
        {
            get { return _dataSet; }
        }

        private readonly ModelVersion _version;
        public ModelVersion Version
        {
            get { return _version; }
        }
    }
}
