/*
 * Collects log lines in memory and writes them out in batches. Each Add call stamps its line with
 * the local time shifted by DateBaseTimeOffsetInMs and the entry type, then queues it under a file
 * name derived from the source. DoWriteLog groups the queue by source, rotates oversized files and
 * appends each group to its file. Nothing is written before Initialize, and one lock guards the
 * queue, the size table and the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TORBETOR.IPDirector.Infrastructure.InfraLog
{
    /// <summary>
    /// IInfraLog: entries are queued in memory and DoWriteLog appends them to one file per source
    /// (&lt;source&gt;.log) in the folder given to Initialize. A file larger than its maximum size is
    /// moved to &lt;source&gt;.old.log before the next write.
    /// </summary>
    internal class Log : IInfraLog
    {
        /// <summary>
        /// Size in bytes, about 10 MB, used for any source that SetMaxFileSize was not called for.
        /// </summary>
        private const long DefaultMaxFileSize = 10000000;

        private readonly object m_Lock = new object();
        private readonly List<KeyValuePair<string, string>> m_Pending = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, long> m_MaxFileSizes = new Dictionary<string, long>();
        private string m_Directory;

        public double DateBaseTimeOffsetInMs { get; set; }

        public void Initialize(string _logDirectory)
        {
            Directory.CreateDirectory(_logDirectory);
            lock (m_Lock)
            {
                m_Directory = _logDirectory;
            }
        }

        public void SetMaxFileSize(object _source, long _maxFileSize)
        {
            lock (m_Lock)
            {
                // Keyed by the same cleaned name as the files, so a size set through an object
                // applies to every source of that type.
                m_MaxFileSizes[SourceName(_source)] = _maxFileSize;
            }
        }

        public void AddException(Exception _exception)
        {
            AddException(null, _exception);
        }

        public void AddException(object _source, Exception _exception, string _message)
        {
            Add(_source, "Exception", _message + " - " + (_exception == null ? string.Empty : _exception.ToString()));
        }

        public void AddException(object _source, Exception _exception)
        {
            Add(_source, "Exception", _exception == null ? string.Empty : _exception.ToString());
        }

        public void AddException(object _source, string _message)
        {
            Add(_source, "Exception", _message);
        }

        public void AddError(object _source, string _message)
        {
            Add(_source, "Error", _message);
        }

        public void AddCritical(object _source, string _message)
        {
            Add(_source, "Critical", _message);
        }

        public void AddLog(object _source, string _message)
        {
            Add(_source, "Log", _message);
        }

        public void AddValue(object _source, string _message)
        {
            Add(_source, "Value", _message);
        }

        /// <summary>
        /// Writes the queued entries. Before Initialize there is no folder and they stay queued.
        /// </summary>
        public void DoWriteLog()
        {
            lock (m_Lock)
            {
                // Returning inside the lock leaves the entries queued for a later call.
                if (m_Directory == null || m_Pending.Count == 0)
                {
                    return;
                }

                Dictionary<string, StringBuilder> bySource = new Dictionary<string, StringBuilder>();
                // Lines keep their queue order within each source, and each source gets one
                // StringBuilder and so one append.
                foreach (KeyValuePair<string, string> entry in m_Pending)
                {
                    StringBuilder text;
                    if (!bySource.TryGetValue(entry.Key, out text))
                    {
                        bySource[entry.Key] = text = new StringBuilder();
                    }
                    text.AppendLine(entry.Value);
                }
                m_Pending.Clear();

                foreach (KeyValuePair<string, StringBuilder> file in bySource)
                {
                    string path = Path.Combine(m_Directory, file.Key + ".log");
                    long maxSize;
                    if (!m_MaxFileSizes.TryGetValue(file.Key, out maxSize))
                    {
                        maxSize = DefaultMaxFileSize;
                    }
                    // The check uses > and runs before the append. With the default limit, a
                    // 9,999,000-byte file that takes a 5,000-byte batch goes over the limit and is
                    // rotated on the next write.
                    if (File.Exists(path) && new FileInfo(path).Length > maxSize)
                    {
                        string old = Path.Combine(m_Directory, file.Key + ".old.log");
                        // Only one old file is kept. The earlier .old.log is deleted first,
                        // because File.Move fails when the target exists.
                        File.Delete(old);
                        File.Move(path, old);
                    }
                    // The file writes happen inside the lock, so Add calls wait until they finish.
                    File.AppendAllText(path, file.Value.ToString(), Encoding.UTF8);
                }
            }
        }

        private void Add(object _source, string _type, string _message)
        {
            // The line is built outside the lock. For example, an offset of 1500 turns
            // 10:00:00.000 into 10:00:01.500.
            string line = DateTime.Now.AddMilliseconds(DateBaseTimeOffsetInMs).ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + _type + "] " + _message;
            lock (m_Lock)
            {
                m_Pending.Add(new KeyValuePair<string, string>(SourceName(_source), line));
            }
        }

        private static string SourceName(object _source)
        {
            string name = _source as string;
            if (name == null)
            {
                // A string is used as the name itself. Null gives "Log", and any other object
                // gives its type's short name.
                name = _source == null ? "Log" : _source.GetType().Name;
            }
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                // Characters that file names cannot contain become '_', so "a/b" becomes "a_b".
                name = name.Replace(invalid, '_');
            }
            return name.Length == 0 ? "Log" : name;
        }
    }
}
