/*
 * Declares the internal contracts around the XT logic: the ILogicXT engine view, its
 * ILogicGestLsmData manager, the per-LSM share records and the derush machinery. A derush is
 * modelled as parameters that name its destinations, plus a process object. The processes are
 * found through a registry keyed by LSM serial number and recorder index, or by a main or command
 * ticket. LogicManagementStatusState lists the values a share record's ManagementStatus can hold,
 * from DoNotUpdate through clip, playlist and timeline states to UpToDate or Error.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicXT
{
	#region Internal interface for LogicXT

    internal interface ILogicXT : System.IDisposable, IInfraMonitorable
	{
		#region Property
		string DatabaseName { get; }
		bool IsConnectedToAVSP { get; }
		bool IsRunning {get;}
        string PrimaryServer { get; }
        int ShareLsmConfig { get;}
        void LogXtEngineStatus();
        /// <summary>
        /// ILogicGestLsmData declares a method with the same name, and also DatabaseName and
        /// PrimaryServer. An implementer can therefore forward these members through GestLsmData.
        /// </summary>
        void SetUnavailableMachineToNotUpToDate();
        ILogicGestLsmData GestLsmData { get; }
        IEnumerable<ILogicInfoShareLsmData> ShareLsmToManageList { get; }
		#endregion
	}
	#endregion
    //---
    internal interface ILogicGestLsmData : System.IDisposable
    {
        #region Property
        bool AutoAssociatedClip { get; }
        bool AutoAssociatedClipAtStartUp { get; }
        string DatabaseName { get; }
        bool AutoKeywordsToClip { get; }
        bool AutoLevelToClip { get; }
        bool IsConnectedToDatabase { get;}
        bool NotifyAssociatedClip { get;}
        string PrimaryServer { get; }
        #endregion

        #region Methods
        void SetUnavailableMachineToNotUpToDate();
        /// <summary>
        /// ILogicDerushProcesses declares the same signature, keyed by the same LSM serial number.
        /// </summary>
        ReturnCodeGeneric<string> GetDerushStatus(uint _LsmSerialNum);

        #endregion
    }
    //---

    internal interface ILogicInfoShareLsmData
    {
        uint IdLsm
        {
            get;
            set;
        }
        byte LsmUserNetNbr
        {
            get;
            set;
        }
        string IdSynchroDB
        {
            get;
            set;
        }
        /// <summary>
        /// Holds one of the LogicManagementStatusState values defined at the end of this file.
        /// </summary>
        LogicManagementStatusState ManagementStatus
        {
            get;
            set;
        }
        bool LsmOnlyReachableViaSDTI
        {
            get;
            set;
        }
        /// <summary>
        /// A second uint identifier beside IdLsm. They are separate settable properties, so code
        /// must not assume they hold the same value.
        /// </summary>
        uint MachineIDLsm
        {
            get;
            set;
        }
        byte NbRec
        {
            get;
            set;
        }
    }

    //---

	#region Internal interface foR LogicDerush
    
    internal enum LogicDerushMode
    {
        /// <summary>
        /// The explicit values 0 and 1 keep the numbering fixed if a value is stored or sent as an
        /// int.
        /// </summary>
        Online = 0,
        Offline = 1
    }

	internal interface ILogicDerushParameters
	{
        #region Property
        IDAVtrBatchItem BatchItem { get; set; }
        List<IDABin> SendToBins { get; set; }
        List<IDATarget> SendToTargets { get; set; }
        List<IDAIpdBasedPlaylistItem> SendToPlayLists { get; set; }
        List<IDADirectory> SendToNearlines { get; set; }
        /// <summary>
        /// This is a method even though it sits in the Property region. It takes a batch item id
        /// and returns a ReturnCode, not the item itself.
        /// </summary>
        ReturnCode LoadBatchItem(int _batchItemID);
        bool DefaultArchive { get; set; }
        #endregion
	}
	#endregion

	#region Internal interface for LogicDerush

    /// <summary>
    /// The byte backing type limits values to 0 to 255; the three states use 0, 1 and 2.
    /// </summary>
    internal enum LogicXTDerushStatus : byte
    {
        Ready = 0,
        Running = 1,
        StopPending = 2
    }

    internal interface ILogicDerushProcess
    {
        #region Property
        ILogicDerushParameters Parameters { get; set; }
		LogicXTDerushStatus XTStatus { get; set; }
		uint MachineID { get; set; }
        LogicSocketStaticType ApplicationID { get; set; }
        ushort ClipNameCounter { get; set; }
        /// <summary>
        /// This member is read-only, while MachineID and ApplicationID beside it can be set.
        /// </summary>
        bool RequesterKnown { get; }
        #endregion
	}
	#endregion

	#region Internal interface for LogicDerushProcesses

	internal interface ILogicDerushProcesses
	{
        /// <summary>
        /// A process is found either by LSM serial number plus recorder index, or by a ushort main
        /// ticket. The out overload of GetProcessByMainTicket also returns that serial and recorder
        /// pair.
        /// </summary>
        ReturnCodeGeneric<ILogicDerushProcess> GetProcessByXtAndRec(uint _lsmSerialNum, byte _recorderIndex);
        ReturnCodeGeneric<ILogicDerushProcess> GetProcessByMainTicket(ushort _ticket);
        ReturnCodeGeneric<ILogicDerushProcess> GetProcessByMainTicket(ushort _ticket, out uint _lsmSerialNum, out byte _recorderIndex);
		/// <summary>
		/// Binds a ushort ticket to a serial and recorder pair. The two ClearMainTicket overloads
		/// can remove that binding by either key.
		/// </summary>
		ReturnCode SetMainTicket(uint _lsmSerialNum, byte _recorderIndex, ushort _ticket);
		void ClearMainTicket(uint _lsmSerialNum, byte _recorderIndex);
		void ClearMainTicket(ushort _ticket);
        /// <summary>
        /// Command tickets are uint, wider than the ushort main tickets, and are stored with a
        /// derush command. GetCommandTicket returns the serial, recorder and command for a ticket
        /// through out parameters.
        /// </summary>
        void SetCommandTicket(uint _lsmSerialNum, byte _recorderIndex, LogicIpClientTapeDerushCommand _command, uint _ticket);
        ReturnCode GetCommandTicket(uint _ticket, out uint _lsmSerialNum, out byte _recorderIndex, out LogicIpClientTapeDerushCommand _command);
		ReturnCode ClearCommandTicket(uint _ticket);
        ReturnCodeGeneric<string> GetDerushStatus(uint _LsmSerialNum);
        /// <summary>
        /// The clip-created parameters are stored under the LSM serial number together with a clip
        /// Louth id string, and read back with the same two values.
        /// </summary>
        void SetNotifyDerushClipCreatedParameters(uint _lsmSerialNum, string _clipLouthId, INotifyDerushClipCreatedParameters _params);
        ReturnCodeGeneric<INotifyDerushClipCreatedParameters> GetNotifyDerushClipCreatedParameters(uint _lsmSerialNum, string _clipLouthId);
	}
	#endregion

    #region Internal interface for INotifyDerushClipCreatedParameters

    internal interface INotifyDerushClipCreatedParameters
    {
        uint MachineID { get; set; }
        LogicSocketStaticType ApplicationID { get; set; }
        uint LsmSerialNum { get; set; }
        byte RecIndex { get; set; }
        int IPClipID { get; set; }
        bool CreateHiLoClip { get; set; }
        ILogicDerushParameters Parameters { get; set; }
    }
    #endregion

#region Internal enum for LogicManagementStatus

    /// <summary>
    /// The Serializable attribute marks this enum for .NET runtime serialization.
    /// </summary>
    [System.Serializable]
    internal enum LogicManagementStatusState: int
    {
        /// <summary>
        /// Values start at 50, not 0. Most fetch steps come in pairs of Get followed by Getting,
        /// for example GetLsmDBClips 54 and GettingLsmDBClips 55.
        /// </summary>
        DoNotUpdate          = 50,
        ToBeUpdated          = 51,
        GettingLsmGblInfos   = 52,
        SyncLsmDBClips       = 53,
        GetLsmDBClips        = 54,
        GettingLsmDBClips    = 55,
        StartManagingLsmClip = 56,
        GetLsmPlaylistList   = 57,
        GettingLsmPlaylistList = 58,
        StartManagingLsmPlaylist = 59,
        AskLsmNotifyTimeline = 60,
        AskingLsmNotifyTimeline = 61,
        GetAllTimelines = 62,
        GettingAllTimelines = 63,
        GetNbElemTimelines = 64,
        GettingNbElemTimelines = 65,
        StartManagingLsmTimeline = 66,
        /// <summary>
        /// Error 67 and UpToDate 68 sit between the timeline states and the single-playlist states
        /// 69 to 71. A range comparison on these numbers would therefore mix end states with
        /// single-playlist steps.
        /// </summary>
        Error = 67,
        UpToDate = 68,
        GetOneLsmPlaylist = 69,
        GettingOneLsmPlaylist = 70,
        ReGetOneLsmPlaylist = 71,
    }

#endregion
}
