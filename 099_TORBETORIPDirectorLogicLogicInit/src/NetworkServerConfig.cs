/*
 * Takes part in initialization and in the background task list without doing any work of its own:
 * Initialize returns OK and BackgroundTask is empty. Only ResetCounter has an effect, clearing the
 * statistic created in the constructor.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicInitializer;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class NetworkServerConfig : ILogicNetworkServerConfig, ILogicNonGuiWorkingTask
    {
        #region Attributs

        private Int32 m_Counter;
        private String m_LogType = "Initializer";
        #endregion

        public ILogicStatistic Statistic { get; set; }

        public NetworkServerConfig()
        {
            m_Counter = 0;
            // The statistic is named after the runtime type, so its entries appear under the class
            // name.
            Statistic = FactoryPrivate.Instance.CreateStatistic(GetType().Name);
        }

        #region ILogicNetworkServerConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // Nothing in the try block throws, so this method always returns OK.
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

        /// <summary>
        /// Called on each background round and returns immediately, so no statistic is recorded for
        /// this task.
        /// </summary>
        public void BackgroundTask()
        {
        }

        #endregion

    }
}
