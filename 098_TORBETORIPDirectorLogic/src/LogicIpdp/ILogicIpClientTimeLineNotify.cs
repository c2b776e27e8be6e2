/*
 * Declares the timeline, LSM and E2A event notifications of the logic layer, and every one returns
 * a ReturnCode. Each event comes as a pair. The plain method takes a machine ID and a
 * LogicSocketStaticType ahead of the event data. The Broadcast method takes only the event data,
 * in the same order. A change to an event's payload has to be made to both members of its pair to
 * keep them matching.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using System;
    using System.Runtime.InteropServices;

	using TORBETOR.IPDirector.DataAccess.DADataObject;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// The interface is internal, so only code in this assembly can implement or call it. No member
    /// hands data back except the ReturnCode, so event details travel only inward through
    /// parameters.
    /// </summary>
    internal interface ILogicIpClientTimeLineNotify
    {
    	/// <summary>
    	/// Start and stop events name the LSM through an IDALsmSerialNum object rather than a raw
    	/// number.
    	/// </summary>
    	ReturnCode StartManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum);
        
    	ReturnCode BroadcastStartManagingLsm(IDALsmSerialNum _LsmSerialNum);

        /// <summary>
        /// The stop pair has exactly the same shape as the start pair, so passing a start argument
        /// list here compiles unchanged.
        /// </summary>
        ReturnCode StopManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum);

        ReturnCode BroadcastStopManagingLsm(IDALsmSerialNum _LsmSerialNum);

    	/// <summary>
    	/// Element insertion carries the LSM serial, the LSM timeline number, _IRQIn, the element's
    	/// SQL ID and the track, plus a UInt32 ticket.
    	/// </summary>
    	ReturnCode ElemInserted(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt32 _IRQIn, Int32 _IPElemSQLID, UInt16 _Track, UInt32 _ticket);
        
    	ReturnCode BroadcastElemInserted(IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt32 _IRQIn, Int32 _IPElemSQLID, UInt16 _Track, UInt32 _ticket);

    	/// <summary>
    	/// Unlike most members, this event passes the LSM serial number as a bare UInt32 instead of
    	/// an IDALsmSerialNum, so a caller holding the object form has to pull the number out
    	/// first.
    	/// </summary>
    	ReturnCode TimelineLSMCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _LSMTimelineNum, UInt32 _LSMSerialNum, Int32 _userID, UInt32 _Ticket);

    	ReturnCode BroadcastTimelineLSMCreated(UInt16 _LSMTimelineNum, UInt32 _LSMSerialNum, Int32 _userID, UInt32 _Ticket);

    	/// <summary>
    	/// IP timeline creation carries both the UInt16 LSM timeline number and the Int32 IP
    	/// timeline ID, along with the name, description and _varID strings.
    	/// </summary>
    	ReturnCode TimelineIPCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, String _name, String _description, String _varID);
		
		ReturnCode BroadcastTimelineIPCreated(IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, String _name, String _description, String _varID);

		/// <summary>
		/// Deletion sends the timeline's Guid, name and _varID along with its numeric ID, so the
		/// receiver gets more than the ID alone to identify it.
		/// </summary>
		ReturnCode TimelineIPDeleted (uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, System.Guid _IPTimelineGuid, String _IPTimelineName, String _IPTimelineVarID);

		ReturnCode BroadcastTimelineIPDeleted(IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, System.Guid _IPTimelineGuid, String _IPTimelineName, String _IPTimelineVarID);

		/// <summary>
		/// Updates add two adjacent UInt64 checksums and a ticket before three adjacent strings.
		/// The order has to be kept by hand, because swapping parameters of the same type still
		/// compiles.
		/// </summary>
		ReturnCode TimelineIPUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, UInt64 _CheckSumXT, UInt64 _CheckSumDiff, UInt32 _ticket, String _name, String _description, String _varID);
		
		ReturnCode BroadcastTimelineIPUpdated(IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, UInt64 _CheckSumXT, UInt64 _CheckSumDiff, UInt32 _ticket, String _name, String _description, String _varID);
		
		/// <summary>
		/// Desynchronization passes one IDATimelineStatus object instead of separate fields. Its
		/// broadcast twin has the shorter name BroadcastTimelineIPDesynchro, so a search for the
		/// full name misses it.
		/// </summary>
		ReturnCode TimelineIPDesynchronized(uint _MachineID, LogicSocketStaticType _ApplicationID, IDATimelineStatus _timelineStatus);
		
		ReturnCode BroadcastTimelineIPDesynchro(IDATimelineStatus _timelineStatus);
		
		/// <summary>
		/// _returnCode and _errorCode are adjacent UInt16 values, so swapping them compiles without
		/// warning.
		/// </summary>
		ReturnCode TimelineIPError(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt16 _returnCode, UInt16 _errorCode, UInt32 _ticket);
		
		ReturnCode BroadcastTimelineIPError(IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt16 _returnCode, UInt16 _errorCode, UInt32 _ticket);

		/// <summary>
		/// The replaced clip is identified by a string, unlike the numeric IDs used by most other
		/// members.
		/// </summary>
		ReturnCode TimelineIPEndReplace(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, String _replacedClipLouthId, UInt32 _ticket);
		
		ReturnCode BroadcastTimelineIPEndReplace(IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, String _replacedClipLouthId, UInt32 _ticket);

		/// <summary>
		/// _Type is a single Byte sent alongside the IDATimelineInfoCopy object and the user ID.
		/// </summary>
		ReturnCode TimelineIPInfoCopy(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, Byte _Type, IDATimelineInfoCopy _InfoCopy, Int32 _userID, UInt32 _ticket);

		ReturnCode BroadcastTimelineIPInfoCopy(IDALsmSerialNum _LSMSerialNumber, Byte _Type, IDATimelineInfoCopy _InfoCopy, Int32 _userID, UInt32 _ticket);

		ReturnCode TimelineIPClipDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, String _clipLouthID);

		ReturnCode BroadcastTimelineIPClipDeleted(IDALsmSerialNum _LSMSerialNumber, String _clipLouthID);

		/// <summary>
		/// A failure names the timeline by ID plus an IDAIpNumOpDB. _userInfo1 and _userInfo2 are
		/// both UInt32, so their order is not checked by the compiler.
		/// </summary>
		ReturnCode TLOperationFailed(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPTimelineID, IDAIpNumOpDB _IPNumOpDB, Byte _typeOp, Int32 _userID, UInt32 _Ticket, UInt16 _erreurCode, UInt32 _userInfo1, UInt32 _userInfo2);

		ReturnCode BroadcastTLOperationFailed(Int32 _IPTimelineID, IDAIpNumOpDB _IPNumOpDB, Byte _typeOp, Int32 _userID, UInt32 _Ticket, UInt16 _erreurCode, UInt32 _userInfo1, UInt32 _userInfo2);

		ReturnCode TimelineElemUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, IDATimelineNotify _timelineNotify, UInt32 _ticket);

		ReturnCode BroadcastTimelineElemUpdated(IDALsmSerialNum _LSMSerialNumber, IDATimelineNotify _timelineNotify, UInt32 _ticket);

		/// <summary>
		/// From here on the timeline number is the Int16 _numTL, while earlier members use the
		/// UInt16 _LSMTimelineNum. Neither type converts implicitly to the other, so an explicit
		/// cast is needed.
		/// </summary>
		ReturnCode TimelinePreloadError(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, Int32 _errorCode, UInt32 _ticket);

		ReturnCode BroadcastTimelinePreloadError(IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, Int32 _errorCode, UInt32 _ticket);

		/// <summary>
		/// Playlist conversion names two LSMs, source then destination, as bare UInt32 serial
		/// numbers, plus a playlist number and a timeline number.
		/// </summary>
		ReturnCode TimelineConvertPlaylistDone(uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _LSMSerialNumberSource, UInt32 _LSMSerialNumberDest, Int16 _numPL, Int16 _numTL, Int32 _userID, UInt32 _ticket);

		ReturnCode BroadcastTimelineConvertPlaylistDone(UInt32 _LSMSerialNumberSource, UInt32 _LSMSerialNumberDest, Int16 _numPL, Int16 _numTL, Int32 _userID, UInt32 _ticket);

		/// <summary>
		/// One pair serves both cases in the method name, told apart by the _undo flag.
		/// </summary>
		ReturnCode AirEditUndoRedoDone(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, bool _undo, UInt32 _ticket);

		ReturnCode BroadcastAirEditUndoRedoDone(IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, bool _undo, UInt32 _ticket);

		ReturnCode AirEditRefreshGUI(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, UInt32 _mergedIRQ, UInt32 _ticket);

		ReturnCode BroadcastAirEditRefreshGUI(IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, UInt32 _mergedIRQ, UInt32 _ticket);

		/// <summary>
		/// The new and old IP timeline IDs are both Int32, so their order has to be kept.
		/// </summary>
		ReturnCode TLMadeOnline(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPTimelineID, Int32 _IPOldTimelineID, UInt32 _Ticket);

		ReturnCode BroadcastTLMadeOnline(Int32 _IPTimelineID, Int32 _IPOldTimelineID, UInt32 _Ticket);

        /// <summary>
        /// The failure counterpart puts _ErrorCode first and the timeline ID last, the reverse of
        /// the order TLMadeOnline uses.
        /// </summary>
        ReturnCode TLMadeOnlineFailled(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _ErrorCode, UInt32 _Ticket, Int32 _tlID);

        ReturnCode BroadcastTLMadeOnlineFailled(Int32 _ErrorCode, UInt32 _Ticket, Int32 _tlID);

        /// <summary>
        /// Progress arrives as a single IDATimelineGCNotify object, and no ticket is included.
        /// </summary>
        ReturnCode NotifyGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LSMSerialNumber, IDATimelineGCNotify _GCNotify);

        ReturnCode BroadcastNotifyGCProgress(IDALsmSerialNum _LSMSerialNumber, IDATimelineGCNotify _GCNotify);
        /// <summary>
        /// Only a ticket is passed, with no LSM or timeline identifier.
        /// </summary>
        ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _ticket);

        ReturnCode BroadcastEndMultipleCommand(UInt32 _ticket);

		// E2A Command
        ReturnCode E2APullDone(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int16 _numTL, UInt32 _serialNum, Int16 _numTLMaster, UInt32 _serialNumMaster);

        /// <summary>
        /// E2A members declare the machine ID as UInt32, the same type as uint above, and name LSMs
        /// by bare UInt32 serials. The pull event gives two timeline and serial pairs, with the
        /// master pair second.
        /// </summary>
        ReturnCode BroadcastE2APullDone(Int16 _numTL, UInt32 _serialNum, Int16 _numTLMaster, UInt32 _serialNumMaster);

        ReturnCode E2AStart(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _serialNum, Int16 _numTL);

        ReturnCode BroadcastE2AStart(UInt32 _serialNum, Int16 _numTL);

        /// <summary>
        /// _commit is the only payload besides the serial number.
        /// </summary>
        ReturnCode E2ASyncSlave(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _serialNum, bool _commit);

        ReturnCode BroadcastE2ASyncSlave(UInt32 _serialNum, bool _commit);

        ReturnCode E2ASyncSlaveFailed(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _serialNum, UInt16 _errorCode);

        ReturnCode BroadcastE2ASyncSlaveFailed(UInt32 _serialNum, UInt16 _errorCode);

        /// <summary>
        /// _locked carries the lock state, so one pair covers both values for a channel.
        /// </summary>
        ReturnCode E2ALockTLO(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _serialNum, UInt16 _channelNum, bool _locked);

        ReturnCode BroadcastE2ALockTLO(UInt32 _serialNum, UInt16 _channelNum, bool _locked);

    }

}
