/*
 * Wraps a ConcurrentStack<T> and raises CollectionChanged for pushes, removals and clears. Event
 * indices count from the top of the stack, with 0 as the top. Push, PushAll, Clear and Remove lock
 * on the instance, which SyncRoot returns. Remove raises its event while still holding the lock;
 * the others raise theirs after releasing it. Count, Contains, CopyTo and enumeration go straight
 * to the ConcurrentStack without that lock. Subscribers are stored and called the same way as in
 * ThreadSafeCollection, through Base.TryInvoke with a direct call as fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Specialized;

namespace IS.Helper
{
    public class ThreadSafeStack<T>: Base, ICollection<T>, INotifyCollectionChanged where T : Base
    {
        ConcurrentStack<T> _stack = new ConcurrentStack<T>();
        public void Push(T item)
        {
            lock (SyncRoot)
                _stack.Push(item);
            // A pushed item always becomes the top, so it is reported at index 0.
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item,0));
        }
        public void PushAll(T[] items)
        {
            lock (SyncRoot)
                _stack.PushRange(items);
            // The whole array is reported as one Add at index 0, reversed, because the last item
            // ends on top. A null array makes PushRange throw before any event is raised.
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items.Reverse().ToArray(),0));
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
                // A snapshot array is iterated, so handlers may subscribe or unsubscribe while
                // being called.
                foreach (NotifyCollectionChangedEventHandler handler in handlers.ToArray())
                {
                    if (!TryInvoke(handler, this, e))
                        handler(this, e);
                }
            }
        }

        public int Count
        {
            get { return _stack.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            Push(item);
        }

        public virtual void Clear()
        {
            lock (SyncRoot)
                _stack.Clear();       
            // Reset is raised even when the stack was already empty.
            OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Uses LINQ's Contains with the default equality comparer, while Remove matches by
        /// reference only.
        /// </summary>
        public bool Contains(T item)
        {
            return _stack.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // Items are copied top first, the same order as enumeration.
            _stack.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _stack.GetEnumerator();
        }

        /// <summary>
        /// For a stack [a,b,a] from the top, Remove(a) drops the top a at index 0 and keeps b and
        /// the lower a on tempStack. Pushing them back in reverse restores [b,a] with the original
        /// order. The Remove event is raised while the lock is still held, so handlers run inside
        /// it.
        /// </summary>
        public bool Remove(T item)
        {
            // Push, PushAll and Clear take this lock too, so none of them lands between the pops and
            // the pushes back.
            lock (SyncRoot)
            {
                // remove item from top of stack then other items.
                Stack<T> tempStack = new Stack<T>();
                T toDelete;
                int index = -1, position = 0;
                // Every item is popped. Items other than the top-most reference-equal occurrence go
                // onto tempStack; that one is dropped, and index keeps its top-down position.
                while (_stack.TryPop(out toDelete))
                {
                    if (!ReferenceEquals(toDelete, item) || index != -1)
                    {
                        tempStack.Push(toDelete);
                    }
                    else
                    {
                        index = position;
                    }
                    position++;
                }
                while (tempStack.Count > 0)
                {
                    _stack.Push(tempStack.Pop());
                }
                if (index != -1)
                {
                    OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
                }
                return index != -1;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _stack.GetEnumerator();
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Handlers are cleared before Clear, so the Reset it raises reaches no one. Afterwards the
        /// stack is null and most members throw NullReferenceException.
        /// </summary>
        public override void Dispose()
        {
            if (delegatesCollectionChanged != null)
                delegatesCollectionChanged.Clear();
            delegatesCollectionChanged = null;
            Clear();
            _stack = null;
        }
    }
}
