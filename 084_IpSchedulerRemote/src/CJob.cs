/*
 * Defines the shared base for scheduled jobs that run on their own worker thread and record each
 * run in the Job table. The constructor turns the period unit and value into a first sleep time. A
 * derived class's Start opens the database wrapper and starts the thread, and the worker calls
 * UpdateLastExec after every pass. UpdateLastExec stamps LastExec, moves NextExec forward by whole
 * periods until it is no longer behind LastExec, and stores the gap as the next sleep. Stop and
 * Dispose end the thread through the shared m_StopThread flag and destroy the database wrapper.
 */
using System;
using System.Data.SqlClient;
using System.Threading;

using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = Log.CLog;

namespace IpSchedulerRemote
{
    using RenlaNix = RenlaNix.CUtilities.CUtil;
    using CIpRemoteDb = CIpRemoteDb.CIpRemoteDb;
    /// <summary>
    /// All different JOBs inherits this abstract class    
    /// </summary>
    [Serializable()]
    public abstract class CJob : IJob
    {
        /// <summary>
        /// Database wrapper opened by a derived Start and destroyed by Stop, Dispose or the
        /// worker's own exit; while it is null, UpdateLastExec does nothing.
        /// </summary>
        protected CIpRemoteDb m_IpRemoteDb;

        protected Thread m_Thread;
        /// <summary>
        /// True whenever no worker should be running; Start clears it, Stop sets it, and the worker
        /// loop reads it to decide when to leave.
        /// </summary>
        protected bool m_StopThread;
        protected bool m_IsPermanent;

        protected string m_PeriodUnit; //millisecond second minute hour day
        protected int m_PeriodValue;
        /// <summary>
        /// Milliseconds the worker sleeps between passes; the constructor gives it a first value
        /// and each UpdateLastExec replaces it with the time left until NextExec.
        /// </summary>
        protected Int32 m_SleepTime; // milliseconds
        /// <summary>
        /// Set by the worker when a pass hits a failure; UpdateLastExec writes it to the Error
        /// column of the Job row.
        /// </summary>
        protected bool m_TerminateWithError;

        protected CIpScheduler m_parent;
        protected int m_JobID;

        protected string m_Message;

        /// <summary>
        /// Class number passed to every log call; a derived constructor may overwrite it, but
        /// logging done inside this constructor still uses this value.
        /// </summary>
        protected int DEBUG_CLASS_ID = 48;

        public CJob(CIpScheduler _parent, int _JobID, bool _IsPermanent, string _PeriodUnit, int _PeriodValue)
        {
            try
            {
                m_Message = string.Empty;
                m_parent = _parent;
                m_JobID = _JobID;
                m_IsPermanent = _IsPermanent;
                m_PeriodUnit = _PeriodUnit;
                m_PeriodValue = _PeriodValue;

                m_IpRemoteDb = null;
                m_Thread = null;
                m_StopThread = true;

                // Example: unit "second" with value 5 gives 5000 ms. "hour", "day" and any other
                // unit give 0 here, so the first sleep is 0 until UpdateLastExec computes a real
                // one.
                if (m_PeriodUnit == "millisecond")
                {
                    m_SleepTime = m_PeriodValue;
                }
                else if (m_PeriodUnit == "second")
                {
                    m_SleepTime = m_PeriodValue * 1000;
                }
                else if (m_PeriodUnit == "minute")
                {
                    m_SleepTime = m_PeriodValue * 60000;
                }
                else
                {
                    m_SleepTime = 0;
                }

            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
        }


        /// <summary>
        /// Stamps LastExec with the database clock, reads back LastExec and NextExec, and advances
        /// NextExec in steps of one period until it is not earlier than LastExec. It then sets
        /// m_SleepTime to the gap and saves NextExec, the parent's machine ID and the error flag.
        /// Each failure is logged and does not propagate, so the worker loop keeps running.
        /// </summary>
        protected virtual void UpdateLastExec()
        {
            SqlDataReader _DataReader = null;
            string strQuery;

            Int32 invalidKey;

            try
            {
                if(m_IpRemoteDb != null)
                {

                    strQuery = "UPDATE Job SET LastExec=GetDate() WHERE ID=" + JobID;
                    DateTime lastExec = DateTime.MinValue;
                    DateTime nextExec = DateTime.MinValue;
                    
                    if (m_IpRemoteDb.Update(out invalidKey, strQuery,0) == TorvoLinReturnCode.General.Default.OK)
                    {
                        strQuery = "SELECT LastExec, NextExec FROM Job WHERE ID=" + JobID;

                        if (m_IpRemoteDb.Select(ref _DataReader, strQuery, 0) == TorvoLinReturnCode.General.Default.OK)
                        {

                            if (_DataReader.Read())
                            {
                                lastExec = _DataReader.GetDateTime(0);
                                nextExec = _DataReader.GetDateTime(1);
                            }
                            _DataReader.Close();
                            _DataReader = null;
                        }
                        else
                        {
                            CLog.Log.AddError(DEBUG_CLASS_ID, "Fail to retreive LastExec, NextExec " + strQuery);
                        }

                    }
                    else
                    {
                        CLog.Log.AddError(DEBUG_CLASS_ID, "Fail to update LastExec " + strQuery);
                    }


                    // Both dates stay at MinValue unless the row was read, so a failed update or
                    // select leaves both NextExec and m_SleepTime unchanged.
                    if (lastExec != DateTime.MinValue && nextExec != DateTime.MinValue)
                    {
                        double tmpsSleeptime = double.MaxValue;

                        if (m_PeriodUnit == "millisecond")
                        {
                            tmpsSleeptime = m_PeriodValue;
                        }
                        else if (m_PeriodUnit == "second")
                        {
                            tmpsSleeptime = m_PeriodValue * 1000;
                        }
                        else if (m_PeriodUnit == "minute")
                        {
                            tmpsSleeptime = m_PeriodValue * 60000;
                        }
                        else if (m_PeriodUnit == "hour")
                        {
                            tmpsSleeptime = m_PeriodValue * 3600000;
                        }
                        else if (m_PeriodUnit == "day")
                        {
                            tmpsSleeptime = (double)m_PeriodValue * 24 * 3600000;
                        }

                        // Example: NextExec 10:00, LastExec 10:07, unit "minute", value 5. The
                        // step is 300000 ms, so NextExec moves to 10:05 and then 10:10. The loop
                        // stops there, and the sleep becomes 180000 ms.
                        while (nextExec < lastExec)
                        {
                            nextExec = nextExec.AddMilliseconds(tmpsSleeptime);
                        }

                        // Convert.ToInt32 throws on a gap above Int32.MaxValue ms; the catch below
                        // logs it, and the NextExec update is then skipped.
                        m_SleepTime = Convert.ToInt32((nextExec - lastExec).TotalMilliseconds);

                        strQuery = "UPDATE Job SET NextExec=@1, ExecBy=@2,Error=@3 WHERE ID=@4";
                        if (m_IpRemoteDb.Update(out invalidKey, strQuery, nextExec, (int)m_parent.MachineID, m_TerminateWithError, JobID) != TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(DEBUG_CLASS_ID, "Fail to update nextexec, NextExec " + strQuery);
                        }
                    }                    
                }     
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
            finally
            {               
                // Reached only when an exception left the reader open; it is closed here so the
                // connection is not left holding it.
                if (_DataReader != null)
                {
                    CLog.Log.AddError(DEBUG_CLASS_ID, "_DataReader was still opened!! It has been closed.");
                    _DataReader.Close();
                    _DataReader = null;
                }
            }
        }

        #region Interface Variables

        public int JobID
        {
            get { return m_JobID; }
        }

        public virtual string Message
        {
            get { return m_Message; }
        }

        /// <summary>
        /// Reports the worker thread's state as text, or "Stopped" when no thread exists or reading
        /// the state throws.
        /// </summary>
        public virtual string ThreadState
        {
            get
            {
                try
                {
                    if (m_Thread != null) return m_Thread.ThreadState.ToString();
                }
                catch (Exception _Exception)
                {
                    CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
                }

                return System.Threading.ThreadState.Stopped.ToString();
            }
        }

        #endregion Interface Variables

        #region Interface Methods

        /// <summary>
        /// The base version throws; a derived job must override Start to open the database and
        /// launch its worker.
        /// </summary>
        public virtual void Start()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Does nothing when no worker is marked as running. Otherwise it sets the flag, interrupts
        /// the thread and waits in Join until the worker has returned.
        /// </summary>
        public virtual void Stop()
        {
            try
            {
                if (m_StopThread == false)
                {
                    m_StopThread = true;
                    // The interrupt makes a worker blocked in Thread.Sleep raise
                    // ThreadInterruptedException, so it wakes up at once instead of finishing the
                    // whole period.
                    m_Thread.Interrupt();
                    m_Thread.Join();

                    if(m_IpRemoteDb != null)
                    {
                        m_IpRemoteDb.Destroy();
                        m_IpRemoteDb = null;
                    }

                    m_Thread = null;
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
        }

        /// <summary>
        /// Stops any existing thread through RenlaNix.StopThread, whether or not it is flagged as
        /// running, and then destroys the database wrapper if one is still open.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (m_StopThread == false && m_Thread != null)
                {
                    m_StopThread = true;
                    RenlaNix.StopThread(m_Thread);
                    m_Thread = null;
                }
                else
                {
                    if(m_Thread != null)RenlaNix.StopThread(m_Thread);
                }
                if (m_IpRemoteDb != null)
                {
                    m_IpRemoteDb.Destroy();
                    m_IpRemoteDb = null;
                }

            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
        }

        #endregion Interface Methods              
    }
}
