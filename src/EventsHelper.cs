/*
 * Supplies the queue that defers property-change notifications. EventQueueArgs wraps a handler,
 * sender and event args, and its identity is a hash of those. EventsQueue<T> keeps a side list of
 * item hashes, adding and removing entries as items are added, popped or removed, so Contains
 * tests hashes only. EventsHelper exposes the single static queue, and ThreadSafeList<T> is the
 * self-locking list that stores the hashes.
 */
using System;
using System.Collections.Generic;
namespace IS.Helper
{
    public class EventQueueArgs
    {
        /// <summary>
        /// Pop and Remove find the stored hash by recomputing GetHashCode, so keeping these fields
        /// readonly keeps that value equal to the one recorded at Add.
        /// </summary>
        public readonly object eh;
        public readonly object obj;
        public readonly EventArgs args;
        public EventQueueArgs(object handler, object sender, EventArgs eventArgs)
        {
            eh = handler;
            obj = sender;
            args = eventArgs;
        }
        /// <summary>
        /// Identity is handler method name, handler target (none for a static handler), sender and
        /// property name. Equals compares only these hashes, so distinct items that collide count
        /// as equal.
        /// </summary>
        public override int GetHashCode()
        {
            if (eh == null || obj == null || args == null)
            {
                // Every item missing a part gets this same hash, so the queue treats all such
                // items as duplicates of one another.
                return "Not implemented".GetHashCode();
            }
            if (args is System.ComponentModel.PropertyChangedEventArgs)
            {
                // Example: handler method OnItemChanged, target hash 42, sender hash 7 and
                // property "Name" hash the string "OnItemChanged,42,7,Name"; a static handler
                // leaves the second field empty.
                return $"{(eh as System.ComponentModel.PropertyChangedEventHandler).Method.Name},{(eh as System.ComponentModel.PropertyChangedEventHandler).Target?.GetHashCode()},{obj.GetHashCode()},{(args as System.ComponentModel.PropertyChangedEventArgs).PropertyName}".GetHashCode();
            }
            else {
                DebugOnly.NotImplemented();
                return "Not implemented".GetHashCode();
            } 
        }

        public override bool Equals(object obj)
        {
            // Compares with the other object's hash whatever its type, so a non-EventQueueArgs
            // object with a matching hash also counts as equal.
            return obj != null && GetHashCode() == obj.GetHashCode();
        }
    }

    public class EventsHelper
    {
        /// <summary>
        /// Null until Base's static constructor creates it.
        /// </summary>
        static public EventsQueue eventsQueue { get; set; }
    }

    public class EventsQueue<T> : ThreadSafeLinkedList<T> where T : class
    {
        public override T Pop()
        {
            T t = base.Pop();
            if (t != null)
            {
                // _hashes is a list, so this removes a single entry; if equal hashes were added
                // twice, one remains for the other item.
                _hashes.Remove(t.GetHashCode());
            }
            return t;
        }

        public override bool Contains(T item)
        {
            if (item == null)
                return false;
            return _hashes.Contains(item.GetHashCode());
        }

        /// <summary>
        /// Null items are ignored; the hash is recorded before the item enters the list.
        /// </summary>
        public override void Add(T item)
        {
            if (item == null)
            {
                return;
            }
            _hashes.Add(item.GetHashCode());
            base.Add(item);
        }

        public override bool Remove(T item)
        {
            if (item == null)
            {
                return false;
            }
            _hashes.Remove(item.GetHashCode());
            return base.Remove(item);
        }

        private readonly IList<int> _hashes = new ThreadSafeList<int>();
    }

    public class EventsQueue : EventsQueue<EventQueueArgs>
    {
    }

    /// <summary>
    /// List guarded by locking on itself. SyncRoot returns this, so lock(this) and lock(SyncRoot)
    /// are one monitor. Count and the indexer getter read without the lock; the indexer setter and
    /// both CopyTo overloads always throw NotSupportedException.
    /// </summary>
    public class ThreadSafeList<T> : IList<T>, System.Collections.ICollection
    {
        public int IndexOf(T item)
        {
            lock (SyncRoot)
            {
                return _list.IndexOf(item);
            }
        }

        public void Insert(int index, T item)
        {
            lock (this)
            {
                _list.Insert(index, item);
            }
        }

        public void RemoveAt(int index)
        {
            lock (this)
            {
                _list.RemoveAt(index);
            }
        }

        public T this[int index]
        {
            get
            {
                return _list[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public void Add(T item)
        {
            lock (SyncRoot)
            {
                _list.Add(item);
            }
        }

        public void Clear()
        {
            lock (SyncRoot)
            {
                _list.Clear();
            }
        }

        /// <summary>
        /// Contains and IndexOf take the lock that Add, Remove and Clear take; enumeration walks a
        /// copy made under it.
        /// </summary>
        public bool Contains(T item)
        {
            lock (SyncRoot)
            {
                return _list.Contains(item);
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public bool IsReadOnly
        {
            get { return _list.IsReadOnly; }
        }

        public bool Remove(T item)
        {
            lock (SyncRoot)
            {
                return _list.Remove(item);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (var item in Snapshot())
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (var item in Snapshot())
            {
                yield return item;
            }
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Copies under the lock so enumeration survives concurrent changes, though items added
        /// after the copy are not seen.
        /// </summary>
        private List<T> Snapshot()
        {
            lock (SyncRoot)
            {
                return new List<T>(_list);
            }
        }

        private readonly IList<T> _list = new List<T>();
    }
}
