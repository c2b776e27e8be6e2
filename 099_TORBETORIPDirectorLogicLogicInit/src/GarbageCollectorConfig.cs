/*
 * Forces a full garbage collection from the periodic background task every 120 calls, timing it
 * with the statistic and logging the elapsed milliseconds. Initialize does nothing and always
 * returns OK.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class GarbageCollectorConfig : ILogicGarbageCollectorConfig, ILogicNonGuiWorkingTask
    {
        #region Attributs
        private Int32 m_Counter;
        private String m_LogType = "Initializer";
        #endregion

        public ILogicStatistic Statistic { get; set; }

        public GarbageCollectorConfig()
        {
            m_Counter = 0;
            Statistic = FactoryPrivate.Instance.CreateStatistic(GetType().Name);
        }

        #region ILogicGarbageCollectorConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            return new ReturnCodeGeneric<object>(ReturnCode.OK, null);
        }

        #endregion

        #region ILogicNonGuiWorkingTask Members

        public void ResetCounter()
        {
            Statistic.Reset();
        }

        public void BackgroundTask()
        {
            try
            {
                // The check runs before the increment. Call 1 sees 0 and leaves the counter at 1,
                // and the 121st call sees 120 and collects. The reset plus the increment then
                // leave 1, so collections follow every 120 calls.
                if (m_Counter >= 120)
                {
                    Statistic.Start();
                    DateTime startime = DateTime.Now;

                    GC.Collect();
                    // Collect, wait for finalizers, then collect again, so objects released by
                    // finalizers after the first pass are reclaimed by the second.
                    GC.WaitForPendingFinalizers();
                    GC.Collect();

                    m_Counter = 0;
                    Statistic.Stop();
                    InfraStaticPublic.Instance.Log.AddLog("MISCELLANEOUS", "GC All : " + (DateTime.Now - startime).TotalMilliseconds);
                }

                m_Counter++;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }
        #endregion
    }
}
