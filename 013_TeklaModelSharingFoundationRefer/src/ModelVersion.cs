/*
 * One version of a model, with a name and a Guid, owning an observable list of identifiers for its
 * data sets. XmlProject.Load adds one identifier for each reference file in the version.
 */
using System;
using System.Collections.ObjectModel;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class ModelVersion
    {
        private readonly Model _model;
        private readonly string _name;
        private readonly Guid _version;
        /// <summary>
        /// The constructor is internal, so versions are created through Model.CreateModelVersion or
        /// XmlProject.Load.
        /// </summary>
        internal ModelVersion(Model model, string name, Guid version)
        {
            _model = model;
            _name = name;
            _version = version;
        }

        public Model Model { get { return _model; } }

        public string Name { get { return _name; } }

        public Guid Version { get { return _version; } }

        private readonly ObservableCollection<DataSetIdentifier> _dataSetIdentifiers =
            new ObservableCollection<DataSetIdentifier>();

        public ObservableCollection<DataSetIdentifier> DataSetIdentifierCollection
        {
            get { return _dataSetIdentifiers; }
        }

    }
}
