/*
 * Provides the many makeClip overloads that each accept only part of the clip-creation settings,
 * fill the missing ones with fixed defaults, and pass everything on to a fuller makeClip overload,
 * sometimes through one or two intermediate overloads. Where a value is not supplied, the defaults
 * are display-error true, an empty published-groups array, user verification true, null
 * destination arrays, a timecode offset of -1, make-for-all-asset-items true, operation origin 0
 * and the tape ID held in m_LastTapeID. Most overloads without a user ID take the current one from
 * UserManager.CUserManager.UserManager.UserID, read at call time. The two overloads ending in
 * _makeClipForAllAssetItems are the exception and pass -1 instead. makeClipFromVTR takes the tape
 * ID from the clip when it has one, turns off make-for-all-asset-items, and logs exceptions
 * instead of letting them escape.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using ErrorManager;
using LicenceMgr;

using IpdConnection;
using CIpRemoteCom;
using CIpRemoteDb;
using IpdDataObject;
using LorviDor;
using IpdUtilities;

using BinManager;
using CLog = Log.CLog;

using RenlaNix;

using ScreenManager;


namespace IPClipManager
{
	/// <summary>
	/// Class that manages Clips
	/// </summary>
	public partial class CIPClipManager : MonitoringManager.IMonitorable
	{
        #region Public Make Clip methods

		/// <summary>
		/// This private entry is for callers in the class that already hold the verify-user choice
		/// and the bin IDs. It reads the user at call time and sends null target, playlist and
		/// nearline lists, offset -1, all-asset-items true and origin 0. It also reads m_LastTapeID
		/// at the moment of the call, so a change to that field alters what the next call sends.
		/// </summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, params int[] _BinIDs)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, null, null, null, -1, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// Takes an explicit user ID instead of the current user and always sets verification to
		/// true. Offset -1, all-asset-items true and origin 0 are fixed, and the restore storage
		/// serial number is the only restore value passed on; no page or create-on filter is sent.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _RestoreStorageSerialNum)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, m_LastTapeID, _RestoreStorageSerialNum);
		}

		/// <summary>
		/// Uses the same defaults as the overload above, but also hands on the restore storage page
		/// and the _CreateOnFilter value.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _RestoreStorageSerialNum, byte _RestoreStoragePage, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, m_LastTapeID, _RestoreStorageSerialNum, _RestoreStoragePage, _CreateOnFilter);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _RestoreStorageSerialNum, byte _RestoreStoragePage, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter, int _ElemPlaylistIDForShortRestore)
		{
			// Like the overload above, this one passes true in the verify-user position after
			// the out array. A caller of this signature always gets user verification, and it
			// carries the short-restore playlist element ID on to the full routine.
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, m_LastTapeID, _RestoreStorageSerialNum, _RestoreStoragePage, _CreateOnFilter, _ElemPlaylistIDForShortRestore);
		}

		/// <summary>
		/// Lets the caller choose user verification but fixes make-for-all-asset-items to true. It
		/// reaches the full routine through the next overload, which takes that flag explicitly.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _RestoreStorageSerialNum, byte _RestoreStoragePage, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter, int _ElemPlaylistIDForShortRestore, bool _VerifyUser)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, true, _RestoreStorageSerialNum, _RestoreStoragePage, _CreateOnFilter, _ElemPlaylistIDForShortRestore, _VerifyUser);
		}

		/// <summary>
		/// Reorders the arguments for the full routine. _VerifyUser moves to just after the out
		/// array, and _makeClipForAllAssetItems moves to just after the offset, which is fixed at
		/// -1. Origin 0 and m_LastTapeID are added, and the restore and short-restore values pass
		/// through as given.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, bool _makeClipForAllAssetItems, int _RestoreStorageSerialNum, byte _RestoreStoragePage, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter, int _ElemPlaylistIDForShortRestore, bool _VerifyUser)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, _makeClipForAllAssetItems, 0, m_LastTapeID, _RestoreStorageSerialNum, _RestoreStoragePage, _CreateOnFilter, _ElemPlaylistIDForShortRestore);
		}

		/// <summary>
		/// Passes the restore serial number and page but no create-on filter. Verification is
		/// always true, and the other defaults match the explicit-user overloads above.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _RestoreStorageSerialNum, byte _RestoreStoragePage)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, -1, true, 0, m_LastTapeID, _RestoreStorageSerialNum, _RestoreStoragePage);
		}

		/// <summary>
		/// Overloads of this shape, with no _DisplayError and no _UserID, set display-error to true
		/// and send an empty published-groups array rather than null. They then go through the
		/// private overload that takes a string tape ID, which substitutes the current user. For
		/// example, bin IDs {7} and offset 25 reach it as (true, {}, out, true, {7}, null, null,
		/// null, 25, m_LastTapeID).
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true, _BinIDs, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Same as the previous overload, except the caller's published groups are forwarded
		/// instead of an empty array, so a null array stays null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// The private string-tape overload always uses the current user, so an explicit user ID
		/// can't go through it. This overload builds the 19-argument form itself: display error
		/// true, empty groups, verification true and null targets, playlists and nearline, followed
		/// by the caller's offset, all-asset-items true, origin 0 and m_LastTapeID.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int _UserID, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, true, _BinIDs, null, null, null, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// The caller chooses whether the user is verified. Groups stay empty and the current user
		/// is used.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Forwards the caller's groups and verification choice. The user is still the current one
		/// read from UserManager.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Takes an explicit user ID and a caller-chosen verification flag. Everything else gets
		/// the fixed defaults of the explicit-user forms.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int _UserID, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, null, null, null, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// Adds target, playlist and nearline ID arrays to the bin IDs. The references are passed
		/// on as given, so both null and empty arrays reach the next overload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Like the overload above, but the caller supplies published groups instead of the empty
		/// default.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Explicit user with all four destination arrays. Verification is true, and
		/// all-asset-items true, origin 0 and m_LastTapeID are appended.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int _UserID, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// All four destination arrays with caller-chosen verification. This form uses the current
		/// user and empty groups.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Caller-supplied groups, verification and destination arrays. Only the display-error
		/// flag, the user and the tape ID are filled in.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Explicit user, verification and destination arrays. Display error true and empty groups
		/// are the only values added before the fixed tail of all-asset-items true, origin 0 and
		/// m_LastTapeID.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int _UserID, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
            return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm,
									true, _UserID, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs,
									_PlayListIDs, _NearlineIDs, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// Without bin IDs, all four destination arrays are sent as null, unlike published groups,
		/// which get an empty array.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, true, null, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Like the overload above, but with caller-supplied published groups; the destinations are
		/// still all null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, true, null, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// Explicit user with no destinations. The four arrays go on as null, and the fixed tail
		/// follows the offset.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int _UserID, out uint[] _aNumRequestMakeClipAsked, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, true, null, null, null, null, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// No destinations, with caller-chosen verification. This form uses the current user and
		/// empty groups.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, null, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// No destinations; the caller supplies the groups and the verification flag.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, null, null, null, null, _OffsetTCIn, m_LastTapeID);
		}

		/// <summary>
		/// No destinations, with an explicit user and caller-chosen verification.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, int _UserID, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int _OffsetTCIn)
		{
            return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, _UserID, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, null, null, null, null, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// Private form that takes display-error from the caller and fills in the current user.
		/// Verification is always true in this form.
		/// </summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// Hub for most overloads that have no user ID. It reads the current user at call time and
		/// passes all-asset-items true and origin 0 into the full routine. Because the tape ID is a
		/// parameter here, a caller can pass m_LastTapeID or any other value.
		/// </summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, string _tapeID)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, true, 0, _tapeID);
		}

		/// <summary>
		/// Private form with display-error from the caller, bin IDs only and null for the other
		/// destinations. Verification is always true.
		/// </summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, null, null, null, _OffsetTCIn, true, 0, m_LastTapeID);
		}

		/// <summary>
		/// Same as the form above, except the caller sets verification.
		/// </summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, int[] _BinIDs, int _OffsetTCIn)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _VerifyUser, _BinIDs, null, null, null, _OffsetTCIn, true, 0, m_LastTapeID);
		}

        #region from VTR

        /// <summary>
        /// Sets the primary timecode to SOURCE for callers that do not choose one.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipFromVTR(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn)
        {
            return makeClipFromVTR(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError, _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _OffsetTCIn, RenlaNix.CIPRemoteConstants.TC_PRIMARY.SOURCE);

        }

        /// <summary>
        /// Creates a clip from tape. Unlike the plain forwarders, it takes the tape ID from the
        /// clip when the clip carries one and turns make-for-all-asset-items off. It sends a
        /// restore serial of 0 and turns any exception into a logged NOT_OK result.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipFromVTR(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, int _UserID, int[] _GroupsPublished, out uint[] _aNumRequestMakeClipAsked, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCPrimary)
        {
            // NOT_OK is returned whenever the call below does not return normally.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rvReturn =  TorvoLinReturnCode.General.Default.NOT_OK;
            // The out array must be assigned before any return, including the one after the catch.
            // It is null on failure if the exception happens before the call below assigns it.
            _aNumRequestMakeClipAsked = null;

            try
            {
                // Fallback value: the last tape ID recorded on this manager.
                string _tapeID = m_LastTapeID;                

				
                // A null clip, or a clip whose TapeID holds a null value, keeps the fallback. A
                // clip with a TapeID value replaces m_LastTapeID for this call only and leaves the
                // field unchanged.
                if (_clipToCreate != null && !_clipToCreate.TapeID.IsNull)
                {
                    _tapeID = _clipToCreate.TapeID.Value;
                }


                // In argument order: verification true, the caller's offset,
                // make-for-all-asset-items false, origin 0, the chosen tape ID, restore serial 0
                // and the primary timecode.
                rvReturn = this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, _DisplayError,
                                            _UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs,
                                            _OffsetTCIn, false, 0, _tapeID, 0, _TCPrimary);
            }
            catch (Exception e)
            {
                // The exception is logged under m_LogType and not rethrown, so the caller sees
                // only NOT_OK.
                CLog.Log.AddException(m_LogType, e);
            }

            return rvReturn;
        }

		#endregion

		/// <summary>
		/// Passes -1 as the user ID instead of the current user, and -1 as the offset. Display
		/// error is true and groups are empty, while the caller chooses verification and whether to
		/// create for all asset items.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, bool _makeClipForAllAssetItems)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, -1, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, null, null, null, null, -1, _makeClipForAllAssetItems, 0, m_LastTapeID);
		}

		/// <summary>
		/// Same as the overload above, except the caller sets the operation origin byte instead of
		/// 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(int _SourceAssetItemID, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, out uint[] _aNumRequestMakeClipAsked, bool _VerifyUser, bool _makeClipForAllAssetItems, byte _OperationComeFrom)
		{
			return this.makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, _AllowSyncMakeClip, _AutoGenerate, _ForceIDLsm, true, -1, new int[0], out _aNumRequestMakeClipAsked, _VerifyUser, null, null, null, null, -1, _makeClipForAllAssetItems, _OperationComeFrom, m_LastTapeID);
		}
					
		/// <summary>
		/// Handles several source asset items at once. Sync make-clip is off, auto-generate is on,
		/// the current user is used, verification is true and the offset is -1. The create-on
		/// filter is fixed to AssetItemTypeModeFilter_All and the short-restore element ID to -1.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(System.Collections.Generic.List<int> _SourceAssetItemIDs, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, byte _ForceIDLsm, bool _DisplayError, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string _tapeID, int _RestoreStorageSerialNum, CIPRemoteConstants.TC_PRIMARY _TcPrimary, byte _RestoreStoragePage, SendToList.XtDestination[] _XtRestore, SendToList.XtDestination[] _GigabitCopy)
		{
			// The request numbers land in this local and are then dropped, so a caller of this
			// overload gets only the return code.
			uint[] _aNumRequestMakeClipAsked;
			return makeClip(_SourceAssetItemIDs, _videoFormatTc, _clipToCreate, false, true, _ForceIDLsm, _DisplayError,
                            UserManager.CUserManager.UserManager.UserID, _GroupsPublished, out _aNumRequestMakeClipAsked, true, _BinIDs, _TargetIDs,
                            _PlayListIDs, _NearlineIDs, -1, true, 0, _tapeID, _RestoreStorageSerialNum, _TcPrimary,
                            _RestoreStoragePage, _XtRestore, _GigabitCopy, CIPRemoteConstants.AssetItemTypeModeFilter.AssetItemTypeModeFilter_All, -1);

		}
	#endregion
	}
}
