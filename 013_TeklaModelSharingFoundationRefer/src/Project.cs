/*
 * Root of the in-memory reference model. It owns the list of models and a dictionary from
 * DataSetIdentifier to DataSet, and XmlProject.Load builds it from a file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class Project
    {
        private readonly Guid _identifier;
        private readonly string _name;

        /// <summary>
        /// DataSetIdentifier does not override equality, so a lookup finds an entry only when given
        /// the same identifier instance that was used as the key.
        /// </summary>
        private readonly Dictionary<DataSetIdentifier, DataSet> _datasets = new Dictionary<DataSetIdentifier, DataSet>();
        public Project(Guid identifier, string name) 
        {
            _identifier = identifier;
            _name = name;
        }

        private readonly ObservableCollection<Model> _modelCollection = new ObservableCollection<Model>();

        public Guid Identifier { get { return _identifier; } }

        public string Name { get { return _name; } }

        public ObservableCollection<Model> ModelCollection
        {
            get
            {
                return _modelCollection;
            }
        }

        public IDictionary<DataSetIdentifier, DataSet> DataSets
        {
            get { return _datasets; }
        }

        /// <summary>
        /// The new model refers back to this project but is not added to ModelCollection.
        /// </summary>
        public Model CreateModel(string name, Guid identifier)
        {
            return new Model(this, name, identifier);
        }
    }
}
