/*
 * Initializes the shared XT playlist at startup. From the background task, it logs the XT engine
 * status every 480 calls through the initializer's XT object. Statistic times each status round
 * and ResetCounter clears it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicInitializer;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class XTConfig : ILogicXTConfig, ILogicNonGuiWorkingTask
    {
        #region Attributs

        private Int32 m_Counter;
        private String m_LogType = "Initializer";

        #endregion

        public ILogicStatistic Statistic { get; set; }

        public XTConfig()
        {
            m_Counter = 0;
            Statistic = FactoryPrivate.Instance.CreateStatistic(GetType().Name);
        }

        #region ILogicXTConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // OK is returned as soon as Init returns without throwing.
                LogicStaticInternal.Instance.XTPlaylist.Init();

                retValue.ReturnCode = ReturnCode.OK;
            }
            catch (Exception exception)
            {
                retValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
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
                m_Counter += 1;
                // The counter is incremented first, so the first status log happens on the 480th
                // call.
                if (m_Counter >= 480)
                {
                    Statistic.Start();
                    // The status is logged only if the shared initializer implements the internal
                    // interface and its XT is set; otherwise the round passes without logging.
                    ILogicInitializerInternal internalInitializer = LogicStatic.Instance.Initializer as ILogicInitializerInternal;
                    if (internalInitializer != null)
                    {
                        if (internalInitializer.XT != null)
                        {
                            internalInitializer.XT.LogXtEngineStatus();
                        }
                    }
                    // The reset follows the status call, so if that call throws, the counter stays
                    // at 480 or more, Statistic.Stop is skipped, and the next call tries again.
                    m_Counter = 0;
                    Statistic.Stop();
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }
        #endregion
    }
}
