// STAND-IN for the Bonjour .NET wrapper (namespace ZeroconfService: NetService, NetServiceBrowser,
// DNSService, DNSServiceException), with only the members that 070 (InfraZeroConfigProtocol) and 087
// (IPZeroConfigProtocol) call. The mDNS responder behind it is the NuGet package Makaretu.Dns.Multicast
// (multicast DNS-SD, RFC 6762/6763): a publish advertises and announces the service on the local
// network, a browser queries for the instances of a type and hears them come and go, a resolve asks
// for the instance's SRV and address records, and a monitored service follows its TXT record. So
// programs on this machine and on others see each other's services.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Makaretu.Dns;

namespace ZeroconfService
{
    public class DNSServiceException : System.Exception
    {
        public DNSServiceException(string message) : base(message) { }
    }

    /// <summary>
    /// The responder of this process: one multicast DNS service and its service discovery, started
    /// at first use.
    /// </summary>
    public static class DNSService
    {
        private static readonly object s_Lock = new object();
        private static MulticastService s_Mdns;
        private static ServiceDiscovery s_Discovery;

        public static string DaemonVersion
        {
            get { return typeof(MulticastService).Assembly.GetName().Name + " " + typeof(MulticastService).Assembly.GetName().Version; }
        }

        public static string GetVersion() { return DaemonVersion; }

        internal static MulticastService Mdns { get { Start(); return s_Mdns; } }

        internal static ServiceDiscovery Discovery { get { Start(); return s_Discovery; } }

        private static void Start()
        {
            lock (s_Lock)
            {
                if (s_Mdns != null)
                    return;
                s_Mdns = new MulticastService();
                s_Discovery = new ServiceDiscovery(s_Mdns);
                s_Mdns.Start();
            }
        }

        /// <summary>
        /// "" stands for the default domain "local"; names go without their trailing dot.
        /// </summary>
        internal static string Domain(string domain)
        {
            domain = (domain ?? "").Trim().TrimEnd('.');
            return domain.Length == 0 ? "local" : domain;
        }

        internal static string Type(string type)
        {
            return (type ?? "").Trim().TrimEnd('.');
        }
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

        private byte[] m_TXTRecordData;
        private ServiceProfile m_Profile;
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

        /// <summary>The instance's full name: name.type.domain.</summary>
        internal DomainName InstanceName
        {
            get { return DomainName.Join(new DomainName(Name), new DomainName(DNSService.Type(Type) + "." + DNSService.Domain(Domain))); }
        }

        /// <summary>
        /// The TXT record in DNS-SD layout; set on a published service, it is announced anew.
        /// </summary>
        public byte[] TXTRecordData
        {
            get { return m_TXTRecordData; }
            set
            {
                m_TXTRecordData = value;
                ServiceProfile profile = m_Profile;
                if (profile != null)
                {
                    profile.Resources.OfType<TXTRecord>().First().Strings = Strings(value);
                    DNSService.Discovery.Announce(profile);
                }
            }
        }

        /// <summary>The older wrapper's setter: true once the record is set.</summary>
        public bool setTXTRecordData(byte[] data)
        {
            TXTRecordData = data;
            return true;
        }

        public void Publish()
        {
            try
            {
                ServiceProfile profile = new ServiceProfile(Name, DNSService.Type(Type), (ushort)Port);
                profile.Resources.OfType<TXTRecord>().First().Strings = Strings(m_TXTRecordData);
                DNSService.Discovery.Advertise(profile);
                DNSService.Discovery.Announce(profile);
                m_Profile = profile;
            }
            catch (System.Exception e)
            {
                if (DidNotPublishService != null)
                    DidNotPublishService(this, new DNSServiceException(e.Message));
                return;
            }
            if (DidPublishService != null)
                DidPublishService(this);
        }

        /// <summary>Withdraws a published service: the network hears its goodbye.</summary>
        public void Stop()
        {
            ServiceProfile profile = m_Profile;
            m_Profile = null;
            if (profile != null)
                DNSService.Discovery.Unadvertise(profile);
        }

        /// <summary>
        /// Asks the network for the instance's SRV record and the addresses of its host; the callback
        /// comes once both are known, or when the seconds are out.
        /// </summary>
        public void ResolveWithTimeout(int seconds)
        {
            DomainName instance = InstanceName;
            SRVRecord srv = null;
            List<AddressRecord> addresses = new List<AddressRecord>();
            ManualResetEvent resolved = new ManualResetEvent(false);
            System.EventHandler<MessageEventArgs> answer = (sender, e) =>
            {
                lock (addresses)
                {
                    IEnumerable<ResourceRecord> records = e.Message.Answers.Concat(e.Message.AdditionalRecords);
                    foreach (ResourceRecord record in records)
                    {
                        if (record is SRVRecord && record.Name == instance)
                            srv = (SRVRecord)record;
                        else if (record is TXTRecord && record.Name == instance)
                            m_TXTRecordData = Data(((TXTRecord)record).Strings);
                    }
                    if (srv != null)
                    {
                        addresses.AddRange(records.OfType<AddressRecord>().Where(_Record => _Record.Name == srv.Target && !addresses.Any(_Known => _Known.Address.Equals(_Record.Address))));
                        if (addresses.Count > 0)
                            resolved.Set();
                    }
                }
            };
            MulticastService mdns = DNSService.Mdns;
            mdns.AnswerReceived += answer;
            try
            {
                mdns.SendQuery(instance, DnsClass.IN, DnsType.SRV);
                for (int wait = 0; wait < seconds * 1000 && !resolved.WaitOne(250); wait += 250)
                {
                    lock (addresses)
                    {
                        // the host's addresses when they did not come with the SRV record
                        if (srv != null)
                            mdns.SendQuery(srv.Target, DnsClass.IN, DnsType.A);
                    }
                }
            }
            finally
            {
                mdns.AnswerReceived -= answer;
            }
            lock (addresses)
            {
                if (srv == null || addresses.Count == 0)
                {
                    if (DidNotResolveService != null)
                        DidNotResolveService(this, new DNSServiceException("Service not resolved: " + instance));
                    return;
                }
                Port = srv.Port;
                Addresses = new ArrayList(addresses.OrderBy(_Record => _Record.Address.AddressFamily == AddressFamily.InterNetwork ? 0 : 1)
                    .Select(_Record => new IPEndPoint(_Record.Address, srv.Port)).ToArray());
            }
            if (DidResolveService != null)
                DidResolveService(this);
        }

        /// <summary>Follows the TXT record that the service announces, from its current one on.</summary>
        public void StartMonitoring()
        {
            if (m_Monitoring)
                return;
            m_Monitoring = true;
            DNSService.Mdns.AnswerReceived += TXTAnswer;
            DNSService.Mdns.SendQuery(InstanceName, DnsClass.IN, DnsType.TXT);
        }

        public void StopMonitoring()
        {
            if (!m_Monitoring)
                return;
            m_Monitoring = false;
            DNSService.Mdns.AnswerReceived -= TXTAnswer;
        }

        private void TXTAnswer(object sender, MessageEventArgs e)
        {
            DomainName instance = InstanceName;
            foreach (TXTRecord record in e.Message.Answers.Concat(e.Message.AdditionalRecords).OfType<TXTRecord>())
            {
                if (record.Name != instance || record.TTL == System.TimeSpan.Zero)
                    continue;
                byte[] data = Data(record.Strings);
                if (m_TXTRecordData != null && m_TXTRecordData.SequenceEqual(data))
                    continue;
                m_TXTRecordData = data;
                if (DidUpdateTXT != null)
                    DidUpdateTXT(this);
            }
        }

        public void Dispose()
        {
            StopMonitoring();
            Stop();
        }

        /// <summary>The strings of a TXT record from its DNS-SD layout, and back.</summary>
        private static List<string> Strings(byte[] data)
        {
            List<string> strings = new List<string>();
            for (int pos = 0; data != null && pos < data.Length; pos += 1 + data[pos])
                strings.Add(Encoding.UTF8.GetString(data, pos + 1, System.Math.Min(data[pos], data.Length - pos - 1)));
            return strings;
        }

        private static byte[] Data(List<string> strings)
        {
            List<byte> data = new List<byte>();
            foreach (string item in strings)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(item);
                data.Add((byte)bytes.Length);
                data.AddRange(bytes);
            }
            return data.ToArray();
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

    /// <summary>
    /// Browses for the instances of one service type: each one that answers or announces itself is
    /// reported once (the same NetService each time), and again as removed when it says goodbye.
    /// </summary>
    public class NetServiceBrowser
    {
        public delegate void ServiceFound(NetServiceBrowser browser, NetService service, bool moreComing);
        public delegate void ServiceRemoved(NetServiceBrowser browser, NetService service, bool moreComing);

        public event ServiceFound DidFindService;
        public event ServiceRemoved DidRemoveService;

        private readonly Dictionary<DomainName, NetService> m_Found = new Dictionary<DomainName, NetService>();
        private string m_Type;
        private string m_Domain;
        private bool m_Searching;

        public bool AllowMultithreadedCallbacks { get; set; }

        public void SearchForService(string type, string domain)
        {
            m_Type = DNSService.Type(type);
            m_Domain = DNSService.Domain(domain);
            if (!m_Searching)
            {
                m_Searching = true;
                DNSService.Discovery.ServiceInstanceDiscovered += Discovered;
                DNSService.Discovery.ServiceInstanceShutdown += Shutdown;
            }
            DNSService.Mdns.SendQuery(new DomainName(m_Type + "." + m_Domain), DnsClass.IN, DnsType.PTR);
        }

        public void Stop()
        {
            if (!m_Searching)
                return;
            m_Searching = false;
            DNSService.Discovery.ServiceInstanceDiscovered -= Discovered;
            DNSService.Discovery.ServiceInstanceShutdown -= Shutdown;
            lock (m_Found)
            {
                m_Found.Clear();
            }
        }

        private void Discovered(object sender, ServiceInstanceDiscoveryEventArgs e)
        {
            NetService service = Service(e.ServiceInstanceName, true);
            if (service != null && DidFindService != null)
                DidFindService(this, service, false);
        }

        private void Shutdown(object sender, ServiceInstanceShutdownEventArgs e)
        {
            NetService service = Service(e.ServiceInstanceName, false);
            if (service != null && DidRemoveService != null)
                DidRemoveService(this, service, false);
        }

        /// <summary>
        /// The service of an instance of this browser's type: a new one when it is found (null if it
        /// was known), the known one when it goes (null if it was not).
        /// </summary>
        private NetService Service(DomainName instance, bool found)
        {
            DomainName type = new DomainName(m_Type + "." + m_Domain);
            if (instance.Labels.Count <= type.Labels.Count || instance.Parent() != type)
                return null;
            lock (m_Found)
            {
                NetService service;
                bool known = m_Found.TryGetValue(instance, out service);
                if (found == known)
                    return null;
                if (found)
                {
                    service = new NetService(m_Domain, m_Type, instance.Labels[0]);
                    m_Found.Add(instance, service);
                }
                else
                {
                    m_Found.Remove(instance);
                }
                return service;
            }
        }
    }
}
