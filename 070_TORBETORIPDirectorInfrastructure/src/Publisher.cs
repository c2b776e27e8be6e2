/*
 * Advertises one service on the network through the zero-configuration library and edits its TXT
 * record while it is advertised. Publish drops any earlier service, checks that the DNS service
 * daemon answers, then creates and publishes a NetService. The library then calls
 * publishService_DidPublishService, which sets Published and raises eDidPublished, so Published
 * stays false until that callback arrives. The TXT helpers read the current record into a
 * dictionary, query or change it, and write it back. They refuse to act while Published is false.
 * Publish, Unpublish, Dispose and the success callback change m_PublishService and m_Published
 * under m_LockObject.
 */
using System;
using System.Collections;
using ZeroconfService;
namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal class Publisher : IInfraPublisher, IDisposable
    {
        #region public member
        /// <summary>
        /// Raised from the success callback, with the publisher as both sender and argument.
        /// </summary>
        public event InfraLibrary.IPEvent<IInfraPublisher, IInfraPublisher>.IPEventEventHandler eDidPublished
        {
            add
            {
                m_DidPublished.eEvent += value;
            }
            remove
            {
                m_DidPublished.eEvent -= value;
            }
        }
        #endregion
        /// <summary>
        /// True only between the library's success callback and the next Publish, Unpublish or
        /// Dispose.
        /// </summary>
        public bool Published
        {
            get { return m_Published; }
        }

        /// <summary>
        /// Returns an empty string rather than null when no service is held.
        /// </summary>
        public string Name
        {
            get 
            {
                if (m_PublishService == null)
                    return "";
                return m_PublishService.Name;                
            }
        }

        /// <summary>
        /// Null when nothing is held, including after Unpublish or Dispose, or when the daemon
        /// check failed.
        /// </summary>
        public NetService PublishedService
        {
            get { return m_PublishService; }
        }
        #region private member
        private InfraLibrary.IPEvent<IInfraPublisher, IInfraPublisher> m_DidPublished
            = new InfraLibrary.IPEvent<IInfraPublisher, IInfraPublisher>(false);


        private string m_LogType = "InfraZeroConfigProtocol";
        private bool m_Published;
        private object m_LockObject = new object();
        private NetService m_PublishService;
        #endregion

        #region consructor

        public Publisher()
        {
        }
        #endregion

        #region public methods
        /// <summary>
        /// Publishes with no TXT record by passing a null dictionary to the full overload.
        /// </summary>
        public void Publish(string _domain, string _type, string _name, int _port)
        {
            try
            {
                Publish(_domain, _type, _name, _port, null);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Each call replaces what was published before: the old service is stopped and released
        /// and the flag is cleared. If reading the daemon version throws, a critical message is
        /// logged and m_PublishService stays null. Otherwise a new service is created, hooked and
        /// published, and the result arrives later through the callbacks.
        /// </summary>
        public void Publish(string _domain, string _type, string _name, int _port, Hashtable _dict)
        {
            bool dnsIsInstalled = false;
            try
            {
                lock (m_LockObject)
                {
                    // Cleared first, so the TXT helpers refuse to work until the new service is
                    // confirmed.
                    m_Published = false;
                    if (m_PublishService != null)
                    {
                        m_PublishService.Stop();
                        m_PublishService = null;
                    }

                    try
                    {
                        // The version value itself is not used; only whether reading it throws
                        // decides dnsIsInstalled.
                        string version = DNSService.DaemonVersion;
                        dnsIsInstalled = true;
                    }
                    catch 
                    {
                        // DNS service not installed                                          
                        InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Bonjour is not installed : can't Publish!");  
                    }

                    if (dnsIsInstalled)
                    {
                        m_PublishService = new NetService(_domain, _type, _name, _port);
                        m_PublishService.AllowMultithreadedCallbacks = true;
                        // The handlers are attached before Publish() so its result reaches them.
                        m_PublishService.DidPublishService += new NetService.ServicePublished(publishService_DidPublishService);
                        m_PublishService.DidNotPublishService += new NetService.ServiceNotPublished(publishService_DidNotPublishService);
                        // With a null dictionary the TXT record is left unset.
                        if (_dict != null)
                        {
                            m_PublishService.TXTRecordData = NetService.DataFromTXTRecordDictionary(_dict);
                        }
                        // This does not set Published; only the success callback does.
                        m_PublishService.Publish();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stops and releases the current service, if any, and clears the flag; the message is
        /// logged even when nothing was published.
        /// </summary>
        public void Unpublish()
        {
            try
            {
                lock (m_LockObject)
                {
                    // Read before m_PublishService is cleared, because Name returns an empty
                    // string once it is null.
                    string name = Name;
                    if (m_PublishService != null)
                    {
                        m_PublishService.Stop();
                        m_PublishService = null;
                    }
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Bonjour Unpublish Service {0}", name));
                    m_Published = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Read-modify-write of the TXT record: for a record {a=1}, UpdateTXT("b","2") gives
        /// {a=1,b=2} and UpdateTXT("a","3") gives {a=3}, each written back whole, with true
        /// returned. Returns false when not published or when decoding or encoding throws.
        /// </summary>
        public bool UpdateTXT(string _key, string _value)
        {
            bool res = false;
            try
            {
                if (!Published)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Can't UpdateTXT {0} {1}, the service is not published",_key,_value));
                }
                else
                {
                    try
                    {
                        Byte[] data = m_PublishService.TXTRecordData;
                        IDictionary dict = NetService.DictionaryFromTXTRecordData(data);
                        // A record that decodes to null starts from an empty dictionary, so the
                        // first key can still be added.
                        if (dict == null)
                        {
                            dict = new System.Collections.Generic.Dictionary<string, string>();
                        }
                        // Testing Contains first chooses between replacing and adding, because Add
                        // on an existing key would throw.
                        if (dict.Contains(_key))
                        {
                            dict[_key] = _value;
                        }
                        else
                        {
                            dict.Add(_key, _value);
                        }

                        // The whole record is re-encoded and assigned back; changing the
                        // dictionary alone does not change the service.
                        m_PublishService.TXTRecordData = NetService.DataFromTXTRecordDictionary(dict);
                        res = true;
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, string.Format("Can't UpdateTXT {0} {1}",_key,_value) + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return res;
        }

        /// <summary>
        /// Returns true only when the service is published, the key existed and the record was
        /// rewritten; a missing key leaves the record as it is and returns false.
        /// </summary>
        public bool RemoveTXT(string _key)
        {
            bool res = false;
            try
            {
                if (!Published)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Can't RemoveTXT {0}, the service is not published",_key));
                }
                else
                {
                    try
                    {
                        Byte[] data = m_PublishService.TXTRecordData;
                        IDictionary dict = NetService.DictionaryFromTXTRecordData(data);
                        if (dict != null)
                        {
                            if (dict.Contains(_key))
                            {
                                dict.Remove(_key);
                                m_PublishService.TXTRecordData = NetService.DataFromTXTRecordDictionary(dict);
                                res = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, string.Format("Can't RemoveTXT {0}",_key) + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }            
            return res;
        }

        /// <summary>
        /// Returns true only when the service is published and its current TXT record has the key;
        /// any failure gives false.
        /// </summary>
        public bool TXTContainKey(string _key)
        {
            bool res = false;
            try
            {
                if (!Published)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Can't ReadTXT {0}, the service is not published",_key));
                }
                else
                {
                    try
                    {
                        Byte[] data = m_PublishService.TXTRecordData;
                        IDictionary dict = NetService.DictionaryFromTXTRecordData(data);
                        if (dict != null)
                        {
                            if (dict.Contains(_key))
                            {
                                res = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, string.Format("Can't ReadTXT {0} ",_key) + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }            
            return res;
        }

        /// <summary>
        /// Returns the key's value as dict[_key].ToString(), or string.Empty when not published,
        /// when the key is absent or when reading fails.
        /// </summary>
        public string TXTGetValue(string _key)
        {
            string res = string.Empty;
            try
            {
                if (!Published)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Can't ReadTXT {0}, the service is not published",_key));
                }
                else
                {
                    try
                    {
                        Byte[] data = m_PublishService.TXTRecordData;
                        IDictionary dict = NetService.DictionaryFromTXTRecordData(data);
                        if (dict != null)
                        {
                            if (dict.Contains(_key))
                            {
                                res = dict[_key].ToString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, string.Format("Can't ReadTXT {0}",_key) + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return res;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Sets the flag under the lock, raises eDidPublished outside it, then logs the service's
        /// domain, type, name and port.
        /// </summary>
        private void publishService_DidPublishService(NetService _service)
        {
            try
            {
                lock (m_LockObject)
                {
                    m_Published = true;
                }
                m_DidPublished.RaiseEvent(this, this);
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Bonjour Published Service: domain({0}) type({1}) name({2}) port({3})",
                                                                                m_PublishService.Domain,
                                                                                m_PublishService.Type,
                                                                                m_PublishService.Name,
                                                                                m_PublishService.Port));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only logs the failure with the library's exception text; Published stays false, so the
        /// TXT helpers keep refusing.
        /// </summary>
        private void publishService_DidNotPublishService(NetService _service, DNSServiceException _exception)
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Bonjour Did Not Published Service: domain({0}) type({1}) name({2}) port({3})",
                                                                                m_PublishService.Domain,
                                                                                m_PublishService.Type,
                                                                                m_PublishService.Name,
                                                                                m_PublishService.Port) + _exception.ToString());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        /// <summary>
        /// Clears the flag and disposes the held service instead of only stopping it, leaving the
        /// publisher with no service.
        /// </summary>
        public void Dispose()
        {
            try
            {
                lock (m_LockObject)
                {
                    m_Published = false;
                    if (m_PublishService != null)
                    {
                        m_PublishService.Dispose();
                        m_PublishService = null;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
