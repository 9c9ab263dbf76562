/*
 * xUnit facts, each building its own objects and asserting how the Tekla collections, undo tables,
 * full-text index, XML formatter, alphanumeric comparer, weak event handler, async and progress
 * helpers and geometry extensions behave. No fact depends on another; the only shared state is the
 * thread's SynchronizationContext, which one fact swaps and then restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Tekla.Collections;
using Tekla.Common.Geometry;
using Tekla.ObservableCollections;
using Tekla.Search;
using Tekla.Undo;
using Tekla.XmlSerialization;
using Xunit;

namespace Tekla.Reviewer.Tests.Core
{
    /// <summary>
    /// Keyed by Id in the table tests; Name gives the XML round trip a string to check besides the
    /// number.
    /// </summary>
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class CoreTests
    {
        [Fact]
        public void ObservableTableRaisesModificationsIntoItsObservableCopy()
        {
            var table = new ObservableTable<int, Item>(i => i.Id);
            var counts = new List<string>();
            table.PropertyChanged += (s, e) => counts.Add(e.PropertyName);
            // The copy is taken before any item is added, yet 817 and 820 expect it to follow
            // later adds, removes and the clear.
            var copy = table.AsObservableCollection();
            var a = new Item { Id = 1 };
            table.Add(a);
            table.Add(new[] { new Item { Id = 2 }, new Item { Id = 3 } });
            // Remove reports whether the item was there, so the second call on the same item gives
            // false.
            Assert.True(table.Remove(a));
            Assert.False(table.Remove(a));
            Assert.Equal(new[] { 2, 3 }, copy.Select(i => i.Id).OrderBy(i => i));
            // Three property-change names are expected after four modifying calls, one of which,
            // the second Remove, finds nothing to remove.
            Assert.Equal(3, counts.Count);
            table.Clear();
            Assert.Empty(copy);
        }

        [Fact]
        public void UndoableTableUndoesAndRedoesToSavedStates()
        {
            var table = new UndoableTable<int, Item>(i => i.Id);
            table.Add(new Item { Id = 1 });
            // The saved state holds only key 1, and Undo returns to it, dropping key 2 while
            // keeping it for Redo.
            table.Save();
            table.Add(new Item { Id = 2 });
            table.Undo();
            Assert.Equal(new[] { 1 }, table.Keys);
            Assert.True(table.CanRedo);
            table.Redo();
            Assert.Equal(new[] { 1, 2 }, table.Keys.OrderBy(k => k));
            // Saving after a Redo is expected to clear the redo history, so a further Redo throws.
            table.Save();
            Assert.False(table.CanRedo);
            Assert.Throws<InvalidOperationException>(() => table.Redo());
            // A new table, reached only through the IUndo interface, has nothing to undo.
            IUndo undo = new UndoableObservableTable<int, Item>(i => i.Id);
            Assert.False(undo.CanUndo);
        }

        [Fact]
        public void FullTextIndexFindsByWordAndFragments()
        {
            // Words come from splitting on single spaces; the collection initializer adds each
            // string to the index.
            var index = new FullTextSearchIndex<string>(s => s.Split(' ')) { "Steel Beam", "Concrete Column", "Steel Column" };
            // Queries are given in another case than the stored words ("STEEL", "conc"), so
            // matching is expected to ignore case.
            Assert.Equal(new[] { "Steel Beam", "Steel Column" }, index.WhereWordEquals("STEEL").OrderBy(s => s));
            Assert.Equal(new[] { "Concrete Column" }, index.WhereWordBeginsWith("conc"));
            Assert.Equal(new[] { "Concrete Column", "Steel Column" }, index.WhereWordEndsWith("umn").OrderBy(s => s));
            // "ea" occurs only in "Beam", not in "Steel", "Concrete" or "Column".
            Assert.Equal(new[] { "Steel Beam" }, index.WhereWordContains("ea"));
            Assert.Empty(index.WhereWordEquals("timber"));
            index.Remove("Steel Beam");
            Assert.Equal(new[] { "Steel Column" }, index.WhereWordEquals("steel"));
        }

        /// <summary>
        /// Content is typed as XmlFormatter&lt;Item&gt; but takes an Item at 865 and gives one back
        /// at 867, which needs conversions both ways.
        /// </summary>
        public class Holder
        {
            public XmlFormatter<Item> Content { get; set; }
        }

        [Fact]
        public void XmlFormatterRoundTripsTheRuntimeType()
        {
            var serializer = new XmlSerializer(typeof(Holder));
            var writer = new StringWriter();
            serializer.Serialize(writer, new Holder { Content = new Item { Id = 7, Name = "beam" } });
            Assert.Contains("type=\"" + typeof(Item).FullName + "\"", writer.ToString());
            Item read = ((Holder)serializer.Deserialize(new StringReader(writer.ToString()))).Content;
            Assert.Equal(7, read.Id);
            Assert.Equal("beam", read.Name);

            // A type name that cannot be resolved is expected to read back as a null Item, not to
            // throw.
            var unknown = writer.ToString().Replace(typeof(Item).FullName, "No.Such.Type");
            Assert.Null((Item)((Holder)serializer.Deserialize(new StringReader(unknown))).Content);
        }

        [Fact]
        public void AlphaNumericComparerOrdersNumbersByValue()
        {
            // Digit runs compare by value, so "a2" comes before "a10", and letters are compared
            // first, so "a10" comes before "b1".
            var list = new List<string> { "a10", "b1", "a2", "a1" };
            list.Sort(new AlphaNumericComparer());
            Assert.Equal(new[] { "a1", "a2", "a10", "b1" }, list);
        }

        private class Listener
        {
            public int Calls;
            public void OnEvent(object sender, EventArgs e) { Calls++; }
        }

        [Fact]
        public void WeakEventHandlerCallsLiveSubscribersAndForgetsRemovedOnes()
        {
            var first = new Listener();
            var second = new Listener();
            // The handler starts as null and is built only through += and -=.
            WeakEventHandler handler = null;
            handler += first.OnEvent;
            handler += second.OnEvent;
            handler.Raise(this, EventArgs.Empty);
            handler -= first.OnEvent;
            handler.Raise(this, EventArgs.Empty);
            Assert.Equal(1, first.Calls);
            Assert.Equal(2, second.Calls);

            WeakEventHandler collected = null;
            // The listener is made in another method so that no local variable keeps it alive
            // through the collection below.
            AddCollectableListener(ref collected);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // There is no assertion: the fact passes as long as raising to a collected listener
            // does not throw.
            collected.Raise(this, EventArgs.Empty);
        }

        private static void AddCollectableListener(ref WeakEventHandler handler)
        {
            handler += new Listener().OnEvent;
        }

        [Fact]
        public void AsyncRunsAndProgressReportsOnItsContext()
        {
            Assert.Equal(42, Async.Run(() => 42).Result);
            var cancelled = new CancellationTokenSource();
            cancelled.Cancel();
            // The token is cancelled before the run, so the task is expected to end cancelled;
            // ContinueWith reads IsCanceled because reading Result on a cancelled task would
            // throw.
            Assert.True(Async.Run(cancelled.Token, () => { }).ContinueWith(t => t.IsCanceled).Result);

            Assert.False(Progress.None.CanReportProgress);
            var previous = SynchronizationContext.Current;
            // A context is set so the new Progress has one to report on, and the previous one is
            // put back in finally.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            try
            {
                var progress = new Progress();
                var reported = new List<int>();
                progress.ProgressChanged += (s, e) => reported.Add(e.ProgressPercentage);
                progress.ReportProgress(50);
                // The assertion runs right after ReportProgress with no wait, so the report is
                // expected to be delivered before the call returns.
                Assert.Equal(new[] { 50 }, reported);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void GeometryExtensionsMergeProjectAndFindClosestPoints()
        {
            // A default box acts as empty: merging it with another box gives that box unchanged.
            var empty = new AxisAlignedBox3();
            // The arguments are min and max per axis (x 0..1, y 0..2, z 0..3), so the volume is
            // 1*2*3 = 6, and merging with x -1..0 widens only x.
            var box = new AxisAlignedBox3(0, 1, 0, 2, 0, 3);
            Assert.Equal(box, empty.MergeWith(box));
            Assert.Equal(new AxisAlignedBox3(-1, 1, 0, 2, 0, 3), box.MergeWith(new AxisAlignedBox3(-1, 0, 0, 1, 0, 1)));
            Assert.Equal(6.0, box.Volume());

            // Projecting onto the X axis drops the y part: (2, 3, 0) becomes (2, 0, 0).
            Assert.Equal(new Vector3(2, 0, 0), new Vector3(2, 3, 0).Project(new Line3(Vector3.Zero, UnitVector3.UnitX)));

            var a = new Segment3(new Vector3(0, 0, 0), new Vector3(10, 0, 0));
            // b runs along Y at x = 4, z = 2, so the closest points are (4, 0, 0) on a and (4, 0,
            // 2) on b, at distance 2, checked to 9 decimals.
            var b = new Segment3(new Vector3(4, -5, 2), new Vector3(4, 5, 2));
            Vector3 onA, onB;
            Assert.Equal(2.0, a.ClosestPoints(b, out onA, out onB), 9);
            Assert.Equal(new Vector3(4, 0, 0), onA);
            Assert.Equal(new Vector3(4, 0, 2), onB);
            var beyond = new Segment3(new Vector3(12, 1, 0), new Vector3(12, 5, 0));
            // The beyond segment lies past a's end at x = 10, so the closest point on a is clamped
            // to that end.
            Assert.Equal(new Vector3(10, 0, 0), a.ClosestPoint(beyond));
            // Segments pointing in opposite directions along X still count as parallel.
            Assert.True(new Segment3(Vector3.Zero, new Vector3(2, 0, 0)).IsParallel(new Segment3(new Vector3(0, 1, 0), new Vector3(-3, 1, 0))));
        }

        [Fact]
        public void GeometryExtensionsTellParallelAndInLineDespiteRounding()
        {
            Assert.True(new Vector3(1, 1, 0).IsParallel(new Vector3(2, 2, 0)));
            // Parallelism ignores length and sign: (-500, 0, -1000) is -1/3 of (1500, 0, 3000).
            Assert.True(new Vector3(1500, 0, 3000).IsParallel(new Vector3(-500, 0, -1000)));
            Assert.True(new Vector3(0.3, 0.6, 0.9).GetNormalized().IsParallel(new Vector3(1, 2, 3).GetNormalized()));
            // A sideways offset of 1e-5 over a length of 1 is expected to exceed the tolerance.
            Assert.False(new Vector3(1, 0, 0).IsParallel(new Vector3(1, 1e-5, 0)));
            // Two segments on the X axis sharing their start point: the offset between origins is zero.
            var line = new Segment3(Vector3.Zero, new Vector3(10000, 0, 0));
            Assert.True(line.IsInLine(new Segment3(Vector3.Zero, new Vector3(5000, 0, 0))));
            // This segment is parallel to line but offset by 1 in y, so it is not in line.
            Assert.False(line.IsInLine(new Segment3(new Vector3(0, 1, 0), new Vector3(5000, 1, 0))));
        }
    }
}
