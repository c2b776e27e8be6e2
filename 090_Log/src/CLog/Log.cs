using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Log.CLog
{
    /// <summary>
    /// The shared file logger of the legacy parts. Each entry goes to the LogQueueItem of its log
    /// type (an APPLICATIONS value or a code-defined application) and waits in the queue of its
    /// category; DoWriteLog, called by the hosts' own loops and once a second by a timer, appends
    /// the queues to one file per log type and category, "&lt;Name&gt;_&lt;Category&gt;.log", in the
    /// directory given to Initialize. A file that would pass the MaxFileSize of its log type is
    /// rolled to "&lt;Name&gt;_&lt;Category&gt;.1.log", which replaces the previous one.
    /// The single instance is the monitoring view of the queues (iLogMonitoring).
    /// </summary>
    public class Log : iLogMonitoring
    {
        public const string DefaultTORBETORLogDirectory = @"C:\TORBETORLogs";
        /// <summary>Name under which DefaultTORBETORLogDirectory is shared on the network.</summary>
        public const string DefaultTORBETORLogDirectoryShareName = "TORBETORLogs";
        /// <summary>Size limit of a log file until setMaxFileSize gives its log type another one.</summary>
        public const int DefaultMaxFileSize = 10 * 1000 * 1000;
        /// <summary>Code-defined applications are numbered from here, above every APPLICATIONS value.</summary>
        private const int FirstCodeDefinedApplication = 1000;

        public static readonly Log Instance = new Log();

        private static readonly Dictionary<int, LogQueueItem> s_LogQueues = new Dictionary<int, LogQueueItem>();
        private static readonly Dictionary<string, int> s_CodeDefinedApplications = new Dictionary<string, int>();
        private static readonly object s_WriteLock = new object();
        private static string s_LogDirectory = Path.Combine(Path.Combine(DefaultTORBETORLogDirectory, "IP-Director"),
            AppDomain.CurrentDomain.FriendlyName.Replace(".exe", ""));
        private static readonly Timer s_WriteTimer;

        /// <summary>
        /// Database time minus local time, measured by CIpRemoteDb; every entry is stamped with the
        /// corrected time so that the logs of all machines line up.
        /// </summary>
        public static double DateBaseTimeOffsetInMs { get; set; }

        /// <summary>Set by the player controller; this logger shows no message box.</summary>
        public static bool FlagMsgBox { get; set; }

        static Log()
        {
            s_WriteTimer = new Timer(delegate { DoWriteLog(); }, null, 1000, 1000);
            AppDomain.CurrentDomain.ProcessExit += delegate { DoWriteLog(); };
        }

        private Log()
        {
        }

        public Dictionary<int, LogQueueItem> LogQueues
        {
            get { return s_LogQueues; }
        }

        /// <summary>
        /// Sets the directory of the log files; until then they go to
        /// DefaultTORBETORLogDirectory\IP-Director\&lt;program&gt;.
        /// </summary>
        public static void Initialize(string _LogDirectory)
        {
            lock (s_WriteLock)
            {
                s_LogDirectory = _LogDirectory;
            }
        }

        /// <summary>
        /// Returns the log type of an application named in code, numbering it on its first call.
        /// </summary>
        public static int AddCodeDefinedApplication(string _ApplicationName)
        {
            lock (s_CodeDefinedApplications)
            {
                int l_LogType;
                if (!s_CodeDefinedApplications.TryGetValue(_ApplicationName, out l_LogType))
                {
                    l_LogType = FirstCodeDefinedApplication + s_CodeDefinedApplications.Count;
                    s_CodeDefinedApplications.Add(_ApplicationName, l_LogType);
                }
                return l_LogType;
            }
        }

        /// <summary>Log type of a class named by its full name.</summary>
        public static int GetTypeId(string _TypeName)
        {
            return AddCodeDefinedApplication(_TypeName);
        }

        public static void setMaxFileSize(int _LogType, int _MaxFileSize)
        {
            lock (s_LogQueues)
            {
                GetQueueItem(_LogType).MaxFileSize = _MaxFileSize;
            }
        }

        public static void AddCritical(int _LogType, string _Text)
        {
            Add(_LogType, eLogLevel.Critical, _Text);
        }

        public static void AddError(int _LogType, string _Text)
        {
            Add(_LogType, eLogLevel.Error, _Text);
        }

        public static void AddLog(int _LogType, string _Text)
        {
            Add(_LogType, eLogLevel.Log, _Text);
        }

        public static void AddException(int _LogType, Exception _Exception)
        {
            Add(_LogType, eLogLevel.Exception, Convert.ToString(_Exception));
        }

        public static void AddException(int _LogType, Exception _Exception, string _Information)
        {
            Add(_LogType, eLogLevel.Exception, _Information + " : " + _Exception);
        }

        public static void AddException(int _LogType, string _Text)
        {
            Add(_LogType, eLogLevel.Exception, _Text);
        }

        public static void AddException(object _Source, Exception _Exception) => AddException(0, _Exception, Convert.ToString(_Source));

        private static void Add(int _LogType, eLogLevel _Level, string _Text)
        {
            string l_Line = DateTime.Now.AddMilliseconds(DateBaseTimeOffsetInMs).ToString("dd/MM/yyyy HH:mm:ss:ffff")
                + " [" + Thread.CurrentThread.ManagedThreadId + "] " + _Text;
            lock (s_LogQueues)
            {
                LogQueueItem l_Item = GetQueueItem(_LogType);
                switch (_Level)
                {
                    case eLogLevel.Critical: l_Item.Criticals.Enqueue(l_Line); break;
                    case eLogLevel.Exception: if (l_Item.IsExceptionEnabled) l_Item.Exceptions.Enqueue(l_Line); break;
                    case eLogLevel.Error: if (l_Item.IsErrorEnabled) l_Item.Errors.Enqueue(l_Line); break;
                    default: if (l_Item.IsLogEnabled) l_Item.Logs.Enqueue(l_Line); break;
                }
            }
        }

        /// <summary>Callers hold the lock on s_LogQueues.</summary>
        private static LogQueueItem GetQueueItem(int _LogType)
        {
            LogQueueItem l_Item;
            if (!s_LogQueues.TryGetValue(_LogType, out l_Item))
            {
                l_Item = new LogQueueItem();
                l_Item.Criticals = new System.Collections.Queue();
                l_Item.Exceptions = new System.Collections.Queue();
                l_Item.Errors = new System.Collections.Queue();
                l_Item.Logs = new System.Collections.Queue();
                l_Item.MaxFileSize = DefaultMaxFileSize;
                s_LogQueues.Add(_LogType, l_Item);
            }
            return l_Item;
        }

        /// <summary>
        /// Writes every queued entry to its file now. Entries whose file cannot be written are
        /// dropped.
        /// </summary>
        public static void DoWriteLog()
        {
            lock (s_WriteLock)
            {
                List<KeyValuePair<int, LogQueueItem>> l_Items;
                lock (s_LogQueues)
                {
                    l_Items = new List<KeyValuePair<int, LogQueueItem>>(s_LogQueues);
                }
                foreach (KeyValuePair<int, LogQueueItem> l_Pair in l_Items)
                {
                    LogQueueItem l_Item = l_Pair.Value;
                    string l_Name = GetApplicationName(l_Pair.Key);
                    if (Write(l_Name, eLogLevel.Critical, l_Item.Criticals, l_Item.MaxFileSize, l_Item.FirstLogCritical))
                        l_Item.FirstLogCritical = true;
                    if (Write(l_Name, eLogLevel.Exception, l_Item.Exceptions, l_Item.MaxFileSize, l_Item.FirstLogException))
                        l_Item.FirstLogException = true;
                    if (Write(l_Name, eLogLevel.Error, l_Item.Errors, l_Item.MaxFileSize, l_Item.FirstLogError))
                        l_Item.FirstLogError = true;
                    if (Write(l_Name, eLogLevel.Log, l_Item.Logs, l_Item.MaxFileSize, l_Item.FirstLogLog))
                        l_Item.FirstLogLog = true;
                }
            }
        }

        private static string GetApplicationName(int _LogType)
        {
            lock (s_CodeDefinedApplications)
            {
                foreach (KeyValuePair<string, int> l_Pair in s_CodeDefinedApplications)
                    if (l_Pair.Value == _LogType)
                        return l_Pair.Key;
            }
            return ((APPLICATIONS)_LogType).ToString();
        }

        /// <summary>
        /// Appends the queued lines to the category's file; the first write of a run begins with a
        /// line naming the program. Returns true when lines were written.
        /// </summary>
        private static bool Write(string _Name, eLogLevel _Level, System.Collections.Queue _Queue, int _MaxFileSize, bool _WrittenBefore)
        {
            StringBuilder l_Text = new StringBuilder();
            lock (s_LogQueues)
            {
                if (_Queue.Count == 0)
                    return false;
                while (_Queue.Count > 0)
                    l_Text.AppendLine(_Queue.Dequeue().ToString());
            }
            if (!_WrittenBefore)
                l_Text.Insert(0, "===== " + AppDomain.CurrentDomain.FriendlyName + " started =====" + Environment.NewLine);
            try
            {
                // the folder made is the one the file is opened in, also where a backslash is no separator
                string l_Directory = s_LogDirectory.Replace('\\', Path.DirectorySeparatorChar);
                Directory.CreateDirectory(l_Directory);
                string l_File = Path.Combine(l_Directory, _Name + "_" + _Level + ".log");
                FileInfo l_Info = new FileInfo(l_File);
                if (_MaxFileSize > 0 && l_Info.Exists && l_Info.Length + l_Text.Length > _MaxFileSize)
                {
                    string l_Rolled = Path.Combine(l_Directory, _Name + "_" + _Level + ".1.log");
                    File.Delete(l_Rolled);
                    File.Move(l_File, l_Rolled);
                }
                File.AppendAllText(l_File, l_Text.ToString());
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
