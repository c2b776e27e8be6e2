using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicNetwork;

namespace TORBETOR.IPDirector.Logic.LogicMasterManagement
{
    /// <summary>
    /// Contract for the component that elects the master machine and holds the shared LSM and
    /// directory configuration; it can be disposed and reports to monitoring.
    /// </summary>
    internal interface ILogicMasterManagement : IInfraMonitorable, IDisposable
    {
        #region Properties
        /// <summary>
        /// Get the reference to the networkl Server
        /// </summary>
        ILogicNetworkServer NetworkServer
        {
            get;
        }

        /// <summary>
        /// Get the Configuration of all lsm this machine is in charge of. 
        /// </summary>
        List<int> ShareLsmToManage
        {
            // LSM entries are integer identifiers, while directories below are identified by
            // string.
            get;
        }

        /// <summary>
        /// Get the Configuration of all directory this machine is in charge of. 
        /// </summary>
        List<string> ShareDirectoryToManage
        {
            get;
        }

        /// <summary>
        /// Get the Configuration of all Lsm of the system this machine is in charge of. 
        /// </summary>
        CIPRemoteConstants.RessourceShareConfig ShareLsmConfig
        {
            get;
        }

        /// <summary>
        /// Get the Configuration of all Directroy of the system this machine is in charge of. 
        /// </summary>
        CIPRemoteConstants.RessourceShareConfig ShareDirectoryConfig
        {
            get;
        }

        /// <summary>
        /// Get the ID of the Id who manage all resources of the system. 
        /// </summary>
        uint MasterID
        {
            // Typed uint to match the machine IDs used by the network client, such as
            // GetPhysicalNetwork(uint).
            get;
        }

        /// <summary>
        /// is this machine is able to be master 
        /// </summary>
        bool MasterCandidate
        {
            // Only a candidate can be elected master; ForceMaster overrides the election for test
            // setups.
            get;
        }

        /// <summary>
        /// if true force machine to be master ( for debug and test) 
        /// </summary>
        bool ForceMaster
        {
            get;
        }

        #endregion
    }
}
