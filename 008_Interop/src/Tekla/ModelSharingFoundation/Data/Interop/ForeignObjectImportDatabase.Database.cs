/*
 * Opens a model file through the native importer and, in the constructor only, copies every native
 * object record into a managed ReferenceObject keyed by the importer's id. Layer names go into a
 * second map when a record has one. Contains and GetLayer answer from these maps; GeometricModel
 * and ClashCheckInputContainer use them to skip objects a file does not hold. Attributes and
 * Hierarchy wrap this instance on each access. The native handle stays open until Dispose or the
 * finalizer closes it.
 */
using System;
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// One model file read by the native importer: its reference objects by importer id, and the
    /// attribute and hierarchy collections that walk the importer's cursors.
    /// </summary>
    public class ForeignObjectImportDatabase : IDisposable
    {
        /// <summary>
        /// Imports the file. A file the importer cannot read throws and leaves nothing allocated.
        /// </summary>
        public unsafe ForeignObjectImportDatabase(string fileName)
        {
            // The same pattern as the clash check: allocate, then open, and free the memory again
            // if opening throws.
            ForeignObjectImport* pDatabaseMemory = (ForeignObjectImport*)NativeModule.@new(4u);
            try
            {
                m_foreignObjectImportDB = NativeModule.OpenForeignObjectImport(pDatabaseMemory, fileName);
            }
            catch
            {
                NativeModule.delete(pDatabaseMemory);
                throw;
            }

            // Created only once the import has succeeded.
            _referenceObjectsById = new Dictionary<ForeignObjectImport.ForeignObjectID_e, ReferenceObject>();
            int objectCount = NativeModule.GetForeignObjectCount(m_foreignObjectImportDB);
            for (int index = 0; index < objectCount; index++)
            {
                // Records are fetched by position, from 0 up to the count the importer reports.
                ForeignObjectImport.ForeignObject_s* pObject = NativeModule.GetForeignObject(m_foreignObjectImportDB, index);
                // The box constructor takes the min and max of each axis in turn: X, then Y, then
                // Z.
                var boundingBox = new AxisAlignedBox3(pObject->boundingBoxMin.x, pObject->boundingBoxMax.x, pObject->boundingBoxMin.y, pObject->boundingBoxMax.y, pObject->boundingBoxMin.z, pObject->boundingBoxMax.z);
                // The guid field's bytes are reinterpreted in place as a Guid. The geometry
                // classification is built from the box's three extents.
                var referenceObject = new ReferenceObject((ReferenceObjectId)pObject->id, ConvertClass((ReferenceObjectFormat)pObject->format, pObject->objectClass), boundingBox, null,
                    new ReferenceObjectGuid(*(Guid*)pObject->guid, (ReferenceObjectGuidType)pObject->guidType),
                    new GeometryClassification(new Vector3(boundingBox.ExtentX, boundingBox.ExtentY, boundingBox.ExtentZ)));
                // The indexer means a repeated id replaces the earlier record instead of throwing,
                // as Add would.
                _referenceObjectsById[pObject->id] = referenceObject;
                // Records without a layer get no entry, which makes GetLayer return null for them.
                if (pObject->layer != null)
                {
                    _layersById[pObject->id] = NativeModule.ReadNullTerminatedString(pObject->layer);
                }
            }
        }

        ~ForeignObjectImportDatabase()
        {
            Dispose(false);
        }

        public IEnumerable<ReferenceObject> ReferenceObjects
        {
            get { return _referenceObjectsById.Values; }
        }

        public AttributesCollection Attributes
        {
            // A new wrapper is made on every access; all of them share this database's native
            // handle.
            get { return new AttributesCollection(this); }
        }

        public HierarchyCollection Hierarchy
        {
            get { return new HierarchyCollection(this); }
        }

        /// <summary>
        /// Layer of an object in its file, or null when the format has no layers.
        /// </summary>
        internal string GetLayer(ReferenceObjectId referenceObjectId)
        {
            string layer;
            // The managed id is cast back to the importer's id type for the lookup.
            return _layersById.TryGetValue((ForeignObjectImport.ForeignObjectID_e)referenceObjectId, out layer) ? layer : null;
        }

        internal bool Contains(ReferenceObjectId referenceObjectId)
        {
            return _referenceObjectsById.ContainsKey((ForeignObjectImport.ForeignObjectID_e)referenceObjectId);
        }

        private static ReferenceObjectClass ConvertClass(ReferenceObjectFormat format, int objectClass)
        {
            // An unknown format gives a null class rather than an exception.
            switch (format)
            {
                case ReferenceObjectFormat.Ifc:
                    return new ReferenceObjectClassIfc((ReferenceObjectTypeIfc)objectClass);
                case ReferenceObjectFormat.Dwg:
                    // DWG classes go through a conversion call; the other formats are cast
                    // directly, so their numeric values must match.
                    return new ReferenceObjectClassDwg(NativeModule.ConvertToReferenceObjectType((ForeignObjectAttribute.AttributeClassDWG_e)objectClass));
                case ReferenceObjectFormat.Dgn:
                    return new ReferenceObjectClassDgn((ReferenceObjectTypeDgn)objectClass);
                case ReferenceObjectFormat.WebViewerXml:
                    return new ReferenceObjectClassWebViewerXml((ReferenceObjectTypeWebViewerXml)objectClass);
                default:
                    return null;
            }
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null check also covers the finalizer after a constructor that threw before the
            // handle was set.
            if (m_foreignObjectImportDB != null)
            {
                NativeModule.CloseForeignObjectImport(m_foreignObjectImportDB);
                NativeModule.delete(m_foreignObjectImportDB);
                m_foreignObjectImportDB = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal so other classes in the assembly can reach the native handle; it is null after
        /// disposal.
        /// </summary>
        internal unsafe ForeignObjectImport* m_foreignObjectImportDB;
        internal readonly Dictionary<ForeignObjectImport.ForeignObjectID_e, ReferenceObject> _referenceObjectsById;
        private readonly Dictionary<ForeignObjectImport.ForeignObjectID_e, string> _layersById = new Dictionary<ForeignObjectImport.ForeignObjectID_e, string>();
    }
}
