/*
 * xUnit tests for the observable set types, checking that each change raises CollectionChanged and
 * PropertyChanged only when the content actually changes. The Record helper captures both events
 * into one ordered log that the tests compare against. Further tests cover the proxy forwarding to
 * a swappable target, the ordered set ignoring duplicates, and change subscriptions that stop once
 * disposed.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Tekla.WPF;
using Xunit;

namespace Tekla.Reviewer.Tests.TeklaWPF
{
    public class ObservableSetTests
    {
        /// <summary>
        /// Interleaves collection action names with property names in the order they are raised;
        /// the cast requires the collection to also implement INotifyPropertyChanged.
        /// </summary>
        static List<string> Record(INotifyCollectionChanged collection)
        {
            var log = new List<string>();
            collection.CollectionChanged += (s, e) => log.Add(e.Action.ToString());
            ((INotifyPropertyChanged)collection).PropertyChanged += (s, e) => log.Add(e.PropertyName);
            return log;
        }

        [Fact]
        public void SetOperationsRaiseOneChangeOnlyWhenTheContentChanges()
        {
            // The duplicate 2 collapses, giving {1, 2}, and recording starts after construction.
            var set = new ObservableSet<int>(new[] { 1, 2, 2 });
            var log = Record(set);

            Assert.False(set.Add(2));
            Assert.True(set.Add(3));
            // Union adds nothing new, so nothing is raised; removing 1 accounts for the "Reset",
            // "Count" pair.
            set.UnionWith(new[] { 1, 2 });
            set.ExceptWith(new[] { 1 });
            Assert.Equal(new[] { "Add", "Count", "Reset", "Count" }, log);

            log.Clear();
            // {2, 3} becomes {3, 4}, raising the first pair; the repeat with the same content
            // raises nothing.
            set.IntersectUnionWith(new[] { 3, 4 });
            Assert.Equal(new[] { 3, 4 }, set.OrderBy(i => i));
            set.IntersectUnionWith(new[] { 4, 3 });
            Assert.False(set.Remove(9));
            // Only the first Clear changes content, so the second adds no entries.
            set.Clear();
            set.Clear();
            Assert.Equal(new[] { "Reset", "Count", "Reset", "Count" }, log);
        }

        [Fact]
        public void AddRangeReportsOnlyTheNewItemsAndNothingWhenAllWereThere()
        {
            var set = new ObservableSet<int>(new[] { 1 });
            var changes = new List<NotifyCollectionChangedEventArgs>();
            set.CollectionChanged += (s, e) => changes.Add(e);

            // Starting from {1}, one event lists just 2 and 3 with no index; the later AddRange of
            // 2 raises nothing, so Single succeeds.
            set.AddRange(new[] { 1, 2, 3, 3 });
            set.AddRange(new[] { 2 });

            var change = changes.Single();
            Assert.Equal(new[] { 2, 3 }, change.NewItems.Cast<int>());
            Assert.Equal(-1, change.NewStartingIndex);
        }

        [Fact]
        public void ASymmetricExceptThatKeepsTheCountStillRaisesTheChange()
        {
            var set = new ObservableSet<string>(new[] { "a" });
            var log = Record(set);

            // Removes "a" and adds "b", so the count stays 1, yet "Count" is still raised.
            set.SymmetricExceptWith(new[] { "a", "b" });

            Assert.Equal(new[] { "b" }, set);
            Assert.Equal(new[] { "Reset", "Count" }, log);
        }

        [Fact]
        public void ProxyForwardsToItsTargetAndRaisesAsItself()
        {
            var set = new ObservableSet<string>();
            var proxy = new ObservableSetProxy<string>();
            var senders = new List<object>();
            proxy.CollectionChanged += (s, e) => senders.Add(s);
            var log = Record(proxy);

            // With no target, Add returns false and raises nothing.
            Assert.False(proxy.Add("a"));
            // Attaching or detaching a target raises "Reset", "Count" on the proxy.
            proxy.Target = set;
            Assert.True(proxy.Add("a"));
            Assert.Contains("a", set);
            proxy.Target = null;
            // After detaching, changes to the old target no longer reach the proxy's log.
            set.Add("b");

            Assert.Empty(proxy);
            Assert.Equal(new[] { "Reset", "Count", "Add", "Count", "Reset", "Count" }, log);
            Assert.All(senders, s => Assert.Same(proxy, s));
        }

        [Fact]
        public void OrderedSetIgnoresDuplicatesButKeepsAnItemAtItsOwnPlace()
        {
            // The second "a" is ignored, as are inserting "b" and assigning "b" to index 0 while
            // it sits at index 1.
            var set = new ObservableOrderedSet<string> { "a", "b", "a" };
            set.Insert(0, "b");
            set[0] = "b";
            set[1] = "b";
            Assert.Equal(new[] { "a", "b" }, set);
            set[1] = "c";
            Assert.Equal(new[] { "a", "c" }, set);
        }

        [Fact]
        public void ChangeTokensReportItemsUntilDisposed()
        {
            var set = new ObservableOrderedSet<string> { "a" };
            var log = new List<string>();
            using (set.OnItemAdded<string>(i => log.Add("+" + i)))
            using (set.OnItemRemoved<string>(i => log.Add("-" + i)))
            using (set.OnReset(() => log.Add("reset")))
            using (set.AddPropertyChangedHandler((s, e) => log.Add(e.PropertyName)))
            {
                // A replacement logs "Item[]", then the added item, then the removed one.
                set[0] = "b";
                set.Clear();
            }
            // All four subscriptions are disposed, so this Add logs nothing.
            set.Add("c");
            Assert.Equal(new[] { "Item[]", "+b", "-a", "Count", "Item[]", "reset" }, log);
        }
    }
}
