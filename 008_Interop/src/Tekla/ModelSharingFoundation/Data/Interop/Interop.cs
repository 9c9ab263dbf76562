/*
 * Exposes the attribute records of a native foreign-object import database as a managed sequence
 * of ReferenceObjectAttributeEntry values. AttributesCollection only keeps the database and hands
 * out a new AttributesEnumerator on each GetEnumerator call, so every enumeration owns its own
 * native cursor. The enumerator obtains that cursor in its constructor and again in Reset, walks
 * it in MoveNext, and frees it in Dispose or the finalizer. For each record MoveNext reads the
 * foreign object id, maps it to a managed ReferenceObject through the database's
 * _referenceObjectsById dictionary, and converts the native content into a managed wrapper chosen
 * by content type, skipping records it cannot convert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    #region AttributesCollection Classes

    /// <summary>
    /// Owns one native AttributeCursor; disposing it, as foreach does, frees the cursor without
    /// waiting for the finalizer.
    /// </summary>
    public class AttributesEnumerator : IEnumerator<ReferenceObjectAttributeEntry>
    {
        #region Constructor
        public unsafe AttributesEnumerator(ForeignObjectImportDatabase foreignObjectImportDatabase)
        {
            _foreignObjectImportDatabase = foreignObjectImportDatabase;
            // A 4-byte native block is allocated and passed to FindAttribute along with the
            // database's native pointer; the pointer FindAttribute returns becomes the
            // enumerator's cursor.
            ForeignObjectImport.AttributeCursor* pNewCursor = (ForeignObjectImport.AttributeCursor*)NativeModule.@new(4u);
            bool constructed = false;
            ForeignObjectImport.AttributeCursor* pAttributeCursor;
            // If FindAttribute throws, constructed stays false and the finally frees the block
            // before the exception leaves the constructor; on success the block is not freed here.
            try
            {
                if (pNewCursor != null)
                {
                    pAttributeCursor = NativeModule.FindAttribute(_foreignObjectImportDatabase.m_foreignObjectImportDB, pNewCursor);
                }
                else
                {
                    // With a failed allocation the cursor stays null and MoveNext reports no
                    // items.
                    pAttributeCursor = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeModule.delete(pNewCursor);
                }
            }
            m_pAttributeCursor = pAttributeCursor;
        }
        #endregion


        #region Methods
        /// <summary>
        /// Used by Dispose(true): it also drops the managed references, so MoveNext afterwards
        /// returns false at once. The cursor is advanced once, deleted, and the field cleared, so a
        /// second call does nothing.
        /// </summary>
        private unsafe void CALLBACK_DISPOSE()
        {
            _foreignObjectImportDatabase = null;
            _currentAttribute = null;
            ForeignObjectImport.AttributeCursor* pUnmanagedTemp = m_pAttributeCursor;
            if (pUnmanagedTemp != null)
            {
                ForeignObjectImport.AttributeCursor* pUnmanaged = pUnmanagedTemp;
                NativeModule.AdvanceAttributeCursor(pUnmanaged);
                NativeModule.delete(pUnmanaged);
                m_pAttributeCursor = null;
            }
        }

        /// <summary>
        /// Used by the finalizer: it frees only the native cursor, in the same advance-then-delete
        /// order, and touches no managed field.
        /// </summary>
        private unsafe void CALLBACK_FinalizeMembers()
        {
            ForeignObjectImport.AttributeCursor* pUnmanagedTemp = m_pAttributeCursor;
            if (pUnmanagedTemp != null)
            {
                ForeignObjectImport.AttributeCursor* pUnmanaged = pUnmanagedTemp;
                NativeModule.AdvanceAttributeCursor(pUnmanaged);
                NativeModule.delete(pUnmanaged);
                m_pAttributeCursor = null;
            }
        }

        /// <summary>
        /// Returns the next record that converts to a non-null value. Example: if the cursor holds
        /// a record whose read throws, then one of an unlisted content type, then a Material
        /// record, one call advances three times, skips the first two and returns true with the
        /// Material entry. False means the cursor is exhausted or null, or the enumerator was
        /// disposed.
        /// </summary>
        public virtual unsafe bool MoveNext()
        {
            // Cleared first so Current is null after MoveNext returns false.
            _currentAttribute = null;
            if (_foreignObjectImportDatabase != null && m_pAttributeCursor != null)
            {
                while (NativeModule.IsAttributeValid(m_pAttributeCursor))
                {
                    ForeignObjectImport.ForeignObjectID_e referenceObjectId = NativeModule.GetForeignObjectId(m_pAttributeCursor);

                    // An id missing from the dictionary gives an entry whose reference object is
                    // null; the record is not skipped for that.
                    ReferenceObject referenceObject = null;
                    if (_foreignObjectImportDatabase._referenceObjectsById.ContainsKey(referenceObjectId) == true)
                    {
                        referenceObject = _foreignObjectImportDatabase._referenceObjectsById[referenceObjectId];
                    }

                    object attributeValue = null;
                    // Content types not listed in the switch leave the value null and the type 0,
                    // so the record is dropped below.
                    ReferenceObjectAttributeEntryType attributeType = 0;
                    try
                    {
                        // The content type picks the getter and wrapper pair that reads the
                        // record; a new content type needs its own case with matching getter,
                        // wrapper and ReferenceObjectAttributeEntryType.
                        ForeignObjectImport.AttributeCursorContentType_e attributeCursorContentType = NativeModule.GetAttributeType(m_pAttributeCursor);

                        switch (attributeCursorContentType)
                        {
                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_CShapeProfile:
                                attributeValue = NativeModule.WrapCShapeProfile(NativeModule.GetCShapeProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.CShapeProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_CircleHollowProfile:
                                attributeValue = NativeModule.WrapCircleHollowProfile(NativeModule.GetCircleHollowProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.CircleHollowProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_CircleProfile:
                                attributeValue = NativeModule.WrapCircleProfile(NativeModule.GetCircleProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.CircleProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_EllipseProfile:
                                attributeValue = NativeModule.WrapEllipseProfile(NativeModule.GetEllipseProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.EllipseProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_IShapeProfile:
                                attributeValue = NativeModule.WrapIShapeProfile(NativeModule.GetIShapeProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.IShapeProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_LShapeProfile:
                                attributeValue = NativeModule.WrapLShapeProfile(NativeModule.GetLShapeProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.LShapeProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_RectangleHollowProfile:
                                attributeValue = NativeModule.WrapRectangleHollowProfile(NativeModule.GetRectangleHollowProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.RectangleHollowProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_RectangleProfile:
                                attributeValue = NativeModule.WrapRectangleProfile(NativeModule.GetRectangleProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.RectangleProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_TShapeProfile:
                                attributeValue = NativeModule.WrapTShapeProfile(NativeModule.GetTShapeProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.TShapeProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_UShapeProfile:
                                attributeValue = NativeModule.WrapUShapeProfile(NativeModule.GetUShapeProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.UShapeProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_ZShapeProfile:
                                attributeValue = NativeModule.WrapZShapeProfile(NativeModule.GetZShapeProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.ZShapeProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_CustomProfile:
                                attributeValue = NativeModule.WrapCustomProfile(NativeModule.GetCustomProfile(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.CustomProfile;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_CustomPropertySet:
                                attributeValue = NativeModule.WrapCustomPropertySet(NativeModule.GetCustomPropertySet(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.CustomPropertySet;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_WebViewerXml:
                                attributeValue = NativeModule.WrapWebViewerXml(NativeModule.GetWebViewerXml(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.WebViewerXml;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_Material:
                                attributeValue = NativeModule.WrapMaterial(NativeModule.GetMaterial(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.Material;
                                break;

                            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_MaterialLayerSetUsage:
                                attributeValue = NativeModule.WrapMaterialLayerSetUsage(NativeModule.GetMaterialLayerSetUsage(m_pAttributeCursor));
                                attributeType = ReferenceObjectAttributeEntryType.MaterialLayerSetUsage;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        // The finally below moves the cursor on before the loop test.
                        continue;
                    }
                    finally
                    {
                        // Every attribute read, used or skipped, moves the cursor on by one.
                        NativeModule.AdvanceAttributeCursor(m_pAttributeCursor);
                    }

                    // Nulls come from unlisted content types and from wrappers that return null;
                    // the loop then tests the next record, which the finally has already moved to.
                    if (attributeValue == null)
                        continue;

                    _currentAttribute = new ReferenceObjectAttributeEntry(referenceObject, attributeType, attributeValue);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Both Current properties return the same field; it is null before the first MoveNext and
        /// after the end.
        /// </summary>
        ReferenceObjectAttributeEntry IEnumerator<ReferenceObjectAttributeEntry>.Current
        {
            get
            {
                return _currentAttribute;
            }
        }

        public object Current
        {
            get { return _currentAttribute; }
        }

        /// <summary>
        /// Frees the present cursor the same way disposal does, then builds a new one so
        /// enumeration starts again from whatever FindAttribute yields.
        /// </summary>
        public virtual unsafe void Reset()
        {
            if (m_pAttributeCursor != null)
            {
                ForeignObjectImport.AttributeCursor* pUnmanaged = m_pAttributeCursor;
                NativeModule.AdvanceAttributeCursor(pUnmanaged);
                NativeModule.delete(pUnmanaged);
                m_pAttributeCursor = null;
            }

            // Same allocate-then-find sequence as the constructor. If FindAttribute throws, the
            // old pointer has already been freed and cleared.
            ForeignObjectImport.AttributeCursor* pNewCursor = (ForeignObjectImport.AttributeCursor*)NativeModule.@new(4u);
            bool constructed = false;
            ForeignObjectImport.AttributeCursor* pAttributeCursor;
            try
            {
                if (pNewCursor != null)
                {
                    pAttributeCursor = NativeModule.FindAttribute(_foreignObjectImportDatabase.m_foreignObjectImportDB, pNewCursor);
                }
                else
                {
                    pAttributeCursor = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeModule.delete(pNewCursor);
                }
            }
            m_pAttributeCursor = pAttributeCursor;
        }

        #endregion

        #region Finalizer
        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~AttributesEnumerator()
        {
            Dispose(false);
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// disposing chooses between the full cleanup and the native-only cleanup; both clear the
        /// cursor field, so repeated calls free the cursor only once.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                CALLBACK_DISPOSE();
            }
            else
            {
                CALLBACK_FinalizeMembers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // With the native cursor already freed, the finalizer would have nothing left to do.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region Data
        /// <summary>
        /// Null after disposal, which is what makes MoveNext stop.
        /// </summary>
        private ForeignObjectImportDatabase _foreignObjectImportDatabase;
        private ReferenceObjectAttributeEntry _currentAttribute;
        /// <summary>
        /// Null when allocation failed, after disposal, or if FindAttribute throws during Reset.
        /// </summary>
        private unsafe ForeignObjectImport.AttributeCursor* m_pAttributeCursor;
        #endregion
    }

    /// <summary>
    /// Holds no native state itself; each enumeration creates and owns its own cursor.
    /// </summary>
    public class AttributesCollection : IEnumerable<ReferenceObjectAttributeEntry>
    {
        #region Constructor
        internal AttributesCollection(ForeignObjectImportDatabase foreignObjcectImportDatabase)
        {
            _foreignObjectImportDatabase = foreignObjcectImportDatabase;
        }
        #endregion

        #region Methods
        public IEnumerator<ReferenceObjectAttributeEntry> GetEnumerator()
        {
            return new AttributesEnumerator(_foreignObjectImportDatabase);
        }

        /// <summary>
        /// The non-generic path goes through the same generic enumerator, so it is backed by its
        /// own native cursor too.
        /// </summary>
        public virtual IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
        #endregion

        #region Data
        private ForeignObjectImportDatabase _foreignObjectImportDatabase;
        #endregion
    }
    #endregion
}
