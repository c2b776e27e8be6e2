/*
 * Holds the IPWS service start settings, which Load copies from a configuration section.
 * Initialize performs no work and always returns OK, so the values only take effect where other
 * code reads these properties.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class IPWSStartModeConfig : ILogicIPWSStartModeConfig
    {
        #region Attributs

        private String m_LogType = "Initializer";
        #endregion

        #region IPWSStartModeConfig Members

        public CIPRemoteConstants.IPWSState StartingMode { get; set; }

        public string WorkGroup { get; set; }

        public string AddressWebservice { get; set; }

        public string WorkstationDescription { get; set; }

        public bool StartAutoCompleteIndexer { get; set; }

        #endregion

        public IPWSStartModeConfig()
        {
            // These defaults apply when Load is never called or receives a null section: disabled
            // start mode, empty strings and the indexer switched on.
            StartingMode = CIPRemoteConstants.IPWSState.Disabled;
            WorkGroup = String.Empty;
            AddressWebservice = String.Empty;
            WorkstationDescription = String.Empty;
            StartAutoCompleteIndexer = true;
        }

        public ReturnCode Load(IPWSServiceStartMode _SMConfig)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {
                // A null section leaves every property at its previous value and returns NOT_OK
                // without logging; otherwise all five values are copied and OK is returned.
                if (_SMConfig != null)
                {
                    StartingMode = _SMConfig.StartingMode;
                    WorkGroup = _SMConfig.WorkGroup;
                    AddressWebservice = _SMConfig.AddressWebservice;
                    WorkstationDescription = _SMConfig.WorkstationDescription;
                    StartAutoCompleteIndexer = _SMConfig.StartAutoCompleteIndexer;
                    return ReturnCode.OK;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return retValue;
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<object> Initialize()
        {
            // Always returns OK with a null value, since these settings need no setup step.
            return new ReturnCodeGeneric<object>(ReturnCode.OK, null);
        }

        #endregion
    }
}
