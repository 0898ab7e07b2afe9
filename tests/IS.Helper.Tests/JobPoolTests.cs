/*
 * Drives JobPool background jobs. The callback's argument carries Stop, NextInterval and
 * NextScheduledTime, and the pool reads them after each run to decide whether and when to run the
 * job again. Tests wait on events or TestEnvironment.WaitUntil, each with a 30-second limit, and
 * finish by stopping the pool's threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    /// <summary>
    /// Pools are stopped, not disposed: Dispose clears the bad-job queue that every pool shares.
    /// StopAllThreads is not called, as it would stop the notifications of the whole run.
    /// </summary>
    public class JobPoolTests
    {
        [Fact]
        public void BackgroundJobRunsUntilItAsksToStop()
        {
            var pool = new JobPool("jobs", 1);
            int runs = 0;
            var stopped = new ManualResetEventSlim();
            // The last two numbers are the lower and upper bounds of the interval, as the clamp
            // test below shows.
            pool.StartBackgroundJob("counter", 0, 1, 1, e =>
            {
                e.Stop = ++runs == 3;
                if (e.Stop) stopped.Set();
            });

            Assert.True(stopped.Wait(TimeSpan.FromSeconds(30)));
            // The pause after Stop gives a stray fourth run time to appear before the count is
            // checked.
            Thread.Sleep(100);
            Assert.Equal(3, runs);
            pool.StopThreads(true);
        }

        [Fact]
        public void IntervalIsClampedUnlessAnExactTimeIsGiven()
        {
            var pool = new JobPool("clamp", 1);
            var proposed = new List<double>();
            var done = new ManualResetEventSlim();
            // The first interval offered is 100 even though the bounds are 20 and 40, so the
            // starting value is not clamped. On later runs, 1 is raised to 20 and 1e6 is cut to
            // 40.
            pool.StartBackgroundJob("clamped", 0, 20, 40, e =>
            {
                proposed.Add(e.NextInterval);
                if (proposed.Count == 1) e.NextInterval = 1;
                else if (proposed.Count == 2) e.NextInterval = 1e6;
                else { e.Stop = true; done.Set(); }
            });
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(new double[] { 100, 20, 40 }, proposed);

            int runs = 0;
            var again = new ManualResetEventSlim();
            pool.StartBackgroundJob("scheduled", 0, 600000, 600000, e =>
            {
                // Setting NextScheduledTime to now makes the second run come at once, despite
                // bounds of ten minutes.
                if (++runs == 1) e.NextScheduledTime = DateTime.UtcNow;
                else if (runs == 3) { e.Stop = true; again.Set(); }
            });
            TestEnvironment.WaitUntil(() => runs == 2);
            // The clamp put the third run ten minutes away; ElevateJobs makes it due now.
            TestEnvironment.WaitUntil(() => { pool.ElevateJobs(); return again.IsSet; });
            pool.StopThreads(true);
        }

        [Fact]
        public void JobThatThrowsLandsInBadJobsAndIsNotRunAgain()
        {
            var pool = new JobPool("bad", 1);
            int runs = 0;
            // A job that throws ends up in BadJobs with its exception kept in Error. The later
            // pause checks that it is not run again.
            JobPool.ManagedJob job = pool.StartBackgroundJob("thrower", e =>
            {
                runs++;
                throw new InvalidOperationException("job failed");
            });

            TestEnvironment.WaitUntil(() => pool.BadJobs.Contains(job));
            Assert.Equal("job failed", job.Error.Message);
            Thread.Sleep(200);
            Assert.Equal(1, runs);
            pool.StopThreads(true);
        }

        [Fact]
        public void BadJobsCanBeReadWhileJobsFailOnOtherThreads()
        {
            var pool = new JobPool("failing", 4);
            // Four thousand throwing jobs on four workers make BadJobs grow on several threads
            // while WaitUntil keeps enumerating it through Except.
            var jobs = Enumerable.Range(0, 4000).Select(i => pool.StartBackgroundJob("thrower", e => { throw new InvalidOperationException(); })).ToList();

            TestEnvironment.WaitUntil(() => !jobs.Except(pool.BadJobs).Any());
            pool.StopThreads(true);
        }

        [Fact]
        public void StoppedPoolRunsNoMoreJobs()
        {
            var pool = new JobPool("stopped", 2);
            int runs = 0;
            // The ticker never sets Stop, so only StopThreads can end it. The count is taken after
            // a settling pause and compared again 100 ms later.
            pool.StartBackgroundJob("ticker", 0, 1, 1, e => Interlocked.Increment(ref runs));
            TestEnvironment.WaitUntil(() => runs > 0);

            // A worker that does not end within 100 ms is aborted, which may land a moment later.
            pool.StopThreads(true);
            Thread.Sleep(100);
            int afterStop = runs;
            Thread.Sleep(100);
            Assert.Equal(afterStop, runs);
        }

        [Fact]
        public void StartThreadRunsANamedThread()
        {
            string name = null;
            bool background = false;
            var done = new ManualResetEventSlim();
            // The delegate itself reads the thread's name and background flag, which shows that
            // StartThread names the thread and, given true, makes it a background thread.
            JobPool.StartThread(state => { name = Thread.CurrentThread.Name; background = Thread.CurrentThread.IsBackground; done.Set(); }, "helper", true);

            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal("helper", name);
            Assert.True(background);
        }
    }
}
