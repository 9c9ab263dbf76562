/*
 * Wraps one interop clash-check input container that collects reference objects, classifications
 * and ignore rules, then runs and reports a clash check. Classification values are cast between
 * this enum and the interop enum in both directions. Progress, cancellation and result retrieval
 * all read or forward to the same container, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.Analysis
{
    public class ClashCheck : IDisposable
    {
        /// <summary>
        /// Created in the constructor and owned by this instance, so added objects, ignore rules,
        /// progress counters and results all live in this one object.
        /// </summary>
        private readonly Tekla.ModelSharingFoundation.Data.Interop.ClashCheckInputContainer _clashCheckInputContainer;

        public ClashCheck()
        {
            _clashCheckInputContainer = new Tekla.ModelSharingFoundation.Data.Interop.ClashCheckInputContainer();
        }

        /// <summary>
        /// Read live from the container, so polling it with TestsDone while a check runs gives
        /// progress, e.g. 25 done of 100 total is a quarter complete.
        /// </summary>
        public int TotalTests { get { return _clashCheckInputContainer.TestsTotal; } }

        public int TestsDone { get { return _clashCheckInputContainer.TestsDone; } }

        public void AddReferenceObjects(ReferenceFile referenceFile, IEnumerable<KeyValuePair<ReferenceObject, ClashCheckClassification>> referenceObjects, PositionVector origin,
            UnitVector axisX, UnitVector axisY, UnitVector axisZ, double scale)
        {
            if (referenceFile == null) throw new ArgumentNullException("referenceFile");

            // Each classification is cast through its underlying integer, so Default (0) becomes
            // interop value 0; ToList builds the whole list before it is passed to the container.
            var referenceObjectsAsInterop =
                referenceObjects.Select(referenceObject => new KeyValuePair<ReferenceObject, Tekla.ModelSharingFoundation.Data.Interop.ClashCheckClassification>(referenceObject.Key, (Tekla.ModelSharingFoundation.Data.Interop.ClashCheckClassification)referenceObject.Value)).ToList();

            _clashCheckInputContainer.AddReferenceObjects(referenceFile.InteropReferenceFile, referenceObjectsAsInterop, origin, axisX, axisY, axisZ, scale);
        }

        public ClashCheckClassification CreateClassification()
        {
            // The cast keeps any integer the container returns, even one with no named member in
            // this enum.
            return (ClashCheckClassification)_clashCheckInputContainer.CreateClashCheckClassification();
        }

        public void IgnoreClashCheckingByClass(ClashCheckClassification classificationA, ClashCheckClassification classificationB)
        {
            _clashCheckInputContainer.IgnoreCheckByClass((Tekla.ModelSharingFoundation.Data.Interop.ClashCheckClassification)classificationA, (Tekla.ModelSharingFoundation.Data.Interop.ClashCheckClassification)classificationB);
        }

        public bool DoClashCheck()
        {
            return _clashCheckInputContainer.StartClashCheck(false);
        }

        public bool CancelClashCheck()
        {
            return _clashCheckInputContainer.CancelClashCheck();
        }

        public bool IsInProgress()
        {
            return _clashCheckInputContainer.InProgress;
        }

        public object PopResult()
        {
            return _clashCheckInputContainer.GetClashCheckResult();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, as on a finalizer path, the container is not touched; only an
        /// explicit Dispose call releases it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _clashCheckInputContainer.Dispose();
            }
        }
    }
}
