/*
 * A named model within a project that owns an observable list of its versions. The model keeps a
 * reference to its project, and each version refers back to its model.
 */
using System;
using System.Collections.ObjectModel;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class Model 
    {
        internal Model(Project project, string name, Guid identifier)
        {
            _project = project;
            _name = name;
            _identifier = identifier;
        }

        private readonly Project _project;

        private readonly string _name;

        private readonly Guid _identifier;

        private readonly ObservableCollection<ModelVersion> _versionCollection =
            new ObservableCollection<ModelVersion>();

        public Project Project { get { return _project; } }

        public Guid Identifier { get { return _identifier; } }

        public string Name { get { return _name; } }

        public ObservableCollection<ModelVersion> VersionCollection
        {
            get
            {
                return _versionCollection;
            }
        }

        /// <summary>
        /// Returns a version tied to this model but does not add it to VersionCollection, so the
        /// caller must add it for it to appear there.
        /// </summary>
        public ModelVersion CreateModelVersion(string name, Guid identifier)
        {
            return new ModelVersion(this, name, identifier);

        }
    }
}
