// STAND-IN for WMI (System.Management, namespace root\cimv2), a Windows host that Mono lacks.
// Only the members that 043_CheckIfFrameworkIsInstalled, 008_CAVSP, 100 (IpdpStatic) and 124_RemoteInstaller call. A WQL query
// "SELECT * FROM <class> [WHERE <property> LIKE '<pattern>']" is answered from the running machine:
// class Win32_Product lists the .NET Framework profiles installed beside the running runtime,
// class Win32_NetworkAdapterConfiguration the network adapters (MacAddress, Description); the object
// Win32_LogicalDisk='X:' the drive of that name (DriveType; ProviderName, the share of a mapped drive, is unknown here).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }
        public string Path { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path, object options) { Path = new ManagementPath(path); }
        public ManagementPath Path { get; set; }
        public bool IsConnected { get; private set; }

        public void Connect()
        {
            string p = Path.Path.Replace('/', '\\');
            // Any namespace except root\cimv2 throws in this stub, whereas WMI connects to any
            // namespace that exists; no machine is contacted, so a remote host named in the path
            // still connects.
            if (!p.EndsWith(@"\root\cimv2", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid namespace " + Path.Path);
            IsConnected = true;
        }
    }

    public class ManagementClass
    {
        public ManagementClass(ManagementScope scope, ManagementPath path, object options)
        {
            Scope = scope;
            Path = path;
        }
        public ManagementScope Scope { get; set; }
        public ManagementPath Path { get; set; }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(IDictionary<string, object> properties)
        {
            foreach (KeyValuePair<string, object> p in properties) m_Properties[p.Key] = p.Value;
        }

        public ManagementObject() { }

        private ManagementPath m_Path;

        /// <summary>Binds to an instance; only Win32_LogicalDisk='X:' is known, answered from the drives of this machine.</summary>
        public ManagementPath Path
        {
            get { return m_Path; }
            set
            {
                m_Path = value;
                m_Properties.Clear();
                Match m = Regex.Match(value.Path, @"^Win32_LogicalDisk='(?<disk>[^']*)'$", RegexOptions.IgnoreCase);
                if (!m.Success) throw new ManagementException("Invalid object path " + value.Path);
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (!string.Equals(drive.Name.TrimEnd('\\', '/'), m.Groups["disk"].Value.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase)) continue;
                    // A drive with no root directory gives 0 here, whereas WMI reports 1 for it;
                    // the other kinds carry WMI's own codes.
                    m_Properties["DriveType"] = (uint)(drive.DriveType == DriveType.Network ? 4 : drive.DriveType == DriveType.Fixed ? 3
                        : drive.DriveType == DriveType.Removable ? 2 : drive.DriveType == DriveType.CDRom ? 5 : drive.DriveType == DriveType.Ram ? 6 : 0);
                    m_Properties["ProviderName"] = null;
                    return;
                }
                throw new ManagementException("Not found");
            }
        }

        public object this[string propertyName] { get { return GetPropertyValue(propertyName); } }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!m_Properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found: " + propertyName);
            return value;
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> m_Objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { m_Objects = objects; }
        public int Count { get { return m_Objects.Count; } }
        public IEnumerator GetEnumerator() { return m_Objects.GetEnumerator(); }
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex s_Query = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<prop>\w+)\s+LIKE\s+'(?<pattern>[^']*)')?\s*$",
            RegexOptions.IgnoreCase);

        public ManagementObjectSearcher(string queryString) { QueryString = queryString; }
        public string QueryString { get; private set; }
        public ManagementScope Scope { get; set; }

        public void Dispose() { }

        public ManagementObjectCollection Get()
        {
            if (Scope != null && !Scope.IsConnected) Scope.Connect();
            Match m = s_Query.Match(QueryString);
            // Only SELECT * with at most one LIKE condition is understood; other valid WQL, such
            // as a property list or an = condition, throws here though WMI answers it.
            if (!m.Success) throw new ManagementException("Invalid query");
            IEnumerable<IDictionary<string, object>> instances;
            if (string.Equals(m.Groups["class"].Value, "Win32_Product", StringComparison.OrdinalIgnoreCase))
                instances = InstalledFrameworks();
            else if (string.Equals(m.Groups["class"].Value, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
                instances = NetworkAdapters();
            else
                throw new ManagementException("Invalid class " + m.Groups["class"].Value);

            Regex filter = null;
            if (m.Groups["prop"].Success)
                filter = new Regex("^" + Regex.Escape(m.Groups["pattern"].Value).Replace("%", ".*").Replace("_", ".") + "$",
                                   RegexOptions.IgnoreCase | RegexOptions.Singleline);

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (IDictionary<string, object> product in instances)
            {
                if (filter == null || filter.IsMatch(Convert.ToString(product[m.Groups["prop"].Value])))
                    result.Add(new ManagementObject(product));
            }
            return new ManagementObjectCollection(result);
        }

        // The adapters of this machine; like WMI, MacAddress is null for one without a hardware address.
        private static IEnumerable<IDictionary<string, object>> NetworkAdapters()
        {
            foreach (Net.NetworkInformation.NetworkInterface nic in Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                // These objects carry only Description and MacAddress, so reading any other
                // property of the WMI class, such as IPEnabled, throws in this stub.
                yield return new Dictionary<string, object>
                {
                    { "Description", nic.Description },
                    { "MacAddress", mac.Length == 0 ? null : BitConverter.ToString(mac).Replace('-', ':') },
                };
            }
        }

        // The framework profiles beside the running runtime's mscorlib (for Mono: /usr/lib/mono/4.5, 4.8-api, ...).
        private static IEnumerable<IDictionary<string, object>> InstalledFrameworks()
        {
            string runtimeDir = Path.GetDirectoryName(typeof(object).Assembly.Location);
            DirectoryInfo root = Directory.GetParent(runtimeDir);
            Regex profile = new Regex(@"^v?(?<version>\d+(\.\d+)+)(-api)?$");
            SortedDictionary<Version, string> versions = new SortedDictionary<Version, string>();
            foreach (DirectoryInfo dir in root.GetDirectories())
            {
                Match m = profile.Match(dir.Name);
                if (m.Success) versions[new Version(m.Groups["version"].Value)] = dir.FullName;
            }
            foreach (KeyValuePair<Version, string> v in versions)
            {
                // Each instance has only Name, Version and InstallLocation, far fewer properties
                // than WMI's Win32_Product, and the Name text is built by this stub.
                yield return new Dictionary<string, object>
                {
                    { "Name", "Microsoft .NET Framework " + v.Key + " profile" },
                    { "Version", v.Key.ToString() },
                    { "InstallLocation", v.Value },
                };
            }
        }
    }
}
