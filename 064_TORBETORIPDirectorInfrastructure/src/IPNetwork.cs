using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using EnumPingResponse = RenlaNix.EnumPingResponse;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// All state is static, so every cache below is shared by the whole process and by all threads,
    /// which is why each read and write of a cache takes a lock on that cache object.
    /// </summary>
    public static class IPNetwork
    {
        /// <summary>
        /// Timeout in milliseconds given to every Ping.Send; SetParameters replaces it.
        /// </summary>
        private static int m_PingTimeOut = 5000;
        /// <summary>
        /// Upper bound on send attempts per PingHost call; the loop stops early at the first
        /// success. With 0, no ping is sent and PingHost returns Error.
        /// </summary>
        private static int m_NumberOfPingBeforeFailure = 3;
        private static string s_LogType = "IPStructures";

        /// <summary>
        /// Keyed by the lower-cased host name; PingHost reuses an entry younger than 5 seconds when
        /// history is allowed.
        /// </summary>
        private static Dictionary<string, PingHistory> m_PingHistory = new Dictionary<string, PingHistory>();
        /// <summary>
        /// Keyed by the lower-cased host name; keeps either the resolved address or the fact that
        /// resolution failed, for 5 minutes, so a name that doesn't resolve is not looked up again
        /// on every ping.
        /// </summary>
        private static Dictionary<string, DnsHistory> m_DnsHistory = new Dictionary<string, DnsHistory>();
        /// <summary>
        /// Keyed by the lower-cased path; holds ACL rule collections for 5 seconds.
        /// </summary>
        private static Dictionary<string, DirectoryAccessHistory> m_DirectoryAccessHistory = new Dictionary<string, DirectoryAccessHistory>();
        /// <summary>
        /// Keyed by the path exactly as passed, without lower-casing, so two spellings of one
        /// directory that differ in case get separate entries.
        /// </summary>
        private static Dictionary<string, WriteInDirectoryHistory> m_CanWriteInDirectoryHistory = new Dictionary<string, WriteInDirectoryHistory>();
        /// <summary>
        /// Both the creation and the deletion of the "tmp" probe file run under this single lock,
        /// so two probes can't interleave their create and delete steps.
        /// </summary>
        private static object m_CanWriteInDirectoryLock = new object(); //To eliminate the "Directory not empty" error in the "CanWriteInDirectory" fun

        /// <summary>
        /// Keyed by the path as given; entries last 30 seconds and are consulted only when the
        /// caller asks for history.
        /// </summary>
        private static Dictionary<string, DirectoryExistsHistory> m_DirectoryExistsHistory = new Dictionary<string, DirectoryExistsHistory>();
        /// <summary>
        /// A list rather than a dictionary because it is searched both by host name and by IP;
        /// entries expire 15 minutes after their lookup.
        /// </summary>
        private static List<NameResolveResult> m_IP2NameResults = new List<NameResolveResult>();



        /// <summary>
        /// Same as the overload below, with the native return code thrown away.
        /// </summary>
        public static bool Authenticate(string _path, string _user, string _password)
        {
            uint error;
            return Authenticate(_path, _user, _password, out error);
        }

        /// <summary>
        /// Opens a connection to a UNC share with the given credentials through WNetAddConnection3,
        /// so later file access to that share runs under them. _rc starts at UInt32.MaxValue, so a
        /// caller can tell an exception raised before the native call from a real return code; 0
        /// means connected.
        /// </summary>
        public static bool Authenticate(string _path, string _user, string _password, out uint _rc)
        {
            _rc = UInt32.MaxValue;
            bool result = false;
            try
            {               
                // définition de la structure pour la cnx au share
                if (_path.EndsWith("\\"))
                {
                    // Removes one trailing backslash, so "\\srv\share\" is passed as
                    // "\\srv\share"; only a single backslash is stripped.
                    _path = _path.Substring(0, _path.Length - 1);
                }
                NETRESOURCE ress;
                ress = new NETRESOURCE();
                // Only the disk resource type and the remote name are set here; no local device
                // name is assigned, so no drive letter is mapped.
                ress.dwType = NETRESOURCE.Type.RESOURCETYPE_DISK;
                ress.lpRemoteName = _path;
                // No owner window handle and flags 0; note that the native signature takes the
                // password before the user name.
                _rc = NativeMethods.WNetAddConnection3(IntPtr.Zero, ref ress, _password, _user, 0);

                // contrôle du résultat
                if (_rc == 0)
                { // cnx ok
                    result = true;
                }
                else
                { // erreur
                    // The log line carries the path, user name and native code but not the
                    // password.
                    LogManager.Instance.AddError("Ping", string.Format("Authenticate error path:{0} user:{1} error:{2}", _path, _user, _rc));
                    result = false;
                }
            }
            catch(Exception ex)
            {
                // On an exception result stays false and _rc keeps whatever it held when the
                // exception was raised.
                LogManager.Instance.AddException(ex);
            }
            return result;
        }

        /// <summary>
        /// Undoes Authenticate for the same share; the trailing backslash is stripped the same way
        /// so the name matches the one that was connected. The native return code is ignored, so a
        /// failed disconnect goes unnoticed by the caller.
        /// </summary>
        public static void Disconnect(string _path)
        {
            try
            {
                if (_path.EndsWith("\\"))
                {
                    _path = _path.Substring(0, _path.Length - 1);
                }
                // With force set to false, the connection is not closed while files on it are
                // still open.
                NativeMethods.WNetCancelConnection2(_path, 0, false);
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
        }

        /// <summary>
        /// Changes the retry count and timeout for every later PingHost call in the process; the
        /// values are taken as given, without range checks or locking.
        /// </summary>
        public static void SetParameters(int _numberOfPingBeforeFailure, int _pingTimeOut)
        {
            try
            {
                m_NumberOfPingBeforeFailure = _numberOfPingBeforeFailure;
                m_PingTimeOut = _pingTimeOut;

                LogManager.Instance.AddLog("Ping", "New Ping parameters : NumberOfPingBeforeFailure=" + m_NumberOfPingBeforeFailure + " --- PingTimeOut=" + m_PingTimeOut);
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
        }

        /// <summary>
        /// Pings with the 5-second history enabled.
        /// </summary>
        public static EnumPingResponse PingHost(string _hostName)
        {
            return PingHost(_hostName, true);
        }

        /// <summary>
        /// Same as the full overload with the reply discarded.
        /// </summary>
        public static EnumPingResponse PingHost(string _hostName, bool _useHistory)
        {
            PingReply reply = null;
            return PingHost(_hostName, _useHistory, out reply);
        }

        /// <summary>
        /// Works in four steps: reuse a recent ping result, find an address (parse a dotted IPv4
        /// string, else resolve the name through its own 5-minute cache), send up to
        /// m_NumberOfPingBeforeFailure pings, then store the result. Returns Error when no address
        /// is found, when every reply has a status other than Success, TimedOut or TimeExceeded, or
        /// when an exception escapes. _pr is the last reply received, or null if none was sent.
        /// </summary>
        public static EnumPingResponse PingHost(string _hostName, bool _useHistory, out PingReply _pr)
        {
            EnumPingResponse res = EnumPingResponse.Error;
            _pr = null;
            try
            {
                //Regarde si on a deja ping cet hote recemment
                string hostname = _hostName.ToLower();
                // With _useHistory false a fresh entry is neither returned nor removed; because of
                // the ContainsKey check further down, the new result is then not stored over it
                // either.
                lock (m_PingHistory)
                {
                    if (m_PingHistory.ContainsKey(hostname))
                    {
                        // Example: an entry stamped 10:00:00 is returned until 10:00:05; a call
                        // after that removes it and pings again.
                        if (m_PingHistory[hostname].Time > DateTime.Now.AddSeconds(-5)) //5 secondes sans refaire de ping
                        {
                            if (_useHistory)
                                return m_PingHistory[hostname].PingResponse;
                        }
                        else
                            m_PingHistory.Remove(hostname); //Si résultat trop veux, on fait un nouveau ping
                    }
                }
                //------------------------------------------------------------------------------

                Ping ping = new Ping();
                try
                {
                    string[] adressparts = _hostName.Split('.');
                    IPAddress adress = null;
                    bool dnsReturnedError = false;
                    if (adressparts.Length != 4 || !byte.TryParse(adressparts[0], out byte part1) || !byte.TryParse(adressparts[1], out byte part2) || !byte.TryParse(adressparts[2], out byte part3) || !byte.TryParse(adressparts[3], out byte part4))
                    {
                        //Pas dans le bon format IP, on regarde si c'est un nom de machine
                        //On regarde si on a deja resolu ce DNS recemment
                        lock (m_DnsHistory)
                        {
                            // A cached answer younger than 5 minutes either supplies the address
                            // or sets dnsReturnedError; in the second case no lookup and no ping
                            // happen and the call returns Error.
                            if (m_DnsHistory.ContainsKey(hostname))
                            {
                                if (m_DnsHistory[hostname].Time > DateTime.Now.AddMinutes(-5)) //5 minutes sans refaire de résolution DNS
                                {
                                    if (m_DnsHistory[hostname].MachineFound)
                                    {
                                        adress = m_DnsHistory[hostname].IPMachine;
                                        dnsReturnedError = false;
                                    }
                                    else
                                        dnsReturnedError = true;
                                }
                                else
                                    m_DnsHistory.Remove(hostname); //Si résultat trop vieux, on refait une résolution
                            }
                        }
                        //------------------------------------------------------------------------------

                        LogManager.Instance.AddException(new Exception(_hostName + " must be introduce by its address..."));
                        // The lookup runs only when the cache gave neither an address nor a
                        // remembered failure.
                        if (adress == null && !dnsReturnedError)
                        {
                            try
                            {
                                //L'addresse DNS donnée est un nom on resoud l'IP
                                IPAddress ip = IPAddress.Parse(GetIPAdressFromMachineName(_hostName));
                                // GetIPAdressFromMachineName returns the name itself when it
                                // fails, and IPAddress.Parse throws on a plain name, so that
                                // failure lands in the catch below and is remembered as "not
                                // found".
                                if (ip != null)
                                {
                                    adress = ip;
                                    lock (m_DnsHistory)
                                        m_DnsHistory[hostname] = new DnsHistory(true, adress); //On garde cet IP en mémoire
                                }
                                else
                                {
                                    lock (m_DnsHistory)
                                        m_DnsHistory[hostname] = new DnsHistory(false); //On garde en mémoire que cet IP n'a pas été trouvé
                                }
                            }
                            catch(Exception ex)
                            {
                                // The failure is cached for 5 minutes, so this name won't be
                                // pinged again during that time.
                                LogManager.Instance.AddException(ex);
                                lock (m_DnsHistory)
                                    m_DnsHistory[hostname] = new DnsHistory(false); //On garde en mémoire que cet IP n'a pas été trouvé
                            }
                        }
                        //------------------------------------------------------------------------------
                    }
                    else
                    {
                        //Si c'est déjà dans le bon format, on prend l'adresse entrée
                        adress = new System.Net.IPAddress(new byte[] { part1, part2, part3, part4 });
                    }

                    // Without an address no ping is sent and no ping history entry is written, so
                    // the result stays Error.
                    if (adress != null)
                    {
                        try
                        {
                            //Si l'adresse IP est connue on ping
                            for (int i = 0; (_pr == null || res != EnumPingResponse.Success) && i < m_NumberOfPingBeforeFailure; i++)
                            {
                                // Each attempt waits up to m_PingTimeOut milliseconds, so the
                                // worst case is count × timeout, e.g. 3 × 5000 ms = 15 s.
                                _pr = ping.Send(adress, m_PingTimeOut);
                                // A status not listed here leaves res as the earlier attempt set
                                // it: TimedOut followed by DestinationHostUnreachable still gives
                                // TimeOut.
                                if (_pr.Status == IPStatus.Success)
                                    res = EnumPingResponse.Success;
                                else if (_pr.Status == IPStatus.TimedOut)
                                    res = EnumPingResponse.TimeOut;
                                else if (_pr.Status == IPStatus.TimeExceeded)
                                    res = EnumPingResponse.TimeOut;
                            }

                            // Only failures are logged; a success writes nothing.
                            if (res != EnumPingResponse.Success)
                                LogManager.Instance.AddError("Ping", "Ping " + _hostName + " failed : " + res);
                            //Sauvegarde le ping pour ne pas recommencer tout de suite pour rien
                            lock (m_PingHistory)
                            {
                                // An existing entry is kept, whether it came from a concurrent
                                // caller or is the fresh entry left in place when history was
                                // bypassed.
                                if (!m_PingHistory.ContainsKey(hostname))
                                    m_PingHistory.Add(hostname, new PingHistory(res));
                            }
                            //------------------------------------------------------------------------------
                        }
                        catch (Exception ex)
                        {
                            // An exception while pinging leaves res at the value of the last
                            // completed attempt and writes no history entry.
                            LogManager.Instance.AddException(ex);
                            LogManager.Instance.AddException(new Exception(_hostName + " must be introduce by its address..."));
                        }
                    }

                }
                finally
                {
                    if (ping != null)
                    {
                        // The Ping object is disposed whether pinging succeeded, failed or threw.
                        ping.Dispose();
                    }
                }

            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// Uses the ping history.
        /// </summary>
        public static bool IsHostAccessible(string _hostName)
        {
            return IsHostAccessible(_hostName, true);
        }

        /// <summary>
        /// True only for a Success response; TimeOut and Error both give false.
        /// </summary>
        public static bool IsHostAccessible(string _hostName, bool _useHistory)
        {
            bool res = false;
            try
            {
                if (PingHost(_hostName, _useHistory) == EnumPingResponse.Success)
                    res = true;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// For a UNC path the host is pinged first and File.Exists runs only if it answers; a local
        /// path is checked directly, and an empty one gives false.
        /// </summary>
        public static bool FileExist(string _path)
        {
            bool res = false;
            string host = string.Empty;
            try
            {
                _path = _path.Trim();
                if (_path.StartsWith("\\\\"))
                {
                    // Example: "\\srv\share\a.txt" becomes "srv\share\a.txt" and then "srv". A UNC
                    // path without a backslash after the host makes IndexOf return -1, Substring
                    // throws, and the catch returns false.
                    host = _path.Substring(2, _path.Length - 2);
                    host = host.Substring(0, host.IndexOf("\\", 0, host.Length));
                    if (IsHostAccessible(host))
                    {
                        res = System.IO.File.Exists(_path);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(_path) && System.IO.File.Exists(_path))
                        res = true;
                }

            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// Checks existence only, with history enabled.
        /// </summary>
        public static bool DirectoryExist(string _path)
        {
            return DirectoryExist(_path, false);
        }

        /// <summary>
        /// Uses history for both the host ping and the existence check.
        /// </summary>
        public static bool DirectoryExist(string _path, bool _testIfWritable)
        {
            return DirectoryExist(_path, _testIfWritable, true);
        }

        /// <summary>
        /// A UNC path goes through host ping, cached existence check and then, if asked, a write
        /// probe; a local path uses an uncached Directory.Exists and then the same optional probe.
        /// _useHistory controls only the ping and existence caches; CanWriteInDirectory always uses
        /// its own 30-second cache.
        /// </summary>
        public static bool DirectoryExist(string _path, bool _testIfWritable, bool _useHistory)
        {
            bool res = false;
            string host = string.Empty;
            try
            {
                _path = _path.Trim();
                if (_path.StartsWith("\\\\"))
                {
                    host = _path.Substring(2, _path.Length - 2);
                    host = host.Substring(0, host.IndexOf("\\", 0, host.Length));
                    if (IsHostAccessible(host, _useHistory))
                    {
                        if (DirectoryExistWithHistory(_path, _useHistory))
                        {
                            if (_testIfWritable == false || CanWriteInDirectory(_path) == true)
                            {
                                res = true;
                            }
                            else
                            {
                                // Logged so a directory that exists but refuses writes can be told
                                // apart from one that is missing.
                                LogManager.Instance.AddError("Ping", "Directory not writable : " + _path);
                                res = false;
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(_path) && System.IO.Directory.Exists(_path))
                    {
                        if (_testIfWritable == false || CanWriteInDirectory(_path) == true)
                        {
                            res = true;
                        }
                        else
                        {
                            LogManager.Instance.AddError("Ping", "Directory not writable : " + _path);
                            res = false;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// Tests writability by creating a file named "tmp" in the directory and removing it
        /// afterwards, and keeps the answer for 30 seconds per path. A "tmp" file that already
        /// exists is taken as proof the directory is writable, without writing anything.
        /// </summary>
        public static bool CanWriteInDirectory(string _path)
        {
            bool res = false;
            System.IO.FileStream fs = null;
            try
            {
                //Regarde si on a deja testé l'écriture dans ce répertoire recemment
                lock (m_CanWriteInDirectoryHistory)
                {
                    // A result younger than 30 seconds is returned at once, with no file-system
                    // access.
                    if (m_CanWriteInDirectoryHistory.TryGetValue(_path, out WriteInDirectoryHistory wd))
                    {
                        if (wd.Time > DateTime.Now.AddSeconds(-30)) //30 secondes sans refaire le test
                        {
                            return wd.Result;
                        }
                        else
                            m_CanWriteInDirectoryHistory.Remove(_path); //Si résultat trop veux, on refait le test
                    }
                }
                //------------------------------------------------------------------------------

                try
                {
                    try
                    {
                        // File creation runs under the probe lock so another probe can't delete
                        // the file between the existence check and Create.
                        lock (m_CanWriteInDirectoryLock)
                        {
                            // For a UNC path FileExist pings the host first, so the probe also
                            // relies on the cached ping result; if the host doesn't answer,
                            // FileExist gives false and creation is tried anyway.
                            if (FileExist(_path + "\\tmp") == false)
                            {
                                fs = System.IO.File.Create(_path + "\\tmp");
                                // File.Create throws on failure; the empty catch below swallows
                                // that, res stays false, and the Add below is skipped, so a failed
                                // probe is not cached and the next call probes again.
                                if (fs != null)
                                    res = true;
                            }
                            else
                                res = true;
                        }

                        // Reached only when creation did not throw, so cached results are either
                        // true or a non-throwing false.
                        lock (m_CanWriteInDirectoryHistory)
                        {
                            if (!m_CanWriteInDirectoryHistory.ContainsKey(_path))
                                m_CanWriteInDirectoryHistory.Add(_path, new WriteInDirectoryHistory(res));
                        }
                    }
                    catch { }
                }
                finally
                {
                    try
                    {
                        // The handle is closed first so the delete below can remove the file.
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                        // Same lock as creation, so a concurrent probe can't be mid-create while
                        // this one deletes.
                        lock (m_CanWriteInDirectoryLock)
                        {
                            if (FileExist(_path + "\\tmp") == true)
                            {
                                System.IO.File.Delete(_path + "\\tmp");
                            }
                        }
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                // Catches anything escaping the cache lookup; the probe's own errors are already
                // swallowed above.
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// Reads only the access section of the directory's ACL, explicit and inherited rules
        /// alike, with identities as NTAccount names, and caches the collection for 5 seconds under
        /// the lower-cased path. Returns null when reading fails, for example if the directory is
        /// missing or its ACL can't be read.
        /// </summary>
        public static System.Security.AccessControl.AuthorizationRuleCollection GetDirectoryAccessRights(string _path)
        {
            string path = string.Empty;
            System.Security.AccessControl.DirectorySecurity directorySecurity = null;
            System.Security.AccessControl.AuthorizationRuleCollection arc = null;
            try
            {
                path = _path.ToLower();
                lock (m_DirectoryAccessHistory)
                {
                    if (m_DirectoryAccessHistory.TryGetValue(path, out DirectoryAccessHistory da))
                    {
                        if (da.Time > DateTime.Now.AddSeconds(-5)) //5 secondes sans recharger
                        {
                            return da.Rules;
                        }
                        else
                            m_DirectoryAccessHistory.Remove(path); //Si résultat trop veux, on recharge
                    }
                }


                directorySecurity = System.IO.Directory.GetAccessControl(_path, System.Security.AccessControl.AccessControlSections.Access);
                // The two true arguments ask for explicit and inherited rules.
                arc = directorySecurity.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
                lock (m_DirectoryAccessHistory)
                {
                    if (!m_DirectoryAccessHistory.ContainsKey(path))
                        m_DirectoryAccessHistory.Add(path, new DirectoryAccessHistory(arc));
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return arc;
        }

        /// <summary>
        /// Decides from the first rule, in collection order, that includes WriteData and applies to
        /// the current user: Allow gives true and Deny gives false. If no rule matches, or the ACL
        /// can't be read, the result is false.
        /// </summary>
        public static bool DirectoryWritable(string _path)
        {
            bool ret = false;
            System.Security.AccessControl.AuthorizationRuleCollection arc = null;
            try
            {
                arc = GetDirectoryAccessRights(_path);
                if (arc != null)
                {
                    foreach (System.Security.AccessControl.FileSystemAccessRule fsAccessRule in arc)
                    {
                        //Regarde si la permission "write" est donné
                        if ((fsAccessRule.FileSystemRights & System.Security.AccessControl.FileSystemRights.WriteData) == System.Security.AccessControl.FileSystemRights.WriteData && RuleAppliesToCurrentUser(fsAccessRule))
                        {
                            ret = fsAccessRule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return ret;
        }

        /// <summary>
        /// Walks the rules in order: a Deny rule with any Read bit that applies to the current user
        /// stops the walk with false; otherwise the first rule that carries every Read bit gives
        /// true. The full-Read test checks neither the rule's identity nor whether it is Allow or
        /// Deny.
        /// </summary>
        public static bool DirectoryReadable(string _path)
        {
            bool ret = false;
            System.Security.AccessControl.AuthorizationRuleCollection arc = null;
            try
            {
                arc = GetDirectoryAccessRights(_path);
                if (arc != null)
                {
                    foreach (System.Security.AccessControl.FileSystemAccessRule fsAccessRule in arc)
                    {
                        //Regarde si la permission "read" est donné
                        if (fsAccessRule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny && (fsAccessRule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read) != 0 && RuleAppliesToCurrentUser(fsAccessRule))
                            break;
                        if ((fsAccessRule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read) == System.Security.AccessControl.FileSystemRights.Read)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return ret;
        }

        /// <summary>
        /// Translates the rule's identity to a SID and compares it with the process token's user
        /// SID and group SIDs. If translation fails, for example for an account that no longer
        /// exists, the rule counts as not applying.
        /// </summary>
        private static bool RuleAppliesToCurrentUser(System.Security.AccessControl.FileSystemAccessRule _rule)
        {
            try
            {
                using (System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent())
                {
                    System.Security.Principal.IdentityReference sid = _rule.IdentityReference.Translate(typeof(System.Security.Principal.SecurityIdentifier));
                    return sid.Equals(identity.User) || (identity.Groups != null && identity.Groups.Contains(sid));
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// With history on, returns a result younger than 30 seconds or checks and stores a new
        /// one; with history off it only calls Directory.Exists and neither reads nor changes the
        /// cache.
        /// </summary>
        private static bool DirectoryExistWithHistory(string _Path, bool _UseHistory)
        {
            bool res = false;
            try
            {
                if (_UseHistory)
                {
                    lock (m_DirectoryExistsHistory)
                    {
                        if (m_DirectoryExistsHistory.ContainsKey(_Path))
                        {
                            if (m_DirectoryExistsHistory[_Path].Time > DateTime.Now.AddSeconds(-30))
                            {
                                return m_DirectoryExistsHistory[_Path].Result;
                            }
                            else
                                m_DirectoryExistsHistory.Remove(_Path);
                        }
                    }
                }

                if (System.IO.Directory.Exists(_Path))
                    res = true;

                if (_UseHistory)
                {
                    lock (m_DirectoryExistsHistory)
                    {
                        if (!m_DirectoryExistsHistory.ContainsKey(_Path))
                            m_DirectoryExistsHistory.Add(_Path, new DirectoryExistsHistory(res));
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// Resolves a name to an IP string through a 15-minute cache. Trims and lower-cases the
        /// name first, so on failure the normalized name comes back instead of an address: " Srv "
        /// returns "srv".
        /// </summary>
        public static string GetIPAdressFromMachineName(string _machineName)
        {
            IPAddress[] addrs = null;
            string ip = string.Empty;
            try
            {
                _machineName = _machineName.Trim().ToLower();
                lock (m_IP2NameResults)
                {
                    // Only the first entry with this host name is examined; if it is stale it is
                    // removed, the search stops and a fresh lookup follows.
                    for (int i = 0; i < m_IP2NameResults.Count; i++)
                    {
                        if (m_IP2NameResults[i].HostName == _machineName)
                        {
                            if ((DateTime.Now - m_IP2NameResults[i].LastQuery).TotalMinutes < 15)
                            {
                                return m_IP2NameResults[i].IP;
                            }
                            else
                            {
                                m_IP2NameResults.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }

                // Dns.GetHostAddresses also accepts a literal IP string and returns that address.
                addrs = System.Net.Dns.GetHostAddresses(_machineName);
                if (addrs != null)
                {
                    // The first returned IPv4 address (else the first one) is used when there is only one, or when the name
                    // is not this machine's own. Only a lookup of the local machine that yields
                    // several addresses goes on to match against local adapters.
                    if (addrs.Length == 1 || System.Environment.MachineName.ToLower() != _machineName) //Si 1 seul résultat retourné, ou s'il la machine n'est pas soi-même, on prend la 1ère IP
                    {
                        IPAddress first = Array.Find(addrs, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) ?? addrs[0];
                        ip = first.ToString();
                    }
                    else //Si plusieurs adresse retournées, on prend celle du réseau de contrôle (sinon le ping va partir avec la mauvaise route)
                    {
                        // Reached only when the local machine's own name resolves to several
                        // addresses; the goal is one that is bound to a local adapter.
                        bool controlNetworkAdapterFound = false;

                        NetworkInterface[] networkAdapters = NetworkInterface.GetAllNetworkInterfaces();
                        foreach (NetworkInterface networkAdapter in networkAdapters)
                        {
                            //On cherche si cette adresse correspond à un adapteur réseau (évite les erreurs de noms, car on a le choix qu'entre les ip retournées par le DNS)
                            UnicastIPAddressInformationCollection addressAdapters = networkAdapter.GetIPProperties().UnicastAddresses;
                            // Tries every adapter address against every DNS address; the first
                            // qualifying match ends all three loops.
                            for (int i = 0; i < addressAdapters.Count; i++)
                            {
                                for (int j = 0; j < addrs.Length; j++)
                                {
                                    // Compares only the first four bytes of each address; the
                                    // family test below then keeps IPv4 results only.
                                    if (addressAdapters[i].Address.GetAddressBytes()[0] == addrs[j].GetAddressBytes()[0] &&
                                        addressAdapters[i].Address.GetAddressBytes()[1] == addrs[j].GetAddressBytes()[1] &&
                                        addressAdapters[i].Address.GetAddressBytes()[2] == addrs[j].GetAddressBytes()[2] &&
                                        addressAdapters[i].Address.GetAddressBytes()[3] == addrs[j].GetAddressBytes()[3])
                                    {
                                        //On prend l'adresse de cet adaptater et on le retourne, comme on sait que c'est le réseau de control
                                        //pas d'interface loopback qui commence par 192.xxx
                                        if (networkAdapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && addrs[j].GetAddressBytes()[0] != 192 &&
                                            !addrs[j].IsIPv6LinkLocal && !addrs[j].IsIPv6Multicast && !addrs[j].IsIPv6SiteLocal &&
                                            addrs[j].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                        {
                                            // Builds the usual dotted-quad text from the four
                                            // bytes, the same form IPAddress.ToString gives for
                                            // IPv4.
                                            ip = addrs[j].GetAddressBytes()[0] + "." + addrs[j].GetAddressBytes()[1] + "." + addrs[j].GetAddressBytes()[2] + "." + addrs[j].GetAddressBytes()[3];
                                            controlNetworkAdapterFound = true;
                                            break;
                                        }
                                    }
                                }
                                // Leaves the adapter-address loop once a match is found.
                                if (controlNetworkAdapterFound)
                                    break;
                            }
                            // Leaves the adapter loop too, so the first match wins.
                            if (controlNetworkAdapterFound)
                                break;
                        }

                        //Si on n'a pas trouvé une adresse du réseau de control dans la liste des adapteurs, on prend la première
                        if (!controlNetworkAdapterFound)
                        {
                            // Fallback with the same IPv4-first rule used for remote names.
                            ip = (Array.Find(addrs, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) ?? addrs[0]).ToString();
                        }
                    }
                    // A new result is appended without removing other entries for the same name.
                    // Cache reads and writes lock the list, like the dictionary caches.
                    lock (m_IP2NameResults)
                        m_IP2NameResults.Add(new NameResolveResult(ip, _machineName));
                    // The new entry is added without removing others for this name; lookups use
                    // the first matching one.
                    return ip;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            // Reached on an exception or when no addresses are returned.
            return _machineName;
        }

        /// <summary>
        /// Reverse lookup with the same 15-minute list: reuses an entry whose IP matches exactly,
        /// else pings the address (with history) and asks DNS only if it answers. Returns the short
        /// host name, so "srv.corp.local" gives "srv"; when the host is unreachable, the lookup
        /// fails or an exception occurs, the input string comes back unchanged.
        /// </summary>
        public static string GetMachineNameFromIPAddress(string _IPAddress)
        {
            try
            {
                lock (m_IP2NameResults)
                {
                    for (int i = 0; i < m_IP2NameResults.Count; i++)
                    {
                        if (m_IP2NameResults[i].IP == _IPAddress)
                        {
                            if ((DateTime.Now - m_IP2NameResults[i].LastQuery).TotalMinutes < 15)
                            {
                                return m_IP2NameResults[i].HostName;
                            }
                            else
                            {
                                m_IP2NameResults.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }

                // No DNS query is made for an address that doesn't answer a ping.
                if (IPNetwork.IsHostAccessible(_IPAddress))
                {
                    System.Net.IPHostEntry he = System.Net.Dns.GetHostByAddress(_IPAddress);
                    if (he != null)
                    {
                        string machineName = he.HostName;
                        // Keeps only the part before the first dot.
                        if (machineName.Contains("."))
                            machineName = machineName.Substring(0, machineName.IndexOf("."));

                        lock (m_IP2NameResults)
                            m_IP2NameResults.Add(new NameResolveResult(_IPAddress, machineName));
                        return machineName;
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return _IPAddress;
        }

        /// <summary>
        /// Returns the host part of a UNC path: "\\srv\share" gives "srv". A non-UNC path gives an
        /// empty string, as does a UNC path with no backslash after the host, because the Substring
        /// exception is caught.
        /// </summary>
        public static string GetHostNameFromUncPath(string _uncPath)
        {
            string res = string.Empty;
            try
            {
                if (_uncPath.StartsWith("\\\\"))
                {
                    string temp = _uncPath.Substring(2, _uncPath.Length - 2);
                    res = temp.Substring(0, temp.IndexOf("\\", 0, temp.Length));
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        /// <summary>
        /// Writes four of the caches to the log: ping, DNS, write probe and directory existence.
        /// The ACL cache and the name/address list are not written.
        /// </summary>
        internal static void WriteLogs()
        {
            try
            {
                LogManager.Instance.AddLog("Ping", "############################################################################################");
                LogManager.Instance.AddLog("Ping", "----------------------------------Ping History--------------------------------");
                foreach (KeyValuePair<string, PingHistory> p in m_PingHistory)
                {
                    LogManager.Instance.AddLog("Ping", "Host : " + p.Key + " --- DateTime : " + p.Value.Time.ToLongDateString() + " " + p.Value.Time.ToLongTimeString() + " --- Response : " + p.Value.PingResponse.ToString());
                }
                LogManager.Instance.AddLog("Ping", "----------------------------------DNS History--------------------------------");
                foreach (KeyValuePair<string, DnsHistory> p in m_DnsHistory)
                {
                    LogManager.Instance.AddLog("Ping", "Host : " + p.Key + " - DateTime : " + p.Value.Time.ToLongDateString() + " " + p.Value.Time.ToLongTimeString() + " - IP : " + p.Value.IPMachine.ToString());
                }
                LogManager.Instance.AddLog("Ping", "----------------------------------Write In Directory History--------------------------------");
                foreach (KeyValuePair<string, WriteInDirectoryHistory> p in m_CanWriteInDirectoryHistory)
                {
                    LogManager.Instance.AddLog("Ping", "Path : " + p.Key + " - DateTime : " + p.Value.Time.ToLongDateString() + " " + p.Value.Time.ToLongTimeString() + " - Result : " + p.Value.Result);
                }
                LogManager.Instance.AddLog("Ping", "----------------------------------Directory Exists History--------------------------------");
                foreach (KeyValuePair<string, DirectoryExistsHistory> p in m_DirectoryExistsHistory)
                {
                    LogManager.Instance.AddLog("Ping", "Path : " + p.Key + " - DateTime : " + p.Value.Time.ToLongDateString() + " " + p.Value.Time.ToLongTimeString() + " - Result : " + p.Value.Result);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

    }

    /// <summary>
    /// One entry of the name/address list used in both lookup directions.
    /// </summary>
    class NameResolveResult
    {
        private string m_IP = string.Empty;
        private string m_HostName = string.Empty;
        /// <summary>
        /// Set only when the object is created; cache hits don't refresh it, so an entry expires 15
        /// minutes after its lookup however often it is used.
        /// </summary>
        private DateTime m_LastQuery = DateTime.Now;

        public string HostName
        {
            get
            {
                return m_HostName;
            }

            set
            {
                m_HostName = value;
            }
        }

        public string IP
        {
            get
            {
                return m_IP;
            }

            set
            {
                m_IP = value;
            }
        }

        public DateTime LastQuery
        {
            get
            {
                return m_LastQuery;
            }

            set
            {
                m_LastQuery = value;
            }
        }

        public NameResolveResult(string _IP, string _hostName)
        {
            m_IP = _IP;
            m_HostName = _hostName;
        }
    }

    /// <summary>
    /// Ping cache entry; Time is set when the entry is created and decides the 5-second reuse
    /// window.
    /// </summary>
    class PingHistory
    {
        private DateTime m_Time = DateTime.Now;
        private EnumPingResponse m_EnumPingResponse = EnumPingResponse.Error;

        public DateTime Time
        {
            get
            {
                return m_Time;
            }

            set
            {
                m_Time = value;
            }
        }

        public EnumPingResponse PingResponse
        {
            get
            {
                return m_EnumPingResponse;
            }

            set
            {
                m_EnumPingResponse = value;
            }
        }

        public PingHistory(EnumPingResponse _pingResponse)
        {
            m_EnumPingResponse = _pingResponse;
        }
    }

    /// <summary>
    /// Write-probe cache entry; Time is set when the entry is created and decides the 30-second
    /// reuse window.
    /// </summary>
    class WriteInDirectoryHistory
    {
        private DateTime m_Time = DateTime.Now;
        private bool m_Result;

        public DateTime Time
        {
            get
            {
                return m_Time;
            }

            set
            {
                m_Time = value;
            }
        }

        public bool Result
        {
            get
            {
                return m_Result;
            }

            set
            {
                m_Result = value;
            }
        }

        public WriteInDirectoryHistory(bool _result)
        {
            m_Result = _result;
        }
    }

    /// <summary>
    /// Explicit offsets lay this class out like the 40-byte Win32 BITMAPINFOHEADER, followed at
    /// offset 40 by the first colour-table entry, so it can be passed to native bitmap calls. Only
    /// one colour entry has room.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Explicit)]
    public class BITMAPINFO
    {
        /// <summary>
        /// Size of the header in bytes, normally 40 for this layout.
        /// </summary>
        [FieldOffset(0)] public int biSize;
        [FieldOffset(4)] public int biWidth;
        [FieldOffset(8)] public int biHeight;
        /// <summary>
        /// The two shorts at 12 and 14 share one 4-byte slot, which keeps the following ints on
        /// 4-byte offsets.
        /// </summary>
        [FieldOffset(12)] public short biPlanes;
        [FieldOffset(14)] public short biBitCount;
        [FieldOffset(16)] public int biCompression;
        [FieldOffset(20)] public int biSizeImage;
        [FieldOffset(24)] public int biXPelsPerMeter;
        [FieldOffset(28)] public int biYPelsPerMeter;
        [FieldOffset(32)] public int biClrUsed;
        [FieldOffset(36)] public int biClrImportant;
        /// <summary>
        /// The first RGBQUAD of the colour table, read as one 32-bit value.
        /// </summary>
        [FieldOffset(40)] public int colors;
    };
}
