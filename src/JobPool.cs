/*
 * Runs recurring jobs on a fixed set of worker threads. Jobs are ManagedJob objects in a linked
 * list sorted by Schedule. Each worker takes the head once it is due and runs it through Work,
 * then reinserts it in order when Work returns true or drops it otherwise. A job sets its next run
 * either as an absolute time or as an interval clamped to its own minimum and maximum. Jobs that
 * throw go into a static queue shared by every pool and read through BadJobs.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace IS.Helper
{    public class JobPool : IDisposable
    {

        /// <summary>
        /// Independent of the pool's workers; the thread is started without an argument, so the
        /// delegate receives null.
        /// </summary>
        public static void StartThread(ParameterizedThreadStart pts, string name, bool isBackground)
        {
            new System.Threading.Thread(pts) { Name = name, IsBackground = isBackground }.Start();
        }

        public delegate void Job(JobArguments e);

        public class JobArguments
        {
            /// <summary>
            /// When set, becomes the next Schedule directly, bypassing the interval bounds.
            /// </summary>
            public DateTime? NextScheduledTime { get; set; }
            /// <summary>
            /// On entry, the gap in milliseconds between the previous schedule and the last run; on
            /// exit, the delay in milliseconds counted from the end of this run.
            /// </summary>
            public double NextInterval { get; set; }
            /// <summary>
            /// True makes Work return false, so the worker drops the job.
            /// </summary>
            public bool Stop { get; set; }
        }

        public class ManagedJob
        {
            private readonly Job _job;
            public DateTime Schedule { get; set; }
            private DateTime LastWork;
            private readonly int _minInterval = 10;
            /// <summary>
            /// Default bounds are 10 ms and 600000 ms (ten minutes); only the five-argument
            /// constructor overrides them.
            /// </summary>
            private readonly int _maxInterval = (60 * 10000);
            public Exception Error { get; set; }
            public string Name { get; set; }
            public ManagedJob(string name, Job job)
            {
                _job = job;
                Schedule = DateTime.UtcNow;
                // Example: with initialDelay 10, Schedule is now+10 and LastWork now-100, so the
                // first NextInterval passed to the job is 110.
                LastWork = Schedule.AddMilliseconds(-100);
                Name = name;
            }

            public ManagedJob(string name, int initialDelay, Job job)
                : this(name, job)
            {
                Schedule = Schedule + new TimeSpan(0, 0, 0, 0, initialDelay);
            }

            public ManagedJob(string name, int initialDelay, int minInterval, int maxInterval, Job job)
                : this(name, initialDelay, job)
            {
                _minInterval = minInterval;
                _maxInterval = maxInterval;
            }

            public bool Work()
            {
                try
                {
                    JobArguments e = new JobArguments();
                    e.NextInterval = (Schedule - this.LastWork).TotalMilliseconds;
                    _job(e);
                    this.LastWork = DateTime.UtcNow;
                    if (e.NextScheduledTime != null)
                    {
                        this.Schedule = e.NextScheduledTime.Value;
                    }
                    else
                    {
                        if (e.NextInterval < _minInterval)
                        {
                            e.NextInterval = _minInterval;
                        }
                        else if (e.NextInterval > _maxInterval)
                        {
                            e.NextInterval = _maxInterval;
                        }
                        // Counted from the end of the run, so execution time adds to the period;
                        // Base's event job returning 1000 runs again one second after it finishes.
                        this.Schedule = this.LastWork.AddMilliseconds(e.NextInterval);
                    }
                    return !e.Stop;
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // Raised by StopThreads aborting a worker; the job is neither rescheduled nor
                    // recorded as failed.
                    return false;
                }
                catch (Exception ex)
                {
                    // Keeps the exception on the job and queues it as failed; returning false
                    // means it is never rescheduled.
                    this.Error = ex;
                    lock (_badJobs)
                        _badJobs.Enqueue(this);
                    DebugOnly.Break();
                    return false;
                }
            }
            public override string ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// Static, so BadJobs on any pool lists failures from all pools, and Clear on any pool
        /// empties it for all.
        /// </summary>
        private static Queue<ManagedJob> _badJobs = new Queue<ManagedJob>();
        private LinkedList<ManagedJob> _jobs = new LinkedList<ManagedJob>();
        private Thread[] _threads;
        /// <summary>
        /// Set by StopAllThreads and never reset here, so workers of every pool exit, including
        /// those of pools created afterwards.
        /// </summary>
        internal static volatile bool _quitAll = false;
        private volatile bool _quit = false;

        /// <summary>
        /// Example: 8 processors give 32 worker threads.
        /// </summary>
        public JobPool(string name)
            : this(name, Environment.ProcessorCount * 4)
        {
        }

        public JobPool(string name, int workerThreadCount)
        {
            // Idle workers sleep this long between checks, so a due job can start roughly 20 ms
            // late.
            this.DequeueInterval = 20;
            _threads = new Thread[workerThreadCount];
            // Workers start at once and poll the still-empty list.
            StartWorkers(name);
        }
        public JobPool(string name, int workerThreadCount, bool isBackground)
        {
            this.DequeueInterval = 20;
            _threads = new Thread[workerThreadCount];
            StartWorkers(name, isBackground);
        }

        private void Worker(object state)
        {
            try
            {
                // Flags are checked only between jobs, so a running job finishes before its worker
                // exits.
                while (!_quit && !_quitAll)
                {
                    var job = GetNextScheduledJob();
                    if (job == null)
                    {
                        Thread.Sleep(this.DequeueInterval);
                    }
                    else if (job.Work())
                    {
                        ScheduleJob(job);
                    }
                    else
                    {
                        job = null;
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ignore
            }
        }
        private void StartWorkers(string name)
        {
            StartWorkers(name, true);
        }
        private void StartWorkers(string name, bool isBackground)
        {
            for (int i = 0; i < _threads.Length; i++)
            {
                // All workers share one name and default to background threads, which do not keep
                // the process alive.
                Thread thread = new Thread(Worker) { Name = name ?? "Job Pool Worker", IsBackground = isBackground };
                _threads[i] = thread;
                thread.Start(i);
            }
        }
        /// <summary>
        /// Setting every schedule to now keeps the list sorted and makes all jobs due at the next
        /// dequeue.
        /// </summary>
        public void ElevateJobs()
        {
            lock (this)
            {
                foreach (var j in _jobs)
                {
                    j.Schedule = DateTime.UtcNow;
                }
            }
        }
        private ManagedJob GetNextScheduledJob()
        {
            // Unlocked fast path when empty; the count is checked again under the lock because
            // another worker may have taken the last job.
            if (_jobs.Count == 0)
            {
                return null;
            }
            lock (this)
            {
                if (_jobs.Count == 0)
                {
                    return null;
                }
                var j = _jobs.First.Value;
                // The list is sorted, so a head that is not due means no job is due.
                if (j.Schedule > DateTime.UtcNow)
                {
                    return null;
                }
                _jobs.RemoveFirst();
                return j;
            }
        }
        /// <summary>
        /// Scans from the head and inserts before the first strictly later job, so the new job
        /// lands after jobs with the same time.
        /// </summary>
        private void ScheduleJobFront(ManagedJob job)
        {
            if (job != null)
            {
                lock (this)
                {
                    for (var runner = _jobs.First; runner != null; runner = runner.Next)
                    {
                        if (job.Schedule < runner.Value.Schedule)
                        {
                            _jobs.AddBefore(runner, job);
                            return;
                        }
                    }
                    _jobs.AddLast(job);
                }
            }
        }
        /// <summary>
        /// Scans from the tail and inserts after the last strictly earlier job, so the new job
        /// lands ahead of jobs with the same time; an empty list or an earliest time puts it first.
        /// </summary>
        private void ScheduleJob(ManagedJob job)
        {
            if (job != null)
            {
                lock (this)
                {
                    for (var runner = _jobs.Last; runner != null; runner = runner.Previous)
                    {
                        if (job.Schedule > runner.Value.Schedule)
                        {
                            _jobs.AddAfter(runner, job);
                            return;
                        }
                    }
                    _jobs.AddFirst(job);
                }
            }
        }
        public void StartBackgroundJob(ManagedJob job)
        {
            ScheduleJob(job);
        }
        public ManagedJob StartBackgroundJob(string name, Job job)
        {
            ManagedJob m = new ManagedJob(name, job);
            ScheduleJob(m);
            return m;
        }
        public ManagedJob StartBackgroundJob(string name, int delay, Job job)
        {
            ManagedJob m = new ManagedJob(name, delay, job);
            ScheduleJob(m);
            return m;
        }
        public ManagedJob StartBackgroundJob(string name, int delay, int minInterval, int maxInterval, Job job)
        {
            ManagedJob m = new ManagedJob(name, delay, minInterval, maxInterval, job);
            ScheduleJob(m);
            return m;
        }
        public int DequeueInterval { get; set; }
        /// <summary>
        /// Copies under the lock, then yields, so failures added during enumeration do not disturb
        /// it.
        /// </summary>
        public IEnumerable<ManagedJob> BadJobs
        {
            get
            {
                ManagedJob[] badJobs;
                lock (_badJobs)
                    badJobs = _badJobs.ToArray();
                foreach (var m in badJobs)
                {
                    yield return m;
                }
            }
        }

        /// <summary>
        /// Removes only queued jobs; a job running on a worker is outside the list and is
        /// reinserted when its Work returns true.
        /// </summary>
        public void Clear()
        {
            lock (this)
            {
                if (_badJobs != null)
                {
                    lock (_badJobs)
                        _badJobs.Clear();
                }
                if (_jobs != null)
                {
                    _jobs.Clear();
                }
            }
        }
        public static void StopAllThreads()
        {
            _quitAll = true;
        }

        /// <summary>
        /// Sets the flag; with waitForAll each worker gets 100 ms to exit before being aborted,
        /// otherwise the method returns immediately.
        /// </summary>
        public void StopThreads(bool waitForAll)
        {
            _quit = true;
            if (waitForAll)
            {
                if (_threads != null)
                {
                    for (int i = 0; i < _threads.Length; i++)
                    {
                        Thread t = _threads[i];
                        if (t != null)
                        {
                            if (!t.Join(100))
                            {
                                _threads[i].Abort();
                            }
                            _threads[i] = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clear runs first so workers find nothing due while they are being stopped.
        /// </summary>
        public void Dispose()
        {
            Clear();
            StopThreads(true);
            _jobs = null;
            _threads = null;
        }
    }
}
