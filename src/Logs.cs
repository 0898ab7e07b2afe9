/*
 * Collects application log entries and archives them to text files. AddNew and AddNewError build
 * an entry and put it on a concurrent queue; a timer running every 250 ms moves queued entries
 * onto the inherited thread-safe stack in timestamp order. Before each enqueue, CheckLines saves
 * the stack to a timestamped file in the session log folder once it holds more than NumLines
 * entries, then clears it and trims process memory. Error and warning counts rise as entries are
 * added, and a property change on any added entry raises SomethingChanged. Log is the plain entry
 * and LogFull the error entry with stack details.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using System.Windows;
using System.Text;
using IS.Helper;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;
// You need to reference AOTService library to get Client ID
using AspenTech.AspenOperatorTraining.Services;

namespace IS.Helper
{
    /// <summary>
    /// Entries live in two places: updateQueue holds new ones until PushQueuedLogs runs, and the
    /// base stack holds pushed ones; Count, Serialize and Clear see only the stack.
    /// </summary>
    public class Logs : ThreadSafeStack<Log>, IDisposable
    {
        /// <summary>
        /// Set while CheckLines runs; Save adds header entries through AddNew, and this flag keeps
        /// those calls from re-entering CheckLines.
        /// </summary>
        private bool CheckingLines = false;
        private ConcurrentQueue<Log> updateQueue = new ConcurrentQueue<Log>();
        private System.Threading.Timer dequeueTimer;
        public event EventHandler SomethingChanged;
        /// <summary>
        /// Archive threshold compared with the stack count, 100000 by default; once more entries
        /// than this have been pushed, the next AddNew archives them.
        /// </summary>
        public int NumLines { get; set; }
        public bool Debug { get; set; }

        private void NotifySomethingChanged()
        {
            if (SomethingChanged != null)
                SomethingChanged(this, new EventArgs());
        }

        private object lockDequeue = new Object();

        public Logs()
        {
            NumLines = 100000;
            Debug = false;
			updateQueue = new ConcurrentQueue<Log>();
			// Due time 0 and period 250 ms: the first push attempt runs at once and then four
			// times a second on a thread-pool thread, until Dispose.
			dequeueTimer = new System.Threading.Timer( this.PushQueuedLogs, null, 0, 250 );
            Timestamp = DateTime.Now;
            MachineName = ApplicationSessionInformation.MachineName;
            SynchroniserVersionNumber = ApplicationSessionInformation.ApplicationVersion.ToString();
        }

        public static Logs CurrentLog { get; set; }

        #region Class properties

        private DateTime _Timestamp;
        public DateTime Timestamp
        {
            get { return _Timestamp; }
            set
            {
                if (_Timestamp == value) return;
                _Timestamp = value;
                OnChange("Timestamp");
            }
        }

        private string _MachineName;
        public string MachineName
        {
            get { return _MachineName; }
            set
            {
                if (_MachineName == value) return;
                _MachineName = value;
                OnChange("MachineName");
            }
        }

        private string _SynchroniserVersionNumber;
        public string SynchroniserVersionNumber
        {
            get { return _SynchroniserVersionNumber; }
            set
            {
                if (_SynchroniserVersionNumber == value) return;
                _SynchroniserVersionNumber = value;
                OnChange("SynchroniserVersionNumber");
            }
        }

        private int _WarningsCount;
        public int WarningsCount
        {
            get { return _WarningsCount; }
            set
            {
                if (_WarningsCount == value) return;
                _WarningsCount = value;
                OnChange("WarningsCount");
            }
        }

        private int _ErrorsCount;
        public int ErrorsCount
        {
            get { return _ErrorsCount; }
            set
            {
                if (_ErrorsCount == value) return;
                _ErrorsCount = value;
                OnChange("ErrorsCount");
            }
        }

        #endregion

        public IApplicationStatus ApplicationStatus { get; set; }

        public void AddHeaderLog()
        {
            // Add information about the Application to the Log file
            try
            {
                using (Process currentprocess = Process.GetCurrentProcess())
                {                    
                    Console.WriteLine("Current process: {0}", currentprocess.ToString());
                    // Integer division truncates to whole megabytes, e.g. 157286400 bytes /
                    // 1048576 gives 150, while 157286399 bytes gives 149.
                    int bytesinMegaBytes = 1024 * 1024;
                    // These entries go through the queue, so Save pushes the queue after calling
                    // this for them to reach the file.
                    AddNew("===== Header information ====", LogType.Verbose);
                    AddNew(string.Format("Project version : {0}", ApplicationSessionInformation.ApplicationVersion.ToString()), LogType.Verbose);
                    AddNew(string.Format("Private Memory (MB) : {0}", currentprocess.PrivateMemorySize64 / bytesinMegaBytes), LogType.Verbose);
                    AddNew(string.Format("Virtual Memory (MB) : {0}", currentprocess.VirtualMemorySize64 / bytesinMegaBytes), LogType.Verbose);
                    AddNew(string.Format("Working Set (MB)    : {0}", currentprocess.WorkingSet64 / bytesinMegaBytes), LogType.Verbose);
                    AddNew("=============================", LogType.Verbose);
                }
            }
            catch (Exception ex)
            {
                Injection.WriteLine(ex);
            }
        }

        public void ExportAllLogs(string filename)
        { 
            // Forcing the archive writes the current entries to a file in the log folder before
            // that folder is passed to Compression.ZipDirectory.
            CheckLines(true);
            Compression.ZipDirectory(ApplicationSessionInformation.LogFileFolderPath, filename);
        }

        /// <summary>
        /// Checks if the maximum number of lines for this log has been reached and archives it in that case.
        /// </summary>
        public void CheckLines(bool ForceSave = false)
        {
            try
            {
                CheckingLines = true;
                // The non-short-circuit | evaluates both sides; either a count above NumLines or
                // ForceSave starts archiving.
                if (Count > NumLines | ForceSave)
                {
                    // The name carries the time to the second, with the 24-hour hour.
                    string newfilename = string.Format("log_{0:yyyyMMdd_HHmmss}.txt", System.DateTime.Now);
                    string logPath = System.IO.Path.Combine(ApplicationSessionInformation.LogFileFolderPath,newfilename);
                    Save(logPath);
                    Clear();
                    // Forces a full garbage collection and working-set trim once the stack has
                    // released the cleared entries.
                    Memory.DoCleanUp();
                }
            }
            catch (Exception ex)
            {
                Injection.WriteLine(ex);
            }
            finally
            {
                CheckingLines = false;
            }
        }

        public Log AddNew(string message, bool canTruncate, LogType type)
        {
            // Debug entries are dropped unless the Debug property is set, and callers then
            // receive null.
            if (type == LogType.Debug && !Debug)
                return null;
            
            if (message != null)
            {
                // Windows line breaks become single spaces so each entry serializes to one line; a
                // lone \n is left as it is.
                message = message.Replace("\r\n", " ");
                if (canTruncate)
					message = Injection.Truncate(message, 512);
			}
			
            // The Log constructor stamps the time and looks up the client id on the calling
            // thread, not on the timer thread that later pushes the entry.
            Log log = new Log { Message = message, Type = type };
            return AddNew(log);
        }
        
        public Log AddNew(string message, LogType type)
        {
            return AddNew(message, true, type);
        }
		
        public Log AddNew(Log log)
        {
            // Archiving is checked before the new entry is queued, so this entry is never part of
            // a file written by this call.
            if (!this.CheckingLines)
				CheckLines(false);

			this.updateQueue.Enqueue( log );
            // The subscription makes later changes to this entry, such as a new Message, raise
            // SomethingChanged.
            log.PropertyChanged += log_PropertyChanged;
            
            // Exact comparison: a combined flag value such as Error | Warning counts in neither
            // total.
            if (log.Type == LogType.Error)
            {
                // Interlocked updates the backing field directly, bypassing the setter's equality
                // check, so concurrent adds cannot lose a count; the change notice is then raised
                // by hand.
                Interlocked.Increment(ref _ErrorsCount);
                OnChange("ErrorsCount");
            }
            else if (log.Type == LogType.Warning)
            {
                Interlocked.Increment(ref _WarningsCount);
                OnChange("WarningsCount");
            }

            return log;
		}

        public Log AddNewError(Exception exception, string module = "")
        {
            string exceptionMessage;
            // With a module, it is left-aligned in six characters: module "IO" and message "disk
            // full" give "IO" followed by five spaces and "disk full"; longer names are not cut.
            // The exception must not be null.
            if (string.IsNullOrEmpty(module))
                exceptionMessage = exception.Message;
            else 
                exceptionMessage = string.Format("{0,-6} {1}", module, exception.Message);

            // Only the inner exception's ToString text is kept, which carries its own message and
            // stack trace; a missing inner exception stays null.
            return AddNewError(exceptionMessage, exception.StackTrace, exception.Source, exception.InnerException != null ? exception.InnerException.ToString() : null);
        }

        public Log AddNewError(string message, string stackTrace, string source, string innerException)
        {
            // LogFull starts as an Error entry, so AddNew counts it in ErrorsCount; unlike
            // AddNew(string, ...), the message is trimmed but not truncated and Debug is not
            // consulted.
            LogFull log = new LogFull
            {
                Message = message != null ? message.Replace("\r\n", " ").Trim() : null,
                StackTrace = stackTrace != null ? stackTrace.Trim() : stackTrace,
                Source = source != null ? source.Trim() : source,
                InnerException = innerException != null ? innerException.Trim() : innerException
            };
            return AddNew(log);
        }

        /// <summary>
        /// Moves the queued log entries onto the stack, ordered by timestamp.
        /// </summary>
        public void PushQueuedLogs(Object state)
        {            
            if (updateQueue.IsEmpty) { return; }

            // TryEnter does not wait: if the timer or Save already holds the lock, this call
            // returns and leaves the queue for the next tick.
            if (Monitor.TryEnter(lockDequeue))
            {
                // Take the queued entries; one enqueued meanwhile stays for the next call
                var localQueue = new System.Collections.Generic.List<Log>();
                Log queued;
                while (this.updateQueue.TryDequeue(out queued)) localQueue.Add(queued);
                // Order the logs in the queue by TimeStamp. A call that came after another one had
                // taken them all finds none, and PushAll refuses an empty array.
                if (localQueue.Count > 0)
                    this.PushAll(localQueue.OrderBy(l => l.Timestamp).ToArray());
                Monitor.Exit(lockDequeue);
            }
        }

        /// <summary>
        /// Writes a readable string, one per log entry
        /// </summary>
        public string Serialize()
        {
            var txt = new StringBuilder();
            // Each entry writes its own format, so a LogFull spans three lines while a plain Log
            // takes one.
            foreach (var log in this)
                txt.AppendLine(log.Serialize());
            return txt.ToString();
        }

        public static Logs GetLogs()
        {
            // Picks the file with the latest creation time in the log folder; ties keep the first
            // one listed, and an empty folder leaves the path null.
            DateTime max = DateTime.MinValue;
            string fileToUpload = null;
            foreach (string file in Directory.GetFiles(ApplicationSessionInformation.LogFileFolderPath))
            {
                DateTime time = System.IO.File.GetCreationTime(file);
                if (time > max)
                {
                    fileToUpload = file;
                    max = time;
                }
            }
            // A null path fails File.Exists in the overload below, which then returns an empty
            // Logs.
            return GetLogs(fileToUpload);
        }

        public static Logs GetLogs(string path)
        {
            try
            {
                if (System.IO.File.Exists(path))
                {
                    using (StreamReader read = new StreamReader(path))
                    {
                        // The file is read as an XML-serialized Logs; any read or parse error is
                        // logged and an empty Logs is returned instead.
                        XmlSerializer serializer = new XmlSerializer(typeof(Logs));
                        return (Logs)serializer.Deserialize(read);
                    }
                }
            }
            catch (Exception ex)
            {
                Injection.WriteLine(string.Format("No logs file found:{0}", ex));
            }
            // Also reached when the file does not exist; the new instance starts its own dequeue
            // timer, so it needs Dispose like any other.
            return new Logs();
        }

        public override void Clear()
        {
            // The counters are reset through their setters, so listeners get change notices only
            // when a count was nonzero.
            base.Clear ();
            WarningsCount = 0;
            ErrorsCount = 0;
        }
                
        public void Save(string filename)
        {
            try
            {
                // The header is added first and the queue pushed afterwards, so the header lines
                // and any still-queued entries land in the file.
                AddHeaderLog();
                PushQueuedLogs(null);
                // StreamWriter overwrites an existing file of the same name; CheckLines names
                // files to the second, so two archives within one second share a name.
                using (StreamWriter writer = new StreamWriter(filename))
                {
                    writer.Write(Serialize());
                }
            }
            catch (Exception ex)
            {   
                Injection.WriteLine(ex);
                // Passed on, so that CheckLines keeps the entries it could not archive.
                throw;
            }
        }

        /// <summary>
        /// Disposing the static CurrentLog also sets CurrentLog to null; other logs leave it alone.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // Nulling the field makes a second Dispose skip the timer.
            if (this.dequeueTimer != null) { this.dequeueTimer.Dispose(); this.dequeueTimer = null; }
            if (CurrentLog == this) { CurrentLog = null; }
        }

        private void log_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifySomethingChanged();
        }
    }

    public class Log : Base
    {
        /// <summary>
        /// Time and client are captured on the creating thread; _Timestamp is set directly, so no
        /// change notice fires during construction.
        /// </summary>
        public Log()
        {
            _Timestamp = DateTime.Now;
            Type = LogType.Information;
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            ClientId = AOTClientMananger.GetClientIdByThreadId(threadId);
        }

        public Guid ClientId {get;set;}

        private DateTime _Timestamp;
        public DateTime Timestamp
        {
            get { return _Timestamp; }
            set
            {
                if (_Timestamp == value) return;
                _Timestamp = value;
                OnChange("Timestamp");
            }
        }

        private LogType _Type;
        public LogType Type
        {
            get { return _Type; }
            set
            {
                if (_Type == value) return;
                _Type = value;
                OnChange("Type");
            }
        }

        private string _Message;
        public string Message
        {
            get { return _Message; }
            set
            {
                if (_Message == value) return;
                _Message = value;
                OnChange("Message");
            }
        }

        public virtual string Serialize()
        {
            // Fixed-width line: day-month-two-digit-year time with milliseconds, then the type
            // name left-aligned in 12 characters (Warning is followed by five spaces), then the
            // message.
            return string.Format("{0:dd-MM-yy HH:mm:ss.fff} {1,-12} {2}", this._Timestamp, this.Type.ToString(), Message);
        }
    }

    public class LogFull : Log
    {
        public LogFull()
        {
            // Error by default, so AddNew counts it in ErrorsCount unless Type is changed before
            // adding.
            Type = LogType.Error;
        }


        private string _StackTrace;
        public string StackTrace
        {
            get { return _StackTrace; }
            set
            {
                if (_StackTrace == value) return;
                _StackTrace = value;
                OnChange("StackTrace");
            }
        }

        private string _InnerException;
        public string InnerException
        {
            get { return _InnerException; }
            set
            {
                if (_InnerException == value) return;
                _InnerException = value;
                OnChange("InnerException");
            }
        }

        private string _Source;
        public string Source
        {
            get { return _Source; }
            set
            {
                if (_Source == value) return;
                _Source = value;
                OnChange("Source");
            }
        }

        public override string Serialize()
        {
            // Unlike Log.Serialize, this drops the milliseconds, the type name and Source, and
            // uses CRLF to put the stack trace and the inner exception on their own lines.
            return string.Format("{0:dd-MM-yy HH:mm:ss}          Message: {1} \r\nStackTrace: {2}\r\nInnerException: {3}",
            this.Timestamp,
            this.Message,
            this.StackTrace,
            this.InnerException
            );
        }

    }
}
