/*
 * Internal contract of the network client: it extends ILogicNetworkClient with two change events,
 * read-only views of storages, directory trees and network data, and lookups that map LSM serial
 * numbers and machine ids to storage records and physical networks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

namespace TORBETOR.IPDirector.Logic.LogicNetwork
{
    internal interface ILogicNetworkClientInternal : ILogicNetworkClient, IDisposable, IInfraMonitorable
    {
        #region Events

        /// <summary>
        /// Both events carry the client itself as the sender type and a bool argument.
        /// </summary>
        event IPEvent<ILogicNetworkClientInternal, bool>.IPEventEventHandler NetworkStorageUpdated;
        event IPEvent<ILogicNetworkClientInternal, bool>.IPEventEventHandler SdtiNetworkUpdated;

        #endregion

        #region Properties

        IDAStorage DefaultNearline
        {
            get;
        }

        IDANestedSetTree<IDADirectory> DirectoryTree
        {
            get;
        }

        IDANestedSetTree<IDADirectory> DirectoryTreeOffline
        {
            get;
        }

        IDANetworkStorage LogicalNetworkStorage
        {
            get;
        }

        IDASdtiNetworkDatas SdtiNetworkStorage
        {
            get;
        }

        List<IDAStorage> XTList
        {
            get;
        }

        #endregion

        List<IDAStorage> getAllLsmRecords(uint _lsmSerialNum);

        ReturnCodeGeneric<List<IDADefaultXTInfo>> GetDefaultXT();

        /// <summary>
        /// The mode is nullable, so a caller can pass null.
        /// </summary>
        ReturnCodeGeneric<List<IDADefaultXTInfo>> GetDefaultXT(CIPRemoteConstants.Mode? _mode);

        List<IDAStorage> getLsmRecords(uint _lsmSerialNum);

        /// <summary>
        /// Same as the overload above, with an added _VerifyRight flag.
        /// </summary>
        List<IDAStorage> getLsmRecords(uint _lsmSerialNum, bool _VerifyRight);

        byte GetNumUserFromLsmSerialNum(uint _lsmSerialNum);

        int GetPhysicalNetwork(uint _MachineID);

        /// <summary>
        /// Unlike the single-int overload, this one returns a list of machine ids, and _WithMe is a
        /// flag.
        /// </summary>
        List<uint> GetPhysicalNetwork(uint MachineID, bool _WithMe);

        string GetPhysicalNetworkName(uint _MachineID);

        uint GetSerialNumByNumMulticam(byte _NumUser, int _NetworkID);

        void Init();

        /// <summary>
        /// is machine in network judging from MachineID
        /// </summary>
        bool IsOnSamePhysicalNetwork(uint MachineIDPrim, uint MachineIDSec);

        void RefreshDirectoryNestedSetTree();
    }
}
