using System;
using System.Drawing;
using CAVSP;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using IpdDataObject;
using IpdDataObject.Classes;
using MonitoringManager;
using CLog = Log.CLog.Log;

namespace StatusPollingII
{
    /// <summary>
    /// This class keep an eye on the system
    /// </summary>
    public class StatusPollingOCServer : IMonitorable
    {
        // The logger type that we'll use for this class
        private int m_LogType = 31;

        /// <summary>
        /// This is the collection of Cydaria recorders whose status is requested.
        /// It is copied into the command queue for each Request cycle.
        /// </summary>
        private List<OCToPool> m_ListOCToPool;

        private CAVSP.CAVSP m_Avsp;

        /// <summary>Synchronized collection</summary>
        private ArrayList m_CommandToSend;

        /// <summary>How many times GetStatus to CydaRiaRecorder has been sent</summary>
        private uint m_CounterSendOCRecStatus;

        /// <summary>The interval between calls to GetCydaRiaRecorderStatus</summary>
        private byte m_MultiplicatorOCRecStatus;

        /// <summary>The interval between calls to GetInfoDB</summary>
        private byte m_MultiplicatorInfoDB;

        /// Counter between calls to GetInfoDB
        private byte m_CounterInfoDB;

        /// <summary>Counter between calls to GetCydaRiaRecorderStatus</summary>
        private byte m_CounterOCRecStatus;

        /// <summary>How hany times the thread has been call.
        /// This is used to monitor the thread execution</summary>
        private int m_CounterThread;

        private bool m_ParameterInitialize;

        /// <summary>Delegate returning the CydaRia recorder status.</summary>
        public delegate CydaRiaRecStatus GetCydaRiaRecStatusDelegate();

        /// <summary>
        /// Any failure here is only logged. The instance is then left partly built, and if the
        /// failure comes before registration it is never registered with the monitor.
        /// </summary>
        public StatusPollingOCServer(CAVSP.CAVSP _Avsp)
        {
            try
            {
                m_Avsp                   = _Avsp;
                m_CommandToSend          = new ArrayList();
                m_ListOCToPool = new List<OCToPool>();

                // Register this instance as a Monitorable
                MonitorManager.Instance.RegisterMe(this);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unregisters this instance from the monitoring.
        /// </summary>
        /// <param name="disposing">dispose of resources</param>
        public void Dispose(bool disposing)
        {
            try
            {
                try
                {

                    // UnRegister me
                    MonitorManager.Instance.UnRegisterMe(this);
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>Method to set CydaRia rec status delegate.\n</summary>
        public void AddOC(int _SourceItemID, GetCydaRiaRecStatusDelegate _returnCydaRiaRecStatus)
        {
            try
            {
                // Duplicate source item IDs are not checked, so the same ID can be added more than
                // once.
                lock (m_ListOCToPool)
                {
                    m_ListOCToPool.Add(new OCToPool(_SourceItemID, _returnCydaRiaRecStatus));
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>Method to remove CydaRia rec status delegate.\n</summary>
        public void RemoveOC(int _SourceItemID)
        {
            try
            {
                // Only the first entry with a matching ID is removed. An ID that is not found
                // leaves the list unchanged.
                lock (m_ListOCToPool)
                {
                    for(int i = 0; i < m_ListOCToPool.Count; i++)
                    {
                        if(m_ListOCToPool[i].SourceItemID == _SourceItemID)
                        {
                            m_ListOCToPool.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>Method called by thread.</summary>
        public void DoSendRequest()
        {
            try
            {
                // Monitoring Thread execution by incrementing a counter
                m_CounterThread++;

                // Flush existing queue
                lock (m_CommandToSend)
                {
                    m_CommandToSend.Clear();
                    m_CommandToSend.TrimToSize();
                }

                lock (m_ListOCToPool)
                {
                    int index;
                    foreach (OCToPool item in m_ListOCToPool)
                    {
                        index = m_CommandToSend.Add(new OCCommandToSend());

                        ((OCCommandToSend)m_CommandToSend[index]).SourceItemID = item.SourceItemID;
                        ((OCCommandToSend)m_CommandToSend[index]).GetOCRecorderStatus = item.GetOCRecorderStatus;
                    }
                }

                // Do we need to call recorder status?
                if (m_CounterOCRecStatus < m_MultiplicatorOCRecStatus - 1)
                {
                    m_CounterOCRecStatus++;
                }
                else
                {
                    // Set counter
                    m_CounterOCRecStatus = 0;
                }

                // Do we need to call Info DB
                if (m_CounterInfoDB < m_MultiplicatorInfoDB)
                {
                    m_CounterInfoDB++;
                }
                else
                {
                    // get values from database
                    if (!m_ParameterInitialize)
                    {
                        m_ParameterInitialize = true;

                        try
                        {
                            // InfoDB is assigned first. If it succeeds and the next line throws,
                            // only InfoDB is updated.
                            m_MultiplicatorInfoDB = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.
                                MultiplicatorInfoDB;

                            m_MultiplicatorOCRecStatus = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.
                                MultiplicatorCydaRiaRec;
                        }
                        catch
                        {
                        }
                    }

                    // Set counter
                    m_CounterInfoDB = 0;
                }


                // Commands are sent only when the recorder status counter has just wrapped to
                // zero, and then one status is sent for every queued recorder that has a delegate.
                // Entries whose delegate is null are skipped and not counted.
                for (int i = 0; i < m_CommandToSend.Count; i++)
                {
                    if (m_CounterOCRecStatus == 0)
                    {
                        // Send command ?
                        if (((OCCommandToSend)m_CommandToSend[i]).GetOCRecorderStatus != null)
                        {
                            // We received status from CydaRia.  Pass it along to registered subscribers.
                            m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetOCRecStatus(((OCCommandToSend)m_CommandToSend[i]).SourceItemID,
                                ((OCCommandToSend)m_CommandToSend[i]).GetOCRecorderStatus());

                            // This counter is a uint and wraps to 0 after its maximum value.
                            m_CounterSendOCRecStatus++;
                        }
                    }

                                        
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        #region IMonitorable Members

        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
        }
    
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            bool myShadeStripes = true;
            try
            {
                _Grid.AddValue("Thread Status", m_CounterThread.ToString());

                // List Timing Stats
                List listTimingStat = new List(0, "Received Commands");
                listTimingStat.AddColumn("Type");
                listTimingStat.AddColumn("Multiplicator");
                listTimingStat.AddColumn("Send");
                listTimingStat.AddColumn("Received");

                // The "Received" column shows the current position of the recorder status cycle,
                // not a count of received replies.
                listTimingStat.AddRow(Color.White, "Config", m_MultiplicatorOCRecStatus.ToString(),
                    m_CounterSendOCRecStatus.ToString(),
                    m_CounterOCRecStatus.ToString());


                _List.AddList(listTimingStat);

                // List Configuration
                List listConfig = new List(0, "Configuration");
                listConfig.AddColumn("SourceItemID");

                // This loop reads the live list under its lock.
                lock (m_ListOCToPool)
                {
                    foreach (OCToPool item in m_ListOCToPool)
                    {
                        // The stripe flag is toggled before it is tested, so the first row is drawn
                        // LightGray and the rows after it alternate with White.
                        myShadeStripes = !myShadeStripes;
                        if (myShadeStripes)
                        {
                            listConfig.AddRow(Color.White, item.SourceItemID.ToString());
                        }
                        else
                        {
                            listConfig.AddRow(Color.LightGray, item.SourceItemID.ToString());
                        }
                    }
                }

                _List.AddList(listConfig);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        public String GetName()
        {
            return "StatusPollingOCServer";
        }

        #endregion
    }

    #region Serializable Objects
    /// <summary>
    /// This is a class holding a recorder to poll, to be used by the StatusPolling thread.
    /// </summary>
    [Serializable]
    public class OCToPool
    {
        // Construction
        public OCToPool(int _SourceItemID, StatusPollingOCServer.GetCydaRiaRecStatusDelegate _returnOCStatus)
        {
            SourceItemID             = _SourceItemID;
            GetOCRecorderStatus      = _returnOCStatus;
        }

        // Fields
        public int SourceItemID;

        /// <summary>Method pointers used to reference the methods used to call for status.
        /// This allows us to call generically.</summary>
        public StatusPollingOCServer.GetCydaRiaRecStatusDelegate GetOCRecorderStatus;
    }

    #endregion

    /// <summary>
    /// This is a class used as an object in a 'Collection', to be used by the StatusPolling thread.
    /// </summary>
    [Serializable]
    class OCCommandToSend
    {
        #region Variables
        private int m_LogType = 31;
        #endregion

        // Construction
        public OCCommandToSend()
        {
            try
            {
                SourceItemID = 0;
                // A null delegate marks an entry that DoSendRequest will skip.
                GetOCRecorderStatus = null;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        // Fields
        public int SourceItemID;
        public StatusPollingOCServer.GetCydaRiaRecStatusDelegate GetOCRecorderStatus;
    }
}
