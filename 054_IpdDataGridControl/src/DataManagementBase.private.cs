/*
 * Holds the shared state of DataManagementBase and starts its two background workers. The
 * constructor creates the AVSP change queue, the user request queue, the executed-event history,
 * the data cache and the index from CreateIndex. It then starts one thread that drains the AVSP
 * queue and one that drains the user queue. Notification handlers fill the AVSP queue,
 * WorkingAVSPQueue turns accepted changes into RefreshView requests on the user queue, and
 * WorkingUserQueue carries out the reloads through the derived class.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Threading;

using CLog = Log.CLog;
using RenlaNix;
using CIpDbParamManager;
using UserManager;
using IpdDataObject;
using CAVSP;
using Metadata;

#endregion

namespace IpdDataGridControl
{
    public abstract partial class DataManagementBase : IDisposable
    {
        #region Constants

        /// <summary>
        /// Seconds an AVSP event waits before it is applied, used until ReloadRefreshDBDelay reads
        /// the configured value.
        /// </summary>
        protected static int DefaultAVSPDelay = 3;
        /// <summary>
        /// Category passed to every log call in this class.
        /// </summary>
        protected static readonly int s_LogType = 93;

        #endregion

        #region Delegate
                
        public delegate void PrimaryListElemLoadedEventHandler(object sender);

        #endregion

        #region Events

        private event PrimaryListElemLoadedEventHandler privatePrimaryListElemLoaded;
        /// <summary>
        /// Exposes the private event through explicit accessors, so only code in this class can
        /// raise it, through PerformPrimaryListElemLoaded.
        /// </summary>
        internal event PrimaryListElemLoadedEventHandler PrimaryListElemLoaded
        {
            add
            {
                privatePrimaryListElemLoaded += value;
            }
            remove
            {
                privatePrimaryListElemLoaded -= value;
            }
        }

        /// <summary>
        /// Raises PrimaryListElemLoaded synchronously on the calling thread. An exception from a
        /// subscriber is logged and stops the subscribers after it in that invocation.
        /// </summary>
        protected void PerformPrimaryListElemLoaded()
        {
            try
            {
                if (privatePrimaryListElemLoaded != null)
                {
                    privatePrimaryListElemLoaded(this);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region Member variables

        /// <summary>
        /// When false, every notification handler returns without queuing anything.
        /// </summary>
        protected bool m_AutoRefresh = true;

        internal List<PriorityQueueElement<CEventData>> m_eventExecuted;
        internal PriorityQueue<CEventData> m_eventAVSPQueue;
        internal Thread m_WorkingAVSPThread;

        internal PriorityQueue<CEventData> m_eventUserQueue;
        internal Thread m_WorkingUserThread;

        /// <summary>
        /// Count of rows evicted by WElemRefresh since the last forced collection;
        /// WorkingAVSPThread resets it to 0.
        /// </summary>
        internal int m_CountRDDisposed;

        internal object m_LockObjectList = new object();
        internal ManagedDataHashTable m_Datas;
        internal ManagedDataIndexList m_PrincipalIndex;

        protected int m_AVSPDelay = DefaultAVSPDelay;

        protected CCounter m_Counter;

        internal SQLHistory m_SQLHistoryList;
        internal int m_RequestCount;

        #endregion

        #region Constructors

        /// <summary>
        /// The queues and collections are created before the threads start, because both thread
        /// loops use them once started. CreateIndex is abstract and runs here, before the body of
        /// the derived constructor, so an override cannot rely on fields that constructor sets.
        /// </summary>
        public DataManagementBase()
        {
            try
            {
                m_eventAVSPQueue = new PriorityQueue<CEventData>();
                m_eventUserQueue = new PriorityQueue<CEventData>();
                m_eventExecuted = new List<PriorityQueueElement<CEventData>>();

                m_Datas = new ManagedDataHashTable();

                m_PrincipalIndex = CreateIndex();

                // The second argument is the maximum stack size in bytes, 10 KB for each worker.
                m_WorkingAVSPThread = new Thread(WorkingAVSPThread, 10 * 1024);
                m_WorkingAVSPThread.Start();

                m_WorkingUserThread = new Thread(WorkingUserThread, 10 * 1024);
                m_WorkingUserThread.Start();

                m_SQLHistoryList = new SQLHistory();

                m_Counter = new CCounter();

                // Runs after the threads have started, so a pass that runs before this returns
                // uses DefaultAVSPDelay.
                ReloadRefreshDBDelay();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        abstract protected void FreeDataOutWindow();

        abstract protected ManagedDataIndexList CreateIndex();
        
        /// <summary>
        /// Ticks every 500 ms with three counters. count3 runs WorkingAVSPQueue every second tick,
        /// the first time on the third tick. count2 runs FreeDataOutWindow every 60 ticks, about
        /// every 30 s. count1 is never reset and only holds back the forced collection during the
        /// first 60 ticks; after that, a collection runs on any tick where more than 20 rows have
        /// been evicted.
        /// </summary>
        private void WorkingAVSPThread()
        {
            int count1 = 0;
            int count2 = 0;
            int count3 = 0;

            try
            {
                while (true)
                {
                    try
                    {
                        if (count2 >= 60)
                        {
                            try
                            {
                                FreeDataOutWindow();
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(s_LogType, e);
                            }
                            count2 = 0;
                        }

                        if (count3 >= 2)
                        {
                            WorkingAVSPQueue();

                            count3 = 0;;
                        }
                        

                        if ((m_CountRDDisposed > 20) && (count1 >= 60))
                        {
                            GC.Collect(3);
                            GC.WaitForPendingFinalizers();
                            GC.Collect(3);

                            m_CountRDDisposed = 0;
                        }

                        ++count2;
                        ++count1;
                        ++count3;
                        
                        Thread.Sleep(500);
                    }
                    catch (ThreadAbortException)
                    {
                        // A ThreadAbortException ends the worker. Any other exception is logged
                        // and the loop goes on with the next tick.
                        return;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(s_LogType, "WorkingAVSPThread > " + e.ToString());
                    }
                }
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, "WorkingAVSPThread > " + e.ToString());
            }
        }
        
        /// <summary>
        /// Runs WorkingUserQueue and then sleeps 100 ms, in an endless loop, under the same
        /// exception rules as WorkingAVSPThread.
        /// </summary>
        private void WorkingUserThread()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        WorkingUserQueue();
                        Thread.Sleep(100);
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(s_LogType, "WorkingUserThread > " + e.ToString());
                    }
                }
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, "WorkingUserThread > " + e.ToString());
            }
        }

        #endregion
    }
}
