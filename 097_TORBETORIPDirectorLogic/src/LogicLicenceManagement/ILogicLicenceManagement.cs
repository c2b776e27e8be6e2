using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using System.Collections.ObjectModel;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    internal interface ILogicLicenceManagement
    {
        /// <summary>
        /// Delegate pour les Logiciels abonnés et voulant s'abonner sur les evenements 
        /// du module.
        /// </summary>
        /// <param name="Options">
        /// Liste des options dont le status a changé.
        /// </param>
        event IPEvent<
                ILogicLicenceManagement,
                ILogicLicenceOption[]>.IPEventEventHandler eLicenceStatusChanged;

        /// <summary>
        /// This main method starts the Thread to verify all the Licences and
        /// it will give the changes to the CLIENT who subscibed for this events.
        /// </summary>
        void StartAutoVerif();

        /// <summary>
        /// Local and floating licences are switched separately, so both flags can be set at once.
        /// </summary>
        bool UseLocalLicences
        {
            get;
            set;
        }

        bool UseFloatingLicences
        {
            get;
            set;
        }

        /// <summary>
        /// Use this method for System Management Devices
        /// </summary>
        void DoVerifyLicence();

        bool IsIPEngineValid();

        System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption> Options { get; }

        bool IsOptionValid(LogicLicenceCodeModule _code);

        /// <summary>
        /// Method to know the list of licences which are invalid with the status
        /// The status of the licences could be the eLogicLicenceStatus.
        /// </summary>
        /// <param name="_status"></param>
        /// <param name="_onlyChanged">
        /// Set the value to TRUE if we want only the changed options
        /// </param>
        /// <returns>True in case it found something</returns>
        bool GetInvalidListCode(LogicLicenceStatus _status, bool _onlyChanged, ref string _res);

        ReturnCode UpdateFloatingLicenceInDB();

        /// <summary>
        /// With the default NONE, no single module is named in the call.
        /// </summary>
        ReturnCodeGeneric<int> ReleaseFloatingLicence(LogicLicenceCodeModule _module = LogicLicenceCodeModule.NONE);

        void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List);
    }
}
