/*
 * Exposes the hierarchy relationships of a native foreign-object import database as a .NET
 * enumeration, plus a small mouse event argument type. HierarchyCollection hands out a new
 * HierarchyEnumerator for each enumeration. Each enumerator owns one native hierarchy cursor,
 * created by FindHierarchy on the database's m_foreignObjectImportDB handle. MoveNext reads the
 * cursor's relation type, child id and parent id, resolves both ids through the database's
 * _referenceObjectsById map, stores the result as Current and then advances the cursor. Dispose or
 * Reset releases the cursor, calling ResetHierarchyCursor before deleting it.
 */
using System;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    public class HierarchyEnumerator : System.Collections.Generic.IEnumerator<ReferenceObjectHierarchyRelationship>
    {
        private ForeignObjectImportDatabase _foreignObjectImportDatabase;

        /// <summary>
        /// Native cursor owned by this enumerator. It is null when the native allocation returned
        /// null, and both dispose paths set it back to null so a repeated Dispose skips the
        /// release.
        /// </summary>
        private unsafe ForeignObjectImport.HierarchyCursor* m_pHierarchyCursor;
        /// <summary>
        /// Relationship built by the last MoveNext that returned true. It keeps that value once
        /// MoveNext returns false.
        /// </summary>
        private ReferenceObjectHierarchyRelationship m_hierarchyRelationship;

        public unsafe HierarchyEnumerator(ForeignObjectImportDatabase foreignObjectImportDatabase)
        {
            this._foreignObjectImportDatabase = foreignObjectImportDatabase;
            // The cursor block is allocated natively and filled in by FindHierarchy. If
            // FindHierarchy throws, the block is deleted and the exception rethrown, so the block
            // is not left allocated. A null allocation leaves the cursor null.
            ForeignObjectImport.HierarchyCursor* pCursor = (ForeignObjectImport.HierarchyCursor*)NativeModule.@new(4u);
            try
            {
                this.m_pHierarchyCursor = (pCursor != null) ? NativeModule.FindHierarchy(this._foreignObjectImportDatabase.m_foreignObjectImportDB, pCursor) : null;
            }
            catch
            {
                NativeModule.delete(pCursor);
                throw;
            }
        }
        /// <summary>
        /// Releases the cursor in a fixed order: ResetHierarchyCursor, then delete, then the field
        /// is nulled so a second call finds null and does nothing.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (null != this.m_pHierarchyCursor)
            {
                ForeignObjectImport.HierarchyCursor* pHierarchyCursor1 = this.m_pHierarchyCursor;
                NativeModule.ResetHierarchyCursor(pHierarchyCursor1);
                NativeModule.delete(pHierarchyCursor1);
                this.m_pHierarchyCursor = null;
            }
        }
        private unsafe void DisposeManaged()
        {
            if (null != this.m_pHierarchyCursor)
            {
                ForeignObjectImport.HierarchyCursor* pHierarchyCursor1 = this.m_pHierarchyCursor;
                NativeModule.ResetHierarchyCursor(pHierarchyCursor1);
                NativeModule.delete(pHierarchyCursor1);
                this.m_pHierarchyCursor = null;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool MoveNext()
        {
            bool bResult = false;
            // The entry is read before the cursor advances, so Current describes the entry the
            // cursor pointed at when this call began. When IsHierarchyValid reports false, the
            // method returns false and Current keeps its previous value.
            if (NativeModule.IsHierarchyValid(this.m_pHierarchyCursor))
            {
                ForeignObjectImport.HierarchyRelationType_e hierarchyRelationType = NativeModule.GetHierarchyRelationType(this.m_pHierarchyCursor);
                ForeignObjectImport.ForeignObjectID_e childObjectID = NativeModule.GetHierarchyChildId(this.m_pHierarchyCursor);
                ForeignObjectImport.ForeignObjectID_e parentObjectID = NativeModule.GetHierarchyParentId(this.m_pHierarchyCursor);
                // A native relation type with no case below leaves this as HR_Unknown, so any
                // value outside the seven listed ones yields HR_Unknown.
                HierarchyRelationshipType relationshipType = HierarchyRelationshipType.HR_Unknown;
                switch (hierarchyRelationType)
                {
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Aggregation:
                        relationshipType = HierarchyRelationshipType.HR_Aggregation;
                        break;
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Composition:
                        relationshipType = HierarchyRelationshipType.HR_Composition;
                        break;
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Expands:
                        relationshipType = HierarchyRelationshipType.HR_Expands;
                        break;
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Extends:
                        relationshipType = HierarchyRelationshipType.HR_Extends;
                        break;
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Grouping:
                        relationshipType = HierarchyRelationshipType.HR_Grouping;
                        break;
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Implementation:
                        relationshipType = HierarchyRelationshipType.HR_Implementation;
                        break;
                    case ForeignObjectImport.HierarchyRelationType_e.HRT_Specification:
                        relationshipType = HierarchyRelationshipType.HR_Specification;
                        break;
                }
                // Child and parent are resolved through the database's _referenceObjectsById map,
                // which is where the enumerator turns native ids into ReferenceObject instances.
                ReferenceObject childObject = this._foreignObjectImportDatabase._referenceObjectsById[childObjectID];
                ReferenceObject parentObject = this._foreignObjectImportDatabase._referenceObjectsById[parentObjectID];
                this.m_hierarchyRelationship = new ReferenceObjectHierarchyRelationship(parentObject, childObject, relationshipType);
                // Advancing only after the relationship is stored is what makes the next MoveNext
                // return the following entry.
                NativeModule.AdvanceHierarchyCursor(this.m_pHierarchyCursor);
                bResult = true;
            }
            return bResult;
        }
        ReferenceObjectHierarchyRelationship System.Collections.Generic.IEnumerator<ReferenceObjectHierarchyRelationship>.Current
        {
            get
            {
                return this.m_hierarchyRelationship;
            }
        }
        public object Current
        {
            get
            {
                return this.m_hierarchyRelationship;
            }
        }
        /// <summary>
        /// Releases any existing cursor with the same steps as Dispose, then allocates a new one
        /// and calls FindHierarchy again. This restarts the enumeration from a fresh cursor.
        /// </summary>
        public virtual unsafe void Reset()
        {
            if (null != this.m_pHierarchyCursor)
            {
                NativeModule.ResetHierarchyCursor(this.m_pHierarchyCursor);
                NativeModule.delete(this.m_pHierarchyCursor);
            }
            ForeignObjectImport.HierarchyCursor* pCursor = (ForeignObjectImport.HierarchyCursor*)NativeModule.@new(4u);
            try
            {
                this.m_pHierarchyCursor = (pCursor != null) ? NativeModule.FindHierarchy(this._foreignObjectImportDatabase.m_foreignObjectImportDB, pCursor) : null;
            }
            catch
            {
                NativeModule.delete(pCursor);
                throw;
            }
        }
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Both branches perform the same cursor release, so disposal behaves the same whether
			// it is called with true or false.
			if (A_0)
			{
				this.DisposeManaged();
			}
			else
			{
				this.DisposeUnmanaged();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
    }

    /// <summary>
    /// Each GetEnumerator call builds a new HierarchyEnumerator with its own native cursor, so
    /// separate enumerations never share a position. Each enumerator must be disposed to free its
    /// cursor, which foreach does automatically.
    /// </summary>
    public class HierarchyCollection : System.Collections.Generic.IEnumerable<ReferenceObjectHierarchyRelationship>
    {
        private ForeignObjectImportDatabase _foreignObjectImportDatabase;
        internal HierarchyCollection(ForeignObjectImportDatabase foreignObjectImportDatabase)
        {
            this._foreignObjectImportDatabase = foreignObjectImportDatabase;
        }
        public System.Collections.Generic.IEnumerator<ReferenceObjectHierarchyRelationship> GetEnumerator()
        {
            return new HierarchyEnumerator(this._foreignObjectImportDatabase);
        }
        /// <summary>
        /// Non-generic enumeration goes through this virtual method, so a subclass that overrides
        /// it changes the IEnumerable path as well.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            return this.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
    }

    /// <summary>
    /// Read-only carrier for a mouse event: an integer parameter, the mouse position and the view
    /// size, all fixed at construction.
    /// </summary>
    public class MouseEventArgs : EventArgs
    {
        private Int32 _parameter;
        private Vector2 _mousePosition;
        private Vector2 _viewSize;

        public MouseEventArgs(Int32 parameter, Vector2 mousePosition, Vector2 viewSize)
        {
            this._parameter = parameter;
            this._mousePosition = mousePosition;
            this._viewSize = viewSize;
        }

        public Int32 Parameter
        {
            get
            {
                return this._parameter;
            }
        }

        public Vector2 MousePosition
        {
            get
            {
                return this._mousePosition;
            }
        }

        public Vector2 ViewSize
        {
            get
            {
                return this._viewSize;
            }
        }
    }
}
