/*
 * Releases a DataManagementBase. Both worker threads are handed to CUtil.StopThread before
 * anything they use is released. Then the executed-event history, both queues, the principal index
 * and the data cache are released and their fields set to null. After a Dispose that completed,
 * each null check skips its step, so a second call does nothing. An exception in any step is
 * logged, and the steps after it are skipped.
 */
#region Using directives

using System;

using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using CIpRemoteDb;
using CAVSP;

#endregion

namespace IpdDataGridControl
{
    public abstract partial class DataManagementBase : IDisposable
    {
        #region IDisposable implementation

        public virtual void Dispose()
        {
            try
            {
                if (m_WorkingAVSPThread != null)
                {
                    CUtilities.CUtil.StopThread(m_WorkingAVSPThread);
                    m_WorkingAVSPThread = null;
                }

                if (m_WorkingUserThread != null)
                {
                    CUtilities.CUtil.StopThread(m_WorkingUserThread);
                    m_WorkingUserThread = null;
                }

                if (m_eventExecuted != null)
                {
                    m_eventExecuted.Clear();
                    m_eventExecuted = null;
                }

                if (m_eventAVSPQueue != null)
                {
                    m_eventAVSPQueue.Dispose();
                    m_eventAVSPQueue = null;
                }

                if (m_eventUserQueue != null)
                {
                    m_eventUserQueue.Dispose();
                    m_eventUserQueue = null;
                }

                if (m_PrincipalIndex != null)
                {
                    m_PrincipalIndex.Dispose();
                    m_PrincipalIndex = null;
                }

                if (m_Datas != null)
                {
                    m_Datas.Dispose();
                    m_Datas = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion
    }
}
