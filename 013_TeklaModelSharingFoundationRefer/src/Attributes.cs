/*
 * Keeps a set of reference objects, each stored with the model version it was added under, and a
 * pool of attribute entries indexed by the reference object each entry names. Attribute entries go
 * into an observable collection, and its CollectionChanged handler keeps the per-object index up
 * to date, so the index changes only as a side effect of changes to that collection. Objects and
 * entries are tracked separately: an entry may name an object that was never added, and removing
 * an object leaves its entries in the index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class Attributes
    {
        /// <summary>
        /// Field initializers, including the one for the attribute collection declared further
        /// down, have all run before this body, so the collection already exists when the handler
        /// is attached.
        /// </summary>
        public Attributes()
        {
            _referenceObjectAttributeCollection.CollectionChanged +=
                ReferenceObjectAttributeCollectionChanged;
        }

        private readonly ObservableCollection<ReferenceObject> _referenceObjectCollection =
            new ObservableCollection<ReferenceObject>();

        /// <summary>
        /// Its keys serve as the duplicate check in AddReferenceObject and the existence check in
        /// RemoveReferenceObject. The observable collection above holds the same objects.
        /// </summary>
        private readonly Dictionary<ReferenceObject, ModelVersion> _referenceObjectsVersions =
            new Dictionary<ReferenceObject, ModelVersion>();

        public void AddReferenceObject(ModelVersion version, ReferenceObject referenceObject)
        {
            // A duplicate throws before either collection is touched, so the dictionary and the
            // list stay in step.
            if (_referenceObjectsVersions.ContainsKey(referenceObject))
            {
                throw new ArgumentException("referenceObject already exists", "referenceObject");
            }
            _referenceObjectsVersions[referenceObject] = version;
            _referenceObjectCollection.Add(referenceObject);
        }

        public void RemoveReferenceObject(ReferenceObject referenceObject)
        {
            if (!_referenceObjectsVersions.ContainsKey(referenceObject))
            {
                throw new ArgumentException("referenceObject does not exists", "referenceObject");
            }
            _referenceObjectsVersions.Remove(referenceObject);
            _referenceObjectCollection.Remove(referenceObject);
        }

        public bool HasReferenceObject(ReferenceObject referenceObject)
        {
            return _referenceObjectCollection.Contains(referenceObject);
        }

        private readonly ObservableCollection<ReferenceObjectAttributeEntry> _referenceObjectAttributeCollection =
            new ObservableCollection<ReferenceObjectAttributeEntry>();

        /// <summary>
        /// Maps each object to its entries in insertion order. Only the collection handler changes
        /// it, and a list emptied by removals stays in the dictionary.
        /// </summary>
        private readonly Dictionary<ReferenceObject, List<ReferenceObjectAttributeEntry>>
            _referenceObjectAttributesByReferenceObject =
                new Dictionary<ReferenceObject, List<ReferenceObjectAttributeEntry>>();

        public void AddReferenceObjectAttribute(ReferenceObjectAttributeEntry referenceObjectAttributeEntry)
        {
            // The collection raises CollectionChanged after inserting the entry, which files it
            // under its ReferenceObject. Adding the same entry twice files it twice.
            _referenceObjectAttributeCollection.Add(referenceObjectAttributeEntry);
        }

        public IEnumerable<ReferenceObjectAttributeEntry> GetAttributesForReferenceObject(
            ReferenceObject referenceObject)
        {
            // Returns the stored list itself, so entries added later for the same object also
            // appear through a result obtained earlier. An object with no entries gets a new empty
            // list.
            if (_referenceObjectAttributesByReferenceObject.ContainsKey(referenceObject))
            {
                return _referenceObjectAttributesByReferenceObject[referenceObject];
            }
            return new List<ReferenceObjectAttributeEntry>();
        }


        private void ReferenceObjectAttributeCollectionChanged(object sender,
                                                        NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // A null entry fails the cast check and throws. By then ObservableCollection has
                // already inserted it.
                case NotifyCollectionChangedAction.Add:
                    foreach (object o in e.NewItems)
                    {
                        var referenceObjectAttributeEntry = o as ReferenceObjectAttributeEntry;
                        if (referenceObjectAttributeEntry == null)
                        {
                            throw new ArgumentOutOfRangeException("e", "invalid collection entry");
                        }
                        // The list is created on the first entry for an object: adding entries A
                        // and B for object R gives R -> [A, B].
                        if (!_referenceObjectAttributesByReferenceObject.ContainsKey(
                            referenceObjectAttributeEntry.ReferenceObject))
                        {
                            _referenceObjectAttributesByReferenceObject[referenceObjectAttributeEntry.ReferenceObject] =
                                new List<ReferenceObjectAttributeEntry>();
                        }
                        _referenceObjectAttributesByReferenceObject[referenceObjectAttributeEntry.ReferenceObject].
                            Add(referenceObjectAttributeEntry);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (object o in e.OldItems)
                    {
                        var referenceObjectAttributeEntry = o as ReferenceObjectAttributeEntry;
                        if (referenceObjectAttributeEntry == null)
                        {
                            throw new ArgumentOutOfRangeException("e", "invalid collection entry");
                        }
                        // These checks require that an earlier Add filed the entry under its
                        // object. If any check fails, the handler throws after the item has
                        // already left the collection.
                        if (!_referenceObjectAttributesByReferenceObject.ContainsKey(
                            referenceObjectAttributeEntry.ReferenceObject))
                        {
                            throw new ArgumentOutOfRangeException("e", "invalid collection entry");
                        }
                        List<ReferenceObjectAttributeEntry> referenceObjectAttributes =
                            _referenceObjectAttributesByReferenceObject[
                                referenceObjectAttributeEntry.ReferenceObject];
                        if (!referenceObjectAttributes.Contains(referenceObjectAttributeEntry))
                        {
                            throw new ArgumentOutOfRangeException("e", "invalid collection entry");
                        }
                        referenceObjectAttributes.Remove(referenceObjectAttributeEntry);
                    }
                    break;
                // These actions leave the index unchanged.
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("e", "invalid collection entry");
            }
        }
    }
}
