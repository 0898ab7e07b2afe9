/*
 * Checks the thread-safe collection types in IS.Helper: item order, indexing, what happens past
 * the end, the CollectionChanged events the observable ones raise, and whether reads survive a
 * writer on another thread. Log objects serve as items because the tests need distinct references
 * to compare with Assert.Same and Assert.Equal. The race checks use TestEnvironment.Race, which
 * runs a writer and a reader together for half a second and fails if the writer throws.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class CollectionsTests
    {
        [Fact]
        public void LinkedListAddsInsertsIndexesAndRemoves()
        {
            var list = new ThreadSafeLinkedList<string>();
            list.Add("b");
            list.AddLast("d");
            list.Insert(0, "a");
            list.Insert(2, "c");
            // An index past the end appends instead of throwing. The list goes b, d, then a, b, d,
            // then a, b, c, d, and Insert(99) puts "e" last.
            list.Insert(99, "e");
            Assert.Equal(new[] { "a", "b", "c", "d", "e" }, list);
            Assert.Equal("d", list[3]);
            // Reading one past the last of five items gives null rather than throwing an
            // exception.
            Assert.Null(list[5]);
            Assert.Equal(2, list.IndexOf("c"));

            // RemoveAt(1) drops "b", leaving a, c, d, e. Remove returns true only when the item
            // was found. Pop takes from the front, so "a" goes and c, e remain.
            list.RemoveAt(1);
            Assert.True(list.Remove("d"));
            Assert.False(list.Remove("x"));
            Assert.Equal("a", list.Pop());
            Assert.Equal(new[] { "c", "e" }, list);

            var copy = new string[4];
            // CopyTo writes from index 1 onward and leaves the slots before and after the copied
            // items null.
            list.CopyTo(copy, 1);
            Assert.Equal(new[] { null, "c", "e", null }, copy);
        }

        [Fact]
        public void CollectionRaisesChangesAndIgnoresRemoveAtCount()
        {
            Log a = new Log(), b = new Log(), c = new Log();
            var collection = new ThreadSafeCollection<Log> { a, b, c };
            var changes = new List<NotifyCollectionChangedEventArgs>();
            collection.CollectionChanged += (s, e) => changes.Add(e);

            // Move(0, 2) takes "a" out and puts it at index 2, so a, b, c becomes b, c, a. A
            // single Move event carries both indexes.
            collection.Move(0, 2);
            Assert.Equal(new[] { b, c, a }, collection);
            Assert.Equal(NotifyCollectionChangedAction.Move, changes.Single().Action);
            Assert.Equal(0, changes.Single().OldStartingIndex);
            Assert.Equal(2, changes.Single().NewStartingIndex);

            // An index equal to Count is ignored: nothing is removed and no event is raised. The
            // indexer there returns null instead of throwing.
            collection.RemoveAt(3);
            Assert.Equal(3, collection.Count);
            Assert.Single(changes);
            Assert.Null(collection[3]);

            // In b, c, a the item c sits at index 1, which the Remove event reports along with the
            // removed object itself. A second Remove of the same item returns false.
            Assert.True(collection.Remove(c));
            Assert.False(collection.Remove(c));
            Assert.Equal(1, changes.Last().OldStartingIndex);
            Assert.Same(c, changes.Last().OldItems[0]);
        }

        [Fact]
        public void CollectionCopiesEveryItemFromTheArrayIndex()
        {
            Log a = new Log(), b = new Log();
            var collection = new ThreadSafeCollection<Log> { a, b };
            // The array is longer than the collection, which shows that the non-generic CopyTo
            // starts at index 1 and leaves the last slot untouched.
            var array = new object[4];

            ((System.Collections.ICollection)collection).CopyTo(array, 1);
            Assert.Equal(new object[] { null, a, b, null }, array);
        }

        [Fact]
        public void StackPushesOnTopAndRemovesWithItsTopDownIndex()
        {
            Log a = new Log(), b = new Log(), c = new Log();
            var stack = new ThreadSafeStack<Log>();
            var changes = new List<NotifyCollectionChangedEventArgs>();
            stack.CollectionChanged += (s, e) => changes.Add(e);
            // A stack enumerates from the top down. After pushing a, then b and c, it reads c, b,
            // a.
            stack.Push(a);
            stack.PushAll(new[] { b, c });
            Assert.Equal(new[] { c, b, a }, stack);
            // Both adds come at the top, in the order that the stack holds them.
            Assert.Equal(new[] { c, b }, changes.Last().NewItems.Cast<Log>());
            Assert.Equal(0, changes.Last().NewStartingIndex);
            changes.Clear();

            // Remove reports an index counted from the top. In c, b, a the item b is second from
            // the top, so the event says 1.
            Assert.True(stack.Remove(b));
            Assert.False(stack.Remove(b));
            Assert.Equal(new[] { c, a }, stack);
            Assert.Equal(1, changes.Single().OldStartingIndex);

            // An item pushed twice is removed once per call, with one event each.
            stack.Push(c);
            // After Push(c) the stack holds c, c, a. One Remove drops only the top c, at index 0,
            // and leaves the earlier one below it.
            Assert.True(stack.Remove(c));
            Assert.Equal(new[] { c, a }, stack);
            Assert.Equal(0, changes.Last().OldStartingIndex);

            // Clear raises one Reset event, not one Remove per item.
            stack.Clear();
            Assert.Empty(stack);
            Assert.Equal(NotifyCollectionChangedAction.Reset, changes.Last().Action);
        }

        [Fact]
        public void ItemPushedWhileAnotherThreadRemovesLandsOnTop()
        {
            var stack = new ThreadSafeStack<Log>();
            Log bottom = new Log(), pushed = new Log();
            stack.Push(bottom);
            // The 200000 items above the bottom one keep the remover busy long enough for the Push
            // on this thread to overlap it. The 5 ms sleep gives the remover a head start.
            stack.PushAll(Enumerable.Range(0, 200000).Select(i => new Log()).ToArray());
            var remover = new System.Threading.Thread(() => stack.Remove(bottom));
            remover.Start();
            System.Threading.Thread.Sleep(5);
            stack.Push(pushed);
            remover.Join();
            // The push made during the remove must still be on top, and the remove itself must not
            // be lost.
            Assert.Same(pushed, stack.First());
            Assert.DoesNotContain(bottom, stack);
        }

        [Fact]
        public void HandlerThatUnsubscribesItselfLetsTheOthersRun()
        {
            var stack = new ThreadSafeStack<Log>();
            var collection = new ThreadSafeCollection<Log>();
            int calls = 0;
            // Each notifier gets a handler that unsubscribes itself while it runs, followed by a
            // counting handler. Both counters must still fire, one change per notifier, giving two
            // calls.
            NotifyCollectionChangedEventHandler once = null;
            once = (s, e) => ((INotifyCollectionChanged)s).CollectionChanged -= once;
            foreach (var notifier in new INotifyCollectionChanged[] { stack, collection })
            {
                notifier.CollectionChanged += once;
                notifier.CollectionChanged += (s, e) => calls++;
            }

            stack.Push(new Log());
            collection.Add(new Log());
            Assert.Equal(2, calls);
        }

        [Fact]
        public void ListsCanBeReadWhileAnotherThreadChangesThem()
        {
            var list = new ThreadSafeList<int> { 1, 2 };
            // Sum enumerates the list while the writer adds and removes "3", so enumeration must
            // not throw on a concurrent change.
            TestEnvironment.Race(() => { list.Add(3); list.Remove(3); }, () => list.Sum());

            var linked = new ThreadSafeLinkedList<string>();
            // The writer empties the linked list again on every loop, so FirstValue and LastValue
            // can be read while it is empty.
            TestEnvironment.Race(() => { linked.Add("a"); linked.Pop(); }, () => { var f = linked.FirstValue; var l = linked.LastValue; });
        }

        [Fact]
        public void ListInsertsAndRemovesAtAnIndex()
        {
            var list = new ThreadSafeList<int> { 1, 3 };
            // Insert(1, 2) shifts 3 to index 2. RemoveAt(0) then drops 1.
            list.Insert(1, 2);
            Assert.Equal(new[] { 1, 2, 3 }, list);
            list.RemoveAt(0);
            Assert.Equal(new[] { 2, 3 }, list);
        }
    }
}
