/*
 * Turns a service's domain, type and name into an IP endpoint, and reads single values from a
 * service's TXT record. ResolveAddress blocks its caller: it maps a fresh NetService to a
 * ManualResetEvent in m_ResolveMap, starts a timed resolve and waits. Either the resolved or the
 * not-resolved callback finds the service in the map and sets its event. After the wait, the
 * handlers and the map entry are removed, and the service's first address, if any, is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Threading;
using ZeroconfService;

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal class Resolver : IInfraResolver
    {
        /// <summary>
        /// Passed unchanged to ResolveWithTimeout on each resolve; the default is 5.
        /// </summary>
        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        /// <summary>
        ///  Resolve only one network address If there is multiple must implement Search for service only on one Adapter network
        /// </summary>
        /// <param name="_service"></param>
        /// <returns></returns>
        public IPEndPoint ResolveAddress(NetService _service)
        {
            // A null _service throws here, before the other overload's catch can log it.
            return ResolveAddress(_service.Domain,_service.Type,_service.Name);
        }
        
        /// <summary>
        ///  Resolve only one network address If there is multiple must implement Search for service only on one Adapter network
        /// </summary>
        /// <param name="_domain"></param>
        /// <param name="_type"></param>
        /// <param name="_name"></param>
        /// <returns></returns>
        public IPEndPoint ResolveAddress(string _domain,string _type,string _name)
        {
            IPEndPoint res = null;
            try
            {
                // A new NetService is built for every call, so each resolve has its own map entry
                // and event.
                NetService service = new NetService(_domain, _type, _name);
                service.DidResolveService += new NetService.ServiceResolved(_DidResolveService);
                service.DidNotResolveService += new NetService.ServiceNotResolved(_DidNotResolveService);
                service.AllowMultithreadedCallbacks = true;
                ManualResetEvent reset = new ManualResetEvent(false);
                // The entry is added before the resolve starts, so even a callback that arrives at
                // once finds its event.
                m_ResolveMap.Add(service,reset);
                try
                {
                    service.ResolveWithTimeout(Timeout);
                    // Waits with no time limit; it returns only when one of the two callbacks sets
                    // the event.
                    reset.WaitOne();
                }
                finally
                {
                    // The finally block removes the entry and handlers and closes the event even
                    // if the resolve throws, so the map does not keep stale services.
                    m_ResolveMap.Remove(service);
                    service.DidResolveService -= new NetService.ServiceResolved(_DidResolveService);
                    service.DidNotResolveService -= new NetService.ServiceNotResolved(_DidNotResolveService);
                    reset.Close();
                }
                // With no addresses the result stays null; with several, only the first is
                // returned.
                if (service.Addresses != null && service.Addresses.Count != 0)
                {                   
                    res = (IPEndPoint)service.Addresses[0];
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
                res = new IPEndPoint(0, 0);
            }
            return res;
        }

        /// <summary>
        /// Returns null when the service or key is null, when the service has no TXT data, when the
        /// key is absent or when decoding fails. The stored value is cast to a byte array and
        /// decoded as UTF-8.
        /// </summary>
        public string GetTXTValue(NetService _service, string _key)
        {
            string res = null;
            try
            {
                if (_service != null && _key != null)
                {
                    Byte[] data = _service.TXTRecordData;
                    if (data != null)
                    {
                        IDictionary dict = NetService.DictionaryFromTXTRecordData(data);
                        if (dict.Contains(_key))
                        {
                            res = Encoding.UTF8.GetString((byte[])dict[_key]);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }
            return res;
        }

        /// <summary>
        /// Success and failure both only release the waiting thread; ResolveAddress reads the
        /// address from the service afterwards.
        /// </summary>
        private void _DidResolveService(NetService _service)
        {
            try
            {
                if (m_ResolveMap.ContainsKey(_service))
                {
                    m_ResolveMap[_service].Set();
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private void _DidNotResolveService(NetService _service, DNSServiceException _exception)
        {
            try
            {
                if (m_ResolveMap.ContainsKey(_service))
                {
                    m_ResolveMap[_service].Set();
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        #region private member
        private int m_Timeout = 5;
        private string  m_LogType = "InfraZeroConfigProtocol";
        
        #endregion
        /// <summary>
        /// Links each resolve in progress to the event its caller waits on; entries live only for
        /// the duration of one ResolveAddress call.
        /// </summary>
        private Dictionary<NetService,ManualResetEvent> m_ResolveMap = new Dictionary<NetService,ManualResetEvent>();
    }
}
