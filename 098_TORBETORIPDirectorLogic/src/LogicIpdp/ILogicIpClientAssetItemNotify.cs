/*
 * Declares how the logic layer reports asset item events to clients: creation, update, time code
 * change, move, deletion, reservation, refresh and thumbnails. It also covers LSM management,
 * source items, encoder job progress and grid refreshes. Most events come in pairs: a targeted
 * method that takes a machine ID and a LogicSocketStaticType application ID, and a Broadcast
 * method that usually drops them. Success notices carry IDs or IDAIDLSMEx details. The plain
 * failure notices carry an IDAIpNumOpDB and a ushort error code instead; the loaded-on-channel
 * deletion failure carries IDAInfoLoadedChannels and a ticket. Every member returns a ReturnCode.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Declared internal. An implementer must supply every member, including both overloads of
    /// BroadcastAssetItemShortRestoreStartProgress. It must also keep the mixed BroadCast/Broadcast
    /// spelling exactly, because C# member names are case-sensitive.
    /// </summary>
    internal interface ILogicIpClientAssetItemNotify
    {
		/// <summary>
		/// Starting and stopping LSM management identify the LSM only by an IDALsmSerialNum; the
		/// broadcast forms drop the machine and application target.
		/// </summary>
		ReturnCode		StartManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum);
		ReturnCode		BroadcastStartManagingLsm(IDALsmSerialNum _LsmSerialNum);
		ReturnCode		StopManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum);
		ReturnCode		BroadcastStopManagingLsm(IDALsmSerialNum _LsmSerialNum);

        /// <summary>
        /// Creation carries the new asset item ID, its IDAIpNumOpDB, the IDAIDLSMEx details and the
        /// user and asset IDs. The broadcast form keeps all of these except the target.
        /// </summary>
        ReturnCode AssetItemCreated(  uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                      IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos,
                                      int _UserID, int _AssetID);
        ReturnCode BroadcastAssetItemCreated( int _AssetItemID, IDAIpNumOpDB _IPNumOpDB,
                                              IDAIDLSMEx _AssetItemInfos,
                                              int _UserID, int _AssetID);

        /// <summary>
        /// The failure form carries no IDAIDLSMEx details, only the IDAIpNumOpDB and a ushort error
        /// code, and the asset item ID moves from first to last place.
        /// </summary>
        ReturnCode AssetItemCreationFailure( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                             IDAIpNumOpDB _IPNumOpDB,
                                             ushort _ErrCode, int _AssetItemID);
        ReturnCode BroadcastAssetItemCreationFailure( IDAIpNumOpDB _IPNumOpDB,
                                                      ushort _ErrCode, int _AssetItemID);

        /// <summary>
        /// Update takes the same data as creation, minus the user ID.
        /// </summary>
        ReturnCode AssetItemUpdated(  uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                      IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID);
        ReturnCode BroadcastAssetItemUpdated( int _AssetItemID, IDAIpNumOpDB _IPNumOpDB,
                                              IDAIDLSMEx _AssetItemInfos, int _AssetID);


		/// <summary>
		/// ModifyTCIn has exactly the parameter list of AssetItemUpdated, so only the method name
		/// separates a time code change from a general update.
		/// </summary>
		ReturnCode AssetItemModifyTCIn(  uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                      IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID  );
        ReturnCode BroadcastAssetItemModifyTCIn( int _AssetItemID, IDAIpNumOpDB _IPNumOpDB,
                                              IDAIDLSMEx _AssetItemInfos, int _AssetID  );

		ReturnCode AssetItemUpdateFailure( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                           IDAIpNumOpDB _IPNumOpDB,
                                           ushort _ErrCode, int _assetItemID);
        ReturnCode BroadcastAssetItemUpdateFailure(IDAIpNumOpDB _IPNumOpDB,
                                                   ushort _ErrCode, int _assetItemID);

        /// <summary>
        /// A move reports only IDs and the IDAIpNumOpDB, with no IDAIDLSMEx details.
        /// </summary>
        ReturnCode AssetItemMoved( uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                   IDAIpNumOpDB _IPNumOpDB, int _AssetID);
        ReturnCode BroadcastAssetItemMoved(int _AssetItemID,IDAIpNumOpDB _IPNumOpDB, int _AssetID);

        ReturnCode AssetItemMoveFailure( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                         IDAIpNumOpDB _IPNumOpDB,
                                         ushort _ErrCode, int _AssetItemID);
        ReturnCode BroadcastAssetItemMoveFailure(IDAIpNumOpDB _IPNumOpDB,
                                                 ushort _ErrCode, int _AssetItemID);

        /// <summary>
        /// Deletion passes the item and asset GUIDs and an IDAClip alongside the numeric item, user
        /// and asset IDs.
        /// </summary>
        ReturnCode AssetItemDeleted(uint _machineID, LogicSocketStaticType _applicationID, int _assetItemID,
                                    IDAIpNumOpDB _IPNumOpDB,
                                    int _userID, int _assetID, Guid _assetItemGuid,
                                        Guid _assetGuid, IDAClip _clip);
		/// <summary>
		/// Spelled BroadCast with a capital C, unlike most broadcast members here.
		/// </summary>
		ReturnCode BroadCastAssetItemDeleted(int _assetItemID,
                                             IDAIpNumOpDB _IPNumOpDB,
                                             int _userID, int _assetID, Guid _assetItemGuid,
                                                Guid _assetGuid, IDAClip _clip);
        ReturnCode AssetItemDeletionFailure(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                            IDAIpNumOpDB _IPNumOpDB,
                                            ushort _ErrCode, int _AssetItemID);
        /// <summary>
        /// Unlike most broadcast methods, this one keeps the machine and application parameters, so
        /// its signature matches AssetItemDeletionFailure exactly.
        /// </summary>
        ReturnCode BroadcastAssetItemDeletionFailure(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                     IDAIpNumOpDB _IPNumOpDB,
                                                     ushort _ErrCode, int _AssetItemID);


        /// <summary>
        /// DeleteAll and UpdateAll work on a whole LSM serial number, so no asset item ID appears.
        /// Their failure forms carry neither the serial number nor an item ID, only the
        /// IDAIpNumOpDB and the error code.
        /// </summary>
        ReturnCode AssetItemDeleteAll(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                      IDALsmSerialNum _LsmSerialNum,
                                      IDAIpNumOpDB _IPNumOpDB);
        ReturnCode BroadcastAssetItemDeleteAll( IDALsmSerialNum _LsmSerialNum,
                                                IDAIpNumOpDB _IPNumOpDB);
        ReturnCode AssetItemDeleteAllFailure(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                            IDAIpNumOpDB _IPNumOpDB,
                                            ushort _ErrCode);
        ReturnCode BroadcastAssetItemDeleteAllFailure( IDAIpNumOpDB _IPNumOpDB,
                                                      ushort _ErrCode);



        ReturnCode AssetItemUpdateAll(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                      IDALsmSerialNum _LsmSerialNum,
                                      IDAIpNumOpDB _IPNumOpDB);
        ReturnCode BroadcastAssetItemUpdateAll( IDALsmSerialNum _LsmSerialNum,
                                                IDAIpNumOpDB _IPNumOpDB);
        ReturnCode AssetItemUpdateAllFailure(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                            IDAIpNumOpDB _IPNumOpDB,
                                            ushort _ErrCode);
        ReturnCode BroadcastAssetItemUpdateAllFailure( IDAIpNumOpDB _IPNumOpDB,
                                                      ushort _ErrCode);

            

        /// <summary>
        /// Refresh and thumbnail notices carry no IDAIpNumOpDB, only the item ID, its IDAIDLSMEx
        /// details and the asset ID.
        /// </summary>
        ReturnCode AssetItemRefreshed(  uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                        IDAIDLSMEx _AssetItemInfos, int _AssetID);
        ReturnCode BroadCastAssetItemRefreshed( int _AssetItemID,
                                                IDAIDLSMEx _AssetItemInfos, int _AssetID);
        ReturnCode AssetItemReserved(  uint _MachineID, LogicSocketStaticType _ApplicationID,
                                       int _AssetItemID,
                                       IDAIpNumOpDB _IPNumOpDB, int _AssetID);
        /// <summary>
        /// Keeps the machine and application parameters, so its signature is identical to
        /// AssetItemReserved.
        /// </summary>
        ReturnCode BroadcastAssetItemReserved(  uint _MachineID, LogicSocketStaticType _ApplicationID,
                                        int _AssetItemID,
                                        IDAIpNumOpDB _IPNumOpDB, int _AssetID);
        /// <summary>
        /// A reservation failure names no asset item ID.
        /// </summary>
        ReturnCode AssetItemReservationFailure(  uint _MachineID, LogicSocketStaticType _ApplicationID,
                                         IDAIpNumOpDB _IPNumOpDB, ushort _ErrCode);
        ReturnCode BroadcastAssetItemReservationFailure( IDAIpNumOpDB _IPNumOpDB, ushort _ErrCode);
        ReturnCode ThumbnailDone(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                        IDAIDLSMEx _AssetItemInfos, int _AssetID);
        ReturnCode BroadCastThumbnailDone(int _AssetItemID,
                                                IDAIDLSMEx _AssetItemInfos, int _AssetID);
		/// <summary>
		/// Takes the machine ID as a byte and the LSM serial number as a raw uint, where other
		/// members use uint and IDALsmSerialNum. The bool states whether a clip was updated.
		/// </summary>
		ReturnCode RefreshGrid(byte _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID,
                                                     uint _LsmSerialNum, bool _IsAClipUpdated);
		ReturnCode BroadCastRefreshGrid(int _AssetItemID, uint _LsmSerialNum, bool _IsAClipUpdated);
		
		/// <summary>
		/// Takes no arguments, so the notice carries no data about what changed.
		/// </summary>
		ReturnCode BroadcastCopyMoveUpdated();
        /// <summary>
        /// A status change carries both the online status and the current warning, while the
        /// warning-only variant carries just the warning.
        /// </summary>
        ReturnCode BroadcastSourceItemStatusChanged(int _SourceID, int _SourceItemID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SourceItemWarning _SourceItemWarning);
        ReturnCode BroadcastSourceItemWarningChanged(int _SourceID, int _SourceItemID, CIPRemoteConstants.SourceItemWarning _SourceItemWarning);


		/// <summary>
		/// Job progress goes out as a single IDATargetJobProgressInfos object; no targeted
		/// counterpart is declared.
		/// </summary>
		ReturnCode BroadcastXMLUnitJobProgressUpdated( IDATargetJobProgressInfos _TargetJobProgressInfos);

		/// <summary>
		/// The source controller update carries nothing beyond the target in its targeted form and
		/// nothing at all when broadcast.
		/// </summary>
		ReturnCode SourceControlerUpdate(uint _MachineID, LogicSocketStaticType _ApplicationID);
		ReturnCode BroadcastSourceControlerUpdate();

        /// <summary>
        /// Source item lifecycle events and asset updates are declared as broadcasts only,
        /// identified by IDs alone.
        /// </summary>
        ReturnCode BroadcastSourceItemCreated(int _SourceID, int _SourceItemID);
        ReturnCode BroadcastSourceItemUpdated(int _SourceID, int _SourceItemID);
        ReturnCode BroadcastSourceItemDeleted(int _SourceID, int _SourceItemID);
        ReturnCode BroadcastAssetUpdated(int _AssetID);

        /// <summary>
        /// Carries an IDAInfoLoadedChannels and a uint ticket in place of an error code. The
        /// broadcast form keeps the machine and application parameters.
        /// </summary>
        ReturnCode AssetItemDeletionFailureLoadedOnChannel(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoLoadedChannels _InfoLoadedChannels, uint _Ticket);
        ReturnCode BroadcastAssetItemDeletionFailureLoadedOnChannel(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoLoadedChannels _InfoLoadedChannels, uint _Ticket);

        /// <summary>
        /// Pairs the element's old ID with the new asset item ID; the DragDropItemType gives the
        /// kind of element the old ID belongs to.
        /// </summary>
        ReturnCode AssetItemCreatedFromShortRestore( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                     int _OldElemID, int _NewAssetItemID,
                                                     CIPRemoteConstants.DragDropItemType _elemTypeSource);
        ReturnCode BroadcastAssetItemCreatedFromShortRestore(int _OldElemID, int _NewAssetItemID,
                                                             CIPRemoteConstants.DragDropItemType _elemTypeSource);

        /// <summary>
        /// Two overloads share this name, one with the machine and application and one with only
        /// the new asset item ID; no non-broadcast name exists for this event.
        /// </summary>
        ReturnCode BroadcastAssetItemShortRestoreStartProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, int _NewAssetItemID);
        ReturnCode BroadcastAssetItemShortRestoreStartProgress(int _NewAssetItemID);
        // The pool of Louth IDs is going too low
        ReturnCode LouthIDFromPoolGoingLow(uint _MachineID, LogicSocketStaticType _ApplicationID);

        // Asset item is linked or unlinked
        ReturnCode BroadcastAssetItemLinked(int _assetItemID, bool _linked);

		/// <summary>
		/// Declared targeted only; there is no broadcast form.
		/// </summary>
		ReturnCode AssetItemLightMakedReal(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID);

		/// <summary>
		/// Reports the old and new asset IDs for one asset item.
		/// </summary>
		ReturnCode BroadcastAssetIDChangedForAssetItem(int _OldAssetID, int _NewAssetID, int _AssetItemID);
    }
}
