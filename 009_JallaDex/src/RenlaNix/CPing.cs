/*
 * Checks whether hosts answer an ICMP echo and whether local or UNC directories and files exist,
 * can be written to or can be read. It can also open or close a connection to a network share.
 * Results are cached in five dictionaries keyed by host or path, each with its own lifetime and
 * each guarded by locking that dictionary: DNS results last 5 min, pings and access rules 5 s, and
 * directory-existence and write tests 30 s. UNC checks first take the host from the path and ping
 * it through PingHost, which resolves non-IPv4 names through the DNS cache, and only then touch
 * the file system. The shared instance registers with the monitor manager, which reads the caches
 * through GetData, and WriteLogs dumps the caches to the log. Failures are logged under m_LogType
 * and returned as false, null or Error instead of being thrown.
 */
namespace RenlaNix
{
    using CLog = Log.CLog;
    using MonitoringManager;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Threading;

    [Serializable]
    public class CPing : IMonitorable
    {
        /// <summary>
        /// Shared instance created by the static constructor; any instance made with new gets its
        /// own caches and also registers itself with the monitor.
        /// </summary>
        public static RenlaNix.CPing Ping;
        /// <summary>
        /// Last ping result per lower-cased host name; PingHost reuses an entry for 5 s.
        /// </summary>
        private Dictionary<string, PingHistory> m_PingHistory = new Dictionary<string, PingHistory>();
        /// <summary>
        /// Resolved address or recorded failure per lower-cased host name, reused for 5 min so that
        /// a name is not looked up on every ping.
        /// </summary>
        private Dictionary<string, DnsHistory> m_DnsHistory = new Dictionary<string, DnsHistory>();
        /// <summary>
        /// Access rules per lower-cased path, reused for 5 s by GetDirectoryAccessRights.
        /// </summary>
        private Dictionary<string, DirectoryAccessHistory> m_DirectoryAccessHistory = new Dictionary<string, DirectoryAccessHistory>();
        /// <summary>
        /// Write-test result per path exactly as passed, reused for 30 s; the default comparer is
        /// case-sensitive, so @"D:\Data" and @"d:\data" get separate entries.
        /// </summary>
        private Dictionary<string, WriteInDirectoryHistory> m_CanWriteInDirectoryHistory = new Dictionary<string, WriteInDirectoryHistory>();
        /// <summary>
        /// Existence result per UNC path, reused for 30 s and touched only when history is
        /// requested.
        /// </summary>
        private Dictionary<string, DirectoryExistsHistory> m_DirectoryExistsHistory = new Dictionary<string, DirectoryExistsHistory>();
        /// <summary>
        /// Upper limit on echo requests per PingHost call; the first success ends the loop sooner.
        /// </summary>
        private int m_NumberOfPingBeforeFailure = 3;
        /// <summary>
        /// Per-echo timeout handed to Ping.Send, in milliseconds: 0x1388 is 5000 ms, so with the
        /// default three attempts one call can wait about 15 s.
        /// </summary>
        private int m_PingTimeOut = 0x1388;
        /// <summary>
        /// Log category passed with every log, error and exception entry this class writes.
        /// </summary>
        private static int m_LogType = 0x53;

        /// <summary>
        /// Runs before the first use of CPing.Ping, so the shared instance exists and has tried to
        /// register with the monitor by then.
        /// </summary>
        static CPing()
        {
            CPing.Ping = new RenlaNix.CPing();
        }

        public CPing()
        {
            try
            {
                // Lets the monitor pull this object's tables; if registration throws, the error is
                // logged and the object still works, just without monitoring.
                MonitorManager.Instance.RegisterMe(this);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Opens a connection to a network share with the given credentials through
        /// WNetAddConnection3 and returns true only when the call returns zero. One trailing
        /// backslash is removed first, so @"\\srv\share\" becomes @"\\srv\share". A non-zero code
        /// is logged with the path, user and code, and an exception also gives false.
        /// </summary>
        public bool Authenticate(string _path, string _user, string _password)
        {
            bool isConnected = false;
            try
            {
                if (_path.EndsWith(@"\"))
                {
                    _path = _path.Substring(0, _path.Length - 1);
                }
                // Only the resource type and the remote name are filled in; the other fields keep
                // their defaults.
                NETRESOURCE nr = new NETRESOURCE();
                nr.dwType = NETRESOURCE.Type.RESOURCETYPE_DISK;
                nr.lpRemoteName = _path;
                // The window handle is null and the flags are zero; the password comes before the
                // user name in this call's parameter order.
                uint errorCode = NativeMethods.WNetAddConnection3(IntPtr.Zero, ref nr, _password, _user, 0);
                if (errorCode == 0)
                {
                    isConnected = true;
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, string.Format("Authenticate error path:{0} user:{1} error:{2}", new object[] { _path, _user, errorCode }));
                    isConnected = false;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return isConnected;
        }

        /// <summary>
        /// Tests whether a directory is writable by creating a file named tmp in it and deleting it
        /// afterwards, and caches the result per path for 30 s. For @"D:\data" the probe file is
        /// @"D:\data\tmp". A fresh cache entry is returned at once, and a stale one is removed
        /// before the test runs again.
        /// </summary>
        public bool CanWriteInDirectory(string _Path)
        {
            bool isWritable = false;
            FileStream stream = null;
            try
            {
                Dictionary<string, WriteInDirectoryHistory> canWriteInDirectoryHistory;
                // Works like a lock block; the early return below still releases the monitor
                // through the finally.
                Monitor.Enter(canWriteInDirectoryHistory = this.m_CanWriteInDirectoryHistory);
                try
                {
                    if (this.m_CanWriteInDirectoryHistory.ContainsKey(_Path))
                    {
                        if (this.m_CanWriteInDirectoryHistory[_Path].time > DateTime.Now.AddSeconds(-30.0))
                        {
                            return this.m_CanWriteInDirectoryHistory[_Path].Result;
                        }
                        this.m_CanWriteInDirectoryHistory.Remove(_Path);
                    }
                }
                finally
                {
                    Monitor.Exit(canWriteInDirectoryHistory);
                }
                try
                {
                    // An existing tmp file counts as writable without a create attempt and is
                    // left in place.
                    if (this.FileExist(_Path + @"\tmp"))
                    {
                        isWritable = true;
                    }
                    else
                    {
                        // If the create is denied it throws, which skips the caching step below
                        // and leaves the result false, so the next call tries the file system
                        // again.
                        stream = File.Create(_Path + @"\tmp");
                        if (stream != null)
                        {
                            isWritable = true;
                        }
                    }
                    // The entry is added only if it is absent, because another thread may have
                    // stored a result for the same path since the check above; the first stored
                    // result is kept.
                    Dictionary<string, WriteInDirectoryHistory> local1;
                    Monitor.Enter(local1 = this.m_CanWriteInDirectoryHistory);
                    try
                    {
                        if (!this.m_CanWriteInDirectoryHistory.ContainsKey(_Path))
                        {
                            this.m_CanWriteInDirectoryHistory.Add(_Path, new WriteInDirectoryHistory(isWritable));
                        }
                    }
                    finally
                    {
                        Monitor.Exit(local1);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The stream is closed before the delete, and the file is deleted only when
                    // this call created it, so a tmp file that was already there is kept. Errors
                    // during cleanup are ignored.
                    try
                    {
                        if (stream != null)
                        {
                            stream.Close();
                            stream.Dispose();
                        }
                        if ((stream != null) && this.FileExist(_Path + @"\tmp"))
                        {
                            File.Delete(_Path + @"\tmp");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return isWritable;
        }

        /// <summary>
        /// Closes the share connection without forcing it, after removing one trailing backslash as
        /// Authenticate does; the return value of the native call is not checked.
        /// </summary>
        public void Disconnect(string _path)
        {
            try
            {
                if (_path.EndsWith(@"\"))
                {
                    _path = _path.Substring(0, _path.Length - 1);
                }
                NativeMethods.WNetCancelConnection2(_path, NativeMethods.WNetCancelConnectionFlags.ZERO, false);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Plain existence check, with history on and no write test.
        /// </summary>
        public bool DirectoryExist(string _Path)
        {
            return this.DirectoryExist(_Path, false);
        }

        public bool DirectoryExist(string _Path, bool _TestIfWritable)
        {
            return this.DirectoryExist(_Path, _TestIfWritable, true);
        }

        /// <summary>
        /// A local path is checked directly with a 10 s timeout and no cache. A UNC path needs its
        /// host to answer a ping and the directory to exist, and both checks may come from history.
        /// With _TestIfWritable set the write test also runs; if it fails, the path is logged and
        /// message 0x10305 is posted to the matrix when a matrix exists. Empty or whitespace-only
        /// input gives false.
        /// </summary>
        public bool DirectoryExist(string _Path, bool _TestIfWritable, bool _UseHistory)
        {
            try
            {
                string hostName;
                // Leading and trailing whitespace is removed, so " D:\x " is checked and cached as
                // "D:\x".
                _Path = _Path.Trim();
                if (!_Path.StartsWith(@"\\"))
                {
                    if ((_Path != "") && this.DirectoryExistsWithTimeOut(_Path))
                    {
                        if (!_TestIfWritable || this.CanWriteInDirectory(_Path))
                        {
                            return true;
                        }
                        CLog.Log.AddLog(m_LogType, "Directory not writable : " + _Path);
                        // The message is posted only when a matrix instance has been set.
                        if (StaticMatrixFunction.matrix != null)
                        {
                            StaticMatrixFunction.matrix.AddErrorMessage(0x10305, new object[] { _Path });
                        }
                    }
                    return false;
                }
                // The host is the text between the leading double backslash and the next
                // backslash, so @"\\srv01\share\dir" gives "srv01". For @"\\srv01", which has no
                // further backslash, IndexOf returns -1, Substring throws, and the catch below
                // returns false.
                hostName = _Path.Substring(2, _Path.Length - 2);
                hostName = hostName.Substring(0, hostName.IndexOf(@"\", 0, hostName.Length));
                // The ping runs first, so an unreachable host is rejected before any file-system
                // access to it.
                if (this.IsHostAccessible(hostName, _UseHistory) && this.DirectoryExistWithHistory(_Path, _UseHistory))
                {
                    if (!_TestIfWritable || this.CanWriteInDirectory(_Path))
                    {
                        return true;
                    }
                    CLog.Log.AddLog(m_LogType, "Directory not writable : " + _Path);
                    if (StaticMatrixFunction.matrix != null)
                    {
                        StaticMatrixFunction.matrix.AddErrorMessage(0x10305, new object[] { _Path });
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        /// <summary>
        /// Uses a 10 s limit.
        /// </summary>
        private bool DirectoryExistsWithTimeOut(string _path)
        {
            return this.DirectoryExistsWithTimeOut(_path, TimeSpan.FromSeconds(10.0));
        }

        /// <summary>
        /// Runs Directory.Exists on a new thread and waits at most _timeout for it, so a share that
        /// does not respond cannot block the caller longer than that. On timeout the result is
        /// false and an error is logged, but the worker thread is not stopped and finishes in the
        /// background. An exception inside the worker is logged there and leaves the result false.
        /// </summary>
        private bool DirectoryExistsWithTimeOut(string _path, TimeSpan _timeout)
        {
            try
            {
                bool directoryExists = false;
                Thread thread = new Thread(() => {
                    try
                    {
                        directoryExists = Directory.Exists(_path);
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                });
                thread.Start();
                // When Join returns true the worker has finished, so the captured flag read here
                // holds its final value.
                if (thread.Join(_timeout))
                {
                    return directoryExists;
                }
                // The timeout is shown in TimeSpan form, for example 00:00:10 for the default.
                CLog.Log.AddError(m_LogType, string.Format("Directory ('{0}') existance check took more than {1}. Perhaps you should check your nearlines configuration.", _path, _timeout));
                return false;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                return false;
            }
        }

        /// <summary>
        /// True when an Allow rule for the current user or one of its groups has every Read bit
        /// and no such Deny rule has them.
        /// </summary>
        public bool DirectoryReadable(string _Path)
        {
            bool isReadable = false;
            try
            {
                // The rules come from the 5 s cache of GetDirectoryAccessRights; if that returns
                // null after an error, the result is false.
                AuthorizationRuleCollection directoryAccessRights = this.GetDirectoryAccessRights(_Path);
                if (directoryAccessRights != null)
                {
                    foreach (FileSystemAccessRule rule in directoryAccessRights)
                    {
                        if (((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read) && AppliesToCurrentUser(rule))
                        {
                            if (rule.AccessControlType == AccessControlType.Deny)
                            {
                                return false;
                            }
                            isReadable = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return isReadable;
        }

        /// <summary>
        /// Same as DirectoryReadable but tests the WriteData bit. Deny rules take precedence.
        /// </summary>
        public bool DirectoryWritable(string _Path)
        {
            bool isWritable = false;
            try
            {
                // A rule counts only if it includes the WriteData bit; other write bits alone are
                // ignored. A null rule collection gives false.
                AuthorizationRuleCollection directoryAccessRights = this.GetDirectoryAccessRights(_Path);
                if (directoryAccessRights != null)
                {
                    foreach (FileSystemAccessRule rule in directoryAccessRights)
                    {
                        if (((rule.FileSystemRights & FileSystemRights.WriteData) == FileSystemRights.WriteData) && AppliesToCurrentUser(rule))
                        {
                            if (rule.AccessControlType == AccessControlType.Deny)
                            {
                                return false;
                            }
                            isWritable = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return isWritable;
        }

        /// <summary>
        /// Translates the rule's account to a SID and compares it with the current Windows user and
        /// with that user's group SIDs. Any failure, such as an account name that cannot be
        /// translated, returns false, so that rule is skipped and the scan goes on. The current
        /// identity is fetched and disposed on each call.
        /// </summary>
        private static bool AppliesToCurrentUser(FileSystemAccessRule _Rule)
        {
            try
            {
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                {
                    // The rules were fetched with NTAccount names, so they must be translated to
                    // SecurityIdentifier before they can be compared with the identity's SIDs.
                    IdentityReference sid = _Rule.IdentityReference.Translate(typeof(SecurityIdentifier));
                    return sid.Equals(identity.User) || ((identity.Groups != null) && identity.Groups.Contains(sid));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Existence check for UNC paths with an optional 30 s cache. With _UseHistory false the
        /// cache is neither read nor written, and the check always goes to the file system with the
        /// 10 s timeout. A check that times out is cached as false, the same as a missing
        /// directory.
        /// </summary>
        private bool DirectoryExistWithHistory(string _Path, bool _UseHistory)
        {
            bool exists = false;
            try
            {
                if (_UseHistory)
                {
                    Dictionary<string, DirectoryExistsHistory> local1;
                    Monitor.Enter(local1 = this.m_DirectoryExistsHistory);
                    try
                    {
                        if (this.m_DirectoryExistsHistory.ContainsKey(_Path))
                        {
                            if (this.m_DirectoryExistsHistory[_Path].time > DateTime.Now.AddSeconds(-30.0))
                            {
                                return this.m_DirectoryExistsHistory[_Path].Result;
                            }
                            this.m_DirectoryExistsHistory.Remove(_Path);
                        }
                    }
                    finally
                    {
                        Monitor.Exit(local1);
                    }
                }
                if (this.DirectoryExistsWithTimeOut(_Path))
                {
                    exists = true;
                }
                if (_UseHistory)
                {
                    Dictionary<string, DirectoryExistsHistory> local2;
                    Monitor.Enter(local2 = this.m_DirectoryExistsHistory);
                    try
                    {
                        if (!this.m_DirectoryExistsHistory.ContainsKey(_Path))
                        {
                            this.m_DirectoryExistsHistory.Add(_Path, new DirectoryExistsHistory(exists));
                        }
                    }
                    finally
                    {
                        Monitor.Exit(local2);
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return exists;
        }

        /// <summary>
        /// Returns true when the file exists; for a UNC path the host must first answer a ping,
        /// which may come from the ping cache. Unlike the directory checks, no timeout thread is
        /// used here. Empty input and exceptions give false, including a UNC path with no backslash
        /// after the host name.
        /// </summary>
        public bool FileExist(string _Path)
        {
            try
            {
                string hostName;
                _Path = _Path.Trim();
                if (!_Path.StartsWith(@"\\"))
                {
                    if ((_Path != "") && File.Exists(_Path))
                    {
                        return true;
                    }
                }
                else
                {
                    hostName = _Path.Substring(2, _Path.Length - 2);
                    hostName = hostName.Substring(0, hostName.IndexOf(@"\", 0, hostName.Length));
                    if (this.IsHostAccessible(hostName) && File.Exists(_Path))
                    {
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
        }

        /// <summary>
        /// Builds four tables for the monitor. Each dictionary is enumerated under its lock.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                // Each table's rows are built inside that dictionary's lock, and the table is
                // passed to _List after the lock is released. _Type is not read, and the
                // access-rule cache is not shown.
                MonitoringManager.List item = new MonitoringManager.List(0, "Ping History");
                item.AddColumn("Host");
                item.AddColumn("DateTime");
                item.AddColumn("Response");
                lock (this.m_PingHistory)
                {
                    Dictionary<string, PingHistory>.Enumerator enumerator = this.m_PingHistory.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        item.AddRow(new string[] { enumerator.Current.Key, enumerator.Current.Value.time.ToLongDateString() + " " + enumerator.Current.Value.time.ToLongTimeString(), enumerator.Current.Value.EnumPingResponse.ToString() });
                    }
                }
                _List.AddList(item);
                MonitoringManager.List dnsHistoryList = new MonitoringManager.List(0, "DNS History");
                dnsHistoryList.AddColumn("Host");
                dnsHistoryList.AddColumn("DateTime");
                dnsHistoryList.AddColumn("IP");
                lock (this.m_DnsHistory)
                {
                    Dictionary<string, DnsHistory>.Enumerator dnsEnumerator = this.m_DnsHistory.GetEnumerator();
                    while (dnsEnumerator.MoveNext())
                    {
                        dnsHistoryList.AddRow(new string[] { dnsEnumerator.Current.Key, dnsEnumerator.Current.Value.time.ToLongDateString() + " " + dnsEnumerator.Current.Value.time.ToLongTimeString(), dnsEnumerator.Current.Value.ipMachine.ToString() });
                    }
                }
                _List.AddList(dnsHistoryList);
                MonitoringManager.List writeHistoryList = new MonitoringManager.List(0, "Write In Directory History");
                writeHistoryList.AddColumn("Path");
                writeHistoryList.AddColumn("DateTime");
                writeHistoryList.AddColumn("Result");
                lock (this.m_CanWriteInDirectoryHistory)
                {
                    Dictionary<string, WriteInDirectoryHistory>.Enumerator writeEnumerator = this.m_CanWriteInDirectoryHistory.GetEnumerator();
                    while (writeEnumerator.MoveNext())
                    {
                        writeHistoryList.AddRow(new string[] { writeEnumerator.Current.Key, writeEnumerator.Current.Value.time.ToLongDateString() + " " + writeEnumerator.Current.Value.time.ToLongTimeString(), writeEnumerator.Current.Value.Result.ToString() });
                    }
                }
                _List.AddList(writeHistoryList);
                MonitoringManager.List existsHistoryList = new MonitoringManager.List(0, "Directory Exists History");
                existsHistoryList.AddColumn("Path");
                existsHistoryList.AddColumn("DateTime");
                existsHistoryList.AddColumn("Result");
                lock (this.m_DirectoryExistsHistory)
                {
                    Dictionary<string, DirectoryExistsHistory>.Enumerator existsEnumerator = this.m_DirectoryExistsHistory.GetEnumerator();
                    while (existsEnumerator.MoveNext())
                    {
                        existsHistoryList.AddRow(new string[] { existsEnumerator.Current.Key, existsEnumerator.Current.Value.time.ToLongDateString() + " " + existsEnumerator.Current.Value.time.ToLongTimeString(), existsEnumerator.Current.Value.Result.ToString() });
                    }
                }
                _List.AddList(existsHistoryList);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Returns the directory's explicit and inherited access rules with accounts given as
        /// NTAccount names, cached for 5 s per lower-cased path, so @"D:\Data" and @"d:\data" share
        /// one entry. On any exception, such as a missing directory or a denied read of the
        /// security descriptor, it logs the error, returns null and caches nothing.
        /// </summary>
        public AuthorizationRuleCollection GetDirectoryAccessRights(string _Path)
        {
            AuthorizationRuleCollection returnedRules = null;
            try
            {
                string key = _Path.ToLower();
                Dictionary<string, DirectoryAccessHistory> directoryAccessHistory;
                Monitor.Enter(directoryAccessHistory = this.m_DirectoryAccessHistory);
                try
                {
                    if (this.m_DirectoryAccessHistory.ContainsKey(key))
                    {
                        if (this.m_DirectoryAccessHistory[key].time > DateTime.Now.AddSeconds(-5.0))
                        {
                            return this.m_DirectoryAccessHistory[key].rules;
                        }
                        this.m_DirectoryAccessHistory.Remove(key);
                    }
                }
                finally
                {
                    Monitor.Exit(directoryAccessHistory);
                }
                AuthorizationRuleCollection accessRules = Directory.GetAccessControl(_Path, AccessControlSections.Access).GetAccessRules(true, true, typeof(NTAccount));
                returnedRules = accessRules;
                Dictionary<string, DirectoryAccessHistory> local2;
                Monitor.Enter(local2 = this.m_DirectoryAccessHistory);
                try
                {
                    // Another thread may have cached this path in the meantime; its entry is kept.
                    if (!this.m_DirectoryAccessHistory.ContainsKey(key))
                    {
                        this.m_DirectoryAccessHistory.Add(key, new DirectoryAccessHistory(accessRules));
                    }
                }
                finally
                {
                    Monitor.Exit(local2);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return returnedRules;
        }

        public string GetName()
        {
            return "Ping";
        }

        /// <summary>
        /// Uses the ping cache.
        /// </summary>
        public bool IsHostAccessible(string _HostName)
        {
            return this.IsHostAccessible(_HostName, true);
        }

        /// <summary>
        /// Returns true only for EnumPingResponse.Success; TimeOut, Error and exceptions all give
        /// false.
        /// </summary>
        public bool IsHostAccessible(string _HostName, bool _UseHistory)
        {
            try
            {
                if (this.PingHost(_HostName, _UseHistory) == EnumPingResponse.Success)
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        public EnumPingResponse PingHost(string _HostName)
        {
            return this.PingHost(_HostName, true);
        }

        /// <summary>
        /// Pings a host given as an IPv4 literal or as a name and returns the outcome, caching it
        /// per lower-cased name for 5 s. A fresh cached result is returned only when _UseHistory is
        /// true. With false, a fresh entry is neither used nor replaced, so the new result is
        /// returned but not stored. A name goes through the 5 min DNS cache before any lookup, and
        /// if no address is found no echo is sent and Error is returned.
        /// </summary>
        public EnumPingResponse PingHost(string _HostName, bool _UseHistory)
        {
            // Starts as Error, which is returned when no address is found, when no reply maps to
            // Success or TimeOut, or when an exception occurs.
            EnumPingResponse timeOut = EnumPingResponse.Error;
            try
            {
                Dictionary<string, PingHistory> pingHistory;
                Monitor.Enter(pingHistory = this.m_PingHistory);
                try
                {
                    // Keys are lower-cased, so "SRV01" and "srv01" share one ping entry.
                    if (this.m_PingHistory.ContainsKey(_HostName.ToLower()))
                    {
                        if (this.m_PingHistory[_HostName.ToLower()].time > DateTime.Now.AddSeconds(-5.0))
                        {
                            if (_UseHistory)
                            {
                                return this.m_PingHistory[_HostName.ToLower()].EnumPingResponse;
                            }
                        }
                        else
                        {
                            this.m_PingHistory.Remove(_HostName.ToLower());
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(pingHistory);
                }
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                {
                    byte firstByte;
                    byte secondByte;
                    byte thirdByte;
                    byte fourthByte;
                    string[] hostParts = _HostName.Split(new char[] { '.' });
                    IPAddress src = null;
                    bool isKnownFailure = false;
                    if ((((hostParts.Length != 4) || !byte.TryParse(hostParts[0], out firstByte)) || !byte.TryParse(hostParts[1], out secondByte)) || !byte.TryParse(hostParts[2], out thirdByte) || !byte.TryParse(hostParts[3], out fourthByte))
                    {
                        Dictionary<string, DnsHistory> local1;
                        Monitor.Enter(local1 = this.m_DnsHistory);
                        try
                        {
                            if (this.m_DnsHistory.ContainsKey(_HostName.ToLower()))
                            {
                                if (this.m_DnsHistory[_HostName.ToLower()].time > DateTime.Now.AddMinutes(-5.0))
                                {
                                    // Failed lookups are cached too. isKnownFailure marks a known failure so
                                    // that no new lookup is made for 5 min.
                                    if (this.m_DnsHistory[_HostName.ToLower()].MachineFound)
                                    {
                                        src = this.m_DnsHistory[_HostName.ToLower()].ipMachine;
                                        isKnownFailure = false;
                                    }
                                    else
                                    {
                                        isKnownFailure = true;
                                    }
                                }
                                else
                                {
                                    this.m_DnsHistory.Remove(_HostName.ToLower());
                                }
                            }
                        }
                        finally
                        {
                            Monitor.Exit(local1);
                        }
                        // A lookup is made only on a cache miss or after an entry has expired.
                        if ((src == null) && !isKnownFailure)
                        {
                            try
                            {
                                // If IPAddress.Parse rejects the returned string it throws, and
                                // the catch below records a failed lookup.
                                IPAddress address = IPAddress.Parse(CUtilities.CUtil.GetIPAdressFromMachineName(_HostName));
                                if (address != null)
                                {
                                    src = address;
                                    Dictionary<string, DnsHistory> local3;
                                    Monitor.Enter(local3 = this.m_DnsHistory);
                                    try
                                    {
                                        // Any existing entry is replaced, so the newest lookup
                                        // wins.
                                        if (this.m_DnsHistory.ContainsKey(_HostName.ToLower()))
                                        {
                                            this.m_DnsHistory.Remove(_HostName.ToLower());
                                        }
                                        this.m_DnsHistory.Add(_HostName.ToLower(), new DnsHistory(true, src));
                                    }
                                    finally
                                    {
                                        Monitor.Exit(local3);
                                    }
                                }
                                else
                                {
                                    Dictionary<string, DnsHistory> local4;
                                    Monitor.Enter(local4 = this.m_DnsHistory);
                                    try
                                    {
                                        if (this.m_DnsHistory.ContainsKey(_HostName.ToLower()))
                                        {
                                            this.m_DnsHistory.Remove(_HostName.ToLower());
                                        }
                                        this.m_DnsHistory.Add(_HostName.ToLower(), new DnsHistory(false));
                                    }
                                    finally
                                    {
                                        Monitor.Exit(local4);
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                CLog.Log.AddException(m_LogType, exception);
                                Dictionary<string, DnsHistory> local2;
                                Monitor.Enter(local2 = this.m_DnsHistory);
                                try
                                {
                                    if (this.m_DnsHistory.ContainsKey(_HostName.ToLower()))
                                    {
                                        this.m_DnsHistory.Remove(_HostName.ToLower());
                                    }
                                    this.m_DnsHistory.Add(_HostName.ToLower(), new DnsHistory(false));
                                }
                                finally
                                {
                                    Monitor.Exit(local2);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An IPv4 literal skips both the DNS cache and the lookup.
                        src = new IPAddress(new byte[] { firstByte, secondByte, thirdByte, fourthByte });
                    }
                    if (src != null)
                    {
                        try
                        {
                            int pingCount = 0;
                            PingReply reply = null;
                            // Sends up to m_NumberOfPingBeforeFailure echoes and stops at the
                            // first success. With 3, the replies TimedOut, TimedOut, Success give
                            // Success after three sends, and three TimedOut replies give TimeOut.
                            // Any status other than Success, TimedOut or TimeExceeded leaves the
                            // previous value, so a host that only reports unreachable keeps Error.
                            while (((reply == null) || (timeOut != EnumPingResponse.Success)) && (pingCount < this.m_NumberOfPingBeforeFailure))
                            {
                                reply = ping.Send(src, this.m_PingTimeOut);
                                if (reply.Status == IPStatus.Success)
                                {
                                    timeOut = EnumPingResponse.Success;
                                }
                                else if (reply.Status == IPStatus.TimedOut)
                                {
                                    timeOut = EnumPingResponse.TimeOut;
                                }
                                else if (reply.Status == IPStatus.TimeExceeded)
                                {
                                    timeOut = EnumPingResponse.TimeOut;
                                }
                                pingCount++;
                            }
                            Monitor.Enter(pingHistory = this.m_PingHistory);
                            try
                            {
                                if (!this.m_PingHistory.ContainsKey(_HostName.ToLower()))
                                {
                                    // The last reply's status is stored with the mapped result.
                                    // With a count of zero or less no echo is sent and reply stays
                                    // null, so reading its status throws; the exception is logged,
                                    // Error is returned and nothing is cached.
                                    this.m_PingHistory.Add(_HostName.ToLower(), new PingHistory(timeOut, reply.Status));
                                }
                            }
                            finally
                            {
                                Monitor.Exit(pingHistory);
                            }
                        }
                        catch (Exception exception2)
                        {
                            CLog.Log.AddException(m_LogType, exception2);
                        }
                    }
                }
            }
            catch (Exception exception4)
            {
                CLog.Log.AddException(m_LogType, exception4);
            }
            return timeOut;
        }

        /// <summary>
        /// The new values take effect from the next ping and are not checked; the timeout is in
        /// milliseconds, as passed to Ping.Send.
        /// </summary>
        public void SetParameters(int _NumberOfPingBeforeFailure, int _PingTimeOut)
        {
            try
            {
                this.m_NumberOfPingBeforeFailure = _NumberOfPingBeforeFailure;
                this.m_PingTimeOut = _PingTimeOut;
                CLog.Log.AddLog(m_LogType, "New Ping parameters : NumberOfPingBeforeFailure=" + this.m_NumberOfPingBeforeFailure + " --- PingTimeOut=" + this.m_PingTimeOut);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Logs only entries older than 10 s. Each dictionary is read under its lock.
        /// </summary>
        internal void WriteLogs()
        {
            try
            {
                // Lines are gathered under each lock and written after it is released, so logging
                // does not hold the caches; the list is cleared and reused for each section.
                List<string> list = new List<string>();
                // The separator is written on every call, even when every section is empty.
                CLog.Log.AddLog(m_LogType, "############################################################################################");
                lock (this.m_PingHistory)
                {
                    Dictionary<string, PingHistory>.Enumerator enumerator = this.m_PingHistory.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value.time <= DateTime.Now.AddSeconds(-10.0))
                        {
                            // Ping lines also carry the reply value stored with the entry.
                            list.Add(string.Concat(new object[] { "Host : ", enumerator.Current.Key, " --- DateTime : ", enumerator.Current.Value.time.ToLongDateString() + " " + enumerator.Current.Value.time.ToLongTimeString(), " --- Response : ", enumerator.Current.Value.EnumPingResponse.ToString(), " ", enumerator.Current.Value.PingReply }));
                        }
                    }
                }
                // A section header is written only when at least one entry qualifies.
                if (list.Count > 0)
                {
                    CLog.Log.AddLog(m_LogType, "----------------------------------Ping History--------------------------------");
                    foreach (string logLine in list)
                    {
                        CLog.Log.AddLog(m_LogType, logLine);
                    }
                }
                list.Clear();
                lock (this.m_DnsHistory)
                {
                    Dictionary<string, DnsHistory>.Enumerator dnsEnumerator = this.m_DnsHistory.GetEnumerator();
                    while (dnsEnumerator.MoveNext())
                    {
                        if (dnsEnumerator.Current.Value.time <= DateTime.Now.AddSeconds(-10.0))
                        {
                            list.Add("Host : " + dnsEnumerator.Current.Key + " - DateTime : " + dnsEnumerator.Current.Value.time.ToLongDateString() + " " + dnsEnumerator.Current.Value.time.ToLongTimeString() + " - IP : " + dnsEnumerator.Current.Value.ipMachine.ToString());
                        }
                    }
                }
                if (list.Count > 0)
                {
                    CLog.Log.AddLog(m_LogType, "----------------------------------DNS History--------------------------------");
                    foreach (string logLine in list)
                    {
                        CLog.Log.AddLog(m_LogType, logLine);
                    }
                }
                list.Clear();
                lock (this.m_CanWriteInDirectoryHistory)
                {
                    Dictionary<string, WriteInDirectoryHistory>.Enumerator writeEnumerator = this.m_CanWriteInDirectoryHistory.GetEnumerator();
                    while (writeEnumerator.MoveNext())
                    {
                        if (writeEnumerator.Current.Value.time <= DateTime.Now.AddSeconds(-10.0))
                        {
                            list.Add("Path : " + writeEnumerator.Current.Key + " - DateTime : " + writeEnumerator.Current.Value.time.ToLongDateString() + " " + writeEnumerator.Current.Value.time.ToLongTimeString() + " - Result : " + writeEnumerator.Current.Value.Result.ToString());
                        }
                    }
                }
                if (list.Count > 0)
                {
                    CLog.Log.AddLog(m_LogType, "----------------------------------Write In Directory History--------------------------------");
                    foreach (string logLine in list)
                    {
                        CLog.Log.AddLog(m_LogType, logLine);
                    }
                }
                list.Clear();
                lock (this.m_DirectoryExistsHistory)
                {
                    Dictionary<string, DirectoryExistsHistory>.Enumerator existsEnumerator = this.m_DirectoryExistsHistory.GetEnumerator();
                    while (existsEnumerator.MoveNext())
                    {
                        if (existsEnumerator.Current.Value.time <= DateTime.Now.AddSeconds(-10.0))
                        {
                            list.Add("Path : " + existsEnumerator.Current.Key + " - DateTime : " + existsEnumerator.Current.Value.time.ToLongDateString() + " " + existsEnumerator.Current.Value.time.ToLongTimeString() + " - Result : " + existsEnumerator.Current.Value.Result.ToString());
                        }
                    }
                }
                if (list.Count > 0)
                {
                    CLog.Log.AddLog(m_LogType, "----------------------------------Directory Exists History--------------------------------");
                    foreach (string logLine in list)
                    {
                        CLog.Log.AddLog(m_LogType, logLine);
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
    }
}
