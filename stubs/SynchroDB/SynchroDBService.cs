// Stand-in for the SynchroDB service (see Program.cs): what the clients wait for after their IpClient*Command
// messages and read back from the database. It claims the XT storages in RessourceManagement (the clients look up
// the SynchroDB managing an XT there), polls the XTs that StatusPollingRequest asks for through 135's
// StatusPollingSynchroDBServer, runs 132's SdtiNetworkServer, and answers clip commands (074) with the project's own
// data objects: the clip is saved with Clip.SaveIntoDBEx, moved to its new place, deleted with TorbetorSp_LogicalDeleteAssetItemFromID,
// then AckClip goes to the sender and the asset-item notification to all; playlist elements (and 148's check for the best
// of a virtual element) in PlaylistCommands.cs,
// timelines in TimelineCommands.cs, the CydaRia/OC recorders in CydaRiaRecorders.cs.
// No video is moved.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CAVSP;
using CIpRemoteDb;
using IpdDataObject;
using JalreDor;
using RenlaNix;
using StatusPollingII;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace SynchroDB
{
    public partial class SynchroDBService
    {
        public const int TickMilliseconds = 125;
        private const int m_LogType = (int)CLog.APPLICATIONS.SYSTEM;
        // the legacy clients read the XT's managing SynchroDB under this resource type (132, 074, 116)
        private const int RessourceTypeLsm = 1;

        private readonly CAVSP.CAVSP m_Avsp;
        private readonly StatusPollingSynchroDBServer m_StatusPolling;
        private readonly SdtiNetworkServer m_SdtiNetwork;
        private readonly Dictionary<uint, uint> m_PolledMachines = new Dictionary<uint, uint>();
        private uint m_ManagingAs;
        private int m_Ticks;
        private ushort m_NumOperation;

        public SynchroDBService(CAVSP.CAVSP _Avsp)
        {
            m_Avsp = _Avsp;
            m_StatusPolling = new StatusPollingSynchroDBServer(_Avsp, false, 0, true);
            m_SdtiNetwork = new SdtiNetworkServer(_Avsp);
            IpClientClipCommand.Event_DataReceived += OnClipCommand;
            IpClientPlaylistCommand.Event_DataReceived += OnPlaylistCommand;
            IpClientTimeLineCommand.Event_DataReceived += OnTimelineCommand;
            IpClientVirtuelPlaylistElemCommand.Event_DataReceived += OnCheckForTheBest;
            StartCydaRia();
        }

        /// <summary>One pass of the service loop: the SDTI network check and the status polling run on every
        /// pass, the polling requests and the managed XTs are read again every 5 seconds.</summary>
        public void Tick()
        {
            if (m_Ticks++ % 40 == 0)
            {
                ReadPollingRequests();
                ManageLsms();
            }
            m_SdtiNetwork.DoCheckNetwork();
            m_StatusPolling.DoSendRequest();
            m_OCStatus.DoSendRequest();
        }

        /// <summary>Polls each machine that a client asked for in StatusPollingRequest (135's
        /// CConfigurationStatusPooling), with the players and recorders of all its requests.</summary>
        private void ReadPollingRequests()
        {
            Dictionary<uint, uint> masks = new Dictionary<uint, uint>();
            Dictionary<uint, uint> gateways = new Dictionary<uint, uint>();
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB polling", m_LogType);
            SqlDataReader reader = null;
            try
            {
                if (db.Select(ref reader, "SELECT r.RequestForMachine, r.MaskPlay, r.MaskRec, s.RoutageMachineNum FROM StatusPollingRequest r LEFT JOIN Storage s ON s.SerialNumber = r.RequestForMachine WHERE r.RequestForMachine IS NOT NULL") != TorvoLinReturnCode.General.Default.OK)
                    return;
                while (reader.Read())
                {
                    uint machine = Convert.ToUInt32(reader[0]);
                    uint mask = Convert.ToUInt32(reader[1]) | (Convert.ToUInt32(reader[2]) << 8);
                    masks[machine] = masks.ContainsKey(machine) ? masks[machine] | mask : mask;
                    gateways[machine] = reader.IsDBNull(3) || Convert.ToUInt32(reader[3]) == 0 ? machine : Convert.ToUInt32(reader[3]);
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                db.Destroy();
            }
            foreach (KeyValuePair<uint, uint> machine in masks)
            {
                uint known;
                if (m_PolledMachines.TryGetValue(machine.Key, out known) && known == machine.Value)
                    continue;
                m_StatusPolling.RemoveMachine(machine.Key);
                m_StatusPolling.AddMachine(machine.Key, (byte)machine.Value, (ushort)(machine.Value >> 8), gateways[machine.Key], gateways[machine.Key] != machine.Key);
                m_PolledMachines[machine.Key] = machine.Value;
            }
            foreach (uint machine in new List<uint>(m_PolledMachines.Keys))
            {
                if (!masks.ContainsKey(machine))
                {
                    m_StatusPolling.RemoveMachine(machine);
                    m_PolledMachines.Remove(machine);
                }
            }
        }

        /// <summary>Once the router gave this SynchroDB its machine ID, it manages every XT storage: the clients find
        /// it in RessourceManagement.SynchroManaging and are told by the start-managing notifications.</summary>
        private void ManageLsms()
        {
            uint me = m_Avsp.MyMachineID;
            if (me == 0 || me == m_ManagingAs)
                return;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB managing", m_LogType);
            SqlDataReader reader = null;
            List<int> serials = new List<int>();
            // the XT machines, as 010's channel manager reads them
            byte xt = (byte)CIPRemoteConstants.StorageType.PLAYER;
            try
            {
                int rows;
                db.Insert(out rows, "INSERT INTO RessourceManagement (RessourceID, RessourceType, SynchroRequestManaging, SynchroManaging, WatchDogManaging, Mode) " +
                    "SELECT ID, @1, -1, -1, GETDATE(), 0 FROM Storage WHERE Type = @2 AND NOT EXISTS (SELECT 0 FROM RessourceManagement WHERE RessourceID = Storage.ID AND RessourceType = @1)", RessourceTypeLsm, xt);
                if (db.Update(out rows, "UPDATE RessourceManagement SET SynchroManaging = @1, SynchroRequestManaging = -1, Mode = 2, WatchDogManaging = GETDATE() " +
                    "WHERE RessourceType = @2 AND RessourceID IN (SELECT ID FROM Storage WHERE Type = @3)", (int)me, RessourceTypeLsm, xt) != TorvoLinReturnCode.General.Default.OK)
                    return;
                ManageCydaRias(db, me);
                if (db.Select(ref reader, "SELECT SerialNumber FROM Storage WHERE Type = @1", xt) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                        serials.Add(Convert.ToInt32(reader[0]));
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                db.Destroy();
            }
            m_ManagingAs = me;
            foreach (int serial in serials)
            {
                m_Avsp.IpClientPlaylistNotify.BroadcastStartManagingLsm(new LsmSerialNum(serial));
                m_Avsp.IpClientAssetItemNotify.BroadcastStartManagingLsm(new LsmSerialNum(serial));
            }
        }

        private IpNumOpDB NextOperation(CMsgInfo _From)
        {
            return new IpNumOpDB((byte)m_Avsp.MyMachineID, (byte)_From.MachineID, _From.ApplicationID, ++m_NumOperation);
        }

        /// <summary>074's clip commands: make (a copy onto another XT), update, move and delete. The sender waits for
        /// AckClip on its ticket with the asset item's ID, then reads that AssetItem row.</summary>
        private void OnClipCommand(object _Sender, EventArgs _Event)
        {
            CEventData data = (CEventData)_Event;
            CMsgInfo from = (CMsgInfo)((object[])data.objParameters)[0];
            object[] fields = (object[])((object[])data.objParameters)[1];
            try
            {
                switch ((byte)data.intCommande)
                {
                    case IpClientClipCommand.CMD_MAKE_CLIP_V1:
                        RecordedFrom((Clip)fields[6], (IDLSMEx)fields[0]);
                        SaveClip(from, (Clip)fields[6], (int)fields[4], Array.ConvertAll(((GroupList)fields[5]).Groups, g => g.Value), false);
                        break;
                    case IpClientClipCommand.CMD_UPDATE_CLIP_V1:
                        // a clip given at another place than its own is renumbered on its XT (074's move within one XT)
                        if (!((Clip)fields[3]).IDLSMEx.Equals((IDLSMEx)fields[0]))
                            MoveClip(from, (IDLSMEx)fields[0], ((Clip)fields[3]).IDLSMEx);
                        else
                            SaveClip(from, (Clip)fields[3], 0, new int[0], true);
                        break;
                    case IpClientClipCommand.CMD_MOVE_CLIP_V1:
                        MoveClip(from, (IDLSMEx)fields[0], (IDLSMEx)fields[1]);
                        break;
                    case IpClientClipCommand.CMD_DELETE_CLIP_V1:
                        DeleteClip(from, (IDLSMEx)fields[0]);
                        break;
                    case IpClientClipCommand.CMD_MODIFY_TCIN_V1:
                        ModifyTCIn(from, (IDLSMEx)fields[1], (TimeCode)fields[3], (TimeCode)fields[4]);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>A copy (074 names its source clip) is recorded from the source clip's own recording, as the XT that
        /// makes it reports: the new asset item takes the source's SourceLouthID and SourceName.</summary>
        private static void RecordedFrom(Clip _Clip, IDLSMEx _Source)
        {
            AssetItem source = new AssetItem();
            source.LsmSerialNum.Value = _Source.LsmSerialNum.Value;
            source.LsmID.Value = _Source.LsmID.Value;
            source.Camera.Value = _Source.Camera.Value;
            List<AssetItem> found = _Clip.SourceLouthID.IsNull ? source.SelectFromDB<AssetItem>(false) : null;
            if (found != null && found.Count == 1)
            {
                _Clip.SourceLouthID.Value = found[0].SourceLouthID.Value;
                _Clip.SourceName.Value = found[0].SourceName.Value;
            }
        }

        private void SaveClip(CMsgInfo _From, Clip _Clip, int _UserID, int[] _Groups, bool _Update)
        {
            IpNumOpDB operation = NextOperation(_From);
            Storage storage = new Storage();
            byte numUser = storage.LoadFromXTSerial(_Clip.LsmSerialNum.Value) ? (byte)storage.NumUser.Value : (byte)0;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB clip", m_LogType);
            int assetItemID, assetID;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode error;
            List<AssetItem> linked;
            bool varIDChanged, tcRestripped, modifyTcIn, retrimmed;
            bool saved;
            try
            {
                saved = _Clip.SaveIntoDBEx(db, numUser, _UserID, _Groups, _Update, out assetItemID, out assetID, out error, out linked,
                    out varIDChanged, out tcRestripped, out modifyTcIn, out retrimmed) && error == TorvoLinReturnCode.General.Default.OK;
                // the save leaves the item TO_CREATE until its XT holds the clip: the XT stand-in keeps no clip, so it is live at once
                int rows;
                saved = saved && db.Update(out rows, "UPDATE AssetItem SET Status = @1 WHERE ID = @2", (byte)CIPRemoteConstants.SQLStatus.Available, assetItemID) == TorvoLinReturnCode.General.Default.OK;
            }
            finally
            {
                db.Destroy();
            }
            m_Avsp.IpClientClipRespond.AckClip(_From.MachineID, _From.ApplicationID, _From.Ticket, operation, (byte)(saved ? 1 : 0), new LsmSerialNum(_Clip.LsmSerialNum.Value), assetItemID);
            if (!saved)
                m_Avsp.IpClientAssetItemNotify.BroadcastAssetItemCreationFailure(operation, (ushort)(int)error, assetItemID);
            else if (_Update)
                m_Avsp.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItemID, operation, _Clip.IDLSMEx, assetID);
            else
                m_Avsp.IpClientAssetItemNotify.BroadcastAssetItemCreated(assetItemID, operation, _Clip.IDLSMEx, _UserID, assetID);
            // the asset's virtual XT clip (Asset.VirtualLsm*, the clip ID that 115 gives the Control Panel) follows its XT clips, as 074 keeps it
            bool assetUpdated;
            if (saved && Asset.UpdateVirtualLsmIDFromAsset(assetID, out assetUpdated) && assetUpdated)
                m_Avsp.IpClientAssetItemNotify.BroadcastAssetUpdated(assetID);
        }

        /// <summary>A clip moved to another place (ID, camera or XT): its asset item takes the new place, unless a live
        /// clip holds it.</summary>
        private void MoveClip(CMsgInfo _From, IDLSMEx _Source, IDLSMEx _Destination)
        {
            IpNumOpDB operation = NextOperation(_From);
            AssetItem item = new AssetItem();
            item.LsmSerialNum.Value = _Source.LsmSerialNum.Value;
            item.LsmID.Value = _Source.LsmID.Value;
            item.Camera.Value = _Source.Camera.Value;
            List<AssetItem> found = item.SelectFromDB<AssetItem>(false);
            bool moved = false;
            int assetItemID = -1;
            if (found != null && found.Count == 1)
            {
                assetItemID = found[0].ID.Value;
                CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB move", m_LogType);
                try
                {
                    int rows;
                    moved = db.Update(out rows, "UPDATE AssetItem SET LsmSerialNum = @1, LsmID = @2, Camera = @3 WHERE ID = @4 AND NOT EXISTS "
                        + "(SELECT 0 FROM AssetItem a WHERE a.LsmSerialNum = @1 AND a.LsmID = @2 AND a.Camera = @3 AND a.Status = @5)",
                        _Destination.LsmSerialNum.Value, _Destination.LsmID.Value, _Destination.Camera.Value.ToString(), assetItemID,
                        (byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK && rows == 1;
                }
                finally
                {
                    db.Destroy();
                }
            }
            m_Avsp.IpClientClipRespond.AckClip(_From.MachineID, _From.ApplicationID, _From.Ticket, operation, (byte)(moved ? 1 : 0), new LsmSerialNum(_Destination.LsmSerialNum.Value), assetItemID);
            if (moved)
                m_Avsp.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItemID, operation, _Destination, found[0].AssetID.Value);
        }

        /// <summary>074's new time code of a clip's limit in: the XT restamps the clip, its time codes of day and user time
        /// codes moved with its limit in to the ones given.</summary>
        private void ModifyTCIn(CMsgInfo _From, IDLSMEx _Clip, TimeCode _Tod, TimeCode _User)
        {
            IpNumOpDB operation = NextOperation(_From);
            AssetItem item = new AssetItem();
            item.LsmSerialNum.Value = _Clip.LsmSerialNum.Value;
            item.LsmID.Value = _Clip.LsmID.Value;
            item.Camera.Value = _Clip.Camera.Value;
            List<AssetItem> found = item.SelectFromDB<AssetItem>(false);
            bool saved = false;
            int assetItemID = -1;
            if (found != null && found.Count == 1)
            {
                item = found[0];
                assetItemID = item.ID.Value;
                Restamp(_Tod, item.AssetItemTodLimitIn, item.AssetItemTodTCIn, item.AssetItemTodTCOut, item.AssetItemTodLimitOut);
                Restamp(_User, item.AssetItemUserLimitIn, item.AssetItemUserTCIn, item.AssetItemUserTCOut, item.AssetItemUserLimitOut);
                saved = item.UpdateInDB();
            }
            m_Avsp.IpClientClipRespond.AckClip(_From.MachineID, _From.ApplicationID, _From.Ticket, operation, (byte)(saved ? 1 : 0), new LsmSerialNum(_Clip.LsmSerialNum.Value), assetItemID);
            if (saved)
                m_Avsp.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItemID, operation, _Clip, item.AssetID.Value);
        }

        /// <summary>The time codes of one kind, the limit in first, moved by as many fields as the limit in to _NewLimitIn.</summary>
        private static void Restamp(TimeCode _NewLimitIn, params TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TimeCode>[] _Fields)
        {
            if (_NewLimitIn == null || _Fields[0].IsNull)
                return;
            long shift = _NewLimitIn - _Fields[0].Value;
            foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TimeCode> field in _Fields)
                if (!field.IsNull)
                    field.Value = field.Value + shift;
        }

        private void DeleteClip(CMsgInfo _From, IDLSMEx _Clip)
        {
            IpNumOpDB operation = NextOperation(_From);
            AssetItem item = new AssetItem();
            item.LsmSerialNum.Value = _Clip.LsmSerialNum.Value;
            item.LsmID.Value = _Clip.LsmID.Value;
            item.Camera.Value = _Clip.Camera.Value;
            List<AssetItem> found = item.SelectFromDB<AssetItem>(false);
            bool deleted = false;
            if (found != null && found.Count == 1)
            {
                item = found[0];
                Guid assetGuid = Asset.GetGuidByID(item.AssetID.Value);
                CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB delete", m_LogType);
                try
                {
                    int returned;
                    deleted = db.ExecuteProcedure(out returned, "TorbetorSp_LogicalDeleteAssetItemFromID",
                        new ParameterData("@assetItemID", item.ID.Value, ParameterDirection.Input, SqlDbType.Int),
                        new ParameterData("@SQLStatusValid", (byte)CIPRemoteConstants.SQLStatus.Online, ParameterDirection.Input, SqlDbType.TinyInt),
                        new ParameterData("@SQLStatusToDelete", (byte)CIPRemoteConstants.SQLStatus.kSQLToDelete, ParameterDirection.Input, SqlDbType.TinyInt),
                        new ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int)) == TorvoLinReturnCode.General.Default.OK;
                }
                finally
                {
                    db.Destroy();
                }
                if (deleted)
                {
                    Clip clip = new Clip();
                    clip.LsmSerialNum.Value = item.LsmSerialNum.Value;
                    clip.LsmID.Value = item.LsmID.Value;
                    clip.Camera.Value = item.Camera.Value;
                    m_Avsp.IpClientAssetItemNotify.BroadCastAssetItemDeleted(item.ID.Value, operation, 0, item.AssetID.Value, item.Guid.Value, assetGuid, clip);
                }
            }
            m_Avsp.IpClientClipRespond.AckClip(_From.MachineID, _From.ApplicationID, _From.Ticket, operation, (byte)(deleted ? 1 : 0), new LsmSerialNum(_Clip.LsmSerialNum.Value), item.ID.Value);
        }
    }
}
