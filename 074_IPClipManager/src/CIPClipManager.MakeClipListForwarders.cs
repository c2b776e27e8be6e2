/*
 * Funnels every way of asking for a clip into one list-based makeClip overload that takes the full
 * set of options. The single public entry point starts from a list of source asset items and the
 * current user. The private overloads start from one source asset item ID. Each private overload
 * fills in one or more missing arguments with a fixed value and forwards to a longer overload. The
 * last two in the chain wrap the single ID in a one-element list, so every call ends at the
 * list-based overload with the same argument order. Shared state is read only in the public entry,
 * which takes the user ID from the user manager singleton.
 */
#region USING REGION

using System.Collections.Generic;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;
using MonitoringManager;

#endregion

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {
        /// <summary>
        /// Public entry for building a clip from several source asset items. Unlike the private
        /// chain, it keeps the caller's XT restore and gigabit copy destinations and the create-on
        /// filter. The user is not passed in; the current one is read at call time.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(List<int> _SourceAssetItemIDs, byte _videoFormatTc, Clip _clipToCreate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string _tapeID, int _RestoreStorageSerialNum, TC_PRIMARY _TcPrimary, byte _RestoreStoragePage, SendToList.XtDestination[] _XtRestore, SendToList.XtDestination[] _GigabitCopy, AssetItemTypeModeFilter _CreateOnFilter)
        {
            // Receives the request numbers that the full overload reports through its out
            // parameter. The public caller never sees them, so the value is dropped after the
            // call.
            uint[] lTemp = null;

            // Fixes the options the public caller cannot choose: no synchronous make-clip,
            // auto-generation on, user verification on, TC-in offset -1, clip made for all asset
            // items, operation origin 0, and short-restore playlist element -1.
            return makeClip(_SourceAssetItemIDs, _videoFormatTc, _clipToCreate, false, true, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out lTemp, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, (byte)0, _tapeID, _RestoreStorageSerialNum, _TcPrimary, _RestoreStoragePage, _XtRestore, _GigabitCopy, _CreateOnFilter, -1);

            }

        /// <summary>
        /// Shortest private overload, for one source asset item with none of the restore, timecode
        /// or destination options; the missing values are filled in further down the chain.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID)
        {
            // No restore storage by default
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, 0);
        }

        /// <summary>
        /// Adds the timecode-primary argument as (TC_PRIMARY)255. An enum value does not convert
        /// implicitly to byte, so the call binds to the overload whose 21st parameter is
        /// TC_PRIMARY, not the one taking a restore storage page.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum)
        {
            // The chain continues: the page is set to 255, then the XT and gigabit destinations
            // become null and the filter becomes 255, before the ID is wrapped in a list.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, (TC_PRIMARY)255);
        }

        /// <summary>
        /// For callers that give a restore storage page but no timecode primary. It forwards to the
        /// overload taking both, with the timecode primary set to 255.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, byte _RestoreStoragePage)
        {
            // A 22-argument call ending in TC_PRIMARY then byte matches only the overload that
            // takes both the timecode primary and the page.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, (TC_PRIMARY)255, _RestoreStoragePage);
        }

        /// <summary>
        /// For callers that give a create-on filter but no timecode primary and no destinations. It
        /// fills those and lands on the 25-argument overload that wraps the ID.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, byte _RestoreStoragePage, AssetItemTypeModeFilter _CreateOnFilter)
        {
            // The two nulls sit in the XT restore and gigabit copy positions. Nothing in this file
            // replaces them on the way down.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, (TC_PRIMARY)255, _RestoreStoragePage, null, null, _CreateOnFilter);
        }

        /// <summary>
        /// Only private path that keeps a caller-given short-restore playlist element ID. Every
        /// other private path sets it to -1 when it wraps the ID.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, byte _RestoreStoragePage, AssetItemTypeModeFilter _CreateOnFilter, int _ElemPlaylistIDForShortRestore)
        {
            // Going to the 26-argument overload skips the one that would reset the element ID to
            // -1.
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, (TC_PRIMARY)255, _RestoreStoragePage, null, null, _CreateOnFilter, _ElemPlaylistIDForShortRestore);
        }

        /// <summary>
        /// Adds the restore storage page as (byte)255 for callers that give only the timecode
        /// primary.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, TC_PRIMARY _TcPrimary)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, _TcPrimary, (byte)255);
        }

        /// <summary>
        /// Sets both destination arrays to null and the create-on filter to
        /// (AssetItemTypeModeFilter)255, then forwards to the overload that wraps the single ID.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, TC_PRIMARY _TcPrimary, byte _RestoreStoragePage)
        {
            return makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, _TcPrimary, _RestoreStoragePage, null, null, (AssetItemTypeModeFilter)255);
        }

        /// <summary>
        /// Turns the single-ID call into a list call and keeps every argument as given. Reached
        /// from the short-restore overload above and by direct callers with all options.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, TC_PRIMARY _TcPrimary, byte _RestoreStoragePage, SendToList.XtDestination[] _XtRestore, SendToList.XtDestination[] _GigabitCopy, AssetItemTypeModeFilter _CreateOnFilter, int _ElemPlaylistIDForShortRestore)
        {
            // The list always holds exactly one entry: the given source asset item ID, whatever
            // its value.
            List<int> lSourceAssetItemIDs = new List<int> { _SourceAssetItemID };

            // The out parameter is passed through, so the request numbers the list overload
            // reports reach the single-ID caller unchanged.
            return makeClip(lSourceAssetItemIDs, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, _TcPrimary, _RestoreStoragePage, _XtRestore, _GigabitCopy, _CreateOnFilter, _ElemPlaylistIDForShortRestore);
        }

        /// <summary>
        /// Same wrapping as the overload above, for callers that have no short-restore playlist
        /// element. Most of the private chain ends here.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems, byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, TC_PRIMARY _TcPrimary, byte _RestoreStoragePage, SendToList.XtDestination[] _XtRestore, SendToList.XtDestination[] _GigabitCopy, AssetItemTypeModeFilter _CreateOnFilter)
        {
            // One-element list, so the list-based overload handles a single source the same way as
            // a batch of one.
            List<int> lSourceAssetItemIDs = new List<int> { _SourceAssetItemID };

            // The trailing -1 fills the short-restore playlist element position, the same value
            // the public entry uses.
            return makeClip(lSourceAssetItemIDs, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, _makeClipForAllAssetItems, _OperationComeFrom, _tapeID, _RestoreStorageSerialNum, _TcPrimary, _RestoreStoragePage, _XtRestore, _GigabitCopy, _CreateOnFilter, -1);
        }
    }
}
