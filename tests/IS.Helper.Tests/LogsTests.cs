/*
 * Exercises Logs, a collection of Log entries. AddNew queues an entry, and queued entries reach
 * the collection either through PushQueuedLogs or later on their own, which is why most checks
 * wait on Count. The tests also cover archiving into
 * ApplicationSessionInformation.LogFileFolderPath, export to a zip, reading XML with GetLogs, and
 * the filters for debug entries and long messages. LogFileFolderPath is static, so each test sets
 * it just before it matters.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class LogsTests
    {
        public LogsTests()
        {
            // The shared session provides the store paths and Logs.CurrentLog that Logs relies on.
            TestEnvironment.EnsureSession();
        }

        [Fact]
        public void AddedEntriesAreCountedPushedSavedArchivedAndExported()
        {
            var logs = new Logs();
            logs.AddNew("started\r\nnow", LogType.Information);
            logs.AddNew("careful", LogType.Warning);
            logs.AddNewError(new InvalidOperationException("broken"), "IO");
            // The warning and error counts already hold before the queue is pushed.
            Assert.Equal(1, logs.WarningsCount);
            Assert.Equal(1, logs.ErrorsCount);

            logs.PushQueuedLogs(null);
            TestEnvironment.WaitUntil(() => logs.Count == 3);
            string text = logs.Serialize();
            // In Serialize's output, the line break in a message becomes a space, and an error is
            // written with its "IO" tag and the exception message.
            Assert.Contains("Information  started now", text);
            Assert.Contains("Message: IO     broken", text);

            string folder = TestEnvironment.NewFolder();
            ApplicationSessionInformation.LogFileFolderPath = folder;
            string zip = Path.Combine(TestEnvironment.NewFolder(), "logs.zip");
            // ExportAllLogs first archives the current entries to a file in the log folder and
            // empties the log, resetting the error count. The zip then holds that archive under
            // the same name.
            logs.ExportAllLogs(zip);

            string archive = Directory.GetFiles(folder).Single();
            // The archive is named log_ followed by eight digits, an underscore and six digits.
            Assert.Matches(@"log_\d{8}_\d{6}\.txt$", archive);
            Assert.Contains("careful", File.ReadAllText(archive));
            Assert.DoesNotContain(logs, l => l.Message == "careful");
            Assert.Equal(0, logs.ErrorsCount);

            string unzipped = TestEnvironment.NewFolder();
            Compression.UnzipDirectory(zip, unzipped);
            Assert.Equal(File.ReadAllText(archive), File.ReadAllText(Path.Combine(unzipped, Path.GetFileName(archive))));
        }

        [Fact]
        public void LogPastNumLinesIsArchivedWhenTheNextEntryComes()
        {
            string folder = TestEnvironment.NewFolder();
            ApplicationSessionInformation.LogFileFolderPath = folder;
            // With NumLines 2, a third entry goes past the limit without any archive being
            // written. The archive appears only when the fourth entry comes. It holds the entries
            // up to then, including the error, and the error count then resets.
            var logs = new Logs { NumLines = 2 };
            logs.AddNew("one", LogType.Information);
            logs.AddNew("two", LogType.Information);
            logs.AddNew("three", LogType.Error);
            TestEnvironment.WaitUntil(() => logs.Count == 3);
            Assert.Empty(Directory.GetFiles(folder));

            logs.AddNew("four", LogType.Information);
            Assert.Contains("three", File.ReadAllText(Directory.GetFiles(folder).Single()));
            Assert.Equal(0, logs.ErrorsCount);
            TestEnvironment.WaitUntil(() => logs.Any(l => l.Message == "four"));
            Assert.DoesNotContain(logs, l => l.Message == "three");
        }

        [Fact]
        public void LogIsKeptWhenItsArchiveCannotBeWritten()
        {
            // This folder was never created, so the archive cannot be written. The entries and the
            // error count must then stay as they were.
            ApplicationSessionInformation.LogFileFolderPath = Path.Combine(TestEnvironment.NewFolder(), "missing");
            var logs = new Logs { NumLines = 1 };
            logs.AddNew("one", LogType.Information);
            logs.AddNew("two", LogType.Error);
            TestEnvironment.WaitUntil(() => logs.Count >= 2);

            logs.AddNew("three", LogType.Information);
            Assert.Contains(logs, l => l.Message == "two");
            Assert.Equal(1, logs.ErrorsCount);
        }

        [Fact]
        public void EntriesAddedWhileTheQueueIsPushedAreAllKept()
        {
            // NumLines at int.MaxValue keeps archiving out of the way. The count must then equal
            // the number of adds exactly, however AddNew and PushQueuedLogs interleave across 16
            // racing threads.
            var logs = new Logs { NumLines = int.MaxValue };
            int added = 0;
            var racers = Enumerable.Range(0, 16).Select(i => new Thread(() => TestEnvironment.Race(
                () => { logs.AddNew("entry", LogType.Information); Interlocked.Increment(ref added); },
                () => logs.PushQueuedLogs(null)))).ToList();
            racers.ForEach(t => t.Start());
            racers.ForEach(t => t.Join());

            TestEnvironment.WaitUntil(() => logs.Count == added);
        }

        [Fact]
        public void DisposingALogLeavesTheCurrentOne()
        {
            Logs current = Logs.CurrentLog;
            // Disposing a second Logs must leave the static CurrentLog set by EnsureSession in
            // place.
            new Logs().Dispose();
            Assert.Same(current, Logs.CurrentLog);
        }

        [Fact]
        public void DebugEntriesAreKeptOnlyWithDebugSet()
        {
            var logs = new Logs();
            // AddNew returns null when it drops an entry, as it does for Debug entries until Debug
            // is set.
            Assert.Null(logs.AddNew("hidden", LogType.Debug));
            logs.Debug = true;
            Assert.Equal("shown", logs.AddNew("shown", LogType.Debug).Message);
            TestEnvironment.WaitUntil(() => logs.Count == 1);
            Assert.Equal("shown", logs.Single().Message);
        }

        [Fact]
        public void LongMessagesAreCutUnlessTruncationIsOff()
        {
            var logs = new Logs();
            string message = new string('x', 600);
            // Messages longer than 512 characters are cut to 512 by default. The overload given
            // false keeps all 600.
            Assert.Equal(512, logs.AddNew(message, LogType.Information).Message.Length);
            Assert.Equal(600, logs.AddNew(message, false, LogType.Information).Message.Length);
        }

        [Fact]
        public void GetLogsReadsAnXmlSerialisedLogAndGivesAnEmptyOneOtherwise()
        {
            var logs = new Logs();
            logs.Add(new Log { Message = "first", Type = LogType.Warning });
            logs.Add(new Log { Message = "second" });
            string path = Path.Combine(TestEnvironment.NewFolder(), "logs.xml");
            using (var writer = new StreamWriter(path))
            {
                // A plain XmlSerializer writes the file, so GetLogs is tested against the standard
                // XML form of Logs.
                new XmlSerializer(typeof(Logs)).Serialize(writer, logs);
            }

            Logs read = Logs.GetLogs(path);
            // The messages are sorted before comparing because the order GetLogs reads them in is
            // not checked.
            Assert.Equal(new[] { "first", "second" }, read.Select(l => l.Message).OrderBy(m => m));
            Assert.Equal(LogType.Warning, read.Single(l => l.Message == "first").Type);
            // Without a path, the newest file of the log folder is read.
            ApplicationSessionInformation.LogFileFolderPath = Path.GetDirectoryName(path);
            Assert.Equal(2, Logs.GetLogs().Count);

            // A file that is not XML, or does not exist, yields an empty Logs rather than an
            // exception.
            File.WriteAllText(path, "not xml");
            Assert.Empty(Logs.GetLogs(path));
            Assert.Empty(Logs.GetLogs(path + ".missing"));
        }

        [Fact]
        public void ChangingAnAddedEntryRaisesSomethingChanged()
        {
            // SomethingChanged needs the test dispatcher. Changing the Message of an entry that is
            // already added must surface on the Logs that holds it.
            TestEnvironment.EnsureDispatcher();
            var logs = new Logs();
            var changed = new ManualResetEventSlim();
            logs.SomethingChanged += (s, e) => changed.Set();
            Log log = logs.AddNew("before", LogType.Information);

            log.Message = "after";
            Assert.True(changed.Wait(TimeSpan.FromSeconds(30)));
        }
    }
}
