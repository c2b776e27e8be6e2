/*
 * Resolves a named service to an IP endpoint synchronously and reads TXT values from a service
 * record. ResolveAddress builds a NetService, registers it with a ManualResetEvent in a shared
 * static map, starts a timed resolve and blocks until the resolved or not-resolved callback sets
 * that event. The map entry is removed and the event closed in a finally block, and the first
 * address found becomes the result. The map is locked on each access because callers and callbacks
 * can run on different threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using ZeroconfService;

namespace IPZeroConfigProtocol
{
    public class Resolver
    {
        #region Public  -  Members

        /// <summary>
        /// Shared by every resolve; read at each call and passed as-is to ResolveWithTimeout.
        /// </summary>
        public static int Timeout
        {
            get { return Resolver.s_Timeout; }
            set { Resolver.s_Timeout = value; }
        }
        #endregion
        #region Public  -  Methods

        // Resolve one service and retrieve it's ip EndPoint
        public static IPEndPoint ResolveAddress(NetService service)
        {
            // Resolves again by domain, type and name through a new NetService rather than reading
            // the given object's addresses.
            return ResolveAddress(service.Domain, service.Type, service.Name);
        }

        public static IPEndPoint ResolveAddress(string domain, string type, string name)
        {
            IPEndPoint ipEndPoint = null;
            try
            {
                NetService resolvedService = new NetService(domain, type, name);
                resolvedService.DidResolveService += new NetService.ServiceResolved(_DidResolveService);
                resolvedService.DidNotResolveService += new NetService.ServiceNotResolved(_DidNotResolveService);
                resolvedService.AllowMultithreadedCallbacks = true;

                ManualResetEvent resolveDone = new ManualResetEvent(false);
                // Registered before the resolve starts so that a callback arriving at once already
                // finds the event.
                lock (s_ResolveMap)
                    s_ResolveMap.Add(resolvedService, resolveDone);

                try
                {
                    resolvedService.ResolveWithTimeout(Resolver.Timeout);
                    // Waits with no limit of its own and returns only after one of the two
                    // callbacks sets the event.
                    resolveDone.WaitOne();
                }
                finally
                {
                    lock (s_ResolveMap)
                        s_ResolveMap.Remove(resolvedService);
                    resolveDone.Close();
                }

                if (resolvedService.Addresses != null && resolvedService.Addresses.Count > 0)
                {
                    // The first address is cast to IPEndPoint, so the result carries both address
                    // and port.
                    ipEndPoint = (IPEndPoint)resolvedService.Addresses[0];
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                ipEndPoint = new IPEndPoint(0, 0);
            }
            return ipEndPoint;
        }

        // Retreive the TXT record values
        public static string GetTXTValue(NetService service, string key)
        {
            // Stays null when the service, key or TXT data is null, when the key is absent, or
            // when decoding throws.
            string txtRecord = null;
            try
            {
                if (service != null && key != null)
                {
                    byte[] data = service.TXTRecordData;
                    if (data != null)
                    {
                        IDictionary keyValues = NetService.DictionaryFromTXTRecordData(data);
                        if (keyValues.Contains(key))
                            txtRecord = Encoding.UTF8.GetString((byte[])keyValues[key]);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return txtRecord;
        }
        #endregion     
        #region Private -  Variables

        static private int s_Timeout = 5;
        static private int m_LogType = (int)Log.CLog.LogType.Zeroconf;
        /// <summary>
        /// Maps each in-flight resolve to the event its caller waits on; entries live only until
        /// the finally block of ResolveAddress.
        /// </summary>
        static private Dictionary<NetService, ManualResetEvent> s_ResolveMap = new Dictionary<NetService, ManualResetEvent>();

        #endregion
        #region Private -  Methods


        /// <summary>
        /// Signals the waiting caller; a callback for a service no longer in the map is ignored.
        /// </summary>
        static private void _DidResolveService(NetService service)
        {
            try
            {
                lock (s_ResolveMap)
                    if (s_ResolveMap.ContainsKey(service))
                        s_ResolveMap[service].Set();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Failure ends the wait the same way as success; the caller then finds no addresses and
        /// returns null.
        /// </summary>
        static private void _DidNotResolveService(NetService service, DNSServiceException exception)
        {
            try
            {
                lock (s_ResolveMap)
                    if (s_ResolveMap.ContainsKey(service))
                        s_ResolveMap[service].Set();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
