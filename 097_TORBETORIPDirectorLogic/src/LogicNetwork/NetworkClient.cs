/*
 * Loads, under a lock, a directory tree and a list of SDTI network records built from storage rows
 * in the database, then answers directory lookups and same-network checks from those cached
 * values. Init has to run first: GetDirectory, the DirectoryTree and SdtiNetworkStorage
 * properties, and IsOnSamePhysicalNetwork for two different IDs all throw
 * InvalidOperationException until it has succeeded. The SDTI list field is both the cached data
 * and the initialized flag. Init assigns it last, so after a failed Init the next call starts
 * over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicNetwork
{
    /// <summary>
    /// The Logic's network client (LogicStatic.NetworkClient), written from its callers: the Initializer's
    /// NetworkClientConfig (Init), the bin rules of 016 (GetDirectory) and the status polling client (105,
    /// IsOnSamePhysicalNetwork). Init reads, as the legacy SDTI network client (132) does, the directory tree and the
    /// SDTI network of each active XT or SDTI storage from the database. The members that nothing calls throw
    /// NotSupportedException.
    /// </summary>
    internal class NetworkClient : ILogicNetworkClientInternal
    {
        /// <summary>
        /// Log name passed to every factory call and returned unchanged by GetName.
        /// </summary>
        protected string m_LogType = "LogicNetworkClient";
        /// <summary>
        /// Only Init takes this lock; the getters and query methods read the fields without it.
        /// </summary>
        private readonly object m_Lock = new object();
        private IDANestedSetTree<IDADirectory> m_DirectoryTree;
        /// <summary>
        /// Non-null means a complete Init has finished. Init assigns it only after every storage
        /// record has been added.
        /// </summary>
        private IDASdtiNetworkDatas m_SdtiNetworkDatas;

        /// <summary>
        /// Nothing in this class raises these events, so subscribers never receive a call from this
        /// object.
        /// </summary>
        public event IPEvent<ILogicNetworkClient, bool>.IPEventEventHandler DirectoryHierarchyChanged;
        public event IPEvent<ILogicNetworkClient, uint>.IPEventEventHandler StartManagingLsm;
        public event IPEvent<ILogicNetworkClient, uint>.IPEventEventHandler StopManagingLsm;
        public event IPEvent<ILogicNetworkClient, uint>.IPEventEventHandler XTListChanged;
        public event IPEvent<ILogicNetworkClientInternal, bool>.IPEventEventHandler NetworkStorageUpdated;
        public event IPEvent<ILogicNetworkClientInternal, bool>.IPEventEventHandler SdtiNetworkUpdated;

        /// <summary>
        /// Reads the directory tree (as the current user sees it) and the SDTI network of the storages of type 1 or 4
        /// in state 2; a second call keeps what the first read.
        /// </summary>
        public void Init()
        {
            lock (m_Lock)
            {
                // Returns early after a completed Init. A retry after an Init that threw gets past
                // this check and builds a new tree.
                if (m_SdtiNetworkDatas != null)
                {
                    return;
                }
                m_DirectoryTree = DAFactory.Instance.CreateIDADirectoryTreeOnline(m_LogType, DAStatic.Instance.UserManager);
                // The records are built into a local object so the field stays null until the list
                // is complete.
                IDASdtiNetworkDatas datas = DAFactory.Instance.CreateIDASdtiNetworkDatas(m_LogType);
                ReturnCodeGeneric<List<IDAStorage>> storages = DAFactory.Instance.CreateIDAStorage(m_LogType).SelectFromDB();
                // On any non-OK code, Init throws before the SDTI field is assigned. The tree
                // assigned just above is kept, but the client still counts as uninitialized.
                if (storages.ReturnCode != ReturnCode.OK)
                {
                    throw new InvalidOperationException("The storages of the SDTI network cannot be read");
                }
                // Type and State are cast to byte and compared with raw values. For example, Type
                // 4 with State 2 is kept, while Type 4 with State 1, or Type 2 with State 2, is
                // skipped.
                foreach (IDAStorage storage in storages.ReturnValue.Where(s => ((byte)s.Type.Value == 1 || (byte)s.Type.Value == 4) && (byte)s.State.Value == 2))
                {
                    // One record per kept storage, with arguments passed by position.
                    // SdtiNetworkId is narrowed to byte, and TypeSDTI goes through int to the
                    // CIPRemoteConstants.TypeSDTI enum.
                    datas.SdtiNetworkDataList.Add(DAFactory.Instance.CreateIDASdtiNetworkData(m_LogType, storage.SerialNumber.Value, (byte)storage.SdtiNetworkId.Value, storage.NumUser.Value,
                        storage.IpAddress.Value, storage.Port.Value, storage.IpAddress2.Value, storage.Port2.Value, storage.User.Value, storage.Pass.Value, storage.Name.Value,
                        storage.TypeMachine.Value, (CIPRemoteConstants.TypeSDTI)(int)storage.TypeSDTI.Value, (int)storage.NumMachineSDTI.Value));
                }
                m_SdtiNetworkDatas = datas;
            }
        }

        /// <summary>The directory of the tree with this ID; null when the tree has none.</summary>
        public ILogicDirectory GetDirectory(int _id)
        {
            // Goes through the DirectoryTree property, so it throws InvalidOperationException
            // before Init rather than returning null.
            IDADirectory directory = DirectoryTree.Find(_id);
            if (directory == null)
            {
                return null;
            }
            // Each call builds a new logic directory filled from the data object, so two lookups
            // of the same ID return separate objects.
            ILogicInternalDirectory result = LogicFactoryInternal.Instance.CreateILogicDirectory(m_LogType);
            result.From(directory);
            return result;
        }

        /// <summary>
        /// True for the same machine, or for two machines of the SDTI network whose network IDs are equal; false when
        /// either is missing.
        /// </summary>
        public bool IsOnSamePhysicalNetwork(uint MachineIDPrim, uint MachineIDSec)
        {
            // Checked before the SDTI list is touched. Equal IDs return true even before Init and
            // even when the machine is absent from the list.
            if (MachineIDPrim == MachineIDSec)
            {
                return true;
            }
            // FirstOrDefault takes the first record with a matching MachineID, so any later
            // duplicates are ignored.
            IDASdtiNetworkData prim = SdtiNetworkStorage.SdtiNetworkDataList.FirstOrDefault(d => d.MachineID.Value == MachineIDPrim);
            IDASdtiNetworkData sec = SdtiNetworkStorage.SdtiNetworkDataList.FirstOrDefault(d => d.MachineID.Value == MachineIDSec);
            // For example, prim on network 3 and sec on network 3 gives true; prim on network 3
            // and sec on network 5 gives false; an ID with no record gives false.
            return prim != null && sec != null && prim.NetworkId.Value == sec.NetworkId.Value;
        }

        /// <summary>
        /// The raw data-access tree, exposed for callers that work below the logic layer. Access
        /// throws until Init has assigned it.
        /// </summary>
        public IDANestedSetTree<IDADirectory> DirectoryTree
        {
            get
            {
                if (m_DirectoryTree == null) throw new InvalidOperationException("The network client is not initialized");
                return m_DirectoryTree;
            }
        }

        /// <summary>
        /// Throws until a complete Init. Once set, this is the same object IsOnSamePhysicalNetwork
        /// searches.
        /// </summary>
        public IDASdtiNetworkDatas SdtiNetworkStorage
        {
            get
            {
                if (m_SdtiNetworkDatas == null) throw new InvalidOperationException("The network client is not initialized");
                return m_SdtiNetworkDatas;
            }
        }

        public string GetName()
        {
            return m_LogType;
        }

        /// <summary>
        /// Nothing here needs releasing; the cached tree and records are not cleared.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Every getter below throws on access, so code that enumerates these properties through
        /// the interface fails on the first one it reads.
        /// </summary>
        public ILogicNestedSetTree<ILogicDirectory> DirectoryHierarchy { get { throw new NotSupportedException(); } }
        public ILogicNestedSetTree<ILogicDirectory> DirectoryOfflineHierarchy { get { throw new NotSupportedException(); } }
        public List<ILogicStorage> XTs { get { throw new NotSupportedException(); } }
        public List<ILogicStorage> AllXTs { get { throw new NotSupportedException(); } }
        public List<ILogicNetworkStorageExtend> LogicNetworkStorageCompleteHierarchy { get { throw new NotSupportedException(); } }
        public List<ILogicStorageExtend> LogicXTListExtend { get { throw new NotSupportedException(); } }
        public List<ILogicStorageExtend> LogicAllXTListExtend { get { throw new NotSupportedException(); } }
        public List<ILogicStorageExtend> LogicXTListExtendHiResAndSerialLink { get { throw new NotSupportedException(); } }
        public List<ILogicStorageExtend> LogicAllXTListExtendHiResAndSerialLink { get { throw new NotSupportedException(); } }
        public ILogicNetworkStorage LogicNetwork { get { throw new NotSupportedException(); } }
        public IDAStorage DefaultNearline { get { throw new NotSupportedException(); } }
        public IDANestedSetTree<IDADirectory> DirectoryTreeOffline { get { throw new NotSupportedException(); } }
        public IDANetworkStorage LogicalNetworkStorage { get { throw new NotSupportedException(); } }
        public List<IDAStorage> XTList { get { throw new NotSupportedException(); } }
        public List<ILogicStorage> GetLogicLsmRecords(uint _lsmSerialNum) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<Dictionary<CIPRemoteConstants.Mode, List<ILogicStorage>>> GetAllLsmByHiLoMode() { throw new NotSupportedException(); }
        public void ForceRefreshNetworkList() { throw new NotSupportedException(); }
        public void ForceRefreshXTList(bool _cancelEvent = false) { throw new NotSupportedException(); }
        public List<IDAStorage> getAllLsmRecords(uint _lsmSerialNum) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<IDADefaultXTInfo>> GetDefaultXT() { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<IDADefaultXTInfo>> GetDefaultXT(CIPRemoteConstants.Mode? _mode) { throw new NotSupportedException(); }
        public List<IDAStorage> getLsmRecords(uint _lsmSerialNum) { throw new NotSupportedException(); }
        public List<IDAStorage> getLsmRecords(uint _lsmSerialNum, bool _VerifyRight) { throw new NotSupportedException(); }
        public byte GetNumUserFromLsmSerialNum(uint _lsmSerialNum) { throw new NotSupportedException(); }
        public int GetPhysicalNetwork(uint _MachineID) { throw new NotSupportedException(); }
        public List<uint> GetPhysicalNetwork(uint MachineID, bool _WithMe) { throw new NotSupportedException(); }
        public string GetPhysicalNetworkName(uint _MachineID) { throw new NotSupportedException(); }
        public uint GetSerialNumByNumMulticam(byte _NumUser, int _NetworkID) { throw new NotSupportedException(); }
        public void RefreshDirectoryNestedSetTree() { throw new NotSupportedException(); }
        /// <summary>
        /// The monitoring entry points also throw at once, so the ref arguments of GetData come
        /// back unchanged to any caller that catches the exception.
        /// </summary>
        public void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List) { throw new NotSupportedException(); }
        public void ExecuteCommand(int _IDSession, IInfraCommand _Command) { throw new NotSupportedException(); }
    }
}
