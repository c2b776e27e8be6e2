/*
 * Watches the network for zero-configuration services of one type and domain, keeps a list of the
 * services currently seen, and passes every change on as an event. StartListening creates a
 * NetServiceBrowser, hooks its found and removed callbacks and starts the search. Each newly found
 * service is added to the list, monitored for TXT record changes and announced through
 * eServiceFound. A removed service is unhooked, dropped and announced through eServiceRemoved.
 * StopListening, and Dispose through it, stops the browser and every monitored service and empties
 * the list. The browser, the list and the listening flag are shared between callers and library
 * callbacks, so they change under m_LockObject while events are raised outside it.
 */
using System;
using System.Collections.Generic;
using ZeroconfService;

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal class Observer : IInfraObserver, IDisposable
    {
        #region public member

        #region events
        /// <summary>
        /// Fires only when StartListening or StopListening really changes the listening state, with
        /// the observer as both sender and argument; a repeated call that changes nothing raises no
        /// event.
        /// </summary>
        public event InfraLibrary.IPEvent<IInfraObserver, IInfraObserver>.IPEventEventHandler eListeningChanged
        {
            add
            {
                m_ListeningChanged.eEvent += value;
            }
            remove
            {
                m_ListeningChanged.eEvent -= value;
            }
        }

        /// <summary>
        /// Raised once per service, when it first enters the online list; a second find for a
        /// service already listed is ignored.
        /// </summary>
        public event InfraLibrary.IPEvent<IInfraObserver, NetService>.IPEventEventHandler eServiceFound
        {
            add
            {
                m_ServiceFound.eEvent += value;
            }
            remove
            {
                m_ServiceFound.eEvent -= value;
            }
        }

        /// <summary>
        /// Raised only for a service that was in the online list, so a removal the observer never
        /// saw as found raises nothing.
        /// </summary>
        public event InfraLibrary.IPEvent<IInfraObserver, NetService>.IPEventEventHandler eServiceRemoved
        {
            add
            {
                m_ServiceRemoved.eEvent += value;
            }
            remove
            {
                m_ServiceRemoved.eEvent -= value;
            }
        }

        /// <summary>
        /// Raised when a service in the online list reports a new TXT record; updates from services
        /// no longer listed are dropped.
        /// </summary>
        public event InfraLibrary.IPEvent<IInfraObserver, NetService>.IPEventEventHandler eOnTXTUpdated
        {
            add
            {
                m_OnTXTUpdated.eEvent += value;
            }
            remove
            {
                m_OnTXTUpdated.eEvent -= value;
            }
        }


        #endregion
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
        #endregion


        #region private member
        private InfraLibrary.IPEvent<IInfraObserver, IInfraObserver> m_ListeningChanged
            = new InfraLibrary.IPEvent<IInfraObserver, IInfraObserver>(false);
        private InfraLibrary.IPEvent<IInfraObserver, NetService> m_ServiceFound
            = new InfraLibrary.IPEvent<IInfraObserver, NetService>(false);
        private InfraLibrary.IPEvent<IInfraObserver, NetService> m_ServiceRemoved
            = new InfraLibrary.IPEvent<IInfraObserver, NetService>(false);
        private InfraLibrary.IPEvent<IInfraObserver, NetService> m_OnTXTUpdated
            = new InfraLibrary.IPEvent<IInfraObserver, NetService>(false);


        private string m_LogType = "InfraZeroConfigProtocol";
        /// <summary>
        /// Exists only while listening; StopListening sets it back to null.
        /// </summary>
        private NetServiceBrowser m_Browser;
        /// <summary>
        /// Stays null until the first StartListening; afterwards it is cleared, not set to null, by
        /// StopListening, which is why the callbacks test for null.
        /// </summary>
        private List<NetService> m_ServicesOnLine;
        /// <summary>
        /// Guards the browser, the list and m_IsListening against callers and multithreaded library
        /// callbacks running at once.
        /// </summary>
        private object m_LockObject = new object();
        private string m_Domain = string.Empty;
        private string m_Type = string.Empty;
        private bool m_IsListening = false;
        #endregion

        #region consructor

        /// <summary>
        /// Only stores the search parameters; no network work starts until StartListening is
        /// called.
        /// </summary>
        public Observer(string _domain, string _type)
        {
            try
            {
                m_Domain = _domain;
                m_Type = _type;              
                m_IsListening = false;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region public methods
        public void StartListening()
        {
            bool change = false;
            try
            {
                // A null or empty type is logged as an error and nothing is started; the domain
                // may be null or empty.
                if (m_Type != null && m_Type.Length > 0)
                {
                    lock (m_LockObject)
                    {
                        // A call while already listening does nothing, so a second browser is
                        // never created over the first.
                        if (!m_IsListening)
                        {
                            m_Browser = new NetServiceBrowser();
                            // Callbacks may arrive on other threads, which is why every handler
                            // below takes m_LockObject before touching the list.
                            m_Browser.AllowMultithreadedCallbacks = true;

                            m_Browser.DidFindService += new NetServiceBrowser.ServiceFound(m_Browser_DidFindService);
                            m_Browser.DidRemoveService += new NetServiceBrowser.ServiceRemoved(m_Browser_DidRemoveService);
                            // The list is created and the flag set before the search starts, so an
                            // early callback waits on the lock and then finds the observer ready.
                            m_ServicesOnLine = new List<NetService>();

                            m_IsListening = true;
                            // A null domain is passed on as an empty string.
                            m_Browser.SearchForService(m_Type, m_Domain == null ? "" : m_Domain);
                            change = true;
                        }
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType,"Can't listeging without type!!!");
                }
                // The event is raised after the lock is released, so handlers run without holding
                // m_LockObject.
                if (change)
                {
                    m_ListeningChanged.RaiseEvent(this, this);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void StopListening()
        {
            bool change = false;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsListening)
                    {
                        // The browser is stopped first so no new finds arrive while the list is
                        // being emptied.
                        m_Browser.Stop();
                        // Removing with a new delegate works because delegates with the same
                        // target and method compare equal.
                        m_Browser.DidFindService -= new NetServiceBrowser.ServiceFound(m_Browser_DidFindService);
                        m_Browser.DidRemoveService -= new NetServiceBrowser.ServiceRemoved(m_Browser_DidRemoveService);
                        m_Browser = null;

                        // Each listed service stops monitoring and loses its TXT handler before
                        // the list is cleared, so no TXT event follows for a dropped service.
                        for (int i = 0; i < m_ServicesOnLine.Count; i++)
			            {
                            m_ServicesOnLine[i].StopMonitoring();
                            m_ServicesOnLine[i].DidUpdateTXT -= new NetService.ServiceTXTUpdated(service_DidUpdateTXT);	 
                        }
                        m_ServicesOnLine.Clear();                        
                        // Cleared last, inside the lock, so a callback waiting on the lock sees
                        // the stopped state and exits.
                        m_IsListening = false;
                        change = true;
                    }
                }

                if (change)
                {
                    m_ListeningChanged.RaiseEvent(this, this);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region private methods

        private void m_Browser_DidFindService(NetServiceBrowser _browser, NetService _service, bool _moreComing)
        {
            bool find = false;
            try
            {
                // A cheap unlocked check; the list itself is tested again under the lock.
                if (m_IsListening)
                {
                    lock (m_LockObject)
                    {
                        // Contains makes a repeated find for the same service a no-op, so it is
                        // monitored and announced once.
                        if (m_ServicesOnLine != null && !m_ServicesOnLine.Contains(_service))
                        {
                            m_ServicesOnLine.Add(_service);
                            find = true;
                            // Hooking the handler and starting monitoring here is what makes TXT
                            // changes of this service reach service_DidUpdateTXT.
                            _service.DidUpdateTXT += new NetService.ServiceTXTUpdated(service_DidUpdateTXT);
                            _service.StartMonitoring();                            
                        }
                    }
                    if (find)
                    {
                        m_ServiceFound.RaiseEvent(this, _service);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private void m_Browser_DidRemoveService(NetServiceBrowser _browser, NetService _service, bool _moreComing)
        {
            bool find = false;
            try
            {
                if (m_IsListening)
                {
                    lock (m_LockObject)
                    {
                        // Only a listed service is removed and unhooked, mirroring what
                        // DidFindService set up.
                        if (m_ServicesOnLine != null && m_ServicesOnLine.Contains(_service))
                        {
                            m_ServicesOnLine.Remove(_service);
                            _service.StopMonitoring();
                            find = true;
                            _service.DidUpdateTXT -= new NetService.ServiceTXTUpdated(service_DidUpdateTXT);

                        }
                    }
                    if (find)
                    {
                        m_ServiceRemoved.RaiseEvent(this, _service);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private void service_DidUpdateTXT(NetService _service)
        {
            try
            {
                if (m_IsListening)
                {
                    bool find = false;
                    lock (m_LockObject)
                    {
                        // Only membership is read under the lock; the event is raised after the
                        // lock is released.
                        find = m_ServicesOnLine != null && m_ServicesOnLine.Contains(_service);
                    }
                    if (find)
                    {
                        m_OnTXTUpdated.RaiseEvent(this, _service);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        /// <summary>
        /// Stops listening; on an observer that is not listening this does nothing, because
        /// StopListening checks the flag.
        /// </summary>
        public void Dispose()
        {
            try
            {
                StopListening();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
