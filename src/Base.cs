/*
 * Base class for objects whose change notifications are delivered later through a shared queue
 * instead of calling handlers directly. OnChange and RaiseEvent queue one EventQueueArgs per
 * subscribed handler in the static EventsHelper.eventsQueue, skipping items already queued. The
 * static constructor starts a job on a one-thread JobPool that periodically posts a drain of that
 * queue to the static Dispatcher. Handlers therefore run on the dispatcher thread, and nothing is
 * delivered until Dispatcher is assigned. BeginUpdate and EndUpdate maintain a counter that
 * suppresses OnChange while it is nonzero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;

namespace IS.Helper
{
    [Serializable()]
    public class Base : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Counts nested BeginUpdate calls through Interlocked so threads can share it. Each
        /// BeginUpdate needs a matching EndUpdate, and a negative count also suppresses
        /// notifications.
        /// </summary>
        [NonSerialized()]
        private int _stopUpdates;

        public void BeginUpdate()
        {
            Interlocked.Increment(ref _stopUpdates);
        }

        public void EndUpdate()
        {
            Interlocked.Decrement(ref _stopUpdates);
        }

        protected bool CanUpdate
        {
            get
            {
                return _stopUpdates.Equals(0);
            }
        }

        /// <summary>
        /// Runs on the pool's worker thread. If the dispatcher thread is blocked, it polls every
        /// 100 ms for up to one second and then gives up for this run. Otherwise it only posts the
        /// drain, which then executes later on the dispatcher thread.
        /// </summary>
        protected static void ProcessEvents(JobPool.JobArguments e)
        {
            if (Dispatcher == null || Logs.CurrentLog == null) return;

            int tryIn = 1000;
            bool hasLogged = false;

            // Budget trace: tryIn goes 1000, 900, ..., 100, 0, so at most ten 100 ms sleeps happen
            // before the timeout branch below is taken.
            while (tryIn > 0 && Dispatcher.Thread.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                if (!hasLogged)
                {
                    Logs.CurrentLog.AddNew("Waiting for thread to become available", LogType.Debug);
                    hasLogged = true;
                }
                System.Threading.Thread.Sleep(100);
                tryIn -= 100;
            }

            // Timed out, thread unavailable
            if (tryIn <= 0)
            {
                Logs.CurrentLog.AddNew("Raise Event aborted: ProcessEvents", LogType.Debug);
                return;
            }

            try
            {
                if (hasLogged) Logs.CurrentLog.AddNew("Thread ready.", LogType.Debug);
                // BeginInvoke returns at once, so this run finishes before any handler executes.
                ExecuteAction(() => ProcessEvents(EventsHelper.eventsQueue));
            }
            catch (Exception ex)
            {
                Injection.WriteLine(ex);
            }

            // Schedules the next run one second after this one ends. The early returns leave the
            // interval Work derived from the previous schedule, which Work clamps to the 1 to 1000
            // ms bounds set in the static constructor.
            e.NextInterval = 1000;
        }

        /// <summary>
        /// Count is read again on each pass, so items queued by handlers during the drain are
        /// delivered in the same pass.
        /// </summary>
        protected static void ProcessEvents(EventsQueue events)
        {
            if (events != null)
            {
                while (events.Count > 0)
                {
                    ProcessEvent(events.Pop());
                }
            }
        }

        /// <summary>
        /// Only PropertyChangedEventArgs items reach a handler. Exceptions from one handler are
        /// caught and written out, so the rest of the queue keeps draining.
        /// </summary>
        protected static void ProcessEvent(EventQueueArgs item)
        {
            try
            {
                if (item != null)
                {
                    if (item.args is PropertyChangedEventArgs)
                    {
                        (item.eh as PropertyChangedEventHandler).Invoke(item.obj, item.args as PropertyChangedEventArgs);
                    }
                    else
                    {
                        DebugOnly.NotImplemented();
                    }
                }
            }
            catch (Exception ex)
            {
                Injection.WriteLine(ex);
            }
        }

        /// <summary>
        /// Uses one worker thread, a first run after 10 ms, and runs spaced 1 to 1000 ms apart. The
        /// job is started only when the queue did not yet exist.
        /// </summary>
        static Base()
        {
            jobPool = new JobPool("Event Processors", 1);
            if (EventsHelper.eventsQueue == null)
            {
                EventsHelper.eventsQueue = new EventsQueue();
                int initialDelay = 10;
                int minInterval = 1;
                int maxInterval = 1000;
                jobPool.StartBackgroundJob("Event Processor", initialDelay, minInterval, maxInterval, (e) => ProcessEvents(e));
            }
        }

        [NonSerialized()]
        private static JobPool jobPool;


        /// <summary>
        /// Per-instance handler list, excluded from serialization; null whenever there are no
        /// subscribers.
        /// </summary>
        [NonSerialized()]
        private List<PropertyChangedEventHandler> delegates;

        #region "PropertyChanged"
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Adding a delegate that is already present is ignored, so a double subscription is
            // still delivered once; removing the last handler resets the list to null.
            add
            {
                if (delegates == null)
                {
                    delegates = new List<PropertyChangedEventHandler>();
                }
                if (!delegates.Contains(value))
                {
                    delegates.Add(value);
                }
            }
            remove
            {
                if (delegates == null)
                {
                    return;
                }
                else
                {
                    delegates.Remove(value);
                    if (delegates.Count == 0)
                    {
                        delegates = null;
                    }
                }
            }
        }

        public void RemoveAllEvents()
        {
            if (delegates == null)
            {
                return;
            }
            else
            {
                delegates.Clear();
                delegates = null;
            }
        }

        /// <summary>
        /// Returns without queuing for empty names or while any BeginUpdate is outstanding.
        /// </summary>
        protected void OnChange(string propName)
        {
            if (string.IsNullOrEmpty(propName) || !_stopUpdates.Equals(0))
            {
                return;
            }

            PropertyChangedEventArgs e = new PropertyChangedEventArgs(propName);
            RaiseEvent(this, e);
        }

        /// <summary>
        /// Copies the handlers to an array so subscriptions changing mid-loop do not disturb it.
        /// Items whose hash is already queued are skipped, so several changes of one property
        /// before the next drain reach each handler once.
        /// </summary>
        protected void RaiseEvent(Base sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (delegates != null && delegates.Count > 0 && !string.IsNullOrEmpty(e.PropertyName))
                {
                    var raiseDelegates = delegates.ToArray();
                    foreach (var eh in raiseDelegates)
                    {
                        var queued = new EventQueueArgs(eh, this, e);
                        if (EventsHelper.eventsQueue != null && !EventsHelper.eventsQueue.Contains(queued))
                        {
                            EventsHelper.eventsQueue.AddLast(queued);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Injection.WriteLine($"Error in {GetType()}: {ex}");
            }
        }
        #endregion
        public static bool TryInvoke(Delegate method, params object[] args)
        {
            return TryInvoke(method, null, args);
        }


        /// <summary>
        /// Runs the method synchronously on the dispatcher. It returns false when no dispatcher is
        /// set or the call throws, and exceptions from the method itself are swallowed too.
        /// </summary>
        public static bool TryInvoke(Delegate method, int? secondsTimeout, params object[] args)
        {
            if (Dispatcher == null)
            {
                return false;
            }

            try
            {
                if (secondsTimeout.HasValue)
                {
                    Dispatcher.Invoke(method, new TimeSpan(0, 0, secondsTimeout.Value), args);
                }
                else
                {
                    Dispatcher.Invoke(method, args);
                }
            }
            catch (Exception)
            {
                return false;

            }
            return true;
        }

        [NonSerialized()]
        private static Dispatcher _dispatcher;
        public static Dispatcher Dispatcher
        {
            get
            {
                return _dispatcher;
            }
            // Each assignment subscribes the handler on the new dispatcher, which dereferences the
            // value, so it must not be null.
            set
            {
                _dispatcher = value;
                _dispatcher.UnhandledException += _dispatcher_UnhandledException;
            }
        }

        /// <summary>
        /// Returns true even when no dispatcher is set and nothing was posted; false only when
        /// posting throws.
        /// </summary>
        public static bool ExecuteAction(Action action)
        {
            try
            {
                if (Dispatcher != null)
                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
                return true;
            }
                catch (Exception ex)
			{
				Injection.WriteLine(ex);
				return false;
			}

        }

        /// <summary>
        /// Marks every unhandled dispatcher exception as handled, so it does not end the
        /// application.
        /// </summary>
        private static void _dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
        }

        public virtual void Dispose()
        {
        }
    }
}
