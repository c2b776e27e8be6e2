/*
 * Keeps one shared XTStateMachine per recorder channel, identified by channel number and machine
 * ID, and records which RecordersXT callers use it. LinkToChannel looks up or creates the machine
 * and adds the caller to its i_RecorderXTManagerLinkedToThisRecorder list. For a newly created
 * machine, it also asks the database for the other channels in the same MSListID group and links
 * them under the shared LinkedRecorderXTManager caller. UnlinkToChannel removes a caller; once no
 * caller is left, it unlinks the group members, destroys the machine and drops it from the list.
 * Most methods lock the list itself, and the list registers with MonitorManager to report its
 * content.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using MonitoringManager;
using System.Data.SqlClient;
using Log;
using TorvoLinReturnCode;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace RecorderControler
{
	/// <summary>
	/// Identifies one recorder channel as read from the database: a single-bit channel number (see
	/// GetLinkedChannels) and the machine ID of the storage.
	/// </summary>
	struct LinkedChannelInfo
	{
		public byte RecorderChannelNumber;
		public uint RecorderChannelMachineID;
		
		public LinkedChannelInfo(byte _RecorderChannelNumber, uint _RecorderChannelMachineID)
		{
			this.RecorderChannelNumber = _RecorderChannelNumber;
			this.RecorderChannelMachineID = _RecorderChannelMachineID;
		}
	}

    class RecorderList : List<XTStateMachine>, IMonitorable
    {
        /// <summary>
        /// Log category passed to every CLog call in this class.
        /// </summary>
        private int m_LogType = 123;

        /// <summary>
        /// Registers the list with MonitorManager when that singleton exists; a refused
        /// registration or an exception is only logged, and construction still completes.
        /// </summary>
        public RecorderList()
        {
            try
            {
                if (MonitorManager.Instance != null)
                {
                    try
                    {
                        if (!MonitorManager.Instance.RegisterMe(this))
                        {
                            CLog.Log.AddCritical(m_LogType, "Failed link to MonitoringManager");
                        }
                    }
                    catch (Exception Exp)
                    {
                        CLog.Log.AddException(m_LogType, Exp);
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }
        }
        public void Add(XTStateMachine _RecorderXT)
        {
            // These methods hide the List methods with locked versions rather than overriding
            // them, so calls made through a List<XTStateMachine> reference reach the unlocked base
            // methods. Monitor locks are reentrant, so the nested calls made while the lock is
            // held do not deadlock.
            lock (this)
            {
                base.Add(_RecorderXT);
            }
        }
        public void Remove(XTStateMachine _RecorderXT)
        {
            lock (this)
            {
                base.Remove(_RecorderXT);
            }
        }
        public void RemoveAt(int _Index)
        {
            lock (this)
            {
                base.RemoveAt(_Index);
            }
        }
        /// <summary>
        /// Overload that always verifies linked recorders, so a first link to a channel also links
        /// the rest of its group.
        /// </summary>
        public TorvoLinCode LinkToChannel(byte _RecorderChannelNumber, UInt32 _MachineID, RecordersXT _CallingRecordersXT, ref XTStateMachine _RecorderXT, bool _CalculateInfo)
        {
            return this.LinkToChannel(_RecorderChannelNumber, _MachineID, _CallingRecordersXT, true, ref _RecorderXT, _CalculateInfo);
        }
        /// <summary>
        /// Sets _RecorderXT to the shared machine for the channel and returns OK, or NOT_OK when
        /// the new machine fails to link or an exception is logged. Client calls pass
        /// _VerifyLinkedRecorders as true and the nested calls pass false, which keeps group
        /// expansion to one level: group members are linked with LinkedRecorderXTManager as caller
        /// and do not look up their own group.
        /// </summary>
        public TorvoLinCode LinkToChannel(byte _RecorderChannelNumber, UInt32 _RecorderChannelMachineID, RecordersXT _CallingRecordersXT, bool _VerifyLinkedRecorders, ref XTStateMachine _RecorderXT, bool _CalculateInfo)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.NOT_OK;

            _RecorderXT = null;

            try
            {
                lock (this)
                {
                    _RecorderXT = GetRecorder(_RecorderChannelNumber, _RecorderChannelMachineID);
                    if (_RecorderXT == null)
                    {
                        // No machine exists yet for this channel. The caller is registered before
                        // linking, and the machine joins the list only when its own LinkToChannel
                        // returns OK, so failed machines are not listed.
                        _RecorderXT = new XTStateMachine(_CalculateInfo);
                        _RecorderXT.i_RecorderXTManagerLinkedToThisRecorder.Add(_CallingRecordersXT);
                        eRet = _RecorderXT.LinkToChannel(_RecorderChannelNumber, _RecorderChannelMachineID);
                        if (eRet == TorvoLinReturnCode.General.Default.OK)
                        {
                            this.Add(_RecorderXT);
                            
                            if (_VerifyLinkedRecorders)
                            {
                                XTStateMachine LinkedRecorderXT = null;

                                // The database lookup runs inside the lock, so other callers wait
                                // for it. The return codes of the nested links do not affect eRet.
                                List<LinkedChannelInfo> LinkedChannels = GetLinkedChannels(_RecorderXT);

                                foreach (LinkedChannelInfo LinkedChannelInfo in LinkedChannels)
                                {
                                    LinkToChannel(LinkedChannelInfo.RecorderChannelNumber, LinkedChannelInfo.RecorderChannelMachineID, RecordersXT.LinkedRecorderXTManager, false, ref LinkedRecorderXT, _CalculateInfo);
                                }
                            }

                        }
                    }
                    else
                    {
                        // CalculateInfo is only ever switched on here. If a first caller linked
                        // with false and a later one asks for true, the shared machine is
                        // upgraded; a later false leaves true in place.
                        if (!_RecorderXT.CalculateInfo)
                        {
                            if (_CalculateInfo)
                            {
                                _RecorderXT.CalculateInfo = _CalculateInfo;
                            }
                        }

                        // For an existing machine, the caller is added to its caller list, and OK
                        // is returned without calling the machine's LinkToChannel again.
                        _RecorderXT.i_RecorderXTManagerLinkedToThisRecorder.Add(_CallingRecordersXT);
                        eRet = TorvoLinReturnCode.General.Default.OK;
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }

            return eRet;
        }
        /// <summary>
        /// Channel and machine ID 0 disable the channel match, so the machine is found only by the
        /// caller being listed on it. Passing true lets the last caller's removal also release the
        /// group.
        /// </summary>
        public TorvoLinCode UnlinkToChannel(RecordersXT _CallingRecordersXT)
        {
            return UnlinkToChannel(0, 0, _CallingRecordersXT, true);
        }

        /// <summary>
        /// Returns OK when a matching machine was found and the caller removed, NOT_OK otherwise.
        /// Only the first match is handled because of the break.
        /// </summary>
        public TorvoLinCode UnlinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID, RecordersXT _CallingRecordersXTManager, bool _VerifyLinkedPlayers)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        // Because && binds tighter than ||, a machine matches either when it lists
                        // the caller (skipped for LinkedRecorderXTManager, which can be listed on
                        // many machines) or when a non-zero machine ID and the channel number
                        // equal its own. Example: a nested call for channel 4 on machine 17
                        // matches only the machine with RecorderMachineID 17 and
                        // RecorderChannelNumber 4.
                        if (_CallingRecordersXTManager != RecordersXT.LinkedRecorderXTManager && base[i].i_RecorderXTManagerLinkedToThisRecorder.Contains(_CallingRecordersXTManager) ||
                            _PlayerChannelMachineID != 0 && this[i].RecorderMachineID == _PlayerChannelMachineID && this[i].RecorderChannelNumber == _PlayerChannelNumber)
                        {
                            base[i].i_RecorderXTManagerLinkedToThisRecorder.Remove(_CallingRecordersXTManager);
                            eRet = TorvoLinReturnCode.General.Default.OK;
                            // The last caller is gone, so the machine is released.
                            if (base[i].i_RecorderXTManagerLinkedToThisRecorder.Count == 0)
                            {
                                // Kept in a local because the nested unlinks below can remove
                                // other entries and shift indices, so base[i] may no longer be
                                // this machine afterwards.
                                XTStateMachine RecorderXT = this[i];
                                if (_VerifyLinkedPlayers)
                                {
                                    List<LinkedChannelInfo> LinkedChannels = GetLinkedChannels(base[i]);

                                    foreach (LinkedChannelInfo LinkedChannelInfo in LinkedChannels)
                                    {
                                        UnlinkToChannel(LinkedChannelInfo.RecorderChannelNumber, LinkedChannelInfo.RecorderChannelMachineID, RecordersXT.LinkedRecorderXTManager, false);

                                    }
                                }

                                // Remove matches by reference, so it finds the machine even after
                                // the indices have shifted.
                                RecorderXT.Destroy();
                                Remove(RecorderXT);
                                i--;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }
            return eRet;
        }
        /// <summary>
        /// Linear search for the first machine matching both channel number and machine ID; returns
        /// null when none matches or an exception is logged.
        /// </summary>
        public XTStateMachine GetRecorder(byte _RecorderChannelNumber, uint _RecorderMachineID)
        {
            XTStateMachine XT_PlayerRet = null;

            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].RecorderChannelNumber == _RecorderChannelNumber && this[i].RecorderMachineID == _RecorderMachineID)
                        {
                            XT_PlayerRet = this[i];
                            break;
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }
            return XT_PlayerRet;
        }

        /// <summary>
        /// Returns the channels that share an MSListID with the given recorder, excluding the
        /// recorder itself, ordered by storage serial number. Returns an empty or partial list when
        /// the query fails or throws.
        /// </summary>
        private List<LinkedChannelInfo> GetLinkedChannels(XTStateMachine RecorderXT)
        {
            List<LinkedChannelInfo> LinkedChannels = new List<LinkedChannelInfo>();
            CIpRemoteDb.CIpRemoteDb SqlConnection = null;
            SqlDataReader SqlDataReader = null;
            byte OtherChannelNumber = 0;
            UInt32 OtherMachineID = 0;

            try
            {

                SqlConnection = new CIpRemoteDb.CIpRemoteDb("GetLinkedChannels", m_LogType);
                // The innermost selects find the MSListID of the source item whose Num and storage
                // serial match this recorder. The outer select returns every item of the sources
                // with that MSListID whose MSUnsync is null or 0. Arguments bind to @1 through @6
                // in order: the recorder's Num index, its machine ID, then the fixed filter
                // values.
                if (SqlConnection.Select(ref SqlDataReader, "SELECT SourceItem.Num, Storage.SerialNumber from Source,Storage, SourceItem " +
                  "  WHERE SourceItem.LsmSerialNum = Storage.SerialNumber AND SourceItem.SourceID=Source.ID AND " +
                        " Source.MSListID = (select TOP 1 MSListID from Source, SourceItem where SourceItem.SourceID=Source.ID AND SourceItem.Type=@5 AND SourceItem.Online=@6 AND Num = @1 and LsmSerialNum in " +
                                      "(select SerialNumber from Storage where SerialNumber=@2 and State = @3 AND Type=@4))" +
                        " AND Source.MSListID is not NULL AND (Source.MSUnsync is null OR Source.MSUnsync=0) AND Storage.Type=@4" +
                  "  ORDER BY Storage.SerialNumber ASC", CRecorderControler.sGetNumIndexBasedOnNum(RecorderXT.RecorderChannelNumber), (int)RecorderXT.RecorderMachineID, (byte)2, (byte)1, (byte)2, (byte)1) == TorvoLinReturnCode.General.Default.OK)
                                      
                {
                    while (SqlDataReader.Read())
                    {
                        // Converts the 1-based Num to a single-bit channel number: Num 1 gives 1,
                        // Num 3 gives 4, Num 8 gives 128. A Num above 8 does not fit in the byte.
                        OtherChannelNumber = (byte)(1 << (SqlDataReader.GetByte(0) - 1));
                        OtherMachineID = (uint)SqlDataReader.GetInt32(1);

                        // The query also returns the recorder's own row, which is skipped here.
                        if (OtherChannelNumber != RecorderXT.RecorderChannelNumber || OtherMachineID != RecorderXT.RecorderMachineID)
                        {
                            LinkedChannels.Add(new LinkedChannelInfo(OtherChannelNumber, OtherMachineID));
                        }
                    }

                    SqlDataReader.Close();
                    SqlDataReader = null;

                }
               
            
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }
            finally
            {

                // Closes a reader left open by an exception and destroys the connection whenever
                // one was created.
                try
                {
                    if (SqlDataReader != null)
                    {
                        SqlDataReader.Close();
                        SqlDataReader = null;
                    }
                    if (SqlConnection != null)
                    {
                        SqlConnection.Destroy();
                        SqlConnection = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(m_LogType, Exp);
                }

            }
            return LinkedChannels;

        }
   
        /// <summary>
        /// Returns the machines sharing _MainPlayerXT's MSListID, with _MainPlayerXT first unless
        /// _WhithoutMe is true. When the MSListID is -1, no other machine is added. The result is a
        /// new list, so callers can iterate it outside the lock.
        /// </summary>
        public List<XTStateMachine> GetLinkedRecorders(XTStateMachine _MainPlayerXT, bool _WhithoutMe)
        {
            List<XTStateMachine> RecorderXTManagerLinked = new List<XTStateMachine>();

            try
            {
                lock (this)
                {
                    if (!_WhithoutMe)
                    {
                        RecorderXTManagerLinked.Add(_MainPlayerXT);
                    }

                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i] != _MainPlayerXT && _MainPlayerXT.ChannelInfo.MSListID != -1 && this[i].ChannelInfo.MSListID == _MainPlayerXT.ChannelInfo.MSListID)
                        {
                            RecorderXTManagerLinked.Add(this[i]);
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }

            return RecorderXTManagerLinked;
        }
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
        }
        /// <summary>
        /// Fills one two-column monitoring list with the machine ID and channel number of each
        /// machine; _Type and _Grid are not used.
        /// </summary>
        public void GetData(MonitoringType _Type,ref IGrid _Grid,ref ILists _List)
        {
            try
            {
                List l_ListPlayerXT = new List(0, "XT Recorders");

                l_ListPlayerXT.AddColumn("MachineID");
                l_ListPlayerXT.AddColumn("Channel Num");

                for (int i = 0; i < this.Count; i++)
                {
                    l_ListPlayerXT.AddRow(new string[]{this[i].RecorderMachineID.ToString(),
                                                       this[i].RecorderChannelNumber.ToString()});
                }

                _List.AddList(l_ListPlayerXT);
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(m_LogType, Exp);
            }
        }
        /// <summary>
        /// Display name returned to MonitorManager.
        /// </summary>
        public string GetName()
        {
            return "XT Recorder List";
        }
    }
}
