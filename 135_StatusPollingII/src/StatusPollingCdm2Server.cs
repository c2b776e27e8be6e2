/*
 * Polls registered CDM2 sources on each call to DoSendRequest and broadcasts their encoder and
 * server status to clients through the CAVSP notification interface, while reporting its own
 * counters to the monitoring manager. AddCdm2 and RemoveCdm2 maintain a locked list of source IDs
 * with status delegates. Each DoSendRequest copies that list into m_CommandToSend, advances
 * divider counters, and on cycles where a counter is zero invokes the delegates and broadcasts the
 * results. The dividers are read once from the database parameters. The constructor registers with
 * MonitorManager and Dispose unregisters, so the two should be paired.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IpdDataObject;
using CAVSP;
using CIpDbParamManager;
using MonitoringManager;

namespace StatusPollingII
{
    public class StatusPollingCdm2Server : IMonitorable
    {
        /// <summary>
        /// Log category for every exception logged by this class.
        /// </summary>
        int m_LogType = 31;
        private List<Cdm2ToPool> m_ListCdm2ToPool;
        private CAVSP.CAVSP m_Avsp;
        /// <summary>
        /// Running totals of broadcasts sent; they are only ever incremented and are shown in the
        /// monitoring list.
        /// </summary>
        private uint m_CounterSendCdm2ServerStatus;
        private uint m_CounterSendCdm2EncoderStatus;
        /// <summary>
        /// Frequency dividers: a kind of status is broadcast once every N calls to DoSendRequest.
        /// They stay 0, meaning a broadcast on every call, until DoSendRequest loads them from the
        /// database parameters.
        /// </summary>
        private byte m_MultiplicatorCdm2ServerStatus;
        private byte m_MultiplicatorCdm2EncoderStatus;
        private byte m_MultiplicatorInfoDB;
        /// <summary>
        /// Cycle positions for each divider; a zero in the encoder or server counter is what
        /// triggers that broadcast in the current cycle.
        /// </summary>
        private byte m_CounterInfoDB;
        private byte m_CounterCdm2ServerStatus;
        private byte m_CounterCdm2EncoderStatus;
        /// <summary>
        /// Incremented once per DoSendRequest call and displayed as "Thread Status" in monitoring.
        /// </summary>
        private int m_CounterThread;
        /// <summary>
        /// Set before the parameter read is attempted, so the read happens at most once even if it
        /// throws.
        /// </summary>
        private bool m_ParameterInitialize;
        /// <summary>
        /// Per-cycle snapshot of m_ListCdm2ToPool, rebuilt on every DoSendRequest call.
        /// </summary>
        private ArrayList m_CommandToSend;

        /// <summary>
        /// Per-source callbacks that produce the current status to broadcast; a null delegate means
        /// that kind of status is skipped for the source.
        /// </summary>
        public delegate Cdm2EncoderStatus GetCdm2EncoderStatusDelegate();
        public delegate Cdm2ServerStatus GetCdm2ServerStatusDelegate();

        public List<Cdm2ToPool> ListCdm2ToPool
        {
            get { return m_ListCdm2ToPool; }
        }

        public uint CounterSendCdm2ServerStatus
        {
            get { return m_CounterSendCdm2ServerStatus; }
        }

        public uint CounterSendCdm2EncoderStatus
        {
            get { return m_CounterSendCdm2EncoderStatus; }
        }

        public byte MultiplicatorCdm2ServerStatus
        {
            get { return m_MultiplicatorCdm2ServerStatus; }
        }

        public byte MultiplicatorCdm2EncoderStatus
        {
            get { return m_MultiplicatorCdm2EncoderStatus; }
        }

        public byte MultiplicatorInfoDB
        {
            get  {  return m_MultiplicatorInfoDB;   }
        }

		 

        public StatusPollingCdm2Server(CAVSP.CAVSP _Avsp)
        {
            try
            {
                m_Avsp = _Avsp;
                m_CommandToSend = new ArrayList();
                m_ListCdm2ToPool = new List<Cdm2ToPool>();
                // Registration makes GetData and GetName reachable by the monitoring manager; if
                // it throws, the failure is logged and the object stays unregistered.
                MonitorManager.Instance.RegisterMe(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only unregisters from MonitorManager; the source list and the CAVSP reference are left
        /// untouched.
        /// </summary>
        public void Dispose(bool disposing)
        {
            try
            {
                 
                try { MonitorManager.Instance.UnRegisterMe(this); }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void AddCdm2(int _SourceItemID, GetCdm2EncoderStatusDelegate _returnEncoderStatus, GetCdm2ServerStatusDelegate _returnServerStatus)
        {
            try
            {
                // There is no duplicate check, so adding the same source ID twice creates two
                // entries and both are polled each cycle.
                lock (m_ListCdm2ToPool)
                    m_ListCdm2ToPool.Add(new Cdm2ToPool(_SourceItemID, _returnEncoderStatus, _returnServerStatus));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void RemoveCdm2(int _SourceItemID)
        {
            try
            {
                lock (m_ListCdm2ToPool)
                for (int Index = 0; Index < m_ListCdm2ToPool.Count; Index++)
                {
                    // Only the first entry with a matching ID is removed, and the break ends the
                    // loop right after the list is modified.
                    if (m_ListCdm2ToPool[Index].SourceItemID == _SourceItemID)
                    {
                        m_ListCdm2ToPool.RemoveAt(Index);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DoSendRequest()
        {
            try
            {
                //pour le monitoring
                m_CounterThread++;
                
                int i, j;
                  
                // The snapshot is rebuilt from scratch each cycle, so sources removed since the
                // last call are no longer polled.
                lock (m_CommandToSend)
                {
                    //vidange la liste contenant le status à envoyer à l'interface client
                    m_CommandToSend.Clear();
                    m_CommandToSend.TrimToSize();   // on libère la mémoire qui n'est plus utile.
                }
                lock (m_ListCdm2ToPool)
                {
                    // Copying the ID and delegates lets the broadcast loop below invoke them after
                    // this lock is released, so AddCdm2, RemoveCdm2 and GetData are not held up by
                    // slow status delegates.
                    foreach (Cdm2ToPool CommandToPool in m_ListCdm2ToPool)
                    {
                        // Add returns the new element's index, which is used to fill the fresh
                        // Cdm2CommandToSend in place.
                        j = m_CommandToSend.Add(new Cdm2CommandToSend());
                        ((Cdm2CommandToSend)m_CommandToSend[j]).SourceItemID = CommandToPool.SourceItemID;
                        ((Cdm2CommandToSend)m_CommandToSend[j]).GetCdm2EncoderStatus = CommandToPool.GetCdm2EncoderStatus;
                        ((Cdm2CommandToSend)m_CommandToSend[j]).GetCdm2ServerStatus = CommandToPool.GetCdm2ServerStatus;
                    }

                }
                //multiplicateur pour atteindre la frequence voulue pour les info encoder
                if (m_CounterCdm2EncoderStatus < m_MultiplicatorCdm2EncoderStatus - 1)
                    m_CounterCdm2EncoderStatus++;
                else
                    m_CounterCdm2EncoderStatus = 0;

                //multiplicateur pour atteindre la frequence voulue pour les info server
                if (m_CounterCdm2ServerStatus < m_MultiplicatorCdm2ServerStatus - 1)
                    m_CounterCdm2ServerStatus++;
                else
                    m_CounterCdm2ServerStatus = 0;

                 //multiplicateur pour atteindre la frequence voulue pour la mise a jour de la table Infodb
                if (m_CounterInfoDB < m_MultiplicatorInfoDB)
                    m_CounterInfoDB++;
                else
                {
                    // Reached when m_CounterInfoDB equals m_MultiplicatorInfoDB, which happens
                    // every N+1 calls. On the first call the divider is 0, so the parameters are
                    // read at once; after that this branch only resets the counter.
                    if (!m_ParameterInitialize)
                    {
                        m_ParameterInitialize = true;
                        // A failed read is ignored and, because the flag is already set, never
                        // retried; the dividers keep whatever values were assigned before the
                        // failure.
                        try
                        {
                            //initializ the multiplicator
                            var DbParameter = CIpDbParamManager.CIpDbParamManager.DbParamManager;
                            m_MultiplicatorInfoDB = DbParameter.IpDbParameter.MultiplicatorInfoDB;
                            m_MultiplicatorCdm2EncoderStatus = DbParameter.IpDbParameter.MultiplicatorCdm2EncoderStatus;
                            m_MultiplicatorCdm2ServerStatus = DbParameter.IpDbParameter.MultiplicatorCdm2ServerStatus;
                        }
                        catch
                        { }
                    }
                    m_CounterInfoDB = 0;
                }
                                
                // The counters were advanced above, so a broadcast happens on the call where a
                // counter has just wrapped to 0. With a divider of 3 the counter goes 1, 2, 0 over
                // three calls and broadcasts on the third. With a divider of 0 or 1 the comparison
                // is never true, the counter stays 0 and every call broadcasts.
                for (i = 0; i < m_CommandToSend.Count; i++)
                {
                    if (m_CounterCdm2EncoderStatus == 0)
                    {
                        if (((Cdm2CommandToSend)m_CommandToSend[i]).GetCdm2EncoderStatus != null)
                        {
                            // The delegate runs here on the calling thread, and its result goes to
                            // the client broadcast with the source ID. An exception from it or
                            // from the broadcast ends the cycle for the remaining sources and is
                            // logged below.
                            m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetCdm2EncoderStatus(((Cdm2CommandToSend)m_CommandToSend[i]).SourceItemID, ((Cdm2CommandToSend)m_CommandToSend[i]).GetCdm2EncoderStatus());

                            // Counts one per source per broadcast, not one per cycle.
                            m_CounterSendCdm2EncoderStatus++;
                        }
                    }
                    if (m_CounterCdm2ServerStatus == 0)
                    {
                        if (((Cdm2CommandToSend)m_CommandToSend[i]).GetCdm2ServerStatus != null)
                        {
                            m_Avsp.IpClientGetDataNotify.BroadCastNotifyCdm2ServerStatus(((Cdm2CommandToSend)m_CommandToSend[i]).SourceItemID, ((Cdm2CommandToSend)m_CommandToSend[i]).GetCdm2ServerStatus());
                            
                            m_CounterSendCdm2ServerStatus++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region IMonitorable Members
        /// <summary>
        /// No monitoring commands are handled; every command is ignored.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            //aucune commande
        }

        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            bool Flag = true;
            try
            {
                _Grid.AddValue("Thread Status", m_CounterThread.ToString());
                 
                // The "Received" column shows the current cycle counters; the "Config" row holds
                // the encoder figures and the "Recorder" row the server figures.
                List lstCommand = new List(0, "Received Commands");
                lstCommand.AddColumn("Type");
                lstCommand.AddColumn("Multiplicator");
                lstCommand.AddColumn("Send");
                lstCommand.AddColumn("Received");
                lstCommand.AddRow(System.Drawing.Color.White, "Config", MultiplicatorCdm2EncoderStatus.ToString(), m_CounterSendCdm2EncoderStatus.ToString(), m_CounterCdm2EncoderStatus.ToString());
                lstCommand.AddRow(System.Drawing.Color.LightGray, "Recorder", MultiplicatorCdm2ServerStatus.ToString(), m_CounterSendCdm2ServerStatus.ToString(), m_CounterCdm2ServerStatus.ToString()); 
                _List.AddList(lstCommand);

                List lst = new List(0, "Configuration");
                lst.AddColumn("SourceItemID");
                lock (m_ListCdm2ToPool)
                foreach (Cdm2ToPool Cdm2Server in m_ListCdm2ToPool)
                {
                    // This is an assignment, not a comparison: Flag toggles before each row, and
                    // since it starts true the first row is LightGray, the second White, and so
                    // on.
                    if (Flag = !Flag)
                        lst.AddRow(System.Drawing.Color.White, Cdm2Server.SourceItemID.ToString());
                    else
                        lst.AddRow(System.Drawing.Color.LightGray, Cdm2Server.SourceItemID.ToString());
                }
                _List.AddList(lst);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Name under which this component is listed by the monitoring manager.
        /// </summary>
        public string GetName()
        {
            return "StatusPollingCdm2Server";
        }
        #endregion
    }

    #region Monitoring Definition
    /// <summary>
    /// Registration entry that AddCdm2 stores in m_ListCdm2ToPool: a source ID and the two
    /// delegates that produce its statuses.
    /// </summary>
    [Serializable]
    public class Cdm2ToPool
    {
        public int SourceItemID;
        public StatusPollingCdm2Server.GetCdm2EncoderStatusDelegate GetCdm2EncoderStatus;
        public StatusPollingCdm2Server.GetCdm2ServerStatusDelegate GetCdm2ServerStatus;


        public Cdm2ToPool(int _SourceItemID, StatusPollingCdm2Server.GetCdm2EncoderStatusDelegate _returnEncoderStatus, StatusPollingCdm2Server.GetCdm2ServerStatusDelegate _returnServerStatus)
        {
            SourceItemID = _SourceItemID;
            GetCdm2EncoderStatus = _returnEncoderStatus;
            GetCdm2ServerStatus = _returnServerStatus;
        }
    }

    /// <summary>
    /// Per-cycle copy of a Cdm2ToPool entry built by DoSendRequest; the defaults set in the
    /// constructor are overwritten there right away.
    /// </summary>
    [Serializable]
    class Cdm2CommandToSend
    {
        int m_LogType = 31;
        public int SourceItemID;
        public StatusPollingCdm2Server.GetCdm2EncoderStatusDelegate GetCdm2EncoderStatus;
        public StatusPollingCdm2Server.GetCdm2ServerStatusDelegate GetCdm2ServerStatus;

        public Cdm2CommandToSend()
        {
            try
            {
                SourceItemID = 0;
                GetCdm2EncoderStatus = null;
                GetCdm2ServerStatus = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
    #endregion
}
