// STAND-IN for the Bonjour .NET wrapper (namespace ZeroconfService: NetService, NetServiceBrowser,
// DNSService, DNSServiceException) and the mDNS responder service behind it, which this machine lacks.
// Only the members that 070 (InfraZeroConfigProtocol) and 087 (IPZeroConfigProtocol) call. Services published in this process go
// into an in-process registry: browsers of the same type and domain are told when one is published
// or stopped, a resolve answers with this machine's loopback address and the published port, and a
// monitored service reports each change of its TXT record.
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace ZeroconfService
{
    public class DNSServiceException : System.Exception
    {
        public DNSServiceException(string message) : base(message) { }
    }

    public static class DNSService
    {
        public static string DaemonVersion { get { return "in-process"; } }

        public static string GetVersion() { return DaemonVersion; }
    }

    public class NetService : System.IDisposable
    {
        public delegate void ServicePublished(NetService service);
        public delegate void ServiceNotPublished(NetService service, DNSServiceException exception);
        public delegate void ServiceResolved(NetService service);
        public delegate void ServiceNotResolved(NetService service, DNSServiceException exception);
        public delegate void ServiceTXTUpdated(NetService service);

        public event ServicePublished DidPublishService;
        public event ServiceNotPublished DidNotPublishService;
        public event ServiceResolved DidResolveService;
        public event ServiceNotResolved DidNotResolveService;
        public event ServiceTXTUpdated DidUpdateTXT;

        internal static readonly List<NetService> s_Published = new List<NetService>();

        private byte[] m_TXTRecordData;
        private bool m_Monitoring;

        public NetService(string domain, string type, string name) : this(domain, type, name, 0) { }

        public NetService(string domain, string type, string name, int port)
        {
            Domain = domain;
            Type = type;
            Name = name;
            Port = port;
        }

        public string Domain { get; private set; }
        public string Type { get; private set; }
        public string Name { get; private set; }
        public int Port { get; private set; }
        public ArrayList Addresses { get; private set; }
        public bool AllowMultithreadedCallbacks { get; set; }

        public byte[] TXTRecordData
        {
            get { return m_TXTRecordData; }
            set
            {
                m_TXTRecordData = value;
                if (m_Monitoring && DidUpdateTXT != null)
                    DidUpdateTXT(this);
            }
        }

        /// <summary>The older wrapper's setter: true once the record is set.</summary>
        public bool setTXTRecordData(byte[] data)
        {
            TXTRecordData = data;
            return true;
        }

        internal bool Matches(string type, string domain)
        {
            return Matches(Type, Domain, type, domain);
        }

        internal static bool Matches(string type1, string domain1, string type2, string domain2)
        {
            return Normalize(type1) == Normalize(type2) && Normalize(domain1) == Normalize(domain2);
        }

        private bool SameService(NetService other)
        {
            return other.Matches(Type, Domain) && string.Equals(other.Name, Name, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// "" stands for the default domain "local."; names compare without case and trailing dot.
        /// </summary>
        private static string Normalize(string value)
        {
            value = (value ?? "").Trim().TrimEnd('.').ToLowerInvariant();
            return value.Length == 0 ? "local" : value;
        }

        public void Publish()
        {
            List<NetServiceBrowser> browsers;
            lock (s_Published)
            {
                if (s_Published.Exists(SameService))
                {
                    if (DidNotPublishService != null)
                        DidNotPublishService(this, new DNSServiceException("Name conflict: " + Name));
                    return;
                }
                s_Published.Add(this);
                browsers = NetServiceBrowser.Searching(Type, Domain);
            }
            if (DidPublishService != null)
                DidPublishService(this);
            foreach (NetServiceBrowser browser in browsers)
                browser.Found(this, false);
        }

        public void Stop()
        {
            List<NetServiceBrowser> browsers;
            lock (s_Published)
            {
                if (!s_Published.Remove(this))
                    return;
                browsers = NetServiceBrowser.Searching(Type, Domain);
            }
            foreach (NetServiceBrowser browser in browsers)
                browser.Removed(this);
        }

        public void ResolveWithTimeout(int seconds)
        {
            NetService published;
            lock (s_Published)
            {
                published = s_Published.Find(SameService);
            }
            if (published == null)
            {
                if (DidNotResolveService != null)
                    DidNotResolveService(this, new DNSServiceException("Service not found: " + Name));
                return;
            }
            Port = published.Port;
            m_TXTRecordData = published.TXTRecordData;
            Addresses = new ArrayList { new IPEndPoint(IPAddress.Loopback, published.Port) };
            if (DidResolveService != null)
                DidResolveService(this);
        }

        public void StartMonitoring() { m_Monitoring = true; }

        public void StopMonitoring() { m_Monitoring = false; }

        public void Dispose()
        {
            StopMonitoring();
            Stop();
        }

        /// <summary>
        /// DNS-SD TXT layout: one length byte, then "key=value" (or "key" alone for a null value).
        /// Values may be strings (UTF-8) or byte arrays.
        /// </summary>
        public static byte[] DataFromTXTRecordDictionary(IDictionary dictionary)
        {
            List<byte> data = new List<byte>();
            foreach (DictionaryEntry entry in dictionary)
            {
                List<byte> item = new List<byte>(Encoding.UTF8.GetBytes(entry.Key.ToString()));
                if (entry.Value != null)
                {
                    item.Add((byte)'=');
                    byte[] value = entry.Value as byte[];
                    item.AddRange(value ?? Encoding.UTF8.GetBytes(entry.Value.ToString()));
                }
                if (item.Count > 255)
                    throw new System.ArgumentException("TXT record entry longer than 255 bytes: " + entry.Key);
                data.Add((byte)item.Count);
                data.AddRange(item);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Gives each key with its value as a byte array (null for a key without '=').
        /// </summary>
        public static IDictionary DictionaryFromTXTRecordData(byte[] data)
        {
            if (data == null)
                return null;
            Hashtable dictionary = new Hashtable();
            int pos = 0;
            while (pos < data.Length)
            {
                int length = data[pos++];
                if (pos + length > data.Length)
                    throw new System.ArgumentException("Truncated TXT record");
                int equal = System.Array.IndexOf(data, (byte)'=', pos, length);
                if (equal < 0)
                {
                    dictionary[Encoding.UTF8.GetString(data, pos, length)] = null;
                }
                else
                {
                    byte[] value = new byte[pos + length - equal - 1];
                    System.Array.Copy(data, equal + 1, value, 0, value.Length);
                    dictionary[Encoding.UTF8.GetString(data, pos, equal - pos)] = value;
                }
                pos += length;
            }
            return dictionary;
        }
    }

    public class NetServiceBrowser
    {
        public delegate void ServiceFound(NetServiceBrowser browser, NetService service, bool moreComing);
        public delegate void ServiceRemoved(NetServiceBrowser browser, NetService service, bool moreComing);

        public event ServiceFound DidFindService;
        public event ServiceRemoved DidRemoveService;

        private static readonly List<NetServiceBrowser> s_Browsers = new List<NetServiceBrowser>();

        private string m_Type;
        private string m_Domain;
        // Like the daemon, a browser reports from its own thread, in the order things happened.
        private Task m_Callbacks = Task.FromResult(0);

        public bool AllowMultithreadedCallbacks { get; set; }

        /// <summary>
        /// Starts browsing: every service of this type and domain already published is reported at
        /// once, later ones when they are published.
        /// </summary>
        public void SearchForService(string type, string domain)
        {
            List<NetService> found;
            lock (NetService.s_Published)
            {
                m_Type = type;
                m_Domain = domain;
                if (!s_Browsers.Contains(this))
                    s_Browsers.Add(this);
                found = NetService.s_Published.FindAll(s => s.Matches(type, domain));
            }
            for (int i = 0; i < found.Count; i++)
                Found(found[i], i < found.Count - 1);
        }

        public void Stop()
        {
            lock (NetService.s_Published)
            {
                s_Browsers.Remove(this);
            }
        }

        internal static List<NetServiceBrowser> Searching(string type, string domain)
        {
            return s_Browsers.FindAll(b => NetService.Matches(b.m_Type, b.m_Domain, type, domain));
        }

        internal void Found(NetService service, bool moreComing)
        {
            Post(() => { if (DidFindService != null) DidFindService(this, service, moreComing); });
        }

        internal void Removed(NetService service)
        {
            Post(() => { if (DidRemoveService != null) DidRemoveService(this, service, false); });
        }

        private void Post(System.Action callback)
        {
            lock (this)
            {
                m_Callbacks = m_Callbacks.ContinueWith(t => callback());
            }
        }
    }
}
