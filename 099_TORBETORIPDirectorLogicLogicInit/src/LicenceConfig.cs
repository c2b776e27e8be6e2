/*
 * Chooses the licence mode from the application type and hands it to the shared licence
 * management, which then verifies licences automatically. The background task also triggers an
 * explicit verification every 480 calls. Load has to run before Initialize, because Initialize
 * copies the two flags as they stand.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicInitializer;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class LicenceConfig : ILogicLicenceConfig, ILogicNonGuiWorkingTask
    {
        #region Attributs
        private Int32 m_Counter;
        private String m_LogType = "LicenceConfig";
        #endregion

        public ILogicStatistic Statistic { get; set; }

        /// <summary>
        /// Both flags default to false, so calling Initialize without Load behaves like the
        /// DBActiveX case.
        /// </summary>
        public Boolean UseLocalLicences { get; set; }
        public Boolean UseFloatingLicences { get; set; }

        public LicenceConfig()
        {
            m_Counter = 0;
            Statistic = FactoryPrivate.Instance.CreateStatistic(GetType().Name);
        }

        public ReturnCode Load(LogicApplicationList _appName)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {                
                switch (_appName)
                {
                    // DBActiveX turns both modes off, IPBrowse and ClipLogging use floating
                    // licences only, and every other application, including values not listed,
                    // uses local licences only.
                    case LogicApplicationList.DBActiveX:
                        UseFloatingLicences = false;
                        UseLocalLicences = false;
                        break;
                    //Floating
                    case LogicApplicationList.IPBrowse:
                        UseFloatingLicences = true;
                        UseLocalLicences = false;
                        break;
                    case LogicApplicationList.ClipLogging:
                        UseFloatingLicences = true;
                        UseLocalLicences = false;
                        break;
                    default:
                        UseFloatingLicences = false;
                        UseLocalLicences = true;
                        break;
                }
                // Every enum value reaches this point through the default branch, so Load returns
                // NOT_OK only if an exception is thrown.
                retValue = ReturnCode.OK;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
        }
        #region ILogicConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // Both flags are set before StartAutoVerif so that automatic verification starts
                // with the chosen mode.
                LogicStatic.Instance.LicenceManagement.UseFloatingLicences = UseFloatingLicences;
                LogicStatic.Instance.LicenceManagement.UseLocalLicences = UseLocalLicences;
                LogicStatic.Instance.LicenceManagement.StartAutoVerif();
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
                // The counter is incremented first, so the first explicit verification runs on the
                // 480th call and then on every 480th call after the reset.
                if (m_Counter >= 480)
                {
                    m_Counter = 0;
                    Statistic.Start();
                    LogicStatic.Instance.LicenceManagement.DoVerifyLicence();
                    Statistic.Stop();
                }
            }
            catch (Exception exception)
            {
                // An exception from DoVerifyLicence means Statistic.Stop is not called for that
                // round; the counter was already reset, so the next attempt comes 480 calls later.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }
        #endregion
    }
}
