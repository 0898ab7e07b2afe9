/*
 * Exposes a ThreadSafeLinkedList<T> as a generic and non-generic list that raises
 * CollectionChanged notifications. Add, Insert, Remove, RemoveAt, Move and Clear change the inner
 * list while holding a lock on this collection. They raise their event only after the lock is
 * released. The non-generic IList members cast with "as T" and return quietly, or return a
 * fallback value, for null or foreign values. Subscribers are kept in a private list, and OnChange
 * calls each one through Base.TryInvoke, calling it directly when TryInvoke returns false. Dispose
 * drops the subscribers and the inner list, which IsNull then reports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace IS.Helper
{
    public class ThreadSafeCollection<T>: Base, ICollection<T>, IList<T>, IList, INotifyCollectionChanged where T : Base
    {
        /// <summary>
        /// True only after Dispose has set the inner list to null.
        /// </summary>
        public bool IsNull
        {
            get { 
                return _list == null; 
            }
        }

        internal ThreadSafeLinkedList<T> _list = new ThreadSafeLinkedList<T>();
        public ThreadSafeCollection()
        {
        }
        public int IndexOf(T item)
        {
            return _list.IndexOf(item); 
        }
        public virtual void Add(T item)
        {
            Add(item, true);
        }
        /// <summary>
        /// With notify false, the item is added without raising any CollectionChanged event.
        /// </summary>
        public virtual void Add(T item, bool notify)
        {
            lock (this)
            {
                _list.Add(item);
            }
            if (notify)
            {
                // Raised after the lock is released, so handlers that read or change the
                // collection do not run while it is held.
                OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
            }
        }

        public virtual void Clear()
        {
            lock (this)
            {
                // Reset is raised even when the list was already empty.
                if (_list.Count > 0)
                {
                    _list.Clear();
                }
            }
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void Move(int oldIndex, int newIndex)
        {
            // Moving to the same index returns without touching the list or raising an event.
            if (oldIndex == newIndex)
                return;
                T val;
            lock (this)
            {
                // The item is removed first and then inserted into the shortened list. For
                // example, Move(0, 2) on [a,b,c] gives [b,c] and then [b,c,a].
                val = _list[oldIndex];
                _list.RemoveAt(oldIndex);
                _list.Insert(newIndex, val);
            }
            // The event arguments are the item, its new index and its old index, in that order.
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, val, newIndex,oldIndex));
        }

        public bool Contains(T item)
        {
            return _list.Contains(item); 
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex); 
        }

        public int Count
        {
            get { return _list.Count; }
        }


        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public virtual bool IsReadOnly {
            get { return _list.IsReadOnly; }
            set {
                throw new InvalidOperationException("IsReadOnly should not be set for a threadsafecollection<T>");
            }
        }

        public bool Remove(T item)
        {
            return Remove(item, true);                                   
        }
        /// <summary>
        /// The index is read under the same lock as the removal, so the Remove event reports the
        /// position the item actually had.
        /// </summary>
        public bool Remove(T item, bool notify)
        {
            int idx = 0;
            lock (this)
            {
                idx = _list.IndexOf(item);
                if (idx < 0)
                {
                    return false;
                }
                _list.RemoveAt(idx);
            }
            if (notify)
            {
                OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, idx));
            }
            return true;
        }
        /// <summary>
        /// An out-of-range index, negative or at least Count, returns null instead of throwing; a
        /// negative index gets null from the inner list.
        /// </summary>
        public T this[int index]
        {
            get
            {
                if (_list.Count > index)
                {
                    return _list[index];
                }
                return default(T);
            }
            set
            {
                // The setter takes no lock on this collection and raises no event; an index with
                // no node throws from the inner list.
                _list[index] = value;
            }

        }
        public virtual void Insert(int index, T item)
        {
            lock (this)
            {
                _list.Insert(index, item);
            }
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }
        public void RemoveAt(int index)
        {
            T t = default(T);
            lock (this)
            {
                // An index at or past Count returns without a change or an event.
                if (_list.Count <= index)
                {
                    return;
                }
                t = _list[index];
                _list.RemoveAt(index);
            }
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, t, index));
        }

        /// <summary>
        /// The return value is the new item's index when added and 0 when value is null or not a T.
        /// </summary>
        public int Add(object value)
        {
            // The value returned is the first position of that instance. An object already present
            // at index 1 that is added again returns 1, not the new last index.
            T val = value as T;
            if (val == null)
            {
                return 0;
            }
            Add(val);
            return IndexOf(val);
        }

        public bool Contains(object value)
        {
            // Any exception during the lookup is turned into false.
            try
            {
                T val = value as T;
                if (val == null)
                {
                    return false;
                }
                return Contains(val);
            }
            catch
            {
                return false;
            }
        }

        public int IndexOf(object value)
        {
            T val = value as T;
            if (val == null)
            {
                return -1;
            }
            return IndexOf(val);
        }

        public void Insert(int index, object value)
        {
            T val = value as T;
            if (val == null)
            {
                return;
            }
            Insert(index, val);
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(object value)
        {
            T val = value as T;
            if (val == null)
            {
                return;
            }
            Remove(val);
        }

        /// <summary>
        /// The getter goes through virtual GetItem, so subclasses can change what is returned. The
        /// setter stores null for a value that is not a T.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return GetItem(index);
            }
            set
            {
                _list[index] = value as T;
            }
        }

        public virtual T GetItem(int index)
        {
            return _list[index];
        }


        /// <summary>
        /// Each step reads Count and this[i] again, so items added or removed during the copy
        /// change what is copied.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
                array.SetValue(this[i], index + i);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Created on the first subscription and set back to null when the last handler is removed.
        /// </summary>
        List<NotifyCollectionChangedEventHandler> delegatesCollectionChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                if (delegatesCollectionChanged == null)
                {
                    delegatesCollectionChanged = new List<NotifyCollectionChangedEventHandler>();
                }
                delegatesCollectionChanged.Add(value);
            }
            remove
            {
                if (delegatesCollectionChanged == null)
                {
                    return;
                }
                delegatesCollectionChanged.Remove(value);
                if (delegatesCollectionChanged.Count == 0)
                {
                    delegatesCollectionChanged = null;
                }
            }
        }
        protected void OnChange(NotifyCollectionChangedEventArgs e)
        {
            var handlers = delegatesCollectionChanged;
            if (handlers != null)
            {
                // A snapshot array is iterated, so handlers may subscribe or unsubscribe during
                // dispatch without breaking the loop.
                foreach (NotifyCollectionChangedEventHandler handler in handlers.ToArray())
                {
                    // When TryInvoke from Base returns false, the handler is called directly on
                    // the current thread.
                    if (!TryInvoke(handler, this, e))
                        handler(this, e);
                }
            }
        }
        /// <summary>
        /// After this, any member that reaches the inner list throws NullReferenceException.
        /// </summary>
        public override void Dispose()
        {
            if (delegatesCollectionChanged != null)
                delegatesCollectionChanged.Clear();
            delegatesCollectionChanged = null;
            _list.Clear();
            _list = null;
        }

    }
}
