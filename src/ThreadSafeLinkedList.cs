/*
 * A doubly linked list of reference-type items that several threads can share. Changes to the
 * chain, Count and indexed access lock on the list itself, which SyncRoot returns. Each node also
 * guards its Next and Previous links with its own spinning read/write gate built on interlocked
 * counters. Enumeration, IndexOf, Contains and CopyTo walk the chain without the list lock, taking
 * only each node's gate. Nodes that are removed are disposed, which nulls their value and links,
 * so a walk standing on a removed node stops at the next step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace IS.Helper
{
    public class ThreadSafeLinkedList<T> : IEnumerable<T>, ICollection<T>, IList<T>, IList, IDisposable where T : class
    {
        /// <summary>
        /// Readers wait until no write is active and then count themselves in. A writer first
        /// claims the single write slot by changing _writeCount from 0 to 1, then waits for active
        /// readers to leave. Both sides wait with Thread.Sleep(0), which gives up the rest of the
        /// time slice.
        /// </summary>
        private class Node<TT> : IDisposable where TT : class
        {
            private Node<TT> _next, _previous;
            /// <summary>
            /// _readCount counts readers currently inside the gate; _writeCount is 1 while a writer
            /// holds it and 0 otherwise.
            /// </summary>
            private int _readCount, _writeCount;
            public Node(TT value, Node<TT> previous, Node<TT> next)
            {
                Value = value;
                _previous = previous;
                _next = next;
            }
            public TT Value { get; set; }
            private void BeginRead()
            {
                // A read cannot begin until there are no writes. 
                while (!_writeCount.Equals(0))
                {
                    Thread.Sleep(0);
                }
                // increment is same as _readCount++ but is thread-safe!
                Interlocked.Increment(ref _readCount);
            }
            private void EndRead()
            {
                // decrement is same as _readCount-- but is thread-safe!
                Interlocked.Decrement(ref _readCount);
            }
            private void BeginWrite()
            {
                // A write cannot begin until there are no other writes.
                // (try to change _writeCount from zero to 1, and check if it                     // WAS originally zero?) If not zero, there’s at least 1-other write
                while (Interlocked.CompareExchange(ref _writeCount, 1, 0) != 0)
                {
                    Thread.Sleep(0);
                }
                // A write cannot begin until there are no reads.
                while (!_readCount.Equals(0))
                {
                    Thread.Sleep(0);
                }
                // At this point, no other thread can read/write!
            }
            private void EndWrite()
            {
                // decrement is same as _writeCount-- but is thread-safe!
                Interlocked.Decrement(ref _writeCount);
            }
            /// <summary>
            /// The link is copied inside the gate, so a reader never sees it while a writer is
            /// changing it.
            /// </summary>
            public Node<TT> Next
            {
                get
                {
                    BeginRead();
                    Node<TT> tmp = _next;
                    EndRead();
                    return tmp;
                }
                set
                {
                    BeginWrite();
                    _next = value;
                    EndWrite();
                }
            }
            public Node<TT> Previous
            {
                get
                {
                    BeginRead();
                    Node<TT> tmp = _previous;
                    EndRead();
                    return tmp;
                }
                set
                {
                    BeginWrite();
                    _previous = value;
                    EndWrite();
                }
            }
            /// <summary>
            /// Renders as "previous &lt; value &lt; next", with "-" for a missing neighbour, for
            /// example "- &lt; a &lt; b" at the head.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} < {1} < {2}", Previous == null ? "-" : Previous.Value.ToString(), Value, Next == null ? "-" : Next.Value.ToString());
            }
            /// <summary>
            /// Sets the fields directly rather than through the gated properties, so it does not
            /// wait on the gate.
            /// </summary>
            public void Dispose()
            {
                Value = null;
                _next = _previous = null;
            }
        }
        /// <summary>
        /// Both are null when the list is empty. Otherwise _first has no Previous and _last has no
        /// Next.
        /// </summary>
        private Node<T> _first, _last;
        private int _count;

        /// <summary>
        /// Reads the head through First, which locks, and returns null for an empty list.
        /// </summary>
        public T FirstValue
        {
            get { Node<T> first = First; return first == null ? null : first.Value; }
        }
        public T LastValue
        {
            get { Node<T> last = Last; return last == null ? null : last.Value; }
        }
        public void RemoveFirst()
        {
            if (Count > 0)
            {
                RemoveAt(0);
            }
        }
        public void AddLast(T item)
        {
            Add(item);
        }
        /// <summary>
        /// Takes no list lock. Each step reads Next through the node's gate, so the walk follows
        /// the chain as it stands at that moment.
        /// </summary>
        public virtual IEnumerator<T> GetEnumerator()
        {
            Node<T> node = _first;
            while (node != null)
            {
                yield return node.Value;
                node = node.Next;
            }
        }
        public virtual IEnumerator<T> GetReverseEnumerator()
        {
            Node<T> node = _last;
            while (node != null)
            {
                yield return node.Value;
                node = node.Previous;
            }
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            Node<T> node = _first;
            while (node != null)
            {
                yield return node.Value;
                node = node.Next;
            }
        }
        public virtual void Add(T item)
        {
            Append(item);
        }
        /// <summary>
        /// Matches with Equals, while IndexOf and Remove match by reference. Two equal but distinct
        /// objects are found here but not by those methods.
        /// </summary>
        public virtual bool Contains(T item)
        {
            foreach (T val in this)
            {
                if (val != null && val.Equals(item))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// No bounds check is made. An array too short for Count items throws once the index runs
        /// past its end.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T val in this)
            {
                array[arrayIndex++] = val;
            }
        }
        public bool IsReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// Removes only the first node holding this exact reference. The head or tail field is
        /// updated when that node sits at an end.
        /// </summary>
        public virtual bool Remove(T item)
        {
            lock (SyncRoot)
            {
                for (Node<T> node = _first; node != null; node = node.Next)
                {
                    if (node.Value == item)
                    {
                        if (node == _first)
                            _first = node.Next;
                        else
                            node.Previous.Next = node.Next;
                        if (node == _last)
                            _last = node.Previous;
                        else
                            node.Next.Previous = node.Previous;
                        _count--;
                        // Returning right away matters here, because Dispose nulls the node's
                        // links and the loop could not step on from it.
                        node.Dispose();
                        return true;
                    }
                }
            }
            return false;
        }
        public virtual int Count
        {
            get { return _count; }
        }
        /// <summary>
        /// The chain is detached and the counters are reset under the lock. The old nodes are then
        /// disposed outside it, so other threads wait only for the short detach.
        /// </summary>
        public void Clear()
        {
            Node<T> node;
            lock (SyncRoot)
            {
                node = _first;
                _first = _last = null;
                _count = 0;
            }
            while (node != null)
            {
                Node<T> detached = node;
                // The next node is read before Dispose, because Dispose nulls the link.
                node = node.Next;
                detached.Dispose();
            }
        }

        /// <summary>
        /// Compares by reference and takes no list lock; returns -1 when the item is absent.
        /// </summary>
        public int IndexOf(T item)
        {
            Node<T> node = _first;
            int idx = 0;
            for (; node != null; node = node.Next, idx++)
            {
                if (node.Value == item)
                {
                    return idx;
                }
            }
            return -1;

        }
        public void Insert(int index, T item)
        {
            InsertAt(index, item);
        }
        public void RemoveAt(int index)
        {
            DeleteAt(index);
        }
        /// <summary>
        /// The getter returns null for any index with no node. The setter throws a plain Exception
        /// instead.
        /// </summary>
        public T this[int index]
        {
            get
            {
                lock (SyncRoot)
                {
                    Node<T> node = Get(index);
                    if (node == null)
                        return default(T);
                    return node.Value;
                }
            }
            set
            {
                lock (SyncRoot)
                {
                    Node<T> node = Get(index);
                    if (node == null)
                        throw new Exception("Index out of bounds");
                    node.Value = value;
                }
            }
        }
        /// <summary>
        /// Monitor locks are reentrant, so methods that already hold SyncRoot, such as InsertAt,
        /// Pop and DeleteAt, can use this without blocking.
        /// </summary>
        private Node<T> First
        {
            get
            {
                Node<T> item = null;
                lock (SyncRoot)
                {
                    item = _first;
                }
                return item;
            }
            set { lock (SyncRoot) _first = value; }
        }
        private Node<T> Last
        {
            get
            {
                Node<T> item = null;
                lock (SyncRoot)
                {
                    item = _last;
                }
                return item;
            }
            set
            {
                lock (SyncRoot)
                {
                    _last = value;
                }
            }
        }

        /// <summary>
        /// Returns the new item's index, which is the count before the increment. On a list of 3,
        /// the item lands at index 3.
        /// </summary>
        private int Append(T value)
        {
            int index;
            lock (SyncRoot)
            {
                Node<T> node = new Node<T>(value, _last, null);
                if (_last != null)
                    _last.Next = node;
                _last = node;
                if (_first == null)
                    _first = node;
                index = _count++;
            }
            return index;
        }
        private int Prepend(T value)
        {
            lock (SyncRoot)
            {
                Node<T> node = new Node<T>(value, null, _first);
                _first = node;
                if (_last == null)
                    _last = node;
                _count++;
                return 0;
            }
        }

        /// <summary>
        /// Walks from whichever end is nearer. With 10 items, index 3 counts down 3,2,1,0 from the
        /// head and hits the 4th node. Index 7 becomes -3, then counts up -2,-1,0 from the tail,
        /// landing on node 7. A negative index or one at or past Count matches no node and returns
        /// null.
        /// </summary>
        private Node<T> Get(int index)
        {
            lock (SyncRoot)
            {
                if (index < _count / 2)
                {
                    for (Node<T> node = _first; node != null; node = node.Next)
                        if (index-- == 0)
                            return node;
                }
                else
                {
                    index -= _count;
                    for (Node<T> node = _last; node != null; node = node.Previous)
                        if (++index == 0)
                            return node;
                }
            }
            return null;
        }
        /// <summary>
        /// The new node goes in front of the node now at index. A negative index, one at or past
        /// Count, or an empty list makes the loop find no match and falls through to Append.
        /// </summary>
        private int InsertAt(int index, T value)
        {
            int position = 0;
            lock (SyncRoot)
            {
                for (Node<T> node = First; node != null; node = node.Next)
                {
                    if (position++ == index)
                    {
                        // The new node's own links are set by its constructor. Only the
                        // predecessor's Next and the current node's Previous still need to point
                        // at it.
                        Node<T> inserted = new Node<T>(value, node.Previous, node);
                        if (node.Previous == null)
                            _first = inserted;
                        else
                            node.Previous.Next = inserted;
                        node.Previous = inserted;
                        _count++;
                        return index;
                    }
                }
            }
            return Append(value);

        }
        /// <summary>
        /// Count is checked again under the lock because another thread may have emptied the list
        /// between the first check and acquiring it.
        /// </summary>
        public virtual T Pop()
        {
            if (Count == 0)
                return null;
            lock (SyncRoot)
            {
                if (Count == 0)
                    return null;
                Node<T> nodeToPop = First;
                _first = nodeToPop.Next;
                if (nodeToPop == _last)
                    _last = nodeToPop.Previous;
                else
                    nodeToPop.Next.Previous = nodeToPop.Previous;
                _count--;
                // The value is read before Dispose, because Dispose sets Value to null.
                T val = nodeToPop.Value;
                nodeToPop.Dispose();
                return val;
            }
        }
        /// <summary>
        /// An index with no node leaves the list unchanged and raises nothing.
        /// </summary>
        private void DeleteAt(int index)
        {
            int position = 0;
            lock (SyncRoot)
            {
                Node<T> node = First;
                while (node != null)
                {
                    if (position++ == index)
                    {
                        if (node == _first)
                            _first = node.Next;
                        else
                            node.Previous.Next = node.Next;
                        if (node == _last)
                            _last = node.Previous;
                        else
                            node.Next.Previous = node.Previous;
                        _count--;
                        node.Dispose();
                        break;
                    }
                    node = node.Next;
                }
            }
        }
        // Implements the non-generic interfaces so the list could be used 
        // with legacy code prior the generics in .Net 
        public int Add(object value)
        {
            return Append(value as T);
        }
        public bool Contains(object value)
        {
            return Contains(value as T);
        }
        public int IndexOf(object value)
        {
            return IndexOf(value as T);
        }
        public void Insert(int index, object value)
        {
            InsertAt(index, value as T);
        }
        public bool IsFixedSize
        {
            get { return false; }
        }
        public void Remove(object value)
        {
            Remove(value as T);
        }
        /// <summary>
        /// The getter returns null for an index with no node. The setter throws a plain Exception
        /// and stores null for a value that is not a T.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                lock (SyncRoot)
                {
                    Node<T> node = Get(index);
                    if (node == null)
                        return null;
                    return node.Value;
                }
            }
            set
            {
                lock (SyncRoot)
                {
                    Node<T> node = Get(index);
                    if (node == null)
                        throw new Exception("Index out of bounds");
                    node.Value = value as T;
                }
            }
        }
        public void CopyTo(Array array, int index)
        {
            for (Node<T> node = _first; node != null; node = node.Next)
                array.SetValue(node.Value, index++);
        }
        /// <summary>
        /// Reports true, as mutations lock on SyncRoot.
        /// </summary>
        public bool IsSynchronized
        {
            get { return true; }
        }
        public object SyncRoot
        {
            get { return this; }
        }
        /// <summary>
        /// Empties the list but leaves it usable; items can be added again afterwards.
        /// </summary>
        public void Dispose()
        {
            Clear();
        }
    }
}
