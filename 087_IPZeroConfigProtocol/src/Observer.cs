/*
 * Watches the local network for services of one type and domain, keeps the set currently online,
 * and reports arrivals, departures and TXT record changes through events. StartListening creates a
 * NetServiceBrowser whose found and removed callbacks feed m_ServicesOnLine, and each listed
 * service is monitored so its TXT updates come back through service_DidUpdateTXT. StopListening
 * tears the browser and the monitoring down and empties the list, and Dispose simply calls it. One
 * lock object covers the listening flag, browser and list in these paths, public events are raised
 * after the lock is released, and exceptions are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using ZeroconfService;

namespace IPZeroConfigProtocol
{
    /// <summary>
    /// Browser and service callbacks may arrive on worker threads because multithreaded callbacks
    /// are enabled, so list and flag changes in the start, stop and callback paths happen under
    /// m_LockObject.
    /// </summary>
    public class Observer : IDisposable
    {
        #region Private - Variables

        /// <summary>
        /// Log category passed with every log and exception entry written by this instance.
        /// </summary>
        private int m_LogType = (int)Log.CLog.LogType.Zeroconf;
        /// <summary>
        /// Held while starting, stopping and the browser callbacks read or change m_IsListening,
        /// m_Browser and m_ServicesOnLine.
        /// </summary>
        private object m_LockObject = new object();

        /// <summary>
        /// Set once by the constructor and exposed read-only through Domain, as m_Type is through
        /// Type.
        /// </summary>
        private string m_Domain = string.Empty;
        private string m_Type = string.Empty;
        #endregion
        #region Public - Variables

        /// <summary>
        /// Listening handlers receive the observer itself and can read IsListening to learn the new
        /// state.
        /// </summary>
        public delegate void OnListeningChangedHandler(Observer _Observer);
        public delegate void OnServiceFoundHandler(NetService _Service);
        public delegate void OnServiceRemovedHandler(NetService _Service);
        public delegate void OnTXTUpdatedHandler(NetService _Service);

        /// <summary>
        /// The public event wraps a private one so that adding can be filtered; the same pattern
        /// repeats for the other three events.
        /// </summary>
        public event OnListeningChangedHandler OnListeningChanged
        {
            add
            {
                // Delegate equality compares whole invocation lists, so the add is skipped only
                // when the current list consists of exactly this handler; with other handlers
                // attached, a repeated handler is added again.
                if (OnListeningChangedInternal != value)
                    OnListeningChangedInternal += value;
            }
            remove
            {
                OnListeningChangedInternal -= value;
            }
        }
        /// <summary>
        /// Called by StartListening and StopListening only when the flag actually changed, after
        /// the lock is released.
        /// </summary>
        internal void PerformOnListeningChanged(Observer _Observer)
        {
            try
            {
                // Handlers run on the caller's thread; if one throws, the exception is logged here
                // and handlers later in the invocation list are not called.
                if (OnListeningChangedInternal != null)
                    OnListeningChangedInternal(_Observer);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public event OnServiceFoundHandler OnServiceFound
        {
            add
            {
                if (OnServiceFoundInternal != value)
                    OnServiceFoundInternal += value;
            }
            remove
            {
                OnServiceFoundInternal -= value;
            }
        }
        internal void PerformOnServiceFound(NetService _Service)
        {
            try
            {
                if (OnServiceFoundInternal != null)
                    OnServiceFoundInternal(_Service);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public event OnServiceRemovedHandler OnServiceRemoved
        {
            add
            {
                if (OnServiceRemovedInternal != value)
                    OnServiceRemovedInternal += value;
            }
            remove
            {
                OnServiceRemovedInternal -= value;
            }
        }
        internal void PerformOnServiceRemoved(NetService _Service)
        {
            try
            {
                if (OnServiceRemovedInternal != null)
                    OnServiceRemovedInternal(_Service);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        public event OnTXTUpdatedHandler OnTXTUpdated
        {
            add
            {
                if (OnTXTUpdatedInternal != value)
                    OnTXTUpdatedInternal += value;
            }
            remove
            {
                OnTXTUpdatedInternal -= value;
            }
        }
        internal void PerformOnTXTUpdated(NetService _Service)
        {
            try
            {
                 if (OnTXTUpdatedInternal != null)
                     OnTXTUpdatedInternal(_Service);
               
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Public - Methods and Properties

        /// <summary>
        /// Only stores the domain and type; no network activity starts until StartListening.
        /// </summary>
        public Observer(string _Domain, string _Type)
        {
            try
            {
                m_Domain = _Domain;
                m_Type = _Type;

                m_IsListening = false;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public string Domain
        {
            get { return m_Domain; }
        }
        public string Type
        {
            get { return m_Type; }
        }
        public bool IsListening
        {
            get { return m_IsListening; }
        }

        public void StartListening()
        {
            bool bStartListening = false;
            try
            {
                // A null or empty type is refused with an error log and no event, leaving the
                // observer not listening.
                if (m_Type != null && m_Type.Length > 0)
                {
                    lock (m_LockObject)
                    {

                        // Calling StartListening while already listening does nothing and raises
                        // no event.
                        if (m_IsListening == false)
                        {
                            // Create Browser
                            m_Browser = new NetServiceBrowser();

                            // Lets the browser callbacks run on worker threads, which is why the
                            // handlers below take m_LockObject.
                            m_Browser.AllowMultithreadedCallbacks = true;
                            m_Browser.DidFindService += new NetServiceBrowser.ServiceFound(m_Browser_DidFindService);
                            m_Browser.DidRemoveService += new NetServiceBrowser.ServiceRemoved(m_Browser_DidRemoveService);

                            // A null domain is searched as the empty string.
                            m_Browser.SearchForService(m_Type, (m_Domain != null)? m_Domain : "");

                            // Get Array of services
                            m_ServicesOnLine = new List<NetService>();


                            // Set inside the lock after the list exists, so a callback that sees
                            // the flag and then takes the lock finds a list to update.
                            m_IsListening = true;

                            bStartListening = true;
                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "Can't listeging without type!!!");
                }

                // Raised after the lock is released, so handlers do not run while other threads
                // are blocked on m_LockObject.
                if (bStartListening == true)
                    PerformOnListeningChanged(this);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reverses StartListening: detaches and stops the browser, stops monitoring every listed
        /// service and empties the list; when not listening it does nothing and raises no event.
        /// </summary>
        public void StopListening()
        {
            bool bStopListening = false;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsListening == true)
                    {
                        // Removing with a new delegate works because delegates built from the same
                        // method and target compare equal.
                        m_Browser.DidFindService -= new NetServiceBrowser.ServiceFound(m_Browser_DidFindService);
                        m_Browser.DidRemoveService -= new NetServiceBrowser.ServiceRemoved(m_Browser_DidRemoveService);
                        m_Browser.Stop();
                        m_Browser = null;


                        // Each listed service was subscribed and set monitoring in
                        // m_Browser_DidFindService, so both are undone here before the list is
                        // cleared.
                        for (int i = 0; i < m_ServicesOnLine.Count; i++)
                        {
                            m_ServicesOnLine[i].StopMonitoring();
                            m_ServicesOnLine[i].DidUpdateTXT -= new NetService.ServiceTXTUpdated(service_DidUpdateTXT);
                        }

                        // The list is emptied rather than dropped; the next StartListening
                        // replaces it with a new one.
                        m_ServicesOnLine.Clear();

                        m_IsListening = false;

                        bStopListening = true;
                    }
                }

                if (bStopListening == true)
                    PerformOnListeningChanged(this);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
        #region Events and Delegates

        /// <summary>
        /// Adds a newly reported service to the online list, subscribes to its TXT updates and
        /// starts monitoring it, then raises OnServiceFound outside the lock; _MoreComing is not
        /// used, so each service is reported as it arrives.
        /// </summary>
        private void m_Browser_DidFindService(NetServiceBrowser _Browser, NetService _Service, bool _MoreComing)
        {
            bool bFound = false;
            try
            {
                if (m_IsListening)
                {
                    lock (m_LockObject)
                    {
                        if (m_ServicesOnLine != null)
                        {
                            
                            // A service already in the list, as judged by List.Contains, is
                            // neither monitored twice nor reported again.
                            if (m_ServicesOnLine.Contains(_Service) == false)
                            {
                                m_ServicesOnLine.Add(_Service);
                                bFound = true;

                                _Service.DidUpdateTXT += new NetService.ServiceTXTUpdated(service_DidUpdateTXT);
                                _Service.StartMonitoring();
                            }
                        }
                    }

                    if (bFound)
                        PerformOnServiceFound(_Service);
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Counterpart of the found handler: only services currently listed are removed,
        /// unmonitored and unsubscribed, and OnServiceRemoved fires once for each such removal.
        /// </summary>
        private void m_Browser_DidRemoveService(NetServiceBrowser _Bbrowser, NetService _Service, bool _MoreComing)
        {
            bool bRemove = false;
            try
            {
                if (m_IsListening)
                {
                    lock (m_LockObject)
                    {
                        if (m_ServicesOnLine != null)
                        {
                            if (m_ServicesOnLine.Contains(_Service) == true)
                            {
                                m_ServicesOnLine.Remove(_Service);
                                _Service.StopMonitoring();
                                bRemove = true;

                                _Service.DidUpdateTXT -= new NetService.ServiceTXTUpdated(service_DidUpdateTXT);
                            }
                        }
                    }

                    if (bRemove)
                        PerformOnServiceRemoved(_Service);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// TXT updates are forwarded only for services still listed while listening; the check runs
        /// under the lock and the event is raised after it is released.
        /// </summary>
        private void service_DidUpdateTXT(ZeroconfService.NetService _Service)
        {
            try
            {
                bool bKnown;
                lock (m_LockObject)
                {
                    bKnown = m_IsListening && m_ServicesOnLine != null && m_ServicesOnLine.Contains(_Service);
                }
                if (bKnown)
                {
                    PerformOnTXTUpdated(_Service);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposal only stops listening, so StartListening can be called again afterwards.
        /// </summary>
        public void Dispose()
        {
            try
            {
                StopListening();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Private - Members

        /// <summary>
        /// Backing events for the public events above; the Perform methods invoke them.
        /// </summary>
        private event OnListeningChangedHandler OnListeningChangedInternal;

        private event OnServiceFoundHandler OnServiceFoundInternal;

        private event OnServiceRemovedHandler OnServiceRemovedInternal;

        private event OnTXTUpdatedHandler OnTXTUpdatedInternal;

        /// <summary>
        /// Non-null only between a StartListening that created a browser and the next
        /// StopListening.
        /// </summary>
        private NetServiceBrowser m_Browser = null;

        /// <summary>
        /// Services found and not yet removed during the current listening session; null before the
        /// first StartListening.
        /// </summary>
        private List<NetService> m_ServicesOnLine = null;

        private bool m_IsListening = false;
        #endregion
    }
}
