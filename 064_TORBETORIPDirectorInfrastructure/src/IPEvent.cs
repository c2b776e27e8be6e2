/*
 * A typed event wrapper that keeps its handler chain in one delegate field and lets subscribers
 * add or remove handlers under a write lock, rejecting duplicates and counting listeners.
 * RaiseEvent either runs the handlers on the caller's thread or queues them on the thread pool,
 * depending on the flag given to the constructor. With one listener, the stored delegate is called
 * directly. With more than one, a cached invocation list is rebuilt whenever a subscription change
 * has flagged it, and each handler then runs on its own, so an exception from one is logged and
 * the others still run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Windows;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class IPEvent<T, U>
    {
        private ReaderWriterLockSlim m_LokObject = new ReaderWriterLockSlim();

        private event IPEventEventHandler ePrivateEvent
        {
            // The loop retries until no other thread has replaced bc between the read and the
            // swap, so a concurrent add is never lost.
            add
            {
                IPEventEventHandler oldHandler;
                IPEventEventHandler newHandler;
                do
                {
                    oldHandler = this.bc;
                    newHandler = (IPEventEventHandler)Delegate.Combine((Delegate)oldHandler, (Delegate)value);
                } 
                while (Interlocked.CompareExchange<IPEventEventHandler>(ref this.bc, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                IPEventEventHandler oldHandler;
                IPEventEventHandler newHandler;
                do
                {
                    oldHandler = this.bc;
                    newHandler = (IPEventEventHandler)Delegate.Remove((Delegate)oldHandler, (Delegate)value);
                }
                while (Interlocked.CompareExchange<IPEventEventHandler>(ref this.bc, newHandler, oldHandler) != oldHandler);
            }
        }

        /// <summary>
        /// The combined handler chain; null means nobody is subscribed.
        /// </summary>
        private IPEventEventHandler bc;
        /// <summary>
        /// Set by every subscription change so that the next raise with several listeners rebuilds
        /// m_Delegates before using it.
        /// </summary>
        private bool m_NeedToRefreshInvokationList = true;

        public event IPEventEventHandler eEvent
        {
            add
            {
                m_LokObject.EnterWriteLock();
                try
                {
                    // Delegate equality here means same target and same method, so subscribing the
                    // same handler twice leaves both the chain and m_NbListeners unchanged, and
                    // the handler runs once per raise.
                    if (bc == null || !bc.GetInvocationList().Contains(value))
                    {
                        this.ePrivateEvent += value;
                        m_NbListeners += 1;
                        m_NeedToRefreshInvokationList = true;
                    }
                }
                finally
                {
                    m_LokObject.ExitWriteLock();
                }
            }
            remove
            {
                m_LokObject.EnterWriteLock();
                try
                {
                    if (bc != null && bc.GetInvocationList().Contains(value))
                    {
                        this.ePrivateEvent -= value;
                        m_NbListeners -= 1;
                        m_NeedToRefreshInvokationList = true;
                        // The cached list is dropped, and the flag set above makes the next
                        // multi-listener raise rebuild it from bc.
                        m_Delegates = null;
                    }
                }
                finally
                {
                    m_LokObject.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Bundles sender and data into one object, because WaitCallback takes a single argument.
        /// </summary>
        private class InternalDataIPEvent
        {
            public T m_Sender = default(T);
            public U m_Data = default(U);

            public InternalDataIPEvent(T _sender, U _data)
            {
                m_Data = _data;
                m_Sender = _sender;
            }
        }

        private bool m_Threated = false;
        private int m_NbListeners = 0;
        /// <summary>
        /// A snapshot of bc's invocation list. It is reused across raises until a subscription
        /// change flags it as stale.
        /// </summary>
        private Delegate[] m_Delegates = null;

        public IPEvent(bool _threated)
        {
            m_Threated = _threated;
        }

        public bool IsSomeoneListening()
        {
            return m_NbListeners != 0;
        }

        public void RaiseEvent(T _sender, U _data)
        {
            if (m_Threated)
            {
                // The caller returns at once. A handler exception then only reaches the log.
                ThreadPool.QueueUserWorkItem(new WaitCallback(PrivateRaiseEvent), new InternalDataIPEvent(_sender, _data));
            }
            else
            {
                PrivateRaiseEvent(new InternalDataIPEvent(_sender, _data));
            }
        }

        private void PrivateRaiseEvent(object _data)
        {
            InternalDataIPEvent eventData = _data as InternalDataIPEvent;
            if (eventData != null && bc != null)
            {
                // A single listener means the chain holds one delegate, so calling it directly
                // gives the same isolation without building a list.
                if (m_NbListeners <= 1)
                {
                    try
                    {
                        bc(eventData.m_Sender, eventData.m_Data);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Instance.AddException(ex);
                    }

                }
                else
                {
                    Delegate[] delegates = null;
                    // The upgradeable lock admits one rebuilder at a time while add and remove
                    // wait. The write lock taken inside upgrades it only to swap the cache.
                    m_LokObject.EnterUpgradeableReadLock();
                    try
                    {
                        if (m_NeedToRefreshInvokationList)
                        {
                            m_LokObject.EnterWriteLock();
                            try
                            {
                                m_NeedToRefreshInvokationList = false;
                                m_Delegates = bc != null ? bc.GetInvocationList() : new Delegate[0];
                            }
                            finally
                            {
                                m_LokObject.ExitWriteLock();
                            }
                        }
                        // The reference is copied before the lock is released, so handlers run
                        // outside the lock. Later changes replace m_Delegates rather than alter
                        // this array.
                        delegates = m_Delegates;
                    }
                    finally
                    {
                        m_LokObject.ExitUpgradeableReadLock();
                    }
                    // Each handler runs in its own try, so one failing handler is logged without
                    // stopping the rest.
                    foreach (Delegate del in delegates)
                    {
                        IPEventEventHandler handler = (IPEventEventHandler)del;
                        try
                        {
                            handler(eventData.m_Sender, eventData.m_Data);
                        }
                        catch (Exception ex)
                        {
                            LogManager.Instance.AddException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This reads bc directly, while IsSomeoneListening relies on the subscription counter.
        /// </summary>
        public bool IsSubscriber
        {
            get { return (bc != null); }
        }

        /// <param name="_sender">sender</param>
        /// <param name="_data">data sent in the event</param>
        public delegate void IPEventEventHandler(T _sender, U _data);
    }
}
