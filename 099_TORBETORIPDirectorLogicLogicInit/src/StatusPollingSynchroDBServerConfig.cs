/*
 * Holds the settings for SynchroDB server status polling and drives it. Initialize passes
 * EnableMulticamDebugInfo, PoolingCounter and BroadcastMessage, as the caller set them, to the
 * shared StatusPollingSynchroDBServerStatic Init. BackgroundTask sends one request per call and
 * times it with a Statistic from the module factory, which ResetCounter clears.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class StatusPollingSynchroDBServerConfig : ILogicStatusPollingSynchroDBServerConfig
    {
        private String m_LogType = "Initializer";
        private int m_Counter;

        public bool EnableMulticamDebugInfo { get; set; }
        public int PoolingCounter { get; set; }
        public bool BroadcastMessage { get; set; }
        public ILogicStatistic Statistic { get; set; }

        public StatusPollingSynchroDBServerConfig()
        {
            m_Counter = 0;
            Statistic = FactoryPrivate.Instance.CreateStatistic("StatusPollingSynchroDBServerConfig");
        }

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> l_ReturnCode = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // The properties must be assigned before this call; otherwise false, 0 and false
                // are passed.
                LogicStatic.Instance.StatusPollingSynchroDBServerStatic.Init(EnableMulticamDebugInfo, PoolingCounter, BroadcastMessage);
                l_ReturnCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }

        public void ResetCounter()
        {
            Statistic.Reset();
        }

        public void BackgroundTask()
        {
            try
            {
                m_Counter++;
                // The counter goes from 0 to 1 on every call, so this branch runs each time, and a
                // request is sent on every call.
                if (m_Counter >= 1)
                {
                    Statistic.Start();
                    LogicStatic.Instance.StatusPollingSynchroDBServerStatic.DoSendRequest(true, false);
                    m_Counter = 0;
                    // If DoSendRequest throws, Stop and the counter reset are skipped. The
                    // Statistic stays RUNNING until the next Start, and the counter at 2 still
                    // passes the test on the next call.
                    Statistic.Stop();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
