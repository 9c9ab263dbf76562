// Stand-in for the clash engine of the outside 3D engine. It tests every pair of added objects by
// their placed bounding boxes, on a worker thread, skipping pairs whose classes are to be ignored:
// equal boxes match exactly, a box within the other is inside it, overlapping boxes clash by the
// smallest overlap along an axis. Results wait in a queue until they are popped.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

internal partial class NativeModule
{
    internal enum ClashKind
    {
        Clash,
        ExactMatch,
        IsInside
    }

    /// <summary>A clash check result: kind, the two entities, penetration depth and the two points
    /// (centres of the overlap's faces along the axis of least overlap), in metres.</summary>
    internal sealed class ClashResult
    {
        public ClashKind Kind;
        public object First;
        public object Second;
        public double Depth;
        /// <summary>For IsInside: the first box lies within the second.</summary>
        public bool FirstInsideSecond;
        public dz_vector_t FirstPoint;
        public dz_vector_t SecondPoint;
    }

    internal sealed class ClashCheckState
    {
        public readonly List<Tuple<object, int, dz_vector_t, dz_vector_t>> Objects = new List<Tuple<object, int, dz_vector_t, dz_vector_t>>();
        public readonly HashSet<Tuple<int, int>> IgnoredClasses = new HashSet<Tuple<int, int>>();
        public readonly ConcurrentQueue<ClashResult> Results = new ConcurrentQueue<ClashResult>();
        public int NextClass = 1;
        public int TestsTotal;
        public int TestsDone;
        public volatile bool InProgress;
        public volatile bool Cancel;
        public Thread Worker;
    }

    internal static unsafe ClashCheckInput* ConstructClashCheck(ClashCheckInput* input)
    {
        NativeObjects[(IntPtr)input] = new ClashCheckState();
        return input;
    }

    internal static unsafe void DestroyClashCheck(ClashCheckInput* input)
    {
        CancelClashCheck(input);
        NativeObjects.TryRemove((IntPtr)input, out _);
    }

    internal static unsafe void AddClashCheckObject(ClashCheckInput* input, object entity, int classification, dz_vector_t min, dz_vector_t max)
    {
        NativeObject<ClashCheckState>(input).Objects.Add(Tuple.Create(entity, classification, min, max));
    }

    internal static unsafe int CreateClashCheckClass(ClashCheckInput* input)
    {
        return NativeObject<ClashCheckState>(input).NextClass++;
    }

    internal static unsafe void IgnoreClashCheckClasses(ClashCheckInput* input, int classA, int classB)
    {
        ClashCheckState state = NativeObject<ClashCheckState>(input);
        state.IgnoredClasses.Add(Tuple.Create(classA, classB));
        state.IgnoredClasses.Add(Tuple.Create(classB, classA));
    }

    internal static unsafe int GetClashCheckTestsTotal(ClashCheckInput* input) { return NativeObject<ClashCheckState>(input).TestsTotal; }
    internal static unsafe int GetClashCheckTestsDone(ClashCheckInput* input) { return NativeObject<ClashCheckState>(input).TestsDone; }
    internal static unsafe bool IsClashCheckInProgress(ClashCheckInput* input) { return NativeObject<ClashCheckState>(input).InProgress; }

    /// <summary>
    /// Starts testing the pairs, and waits for the end when wait is set; false when a check is
    /// already running.
    /// </summary>
    internal static unsafe bool StartClashCheck(ClashCheckInput* input, bool wait)
    {
        ClashCheckState state = NativeObject<ClashCheckState>(input);
        if (state.InProgress)
        {
            return false;
        }
        int count = state.Objects.Count;
        state.TestsTotal = count * (count - 1) / 2;
        state.TestsDone = 0;
        state.Cancel = false;
        state.InProgress = true;
        state.Worker = new Thread(() => RunClashCheck(state)) { IsBackground = true };
        state.Worker.Start();
        if (wait)
        {
            state.Worker.Join();
        }
        return true;
    }

    /// <summary>
    /// Stops a running check and waits for it; false when none was running.
    /// </summary>
    internal static unsafe bool CancelClashCheck(ClashCheckInput* input)
    {
        ClashCheckState state = NativeObject<ClashCheckState>(input);
        if (state == null || !state.InProgress)
        {
            return false;
        }
        state.Cancel = true;
        state.Worker.Join();
        return true;
    }

    internal static unsafe ClashResult PopClashCheckResult(ClashCheckInput* input)
    {
        ClashResult result;
        return NativeObject<ClashCheckState>(input).Results.TryDequeue(out result) ? result : null;
    }

    private static void RunClashCheck(ClashCheckState state)
    {
        try
        {
            for (int i = 0; i < state.Objects.Count && !state.Cancel; i++)
            {
                for (int j = i + 1; j < state.Objects.Count && !state.Cancel; j++)
                {
                    Tuple<object, int, dz_vector_t, dz_vector_t> a = state.Objects[i], b = state.Objects[j];
                    if (!state.IgnoredClasses.Contains(Tuple.Create(a.Item2, b.Item2)))
                    {
                        ClashResult result = TestBoxes(a.Item3, a.Item4, b.Item3, b.Item4);
                        if (result != null)
                        {
                            result.First = a.Item1;
                            result.Second = b.Item1;
                            state.Results.Enqueue(result);
                        }
                    }
                    Interlocked.Increment(ref state.TestsDone);
                }
            }
        }
        finally
        {
            state.InProgress = false;
        }
    }

    private static ClashResult TestBoxes(dz_vector_t minA, dz_vector_t maxA, dz_vector_t minB, dz_vector_t maxB)
    {
        double[] loA = { minA.x, minA.y, minA.z }, hiA = { maxA.x, maxA.y, maxA.z }, loB = { minB.x, minB.y, minB.z }, hiB = { maxB.x, maxB.y, maxB.z };
        bool equal = true, aInB = true, bInA = true;
        int axis = -1;
        double depth = double.MaxValue;
        for (int k = 0; k < 3; k++)
        {
            double overlap = Math.Min(hiA[k], hiB[k]) - Math.Max(loA[k], loB[k]);
            if (overlap <= 0)
            {
                return null;
            }
            if (overlap < depth)
            {
                depth = overlap;
                axis = k;
            }
            equal &= loA[k] == loB[k] && hiA[k] == hiB[k];
            aInB &= loA[k] >= loB[k] && hiA[k] <= hiB[k];
            bInA &= loB[k] >= loA[k] && hiB[k] <= hiA[k];
        }
        var result = new ClashResult { Kind = equal ? ClashKind.ExactMatch : (aInB || bInA) ? ClashKind.IsInside : ClashKind.Clash, Depth = depth, FirstInsideSecond = aInB };
        double[] first = new double[3], second = new double[3];
        for (int k = 0; k < 3; k++)
        {
            double lo = Math.Max(loA[k], loB[k]), hi = Math.Min(hiA[k], hiB[k]);
            first[k] = k == axis ? lo : (lo + hi) / 2;
            second[k] = k == axis ? hi : (lo + hi) / 2;
        }
        result.FirstPoint = new dz_vector_t { x = first[0], y = first[1], z = first[2] };
        result.SecondPoint = new dz_vector_t { x = second[0], y = second[1], z = second[2] };
        return result;
    }
}
