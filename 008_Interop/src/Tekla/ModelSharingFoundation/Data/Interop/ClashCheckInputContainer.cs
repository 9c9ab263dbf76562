/*
 * Owns one native clash check through a pointer that is created in the constructor and released by
 * Dispose or by the finalizer. Callers fill it through AddReferenceObjects,
 * CreateClashCheckClassification and IgnoreCheckByClass, run it through StartClashCheck, read
 * progress from the three properties, and take results one at a time from GetClashCheckResult.
 * Each object is sent as an axis-aligned box in the common system, converted to metres. Results
 * come back converted to millimetres and wrapped in the analysis classes. After Dispose the
 * pointer is null and is passed to the native calls as such.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data.Analysis;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// Input and run of the native clash check: reference objects placed in a common system, the
    /// classes whose pairs are not tested, progress, and the results as the analysis classes.
    /// </summary>
    public class ClashCheckInputContainer : IDisposable
    {
        public unsafe ClashCheckInputContainer()
        {
            // Native memory is allocated first and then handed to the native constructor function.
            ClashCheckInput* pInputMemory = (ClashCheckInput*)NativeModule.@new(4u);
            try
            {
                m_pClashCheckInput = NativeModule.ConstructClashCheck(pInputMemory);
            }
            catch
            {
                // If construction throws, the memory is freed before the exception is rethrown, so
                // a failed constructor leaves no allocation behind.
                NativeModule.delete(pInputMemory);
                throw;
            }
        }

        ~ClashCheckInputContainer()
        {
            // Releases the native check when Dispose was never called. It also runs after a
            // constructor that threw, where the null pointer makes it do nothing.
            Dispose(false);
        }

        public unsafe int TestsTotal
        {
            get { return NativeModule.GetClashCheckTestsTotal(m_pClashCheckInput); }
        }

        public unsafe int TestsDone
        {
            get { return NativeModule.GetClashCheckTestsDone(m_pClashCheckInput); }
        }

        public unsafe bool InProgress
        {
            get { return NativeModule.IsClashCheckInProgress(m_pClashCheckInput); }
        }

        /// <summary>
        /// Adds the objects the reference file holds, each placed by origin, axes and scale: a point
        /// p of the file lies at origin + scale·(p.X·axisX + p.Y·axisY + p.Z·axisZ).
        /// </summary>
        public unsafe void AddReferenceObjects(ReferenceFile referenceFile, IEnumerable<KeyValuePair<ReferenceObject, ClashCheckClassification>> referenceObjects, PositionVector origin,
                                               UnitVector axisX, UnitVector axisY, UnitVector axisZ, double scale)
        {
            // The origin and the axes are converted to plain vectors once, outside the loop.
            Vector3 o = origin, x = (UnitVector3)axisX, y = (UnitVector3)axisY, z = (UnitVector3)axisZ;
            foreach (KeyValuePair<ReferenceObject, ClashCheckClassification> referenceObject in referenceObjects)
            {
                // Objects that this file's import database does not hold are skipped without
                // notice.
                if (!referenceFile.ForeignObjectImportDatabase.Contains(referenceObject.Key.ReferenceObjectId))
                {
                    continue;
                }
                AxisAlignedBox3 box = referenceObject.Key.BoundingBox;
                // The extremes start at the opposite limits, so the first transformed corner sets
                // both min and max.
                var min = new Vector3(double.MaxValue, double.MaxValue, double.MaxValue);
                var max = new Vector3(double.MinValue, double.MinValue, double.MinValue);
                for (int corner = 0; corner < 8; corner++)
                {
                    // Bit 0 of corner chooses X, bit 1 chooses Y and bit 2 chooses Z; corner 5
                    // (binary 101) uses MaxX, MinY and MaxZ. With identity axes, origin (1000, 0,
                    // 0), scale 2 and a box running 0..10 in X, X spans 1000..1020.
                    Vector3 p = o + (x * ((corner & 1) == 0 ? box.MinX : box.MaxX) + y * ((corner & 2) == 0 ? box.MinY : box.MaxY) + z * ((corner & 4) == 0 ? box.MinZ : box.MaxZ)) * scale;
                    min = new Vector3(Math.Min(min.X, p.X), Math.Min(min.Y, p.Y), Math.Min(min.Z, p.Z));
                    // With rotated axes the tilted box is enclosed by a new axis-aligned box,
                    // which can be larger than the original.
                    max = new Vector3(Math.Max(max.X, p.X), Math.Max(max.Y, p.Y), Math.Max(max.Z, p.Z));
                }
                // The classification goes over as its integer, and both corners are converted from
                // millimetres to metres.
                NativeModule.AddClashCheckObject(m_pClashCheckInput, referenceObject.Key, (int)referenceObject.Value, NativeModule.ToDzPoint(min), NativeModule.ToDzPoint(max));
            }
        }

        public unsafe ClashCheckClassification CreateClashCheckClassification()
        {
            // The native side returns an integer, which is cast to the classification.
            return (ClashCheckClassification)NativeModule.CreateClashCheckClass(m_pClashCheckInput);
        }

        public unsafe void IgnoreCheckByClass(ClashCheckClassification classificationA, ClashCheckClassification classificationB)
        {
            NativeModule.IgnoreClashCheckClasses(m_pClashCheckInput, (int)classificationA, (int)classificationB);
        }

        /// <summary>
        /// Starts the check; with wait set, returns once it has ended. False when one is running.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool StartClashCheck(bool wait)
        {
            return NativeModule.StartClashCheck(m_pClashCheckInput, wait);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CancelClashCheck()
        {
            return NativeModule.CancelClashCheck(m_pClashCheckInput);
        }

        /// <summary>
        /// The next result found (Clash, ExactMatch or IsInside), or null when there is none yet.
        /// </summary>
        public unsafe object GetClashCheckResult()
        {
            // Popping removes the result from the native side, so the next call returns the
            // following one.
            NativeModule.ClashResult result = NativeModule.PopClashCheckResult(m_pClashCheckInput);
            if (result == null)
            {
                return null;
            }
            switch (result.Kind)
            {
                case NativeModule.ClashKind.ExactMatch:
                    return new ExactMatch(result.First, result.Second);
                case NativeModule.ClashKind.IsInside:
                    // The containing object goes first: when First lies inside Second, the two are
                    // swapped.
                    return result.FirstInsideSecond ? new IsInside(result.Second, result.First) : new IsInside(result.First, result.Second);
                default:
                    // Clash and any other kind take this branch. The contact points are converted
                    // back to millimetres.
                    Vector3 firstPoint = NativeModule.FromDzPoint(result.FirstPoint), secondPoint = NativeModule.FromDzPoint(result.SecondPoint);
                    // The depth is scaled from metres to millimetres, so 0.012 gives 12. The clash
                    // carries one segment joining the two points.
                    return new Clash(result.First, result.Second, result.Depth * 1000.0, new PositionVector(firstPoint), new PositionVector(secondPoint), new[] { new Segment3(firstPoint, secondPoint) });
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The null check and the reset below make a second Dispose, or the finalizer after
            // Dispose, do nothing.
            if (m_pClashCheckInput != null)
            {
                // The native teardown runs before the memory is freed, the reverse of the
                // construct-then-new order in the constructor.
                NativeModule.DestroyClashCheck(m_pClashCheckInput);
                NativeModule.delete(m_pClashCheckInput);
                m_pClashCheckInput = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The only handle to the native check; it is null once disposed.
        /// </summary>
        private unsafe ClashCheckInput* m_pClashCheckInput;
    }
}
