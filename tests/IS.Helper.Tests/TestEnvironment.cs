using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    /// <summary>
    /// The process-wide values that the host program sets at startup, set once for every test.
    /// </summary>
    internal static class TestEnvironment
    {
        private static readonly object Gate = new object();
        private static bool _sessionReady;
        private static Thread _dispatcherThread;

        public static void EnsureSession()
        {
            lock (Gate)
            {
                if (_sessionReady) return;
                // Mono reads the local application data folder from XDG_DATA_HOME.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewFolder());
                ApplicationSessionInformation.MachineName = Environment.MachineName;
                ApplicationSessionInformation.ApplicationVersion = new Version(1, 2, 3);
                ApplicationSessionInformation.DisplayVersion = "Tests";
                Logs.CurrentLog = new Logs();
                _sessionReady = true;
            }
        }

        /// <summary>
        /// A background thread that runs a dispatcher, handed to Base as the UI dispatcher.
        /// </summary>
        public static Thread EnsureDispatcher()
        {
            EnsureSession();
            lock (Gate)
            {
                if (_dispatcherThread == null)
                {
                    var ready = new ManualResetEventSlim();
                    Dispatcher dispatcher = null;
                    var thread = new Thread(() => { dispatcher = Dispatcher.CurrentDispatcher; ready.Set(); Dispatcher.Run(); }) { IsBackground = true };
                    thread.Start();
                    ready.Wait();
                    Base.Dispatcher = dispatcher;
                    _dispatcherThread = thread;
                }
                return _dispatcherThread;
            }
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "is-helper-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Runs write in a loop on another thread while read loops on this one, for half a second.
        /// </summary>
        public static void Race(Action write, Action read)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(500);
            Exception error = null;
            var writer = new Thread(() => { try { while (DateTime.UtcNow < end) write(); } catch (Exception ex) { error = ex; } });
            writer.Start();
            while (DateTime.UtcNow < end) read();
            writer.Join();
            Assert.Null(error);
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Thread.Sleep(10);
            }
        }
    }
}
