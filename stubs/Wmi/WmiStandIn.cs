// STAND-IN for WMI (System.Management, namespace root\cimv2), a Windows host that Mono lacks.
// Only the members that 043_CheckIfFrameworkIsInstalled calls. A WQL query
// "SELECT * FROM <class> [WHERE <property> LIKE '<pattern>']" is answered from the running machine:
// class Win32_Product lists the .NET Framework profiles installed beside the running runtime.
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

    public class ManagementObject
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(IDictionary<string, object> properties)
        {
            foreach (KeyValuePair<string, object> p in properties) m_Properties[p.Key] = p.Value;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!m_Properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found: " + propertyName);
            return value;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { m_Objects = objects; }
        public int Count { get { return m_Objects.Count; } }
        public IEnumerator GetEnumerator() { return m_Objects.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private static readonly Regex s_Query = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<prop>\w+)\s+LIKE\s+'(?<pattern>[^']*)')?\s*$",
            RegexOptions.IgnoreCase);

        public ManagementObjectSearcher(string queryString) { QueryString = queryString; }
        public string QueryString { get; private set; }
        public ManagementScope Scope { get; set; }

        public ManagementObjectCollection Get()
        {
            if (Scope != null && !Scope.IsConnected) Scope.Connect();
            Match m = s_Query.Match(QueryString);
            if (!m.Success) throw new ManagementException("Invalid query");
            if (!string.Equals(m.Groups["class"].Value, "Win32_Product", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class " + m.Groups["class"].Value);

            Regex filter = null;
            if (m.Groups["prop"].Success)
                filter = new Regex("^" + Regex.Escape(m.Groups["pattern"].Value).Replace("%", ".*").Replace("_", ".") + "$",
                                   RegexOptions.IgnoreCase | RegexOptions.Singleline);

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (IDictionary<string, object> product in InstalledFrameworks())
            {
                if (filter == null || filter.IsMatch(Convert.ToString(product[m.Groups["prop"].Value])))
                    result.Add(new ManagementObject(product));
            }
            return new ManagementObjectCollection(result);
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
