/*
 * Advertises one service on the local network through Bonjour and edits its TXT record while
 * published. Publish stops any earlier registration, checks that Bonjour answers a version query,
 * then creates a NetService with the given domain, type, name and port, attaches optional TXT data
 * and starts publishing. The Published flag becomes true only when the success callback fires,
 * which also raises OnPublished, and the TXT helpers refuse to work until then. Each TXT edit
 * decodes the current record into a dictionary, changes it and writes the whole record back, and
 * failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using ZeroconfService;

namespace IPZeroConfigProtocol
{
    /// <summary>
    /// Holds at most one service at a time; publishing again replaces the previous one.
    /// </summary>
    public class Publisher : IDisposable
    {
        #region Private - Variables
        private int m_LogType = (int)Log.CLog.LogType.Zeroconf;
        /// <summary>
        /// Taken by Publish, Unpublish, Dispose and the success callback when they change
        /// m_Published or m_PublishService; the TXT helpers read without it.
        /// </summary>
        private object m_LockObject = new object();
        #endregion
        #region Public - Variables
        public delegate void OnPublishedHandler(Publisher _Publisher);
        
        /// <summary>
        /// Same filtered add as elsewhere: a handler is skipped only when it alone already makes up
        /// the subscriber list.
        /// </summary>
        public event OnPublishedHandler OnPublished
        {
            add
            {
                if (OnPublishedInternal != value)
                    OnPublishedInternal += value;
            }
            remove
            {
                OnPublishedInternal -= value;
            }
        }
        /// <summary>
        /// Called from the success callback, which may run on a worker thread since multithreaded
        /// callbacks are enabled; handler exceptions are logged here.
        /// </summary>
        internal void PerformOnPublished(Publisher _Publisher)
        {
            try
            {
                if (OnPublishedInternal != null)
                    OnPublishedInternal(_Publisher);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Public - Methods and Properties
        // Publish Service
        public void Publish(string _Domain, string _Type, string _Name, int _Port)
        {
            // Forwards with a null dictionary, so the service is published without TXT data.
            try
            {
                // Forward
                Publish(_Domain, _Type, _Name, _Port, null);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Restarts publishing from scratch: Published is cleared first and stays false until the
        /// success callback, even if the same service was already published.
        /// </summary>
        public void Publish(string _Domain, string _Type, string _Name, int _Port, Hashtable _Dict)
        {
            bool bonjourInstalled = false;
            try
            {
                lock (m_LockObject)
                {
                    m_Published = false;

                    // The previous registration is stopped before the Bonjour check, so a failed
                    // check still leaves nothing published.
                    if (m_PublishService != null)
                    {
                        m_PublishService.Stop();
                        m_PublishService = null;
                    }
                    
                    // check Bonjour installation
                    try
                    {
                        // The version string is unused; the call serves as a probe, and any
                        // exception from it is taken to mean Bonjour is missing and is logged as
                        // critical without a rethrow.
                        string strVersion = ZeroconfService.DNSService.GetVersion();
                        bonjourInstalled = true;
                    }
                    catch
                    {
                        Log.CLog.Log.AddCritical(m_LogType, "Bonjour is not installed : can't Publish!");
                    }
                    // Publish only if Bonjour is installed
                    if (bonjourInstalled)
                    {
                        // Create Service
                        m_PublishService = new NetService(_Domain, _Type, _Name, _Port);

                        // Lets the publish callbacks run on worker threads, which is why the
                        // success callback takes the lock.
                        m_PublishService.AllowMultithreadedCallbacks = true;
                        m_PublishService.DidPublishService += new NetService.ServicePublished(publishService_DidPublishService);
                        m_PublishService.DidNotPublishService += new NetService.ServiceNotPublished(publishService_DidNotPublishService);

                        // A null dictionary leaves the TXT record unset; otherwise it is encoded
                        // once here and later edited by UpdateTXT and RemoveTXT.
                        if (_Dict != null)
                        {
                            m_PublishService.setTXTRecordData(ZeroconfService.NetService.DataFromTXTRecordDictionary(_Dict));
                        }

                        // Publish it
                        m_PublishService.Publish();
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Stops and drops the current service if any and clears Published; with nothing published
        /// it still logs, with an empty service name.
        /// </summary>
        public void Unpublish()
        {
            try
            {
                lock (m_LockObject)
                {
                    // The name is read before the service is dropped so the log line can still
                    // show it.
                    string serviceName = (m_PublishService != null) ? m_PublishService.Name : "";

                    if (m_PublishService != null)
                    {
                        m_PublishService.Stop();
                        m_PublishService = null;
                    }

                    Log.CLog.Log.AddError(m_LogType, string.Format("Bonjour Unpublish Service {0}", serviceName));

                    m_Published = false;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Sets or replaces one TXT key and returns the result of writing the whole record back; it
        /// returns false without a write when the service is not yet published or when decoding or
        /// encoding throws.
        /// </summary>
        public bool UpdateTXT(string _Key, string _Value)
        {
            bool bOk = false;
            try
            {
                if (Published)
                {
                    try
                    {
                        byte[] data = m_PublishService.TXTRecordData;
                        IDictionary keyValues = NetService.DictionaryFromTXTRecordData(data);

                        // When decoding yields null a fresh dictionary is started; for example,
                        // setting "a" to "1" then writes a record holding only that pair.
                        if (keyValues == null)
                            keyValues = new Dictionary<string, string>();

                        // Other keys are kept as they were; the whole dictionary is re-encoded and
                        // written on every update.
                        if (keyValues.Contains(_Key))
                            keyValues[_Key] = _Value;
                        else
                            keyValues.Add(_Key, _Value);

                        bOk = m_PublishService.setTXTRecordData(ZeroconfService.NetService.DataFromTXTRecordDictionary(keyValues));
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, string.Format("Can't UpdateTXT {0} {1}", _Key, _Value) + e.ToString());
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, string.Format("Can't UpdateTXT {0} {1}, the service is not published", _Key, _Value));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return bOk;
        }
        /// <summary>
        /// Returns true only when the key existed and the rewritten record was accepted; a missing
        /// key leaves the record untouched and returns false.
        /// </summary>
        public bool RemoveTXT(string _Key)
        {
            bool bOk = false;
            try
            {
                if (Published)
                {
                    try
                    {
                        byte[] data = m_PublishService.TXTRecordData;
                        IDictionary keyValues = NetService.DictionaryFromTXTRecordData(data);

                        if (keyValues != null && keyValues.Contains(_Key))
                        {
                            keyValues.Remove(_Key);
                            bOk = m_PublishService.setTXTRecordData(ZeroconfService.NetService.DataFromTXTRecordDictionary(keyValues));
                        }
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, string.Format("Can't RemoveTXT {0}", _Key) + e.ToString());
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, string.Format("Can't RemoveTXT {0}, the service is not published", _Key));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return bOk;
        }
        /// <summary>
        /// False when not published, when the record decodes to null, when the key is absent or
        /// when decoding throws.
        /// </summary>
        public bool TXTContainKey(string _Key)
        {
            bool bContains = false;
            try
            {
                if (Published)
                {
                    try
                    {
                        byte[] data = m_PublishService.TXTRecordData;
                        IDictionary keyValues = NetService.DictionaryFromTXTRecordData(data);

                        if (keyValues != null && keyValues.Contains(_Key))
                        {
                            bContains = true;
                        }
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, string.Format("Can't ReadTXT {0} ", _Key) + e.ToString());
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, string.Format("Can't ReadTXT {0}, the service is not published", _Key));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return bContains;
        }
        /// <summary>
        /// Returns the value as a string, or the empty string when unpublished, when the key is
        /// absent or when decoding throws.
        /// </summary>
        public string TXTGetValue(string _Key)
        {
            string rvalue = string.Empty;
            try
            {
                if (Published)
                {
                    try
                    {
                        byte[] data = m_PublishService.TXTRecordData;
                        IDictionary keyValues = NetService.DictionaryFromTXTRecordData(data);

                        if (keyValues != null && keyValues.Contains(_Key))
                        {
                            object value = keyValues[_Key];
                            // Values stored as byte arrays are decoded as UTF-8; any other value
                            // is converted with ToString.
                            rvalue = (value is byte[]) ? Encoding.UTF8.GetString((byte[])value) : value.ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, string.Format("Can't ReadTXT {0}", _Key) + e.ToString());
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, string.Format("Can't ReadTXT {0}, the service is not published", _Key));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return rvalue;
        }
        #endregion
        #region Events and Delegates
        /// <summary>
        /// Success callback: sets Published under the lock, raises OnPublished, then logs the
        /// domain, type, name and port read from the current service.
        /// </summary>
        private void publishService_DidPublishService(NetService service)
        {
            try
            {
                lock (m_LockObject)
                {
                    m_Published = true;
                }
                // Call
                PerformOnPublished(this);

                Log.CLog.Log.AddLog(m_LogType, string.Format("Bonjour Published Service: domain({0}) type({1}) name({2}) port({3})",
                        m_PublishService.Domain, m_PublishService.Type, m_PublishService.Name, m_PublishService.Port));

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Failure callback: only logs with the exception text, so Published stays false and
        /// OnPublished is not raised.
        /// </summary>
        private void publishService_DidNotPublishService(NetService service, DNSServiceException e)
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, string.Format("Bonjour Did Not Published Service: domain({0}) type({1}) name({2}) port({3})",
                        m_PublishService.Domain, m_PublishService.Type, m_PublishService.Name, m_PublishService.Port) + e.ToString());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Unlike Unpublish, this disposes the service instead of stopping it and writes no log;
        /// Published is cleared first.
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
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// True only between the success callback and the next Publish, Unpublish or Dispose.
        /// </summary>
        public bool Published
        {
            get { return m_Published; }
        }
        /// <summary>
        /// Empty string when no service exists; otherwise the name held by the current NetService.
        /// </summary>
        public string Name
        {
            get { return (m_PublishService != null)? m_PublishService.Name : ""; }
        }

        #region Private - Members
        private event OnPublishedHandler OnPublishedInternal;


        /// <summary>
        /// Set only by the success callback and cleared by Publish, Unpublish and Dispose.
        /// </summary>
        private bool m_Published = false;
        private NetService m_PublishService = null;

        /// <summary>
        /// The current NetService, or null when none exists; a new object replaces it on every
        /// Publish that passes the Bonjour check.
        /// </summary>
        public NetService PublishService
        {
            get { return m_PublishService; }
        }
        #endregion
    }
}
