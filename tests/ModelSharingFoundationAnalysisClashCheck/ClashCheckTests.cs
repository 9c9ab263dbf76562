/*
 * Runs the clash check end to end on temporary model files. Each file is added with a placement
 * (origin, axis directions, scale) and a classification for each object. DoClashCheck starts the
 * run, IsInProgress is polled until it ends, and PopResult is called until it returns null. Each
 * test uses its own ClashCheck, which is disposed together with the temp files. The cases covered
 * are default classes, an ignored pair of classes, and cancelling a large run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Tekla.ModelSharingFoundation.Analysis;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Analysis;
using Xunit;

namespace Tekla.Reviewer.Tests.ModelSharingFoundationAnalysisClashCheck
{
    /// <summary>
    /// The clash check through 008's input container and the engine stand-in. File A holds two 1 m
    /// cubes, at the origin and 3 m along X. File B is placed at (3500, 0, 0), its X along Y, its Y
    /// along -X, scale 2: its object 1 then spans X 2500..3500, Y 0..500, Z 0..1000 and clashes
    /// with A's second cube by 500 mm; its object 2 lands exactly on A's first cube.
    /// </summary>
    public class ClashCheckTests : IDisposable
    {
        /// <summary>
        /// Every file written is recorded here, so Dispose can delete it.
        /// </summary>
        private readonly List<string> _fileNames = new List<string>();
        private readonly ClashCheck _clashCheck = new ClashCheck();

        public void Dispose()
        {
            _clashCheck.Dispose();
            _fileNames.ForEach(File.Delete);
        }

        private ReferenceFile ModelFile(params string[] lines)
        {
            string fileName = Path.GetTempFileName();
            _fileNames.Add(fileName);
            File.WriteAllLines(fileName, lines);
            return new ReferenceFile(fileName);
        }

        private static IEnumerable<KeyValuePair<ReferenceObject, ClashCheckClassification>> Classified(ReferenceFile file, ClashCheckClassification classification)
        {
            // Every object of the file gets the same classification.
            return file.ReferenceObjectCollection.Select(o => new KeyValuePair<ReferenceObject, ClashCheckClassification>(o, classification));
        }

        private Tuple<ReferenceFile, ReferenceFile> AddTwoFiles(ClashCheckClassification classA, ClashCheckClassification classB)
        {
            // The second cube spans X 3000 to 4000.
            ReferenceFile a = ModelFile("object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000",
                                   "object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|3000 0 0|4000 1000 1000");
            // For object 2, file Y 1250..1750 doubles to 2500..3500 and runs along -X from 3500 to
            // world X 1000..0; file X 0..500 doubles to world Y 0..1000, matching A's first cube.
            ReferenceFile b = ModelFile("object|1|Ifc|5|22222222-0000-0000-0000-000000000001|1|0 0 0|250 500 500",
                                   "object|2|Ifc|5|22222222-0000-0000-0000-000000000002|1|0 1250 0|500 1750 500");
            _clashCheck.AddReferenceObjects(a, Classified(a, classA), PositionVector.Zero, UnitVector.UnitX, UnitVector.UnitY, UnitVector.UnitZ, 1.0);
            // The three axis arguments give where the file's X, Y and Z point in the world,
            // followed by the scale.
            _clashCheck.AddReferenceObjects(b, Classified(b, classB), new PositionVector(3500, 0, 0), UnitVector.UnitY, new UnitVector(-1, 0, 0), UnitVector.UnitZ, 2.0);
            return Tuple.Create(a, b);
        }

        private List<object> RunToEnd()
        {
            Assert.True(_clashCheck.DoClashCheck());
            while (_clashCheck.IsInProgress())
            {
                Thread.Sleep(1);
            }
            // Four objects give 4·3/2 = 6 pairs, each tested once, including the two pairs inside
            // a single file.
            Assert.Equal(6, _clashCheck.TotalTests);
            Assert.Equal(6, _clashCheck.TestsDone);
            var results = new List<object>();
            // PopResult returns null once no result is left, which ends the loop.
            for (object result = _clashCheck.PopResult(); result != null; result = _clashCheck.PopResult())
            {
                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// The file's object id: the importer numbers objects anew, consecutively in the order of
        /// their records.
        /// </summary>
        private static ReferenceObject Object(ReferenceFile file, int id)
        {
            var objects = file.ReferenceObjectCollection;
            // The id is an offset from the smallest imported id: id 2 is the minimum plus 1.
            return objects.Single(o => o.ReferenceObjectId == objects.Min(p => p.ReferenceObjectId) + (id - 1));
        }

        [Fact]
        public void ObjectsOfTwoPlacedFilesAreTestedPairwiseAndTheResultsPopped()
        {
            var files = AddTwoFiles(ClashCheckClassification.Default, ClashCheckClassification.Default);

            List<object> results = RunToEnd();

            Assert.Equal(2, results.Count);
            var clash = results.OfType<Clash>().Single();
            Assert.Same(Object(files.Item1, 2), clash.FirstEntity);
            Assert.Same(Object(files.Item2, 1), clash.SecondEntity);
            // B's object 1 spans X 2500..3500 and A's cube starts at 3000, so they overlap by 500
            // mm; the depth is compared to 6 decimal places.
            Assert.Equal(500, clash.PenetrationDepth, 6);
            // The points lie on the overlap's two X faces, 3000 and 3500, at the middle of the
            // overlap in Y (0..500, so 250) and in Z (0..1000, so 500).
            Assert.Equal(new PositionVector(3000, 250, 500), clash.FirstPoint);
            Assert.Equal(new PositionVector(3500, 250, 500), clash.SecondPoint);
            // Identical boxes are reported as an exact match, not as a clash.
            var match = results.OfType<ExactMatch>().Single();
            Assert.Same(Object(files.Item1, 1), match.FirstEntity);
            Assert.Same(Object(files.Item2, 2), match.SecondEntity);
        }

        [Fact]
        public void PairsOfClassesSetToBeIgnoredAreNotReported()
        {
            ClashCheckClassification classA = _clashCheck.CreateClassification(), classB = _clashCheck.CreateClassification();
            // Each CreateClassification call gives a new, distinct class.
            Assert.NotEqual(classA, classB);
            AddTwoFiles(classA, classB);
            // The pair is ignored in the reverse order of adding, yet the A–B results still go.
            // The pairs within one file touch nothing, so no result remains, while TotalTests
            // still counts six.
            _clashCheck.IgnoreClashCheckingByClass(classB, classA);

            Assert.Empty(RunToEnd());
        }

        [Fact]
        public void ARunningCheckIsCancelled()
        {
            // 3000 cubes in a row give 4.5 million tests, far more than run before the cancel.
            ReferenceFile file = ModelFile(Enumerable.Range(1, 3000).Select(i => string.Format("object|{0}|Ifc|5|{1}|1|{2} 0 0|{3} 1000 1000", i, Guid.NewGuid(), 2000 * i, 2000 * i + 1000)).ToArray());
            _clashCheck.AddReferenceObjects(file, Classified(file, ClashCheckClassification.Default), PositionVector.Zero, UnitVector.UnitX, UnitVector.UnitY, UnitVector.UnitZ, 1.0);

            Assert.True(_clashCheck.DoClashCheck());
            // Cancel returns true when there was a run to stop.
            Assert.True(_clashCheck.CancelClashCheck());

            // Once cancel returns, the run is already over, with no polling needed.
            Assert.False(_clashCheck.IsInProgress());
            // At least one test is left undone.
            Assert.InRange(_clashCheck.TestsDone, 0, _clashCheck.TotalTests - 1);
            // A second cancel has nothing to stop and returns false.
            Assert.False(_clashCheck.CancelClashCheck());
        }
    }
}
