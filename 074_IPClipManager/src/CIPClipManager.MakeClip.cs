/*
 * Creates clips from a list of source asset item IDs after checking the user's right, the licence
 * and the clip's timecode boundaries. Each source ID selects one or more groups in the shared
 * static list s_AssetItemsQueryByGroup, and that list is walked while it is locked. In each group,
 * VIRTUAL items become COperationClipLsm requests. These are sent through m_Connection.pAVSP to a
 * synchronisation server and registered as pending under s_LockOperationLists. A group with no
 * VIRTUAL item instead has its FILE items made directly with makeClipOnFile and is reported
 * finished through TreatOperationSucceed. One _clipToCreate instance is changed item by item, so
 * any name, ID or boundary set for one item carries into the next unless it is reset.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using CIpRemoteDb;
using IpdDataObject;
using IpdUtilities;
using MonitoringManager;
using static IPClipManager.SendToList;
using Settings;
using XFileManager;
using Clip = IpdDataObject.Clip;
using RenlaNix;
using JalreDor;
using UserManager;

namespace IPClipManager
{
#region CIPClipManager
    /// <summary>
    /// Summary description for CIPClipManager.
    /// </summary>
    public partial class CIPClipManager : IMonitorable
    {
        /// <summary>
        /// Creates clips from the given source asset items. A recorder-backed item sends a creation
        /// request to its synchronisation server and is tracked as a pending operation. A file item
        /// gets its clip made directly. Returns the last result code seen.
        /// _aNumRequestMakeClipAsked is null unless at least one request was queued, and it is null
        /// again after any exception.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(List<int> _SourceAssetItemIDs, byte _videoFormatTc, Clip _clipToCreate, bool _AllowSyncMakeClip
            , bool _AutoGenerate, Byte _ForceIDLsm, Boolean _DisplayError, int _UserID, int[] _GroupsPublished, out UInt32[] _aNumRequestMakeClipAsked
            , bool _VerifyUser, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, int _OffsetTCIn, bool _makeClipForAllAssetItems
            , byte _OperationComeFrom, string _tapeID, int _RestoreStorageSerialNum, CIPRemoteConstants.TC_PRIMARY _TcPrimary, byte _RestoreStoragePage
            , XtDestination[] _XtRestore, XtDestination[] _GigabitCopy, CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter, int _ElemPlaylistIDForShortRestore)
        {
            // Collects the request numbers of queued operations. At the end they are copied into a
            // UInt32 array of the same element type as m_CptRequestOperation.
            ArrayList aMakeClipRequestNum = new ArrayList();
            // Starts as NOT_OK. Any path that never assigns a result, including an exception,
            // returns NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode torbetorReturnCode = TorvoLinReturnCode.General.Default.NOT_OK;
            // Receives the status of the gang ID procedure through ExecuteProcedure's out
            // parameter. The gang ID itself is taken from the @NextValue return-value parameter,
            // not from this variable.
            int procedureReturnValue;
            
            // Holds the ticket returned by the server's makeClip call. Only a ticket from an
            // accepted request is copied onto the operation and the item. The file pass also
            // writes the checkAssociation ticket into this same variable.
            UInt32 opNumDB = 0;
            // The item being processed. After each inner walk it still holds the last item
            // visited. The completed operation built for a file-only group, and that group's
            // fallback reported ID, are both taken from it.
            IPCMAssetItem q2AssetItem = new IPCMAssetItem();
            // One reader is reused by every query. Each successful Select is followed by Close and
            // a reset to null, so the finally block only finds a reader to close when an exception
            // came between a Select and its Close.
            SqlDataReader rdr = null;
            // Per group: true once a VIRTUAL item is seen. This makes the group a server-request
            // group, so its file pass is skipped.
            bool lsmOk = false;
            // Key of the localised message for the last failure. It stays 0 when the result comes
            // from a branch that sets no key, such as NOT_ALLOWED, LICENCE_EXPIRED or an
            // exception. It is only written to the asset when _DisplayError is set and the call
            // came from DDD.
            int errorKeyCode = 0;
            
            // Created only for a source whose asset has multi-source clips, as the return-value
            // parameter of the gang ID procedure.
            ParameterData paramNextValue;
            // gangID and gangGuid are written onto the clip only in the multi-source branches.
            // Those branches run only after the gang ID procedure has succeeded for the current
            // source ID, so each such source gets its own gang ID and GUID.
            int gangID = 0;
            Guid gangGuid = Guid.Empty;
            // Guid.Empty means no fill/key item has been met in this call yet. The first fill/key
            // item replaces it with a new GUID, and every later fill/key item of the call shares
            // that GUID.
            Guid fillKeyGuid = Guid.Empty;

            // The caller's clip name, or empty when none was given. Every item's name starts again
            // from this value, so a "-NN" suffix added for one item never builds up on the next.
            string sClipName = "";
            // Holds the second autoname result so that variant items under the same source ID can
            // reuse it. It is cleared to empty for each source ID.
            string assetName = "";
            int nextOpClipLsmNum;
            Int16 idLsm;
            char idCamera;
            // True when the current source's asset has multi-source clips and the gang ID
            // procedure succeeded. While true, every item in the source's groups gets the "-NN"
            // name suffix and the gang fields.
            bool hasMsClips;
            // Set only when a verified user's clip is longer than the allowed duration. No source
            // item is then processed, and the result is CLIP_DURATION_TOO_LONG.
            bool shortformClippage;
            // A separate database object, created once per call and used only by the gang ID
            // procedure.
            CIpRemoteDb.CIpRemoteDb pIpRemote = null;
            // Serves two purposes. It first holds the maximum allowed duration in IRQ units. Later
            // it receives the synchronisation server machine ID from
            // GetNumRoutageSynchroDBManagingThisLsm.
            UInt32 durationClip;
            // Gates the whole creation loop. Three tests can set it: full TC and limit data within
            // the duration; a TC in at or after the limit in; or valid archive bounds.
            bool checkClipLimits;
            // Position counter within a gang. It is set to -1 once before the source loop and goes
            // up by one per group. It is not reset per source ID, so with several source IDs the
            // count continues unless a source's MSListPos overwrites it.
            int msListPos;
            int sourceItemID;
            // Index in s_AssetItemsQueryByGroup of the first group for the current source ID. The
            // group walk starts from this index.
            int q2AssetItemsID;
            COperationClipLsm aClipLsmOp;
            // Decides whether the request is rerouted to the user's default serial number before
            // the synchronisation server is looked up.
            bool isLsmOrAssetItem;
            // Per source ID: true once a non-variant request has kept its Louth ID. Later requests
            // under the same source ID then send the Louth ID cleared.
            bool clipHasRelation;
            // Reset for each group. Only the first test ever sets it, so once a fill/key item is
            // met it stays true for the rest of that group.
            bool isFillAndKey;
            CIPRemoteConstants.FillAndKeyType fillAndKeyType;
            SourceCtrlSourceItem aSourceCtrlSourceItem;
            // Name candidate for the current VIRTUAL item. It is rebuilt from sClipName for each
            // such item.
            string tmpClipName2;

            // If an exception follows a point where a result was assigned, that result is kept.
            // The catch only logs the exception and clears the out array.
            try
            {
                // Saves the caller's LsmID, Camera and LsmSerialNum before the loop. They can then
                // be re-applied to the first source item only, since the loop resets the clip's
                // own fields for the others. The values -1, 'Z' and -1 mean "not supplied".
                if (!_clipToCreate.LsmID.IsNull)
                {
                    idLsm = _clipToCreate.LsmID.Value;
                }
                else
                {
                    idLsm = -1;
                }
                if (!_clipToCreate.Camera.IsNull)
                {
                    idCamera = _clipToCreate.Camera.Value;
                }
                else
                {
                    idCamera = 'Z';
                }
                if (!_clipToCreate.LsmSerialNum.IsNull)
                {
                    nextOpClipLsmNum = _clipToCreate.LsmSerialNum.Value;
                }
                else
                {
                    nextOpClipLsmNum = -1;
                }

                // This connection is used only for the gang ID procedure. It is destroyed in the
                // finally block. Every other query goes through m_Connection.
                pIpRemote = new CIpRemoteDb.CIpRemoteDb("makeClip", m_LogType);

                // Replaced by a clone of _clipToCreate before each server request. Changes made to
                // the request copy therefore stay off the clip used for the next item.
                Clip clipToCreateSC = new Clip();

                // When the user is not verified, the permission check is skipped and _UserID is
                // forced to -1. That -1 is what gets sent and logged as the user.
                bool userCanCreateClip;
                // In the verified branch _UserID is left as supplied. A verified call therefore
                // sends and logs the supplied ID, even when the session's rights made the
                // decision.
                if (!_VerifyUser)
                {
                    userCanCreateClip = true;
                    _UserID = -1;
                }
                else
                {
                    // With no authenticated session, the supplied _UserID is checked against the
                    // database. Otherwise the current session's rights are used and _UserID is not
                    // consulted.
                    if (!UserManager.CUserManager.UserManager.IsUserAuthentified)
                    {
                        //si l'user n'est pas authentifié ca compare le._UserID aux userID connus en base de donné
                        userCanCreateClip = UserManager.CUserManager.UserManager.CanCreateClip(_UserID);
                    }
                    else
                    {
                        //l'user est déjà authentifié
                        userCanCreateClip = UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.CREATE_CLIP_FROM_ASSETITEMS, -1);
                    }
                }

                // Set before any early branch, so the out parameter is always assigned on return.
                _aNumRequestMakeClipAsked = null;
                // A refused user gets NOT_ALLOWED without the licence check, and the out array
                // stays null.
                if (userCanCreateClip)
                {
                    // Either licence option allows clip creation. Without one, the result is
                    // LICENCE_EXPIRED.
                    if (LicenceManager.IsOptionValid(LicenceMgr.LicenceExportOptions.eClipSelector)       ||
                        LicenceManager.IsOptionValid(LicenceMgr.LicenceExportOptions.eClipSelectorSimple) )
                    {
                        // A null name becomes empty. An empty name lets auto-naming substitute the
                        // item's own name later.
                        if (_clipToCreate.IPClipName.Value != null)
                        {
                            sClipName = _clipToCreate.IPClipName.Value;
                        }
                        else
                        {
                            sClipName = "";
                        }

                        // These flags and indexes are set once per call, before the source loop.
                        // Only clipHasRelation, bFillAndKeyClip and assetName are reset per source
                        // ID, and lsmOk and isFillAndKey per group.
                        checkClipLimits = false;
                        shortformClippage = false;
                        hasMsClips = false;
                        gangID = 0;
                        // Starts at -1 so that the first group's increment gives position 0.
                        msListPos = -1;
                        sourceItemID = 0;
                        q2AssetItemsID = -1;

                        // When both TC in and TC out were set, every boundary is forced to an even
                        // IRQ value. In values round down and out values round up, so the range
                        // only ever widens. Example: in 101 becomes 100, out 201 becomes 202.
                        if (_clipToCreate.TCIn.WasChanged && _clipToCreate.TCOut.WasChanged)
                        {
                            // The TOD and USR copies of each boundary are tested and adjusted
                            // separately, so both time bases end up even. Limits are rounded as
                            // well as TC points. Example: LimitInTOD 101 and TCInTOD 101 both
                            // become 100.
                            if (_clipToCreate.LimitInTOD.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.LimitInTOD.Value--;
                            }
                            if (_clipToCreate.LimitInUSR.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.LimitInUSR.Value--;
                            }
                            if (_clipToCreate.TCInTOD.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.TCInTOD.Value--;
                            }
                            if (_clipToCreate.TCInUSR.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.TCInUSR.Value--;
                            }
                            // Out-side values move forward by one unit when they are odd. Example:
                            // LimitOutTOD 301 becomes 302, while an even 300 is left as it is.
                            if (_clipToCreate.LimitOutTOD.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.LimitOutTOD.Value++;
                            }
                            if (_clipToCreate.LimitOutUSR.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.LimitOutUSR.Value++;
                            }
                            if (_clipToCreate.TCOutTOD.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.TCOutTOD.Value++;
                            }
                            if (_clipToCreate.TCOutUSR.Value.ToIRQ() % 2 != 0)
                            {
                                _clipToCreate.TCOutUSR.Value++;
                            }

                            // Stays 0 when TC out is before TC in. A zero duration cannot exceed
                            // any limit, so such a clip always passes the duration comparison.
                            UInt32 tmpDurationClip = 0;

                            // If TC out is before TC in, the duration stays 0 and checkClipLimits
                            // is cleared. The clip can still become valid through the
                            // archive-bounds test further down.
                            if (!_clipToCreate.TCOut.IsNull && _clipToCreate.TCOut.Value < _clipToCreate.TCIn.Value)
                            {
                                // The full-limit test below still runs in this case. A clip with
                                // TC out before TC in, but with TC in, TC out, limit in and limit
                                // out all set, still gets checkClipLimits there.
                                checkClipLimits = false;
                            }
                            else
                            {
                                // Convert.ToUInt32 throws if the difference is negative. The test
                                // above prevents that only when TCOut is not null.
                                tmpDurationClip = Convert.ToUInt32(_clipToCreate.TCOut.Value - _clipToCreate.TCIn.Value);
                            }

                            // UInt32.MaxValue means no duration limit. It stays that way unless an
                            // authenticated user has a maximum duration set.
                            durationClip = UInt32.MaxValue;

                            // Without _VerifyUser or an authenticated session, durationClip stays
                            // UInt32.MaxValue. The comparison below also requires _VerifyUser, so
                            // unverified calls have no length limit at all.
                            if (_VerifyUser && UserManager.CUserManager.UserManager.IsUserAuthentified && UserManager.CUserManager.UserManager.MaxClipDurationInTimeSpan != TimeSpan.MaxValue)
                            {
                                // Adds the user's maximum TimeSpan to the empty timecode's
                                // DateTime. It then converts the result into an IRQ duration in
                                // the requested video format, so it can be compared with
                                // tmpDurationClip.
                                DateTime tmpDateTime = TimeCode.Empty.ToDateTime();
                                // Example: a maximum of 30 seconds is added to the empty
                                // timecode's DateTime. The resulting duration timecode then gives
                                // its IRQ count in _videoFormatTc, ready to compare with the
                                // requested length.
                                tmpDateTime = tmpDateTime.Add(UserManager.CUserManager.UserManager.MaxClipDurationInTimeSpan);
                                durationClip = new TimeCode(tmpDateTime, 0, false, _videoFormatTc, CIPRemoteConstants.TC_TYPE.DURATION).ToIRQ();
                            }

                            // A clip longer than the user's maximum is refused as
                            // CLIP_DURATION_TOO_LONG, and no item is processed.
                            if (_VerifyUser && Convert.ToUInt32(tmpDurationClip) > durationClip)
                            {
                                // This branch leaves checkClipLimits as it was. The flag no longer
                                // matters once the clip is refused for its length.
                                shortformClippage = true;
                            }
                            else if (_clipToCreate.TCIn.WasChanged &&
                                _clipToCreate.TCOut.WasChanged &&
                                _clipToCreate.LimitIn.WasChanged &&
                                _clipToCreate.LimitOut.WasChanged)
                            {
                                // Example: TC in, TC out, limit in and limit out all set, with a
                                // duration within the maximum. The clip passes here without
                                // needing the archive-bounds test.
                                checkClipLimits = true;
                            }
                        }
                        else if (_clipToCreate.TCIn.WasChanged && _clipToCreate.LimitIn.WasChanged && _clipToCreate.TCIn.Value >= _clipToCreate.LimitIn.Value)
                        {
                            // Reached when TC in and TC out were not both set. A set TC in at or
                            // after a set limit in passes, with no even rounding and no duration
                            // check.
                            checkClipLimits = true;
                        }

                        //check VarID et ClipLouthID
                        if (!_clipToCreate.VarID.IsNull && _clipToCreate.VarID.Value.Length == 0)
                        {
                            // An empty VarID is made null and marked unchanged, so it is not
                            // treated as a supplied value later.
                            _clipToCreate.VarID.SetToNull();
                            _clipToCreate.VarID.WasChanged = false;
                        }
                        // The same is done for an empty Louth ID, which keeps it from being sent
                        // with the LOUTH client-provided flag.
                        if (!_clipToCreate.ClipLouthID.IsNull && _clipToCreate.ClipLouthID.Value.Length == 0)
                        {
                            _clipToCreate.ClipLouthID.SetToNull();
                            _clipToCreate.ClipLouthID.WasChanged = false;
                        }

                        // Check if Clip is an Archive Clip
                        if (_clipToCreate.BorneIn.WasChanged &&
                            _clipToCreate.BorneIn.WasChanged &&
                            _clipToCreate.BorneOut.WasChanged &&
                            _clipToCreate.ProtectIn.WasChanged &&
                            _clipToCreate.ProtectOut.WasChanged &&
                            Convert.ToInt32(_clipToCreate.ProtectOut.Value) >= Convert.ToInt32(_clipToCreate.BorneOut.Value) &&
                            Convert.ToInt32(_clipToCreate.BorneOut.Value) > Convert.ToInt32(_clipToCreate.BorneIn.Value) &&
                            Convert.ToInt32(_clipToCreate.BorneIn.Value) >= Convert.ToInt32(_clipToCreate.ProtectIn.Value))
                        {
                            // Example: ProtectIn 10, BorneIn 20, BorneOut 50, ProtectOut 60
                            // passes. BorneOut equal to BorneIn, or ProtectOut below BorneOut,
                            // fails. This test runs whatever the timecode branches decided, and
                            // can set the flag on its own.
                            checkClipLimits = true;
                        }

                        // Without checkClipLimits set, the result is INCORRECT_BORNES_IN_OUT.
                        if (!shortformClippage)
                        {
                            // All creation happens inside this branch. When it is skipped, nothing
                            // is queued or made and the out array stays null.
                            if (checkClipLimits)
                            {
                                // Per source ID: true once a non-variant request has kept its
                                // VarID. Later non-variant requests under the same source ID send
                                // VarID cleared.
                                bool bFillAndKeyClip;

                                // The current source ID. Item IDs are compared with it to decide
                                // which item receives the caller's LsmID, camera and serial
                                // number.
                                int q2AssetItemID = -1;

                                // Each source ID is processed in turn. With
                                // _makeClipForAllAssetItems, every asset item of its asset is
                                // processed.
                                for (int k = 0; k < _SourceAssetItemIDs.Count; k++)
                                {
                                    q2AssetItemID = _SourceAssetItemIDs[k];

                                    // s_AssetItemsQueryByGroup is shared static state. Group
                                    // indexes are taken and used entirely inside this lock.
                                    lock (s_AssetItemsQueryByGroup)
                                    {
                                        IPCMAssetItem q2AssetItemQuery = new IPCMAssetItem();
                                        // A new query object for each source ID, loaded from the
                                        // database by that ID.
                                        q2AssetItemQuery.ID.Value = q2AssetItemID;
                                        // One loaded item that is not a train is enough to turn
                                        // off synchronous make-clip for this and all later source
                                        // IDs.
                                        if (q2AssetItemQuery.LoadFromDB(false) && !q2AssetItemQuery.IsTrain.Value)
                                        {
                                            // The parameter is a local copy, so turning it off
                                            // here affects only the rest of this call.
                                            _AllowSyncMakeClip = false;
                                        }

                                        if (_makeClipForAllAssetItems)
                                        {
                                            // Receives _AllowSyncMakeClip after the train test, so
                                            // a non-train item changes what is loaded. Its out
                                            // values give the group index to start from and
                                            // whether multi-source clips exist.
                                            LoadAssetItemsFromOneAsset(
                                                q2AssetItemQuery.AssetID.Value,
                                                _AllowSyncMakeClip,
                                                _CreateOnFilter,
                                                out q2AssetItemsID,
                                                out hasMsClips);

                                            // Index 0 is the fallback start when several source
                                            // IDs were given or no entry matches.
                                            int deepLevel = 0;

                                            // With a single source ID, the starting item is the
                                            // matching entry in its group. If there is no match,
                                            // the first entry (index 0) is used.
                                            if (_SourceAssetItemIDs.Count == 1)
                                            {
                                                // Only the starting group is searched. A matching ID
                                                // in a later group is not considered.
                                                for (int l = 0; l < s_AssetItemsQueryByGroup[q2AssetItemsID].Count; l++)
                                                {
                                                    if (s_AssetItemsQueryByGroup[q2AssetItemsID][l].ID.Value == _SourceAssetItemIDs[0])
                                                    {
                                                        deepLevel = l;
                                                        break;
                                                    }
                                                }
                                            }

                                            // This item is replaced as soon as the group walk
                                            // visits its first item. It stays current only if the
                                            // walk visits none.
                                            q2AssetItem = s_AssetItemsQueryByGroup[q2AssetItemsID][deepLevel];
                                        }
                                        else
                                        {
                                            // Without _makeClipForAllAssetItems, the one item gets
                                            // a new group of its own at the end of the list. It is
                                            // treated as having no multi-source clips.
                                            s_AssetItemsQueryByGroup.Add(new List<IPCMAssetItem>());
                                            // The new group is the last in the list. The group
                                            // walk for this source ID therefore covers only this
                                            // group, plus any groups appended after it.
                                            s_AssetItemsQueryByGroup[s_AssetItemsQueryByGroup.Count - 1].Add(q2AssetItemQuery);
                                            q2AssetItem = s_AssetItemsQueryByGroup[s_AssetItemsQueryByGroup.Count - 1][0];

                                            q2AssetItemsID = s_AssetItemsQueryByGroup.Count - 1;
                                            hasMsClips = false;
                                        }

                                        if (hasMsClips)
                                        {
                                            // Multi-source clips share one gang ID from the
                                            // database and one new GUID. If the procedure fails,
                                            // the items are handled as ordinary clips instead.
                                            paramNextValue = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);

                                            // Runs on pIpRemote, the connection created for this
                                            // call, not on m_Connection.
                                            if (pIpRemote.ExecuteProcedure(out procedureReturnValue,
                                                                           "TorbetorSp_GetNextClipMSListID",
                                                                           paramNextValue) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                // Convert.ToInt32 reads the return parameter's
                                                // value. One gang ID and one GUID then cover every
                                                // group walked for this source ID.
                                                gangID = Convert.ToInt32(paramNextValue.Value);
                                                gangGuid = Guid.NewGuid();
                                            }
                                            else
                                            {
                                                // After this fallback, the gang fields are not
                                                // written for this source ID's items, and names get
                                                // no suffix.
                                                hasMsClips = false;
                                            }
                                        }

                                        // These three flags are reset once per source ID, not once
                                        // per group. The first server request made under a source
                                        // ID keeps its Louth ID and VarID, and later requests have
                                        // them cleared.
                                        clipHasRelation = false;
                                        bFillAndKeyClip = false;
                                        assetName = "";

                                        // Runs from this source's group to the last group in the
                                        // shared list. Groups added earlier by other calls are
                                        // skipped. Groups added after this one are processed too.
                                        for (int k2 = q2AssetItemsID; k2 < s_AssetItemsQueryByGroup.Count; k2++)
                                        {
                                            lsmOk = false;
                                            // Acts as the default position within the gang: 0 for
                                            // the first group, 1 for the next, and so on. It is
                                            // overwritten by the source's MSListPos when that
                                            // value can be read.
                                            msListPos++;
                                            // Reset for each group. Together with whether the
                                            // group is the source's first, it controls targets,
                                            // nearline and the 250 ms pause.
                                            isFillAndKey = false;

                                            // The counter can step back after a removal, so the
                                            // bound is re-read from the shrinking group on every
                                            // pass.
                                            for (int k3 = 0; k3 < s_AssetItemsQueryByGroup[k2].Count; k3++)
                                            {
                                                q2AssetItem = s_AssetItemsQueryByGroup[k2][k3];

                                                // Nudges each timecode by one even step of 2 toward
                                                // the item's limits, once per item. A single step
                                                // may not bring a value fully inside a limit that is
                                                // further away.
                                                if (q2AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.FILE
                                                 || q2AssetItem.LsmID.Value != 0)
                                                {
                                                    // The nudging applies to FILE items and to items
                                                    // with a non-zero LsmID. In-side clip values are
                                                    // compared with the item's in limits and moved
                                                    // forward. Null clip values are left alone.
                                                    if (!_clipToCreate.LimitInTOD.IsNull &&
                                                        _clipToCreate.LimitInTOD.Value < q2AssetItem.AssetItemTodLimitIn.Value)
                                                    {
                                                        // Example: LimitInTOD 100 against an item limit of
                                                        // 101 becomes 102, so the value stays even.
                                                        _clipToCreate.LimitInTOD.Value += 2;
                                                    }

                                                    if (!_clipToCreate.LimitInUSR.IsNull &&
                                                        _clipToCreate.LimitInUSR.Value < q2AssetItem.AssetItemUserLimitIn.Value)
                                                    {
                                                        _clipToCreate.LimitInUSR.Value += 2;
                                                    }

                                                    if (!_clipToCreate.TCInTOD.IsNull &&
                                                        _clipToCreate.TCInTOD.Value < q2AssetItem.AssetItemTodLimitIn.Value)
                                                    {
                                                        _clipToCreate.TCInTOD.Value += 2;
                                                    }

                                                    if (!_clipToCreate.TCInUSR.IsNull &&
                                                        _clipToCreate.TCInUSR.Value < q2AssetItem.AssetItemUserLimitIn.Value)
                                                    {
                                                        _clipToCreate.TCInUSR.Value += 2;
                                                    }

                                                    // Example: TCOutTOD 204 against an item out limit of
                                                    // 201 becomes 202, which is still above the limit.
                                                    if (!_clipToCreate.TCOutTOD.IsNull &&
                                                        !q2AssetItem.AssetItemTodLimitOut.IsNull &&
                                                        _clipToCreate.TCOutTOD.Value > q2AssetItem.AssetItemTodLimitOut.Value)
                                                    {
                                                        _clipToCreate.TCOutTOD.Value -= 2;
                                                    }

                                                    // These out-side checks test the TOD out limit for
                                                    // null, even when they compare against the user
                                                    // limit.
                                                    if (!_clipToCreate.TCOutUSR.IsNull &&
                                                        !q2AssetItem.AssetItemTodLimitOut.IsNull &&
                                                        _clipToCreate.TCOutUSR.Value > q2AssetItem.AssetItemUserLimitOut.Value)
                                                    {
                                                        _clipToCreate.TCOutUSR.Value -= 2;
                                                    }

                                                    if (!_clipToCreate.LimitOutTOD.IsNull &&
                                                        !q2AssetItem.AssetItemTodLimitOut.IsNull &&
                                                        _clipToCreate.LimitOutTOD.Value > q2AssetItem.AssetItemTodLimitOut.Value)
                                                    {
                                                        _clipToCreate.LimitOutTOD.Value -= 2;
                                                    }

                                                    if (!_clipToCreate.LimitOutUSR.IsNull &&
                                                        !q2AssetItem.AssetItemTodLimitOut.IsNull &&
                                                        _clipToCreate.LimitOutUSR.Value > q2AssetItem.AssetItemUserLimitOut.Value)
                                                    {
                                                        _clipToCreate.LimitOutUSR.Value -= 2;
                                                    }
                                                }

                                                // VIRTUAL items are sent to the synchronisation
                                                // server. Seeing one sets lsmOk, which skips the
                                                // file pass for this group.
                                                if (q2AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.VIRTUAL)
                                                {
                                                    // Look if actual assetItem is an LSM => operations is done immediately
                                                    lsmOk = true;
                                                    // Each VIRTUAL item gets its own operation object.
                                                    // That object is kept only when the server accepts
                                                    // the request.
                                                    aClipLsmOp = new COperationClipLsm();

                                                    // A non-blank _tapeID argument takes priority over
                                                    // the clip's own TapeID. Both are trimmed.
                                                    if (_tapeID != null && _tapeID.Trim().Length > 0)
                                                    {
                                                        // When neither tape ID is usable, AssetTapeID is not
                                                        // set here.
                                                        aClipLsmOp.AssetTapeID = _tapeID.Trim();
                                                    }
                                                    else if (!_clipToCreate.TapeID.IsNull && _clipToCreate.TapeID.Value.Trim().Length > 0)
                                                    {
                                                        aClipLsmOp.AssetTapeID = _clipToCreate.TapeID.Value.Trim();
                                                    }

                                                    // This is -1 when the user was not verified.
                                                    aClipLsmOp.UserID = _UserID;

                                                    // Reads the fill-and-key type of the item's source.
                                                    // The first fill/key item in this call creates one
                                                    // GUID and one new ticket list. All later fill/key
                                                    // items in the call share them.
                                                    if (m_Connection.pIpRemoteDb.Select(ref rdr,
                                                        "SELECT FillKeyPos, FillKeyType FROM Source WHERE ID=" +
                                                        "(SELECT SourceID FROM SourceItem WHERE ID =" +
                                                        "(SELECT SourceItemID FROM MediaItem where ID=@1))",
                                                        q2AssetItem.MediaItemID.Value) == TorvoLinReturnCode.General.Default.OK)
                                                    {
                                                        // Only the FillKeyType column is read. A missing row
                                                        // leaves the type NONE, so the item is not treated
                                                        // as fill/key.
                                                        fillAndKeyType = CIPRemoteConstants.FillAndKeyType.NONE;
                                                        if (rdr.Read())
                                                        {
                                                            // The byte is cast straight to FillAndKeyType. Any
                                                            // value other than NONE counts as fill/key.
                                                            fillAndKeyType = (CIPRemoteConstants.FillAndKeyType)rdr.GetByte(1);
                                                            if (fillAndKeyType != CIPRemoteConstants.FillAndKeyType.NONE)
                                                            {
                                                                if (fillKeyGuid == Guid.Empty)
                                                                {
                                                                    fillKeyGuid = Guid.NewGuid();
                                                                    // The new list is appended at the end of the shared
                                                                    // list. Tickets for this call are later added to the
                                                                    // last list.
                                                                    s_TicketsForFillAndKeyClip.Add(new List<UInt32>());
                                                                }

                                                                isFillAndKey = true;
                                                                // Nothing in this method clears these fields, so
                                                                // they stay on the shared clip for the rest of the
                                                                // call.
                                                                _clipToCreate.FillAndKeyType.Value = (byte)fillAndKeyType;
                                                                _clipToCreate.FillAndKeyGuid.Value = fillKeyGuid;
                                                            }
                                                        }

                                                        rdr.Close();
                                                        rdr = null;
                                                    }

                                                    tmpClipName2 = sClipName;

                                                    // Auto-naming falls back to the item name only when
                                                    // no clip name was given and the item has no LsmID.
                                                    if (_AutoGenerate && tmpClipName2.Length == 0 && q2AssetItem.LsmID.Value == 0)
                                                    {
                                                        if (!q2AssetItem.Name.IsNull)
                                                        {
                                                            tmpClipName2 = q2AssetItem.Name.Value;
                                                        }
                                                        else
                                                        {
                                                            tmpClipName2 = "";
                                                        }
                                                    }

                                                    // For multi-source clips, the name may come from the
                                                    // autoname service using the item's source. If that
                                                    // returns blank, a variant item reuses the asset
                                                    // name from an earlier item. Otherwise the autoname
                                                    // service is called again.
                                                    if (hasMsClips)
                                                    {
                                                        if (_AutoGenerate)
                                                        {
                                                            // sourceItemID is reset for each item so that a
                                                            // failed lookup does not reuse the previous item's
                                                            // source.
                                                            aSourceCtrlSourceItem = new SourceCtrlSourceItem();
                                                            sourceItemID = 0;

                                                            // Reads only the source item ID of the item's media
                                                            // item. A missing row or a null value leaves the ID
                                                            // at 0.
                                                            if (m_Connection.pIpRemoteDb.Select(ref rdr,
                                                                "SELECT SourceItemID FROM MediaItem where ID=@1",
                                                                q2AssetItem.MediaItemID.Value) == TorvoLinReturnCode.General.Default.OK)
                                                            {
                                                                if (rdr.Read() && !rdr.IsDBNull(0))
                                                                {
                                                                    sourceItemID = rdr.GetInt32(0);
                                                                }

                                                                rdr.Close();
                                                                rdr = null;
                                                            }

                                                            // Without a source item ID, the name stays the
                                                            // caller's name or the item name chosen in the step
                                                            // above.
                                                            if (sourceItemID > 0)
                                                            {
                                                                aSourceCtrlSourceItem.ID.Value = sourceItemID;
                                                                aSourceCtrlSourceItem.LoadFromDB(false);

                                                                string str = String.Empty;

                                                                // A MakeClipIsWithForm value of 0 selects the plain
                                                                // autoname overload. Any other value uses the
                                                                // MAKECLIP type.
                                                                if (MakeClipIsWithForm == 0)
                                                                {
                                                                    //ClipName Form not Managed
                                                                    str = CAutoname.Instance().Autoname(_clipToCreate, aSourceCtrlSourceItem, CAutoname.Autoname_Type.ClipName);
                                                                }
                                                                else
                                                                {
                                                                    //ClipName Form Managed
                                                                    str = CAutoname.Instance().Autoname(_clipToCreate, aSourceCtrlSourceItem, CAutoname.Autoname_Type.MAKECLIP);
                                                                }

                                                                if (str.Trim().Length > 0)
                                                                {
                                                                    tmpClipName2 = str;
                                                                }
                                                                else
                                                                {
                                                                    // Example: a non-variant item whose first autoname
                                                                    // call came back blank gets "X" from the second
                                                                    // call, and "X" is stored as assetName. A following
                                                                    // variant item whose first call also returns blank
                                                                    // is then named "X".
                                                                    if (q2AssetItem.Mode.Value == CIPRemoteConstants.Mode.VARIANT && assetName != "")
                                                                    {
                                                                        tmpClipName2 = assetName;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (MakeClipIsWithForm == 0)
                                                                        {
                                                                            //ClipName Form not Managed

                                                                            str = CAutoname.Instance().Autoname(_clipToCreate, aSourceCtrlSourceItem, CAutoname.Autoname_Type.ClipName);
                                                                        }
                                                                        else
                                                                        {
                                                                            //ClipName Form Managed
                                                                            str = CAutoname.Instance().Autoname(_clipToCreate, aSourceCtrlSourceItem, CAutoname.Autoname_Type.MAKECLIP);
                                                                        }

                                                                        // Only this second autoname result is stored as
                                                                        // assetName, so the variant items that follow can
                                                                        // reuse it.
                                                                        if (str.Trim().Length > 0)
                                                                        {
                                                                            tmpClipName2 = str;
                                                                            assetName = str;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // The source's own MSListPos replaces the counter
                                                        // when it is present.
                                                        if (m_Connection.pIpRemoteDb.Select(ref rdr,
                                                            "SELECT MSListPos FROM Source WHERE ID=" +
                                                            "(SELECT SourceID FROM SourceItem WHERE ID =" +
                                                            "(SELECT SourceItemID FROM MediaItem where ID=@1))",
                                                            q2AssetItem.MediaItemID.Value) == TorvoLinReturnCode.General.Default.OK)
                                                        {
                                                            if (rdr.Read() && !rdr.IsDBNull(0))
                                                            {
                                                                // GetByte reads MSListPos as a byte. A null value
                                                                // leaves the counter unchanged.
                                                                msListPos = rdr.GetByte(0);
                                                            }
                                                            rdr.Close();
                                                            rdr = null;
                                                        }

                                                        // Fill/key clips keep their name and gang fields
                                                        // unchanged.
                                                        if (!isFillAndKey)
                                                        {
                                                            // Adds a "-NN" position suffix. The base name is cut
                                                            // so the total stays within ClipNameLongSize.
                                                            // Example: with size 32 and position 3, a
                                                            // 40-character name is cut to 29 characters and
                                                            // "-03" is added.
                                                            if (tmpClipName2.Length <= CIPRemoteConstants.ClipNameLongSize - 3)
                                                            {
                                                                // Example: the name "CAM" at position 2 gives
                                                                // "CAM-02". The format pads to two digits but does
                                                                // not cut, so position 123 gives "-123".
                                                                _clipToCreate.IPClipName.Value = tmpClipName2 + "-" + msListPos.ToString("00");
                                                            }
                                                            else
                                                            {
                                                                _clipToCreate.IPClipName.Value = tmpClipName2.Substring(0, CIPRemoteConstants.ClipNameLongSize - 3) + "-" + msListPos.ToString("00");
                                                            }

                                                            // Only position 0 keeps the caller's LsmID and
                                                            // Camera. The other gang members get them from the
                                                            // server.
                                                            if (msListPos != 0)
                                                            {
                                                                // The per-item ID rules further down still run
                                                                // afterwards. They can set the caller's LsmID and
                                                                // camera again on the first source ID's own item.
                                                                _clipToCreate.LsmID.Reset();
                                                                _clipToCreate.Camera.Reset();
                                                            }

                                                            // The serial-number rule below overwrites this
                                                            // again, with either the caller's value or this same
                                                            // item value.
                                                            _clipToCreate.LsmSerialNum.Value = q2AssetItem.LsmSerialNum.Value;

                                                            // Every gang member of the source shares gangID and
                                                            // gangGuid. msListPos is cast to a byte for the
                                                            // clip.
                                                            _clipToCreate.MSListID.Value = gangID;
                                                            _clipToCreate.MSListPos.Value = (byte)msListPos;
                                                            _clipToCreate.GangGuid.Value = gangGuid;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without multi-source clips, the name is used as it
                                                        // is, with no suffix.
                                                        _clipToCreate.IPClipName.Value = tmpClipName2;
                                                    }

                                                    aClipLsmOp.TypeOp = (int)ClipLsmOpType.CLIP_LSM_OP_TYPE_CREATION;
                                                    aClipLsmOp.SourceAssetItem = (IPCMAssetItem)q2AssetItem.Clone();

                                                    // The same caller arrays are given to every
                                                    // operation of the call.
                                                    aClipLsmOp.arBinIdToCreateIn = _BinIDs;
                                                    aClipLsmOp.arPlaylistIdToCreateIn = _PlayListIDs;
                                                    aClipLsmOp.GroupsPublished = _GroupsPublished;

                                                    // The category comes from the shared clip, so it is
                                                    // the same for every request.
                                                    aClipLsmOp.CategoryID = _clipToCreate.Category.Value;

                                                    // For a fill/key item outside its first group,
                                                    // targets and nearline are not copied onto the
                                                    // operation.
                                                    if (!isFillAndKey || q2AssetItemsID == k2)
                                                    {
                                                        // For ordinary items this condition is always true.
                                                        // For fill/key items, only the source's first group
                                                        // gets targets and nearline.
                                                        aClipLsmOp.arTargetIdToCreateIn = _TargetIDs;
                                                        aClipLsmOp.arNearlineIdToCreateIn = _NearlineIDs;
                                                    }

                                                    // Adds a 250 ms pause before the request for a
                                                    // fill/key item in a later group.
                                                    if (isFillAndKey && q2AssetItemsID != k2)
                                                    {
                                                        System.Threading.Thread.Sleep(250);
                                                    }

                                                    // Gigabit copy, Xt restore and primary TC go on
                                                    // every request, unlike the restore settings below.
                                                    aClipLsmOp.arGigabitCopy = _GigabitCopy;
                                                    aClipLsmOp.arXtRestore = _XtRestore;
                                                    aClipLsmOp.TcPrimary = _TcPrimary;
                                                    // Restore settings are copied only at gang position
                                                    // 0.
                                                    if (msListPos == 0)
                                                    {
                                                        // Example: in a gang with positions 0, 1 and 2, only
                                                        // the position 0 request carries the restore serial
                                                        // number, page and playlist ID.
                                                        aClipLsmOp.RestoreStorageSerialNum = _RestoreStorageSerialNum;
                                                        aClipLsmOp.RestoreStoragePage = _RestoreStoragePage;
                                                        aClipLsmOp.ElemPlaylistIDForShortRestore = _ElemPlaylistIDForShortRestore;
                                                    }

                                                    // A caller-supplied metadata controller is shared
                                                    // with the operation and its current values are
                                                    // saved. Otherwise the current user's normal profile
                                                    // is loaded.
                                                    if (_clipToCreate.MetadataController != null)
                                                    {
                                                        // Every request of the call shares this same
                                                        // controller instance, and SaveCurrentValues runs
                                                        // once for each request.
                                                        aClipLsmOp.MetadataController = _clipToCreate.MetadataController;
                                                        aClipLsmOp.MetadataController.SaveCurrentValues();
                                                    }
                                                    else
                                                    {
                                                        // Loaded for CUserManager.UserManager.UserID, the
                                                        // session user, not for _UserID. A new controller is
                                                        // built for each request.
                                                        MetadataII.MetadataController metadataController = new MetadataII.MetadataController();
                                                        metadataController.LoadCurrentProfile(CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.NORMAL);
                                                        metadataController.LoadCurrentValues();
                                                        aClipLsmOp.MetadataController = metadataController;
                                                    }

                                                    aClipLsmOp.OffsetTcIn = _OffsetTCIn;

                                                    if (_clipToCreate.LsmSerialNum.IsNull)
                                                    {
                                                        _clipToCreate.LsmSerialNum.Value = q2AssetItem.LsmSerialNum.Value;
                                                    }

                                                    // Caller-supplied IDs go only to the first source
                                                    // ID's own item. Every other item has the field
                                                    // reset and marked unchanged, so the server assigns
                                                    // it.
                                                    if ((idLsm != -1) && (q2AssetItem.ID.Value == q2AssetItemID) && (k == 0))
                                                    {
                                                        // Example: source IDs [7, 9] with idLsm 3. Only item
                                                        // 7, reached while k is 0, gets LsmID 3. The other
                                                        // items in 7's groups and all of 9's items are
                                                        // reset.
                                                        _clipToCreate.LsmID.Value = idLsm;
                                                    }
                                                    else
                                                    {
                                                        _clipToCreate.LsmID.Reset();
                                                        _clipToCreate.LsmID.WasChanged = false;
                                                    }

                                                    if ((idCamera != 'Z') && (q2AssetItem.ID.Value == q2AssetItemID) && (k == 0))
                                                    {
                                                        _clipToCreate.Camera.Value = idCamera;
                                                    }
                                                    else
                                                    {
                                                        _clipToCreate.Camera.Reset();
                                                        _clipToCreate.Camera.WasChanged = false;
                                                    }

                                                    if ((nextOpClipLsmNum != -1) && (q2AssetItem.ID.Value == q2AssetItemID) && (k == 0))
                                                    {
                                                        _clipToCreate.LsmSerialNum.Value = nextOpClipLsmNum;
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the item's own serial number is used.
                                                        // The serial number decides which machine the
                                                        // request is routed to.
                                                        _clipToCreate.LsmSerialNum.Value = q2AssetItem.LsmSerialNum.Value;
                                                    }

                                                    // The operation's ID always carries the serial
                                                    // number. LsmID and camera are added only in the
                                                    // branch below.
                                                    aClipLsmOp.IDLsmOp.LsmSerialNum.Value = Convert.ToInt32(_clipToCreate.LsmSerialNum.Value);
                                                    // The LSM/camera ID is sent as client-provided only
                                                    // when both fields are still marked changed. The
                                                    // value 0 with a blank camera means the server
                                                    // chooses.
                                                    if (_clipToCreate.LsmID.WasChanged && _clipToCreate.Camera.WasChanged)
                                                    {
                                                        // Both fields must still be marked changed. An LsmID
                                                        // supplied without a camera is therefore not sent as
                                                        // client-provided.
                                                        aClipLsmOp.IDLsmOp.LsmID.Value = Convert.ToInt16(_clipToCreate.LsmID.Value);
                                                        aClipLsmOp.IDLsmOp.Camera.Value = Convert.ToChar(_clipToCreate.Camera.Value);
                                                        aClipLsmOp.IDProvideByClientIP |= (int)COperationClipLsm.IPClientIDProvided.LSM_CAM;
                                                        // _ForceIDLsm is set on the operation only together
                                                        // with a client-provided LSM/camera ID.
                                                        aClipLsmOp.ForceIDLsm = _ForceIDLsm;
                                                    }
                                                    else
                                                    {
                                                        aClipLsmOp.IDLsmOp.LsmID.Value = 0;
                                                        aClipLsmOp.IDLsmOp.Camera.Value = ' ';
                                                    }

                                                    // The Louth ID is sent with only the first request
                                                    // that carries a relation. Later requests send it
                                                    // empty.
                                                    if (_clipToCreate.ClipLouthID.WasChanged && !clipHasRelation)
                                                    {
                                                        aClipLsmOp.IDLouthOp = Convert.ToString(_clipToCreate.ClipLouthID.Value);
                                                        // The LOUTH flag is combined in IDProvideByClientIP
                                                        // with any LSM_CAM flag set above.
                                                        aClipLsmOp.IDProvideByClientIP |= (int)COperationClipLsm.IPClientIDProvided.LOUTH;
                                                    }
                                                    else
                                                    {
                                                        aClipLsmOp.IDLouthOp = "";
                                                    }

                                                    // Looks up any pending operation with the same type
                                                    // and IDs, and registers the new one, under one
                                                    // lock. This stops two requests for the same ID from
                                                    // both being queued.
                                                    lock (s_LockOperationLists)
                                                    {
                                                        // A non-negative index means an operation with the
                                                        // same type, LSM ID and Louth ID is already pending.
                                                        int indexOpClipLsm = GetOperationClipLsmListElemOnOpID(aClipLsmOp.TypeOp, aClipLsmOp.IDLsmOp, aClipLsmOp.IDLouthOp);
                                                        if (indexOpClipLsm < 0)
                                                        {
                                                            // The target machine is chosen by serial number.
                                                            // Without LsmSerialNum marked changed, the item
                                                            // fails with NO_LSM_ID.
                                                            if (_clipToCreate.LsmSerialNum.WasChanged)
                                                            {
                                                                // Receives the machine type of the storage that has
                                                                // the clip's serial number.
                                                                object cutMachineType = null;

                                                                // A storage of type CLOUD_VIRTUAL_AUTOMATIC, a
                                                                // missing type, or a failed lookup all send the
                                                                // request under the user's default serial number
                                                                // instead. This happens only if that setting parses
                                                                // as an int.
                                                                if (m_Connection.pIpRemoteDb.Scalar(ref cutMachineType,
                                                                    "SELECT Storage.TypeMachine FROM dbo.Storage WHERE Storage.SerialNumber = @1",
                                                                    _clipToCreate.LsmSerialNum.Value) == TorvoLinReturnCode.General.Default.OK)
                                                                {
                                                                    if (cutMachineType != null && cutMachineType != System.DBNull.Value)
                                                                    {
                                                                        // When a type is found, only CLOUD_VIRTUAL_AUTOMATIC
                                                                        // reroutes the request. Any other type keeps the
                                                                        // clip's serial number.
                                                                        if ((int)CIPRemoteConstants.TypeMachine.CLOUD_VIRTUAL_AUTOMATIC == Convert.ToInt32(cutMachineType))
                                                                        {
                                                                            isLsmOrAssetItem = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            isLsmOrAssetItem = false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        //la clip est créée nativement sur le CM en mode virtuel
                                                                        isLsmOrAssetItem = true;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    isLsmOrAssetItem = true;
                                                                }

                                                                if (isLsmOrAssetItem)
                                                                {
                                                                    string serialNumStr = "";
                                                                    string serialNumInt = "";
                                                                    int serialNum;
                                                                    // The setting's integer text comes back in
                                                                    // serialNumInt, and that is the value parsed below.
                                                                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.COMMON_DEFAULT_SERIAL_NUM, ref serialNumStr, ref serialNumInt);
                                                                    if (int.TryParse(serialNumInt, out serialNum))
                                                                    {
                                                                        // The new value decides which synchronisation server
                                                                        // is looked up next. It is also kept on the shared
                                                                        // clip, so the clone sent to the server carries it.
                                                                        _clipToCreate.LsmSerialNum.Value = serialNum;
                                                                    }
                                                                }

                                                                // The durationClip >= 0 test is always true for a
                                                                // UInt32. Success depends only on the return value
                                                                // of the lookup.
                                                                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_clipToCreate.LsmSerialNum.Value, out durationClip) && durationClip >= 0)
                                                                {
                                                                    // durationClip now holds the machine ID. It goes
                                                                    // onto the operation and is also the first argument
                                                                    // of the server call.
                                                                    aClipLsmOp.SynchroDBMachineID = durationClip;
                                                                    // The operation's clone is taken while the shared
                                                                    // clip still holds its IPClipID.
                                                                    aClipLsmOp.clipToCreate = (Clip)_clipToCreate.Clone();

                                                                    // The server receives clipToCreateSC. The operation
                                                                    // keeps its own clone taken before the IPClipID is
                                                                    // moved off the shared clip.
                                                                    clipToCreateSC = (Clip)_clipToCreate.Clone();
                                                                    // The request's LSM identity comes from the source
                                                                    // item, not from the clip being created.
                                                                    IDLSMEx iDLSMex = new IDLSMEx();
                                                                    iDLSMex.Camera.Value = q2AssetItem.Camera.Value;
                                                                    iDLSMex.LsmID.Value = q2AssetItem.LsmID.Value;
                                                                    iDLSMex.LsmSerialNum.Value = q2AssetItem.LsmSerialNum.Value;

                                                                    // An existing IPClipID goes only on this request. It
                                                                    // is then cleared on the shared clip, so later items
                                                                    // create new clips rather than reuse this ID.
                                                                    if (!_clipToCreate.IPClipID.IsNull)
                                                                    {
                                                                        clipToCreateSC.IPClipID.Value = _clipToCreate.IPClipID.Value;
                                                                        // Clearing the shared field means the operation
                                                                        // clone taken above keeps the ID, while clones for
                                                                        // later items do not.
                                                                        _clipToCreate.IPClipID.SetToNull();
                                                                    }

                                                                    // Variant items never send VarID, Louth ID or LsmID.
                                                                    // Other items send the Louth ID and VarID on the
                                                                    // first request only.
                                                                    if (q2AssetItem.Mode.Value == CIPRemoteConstants.Mode.VARIANT)
                                                                    {
                                                                        // A variant item sends no VarID, Louth ID or LsmID.
                                                                        // It does not set clipHasRelation or
                                                                        // bFillAndKeyClip, so the next non-variant item
                                                                        // still sends them.
                                                                        clipToCreateSC.VarID.SetToNull();
                                                                        clipToCreateSC.VarID.WasChanged = false;
                                                                        clipToCreateSC.ClipLouthID.SetToNull();
                                                                        clipToCreateSC.ClipLouthID.WasChanged = false;
                                                                        clipToCreateSC.LsmID.SetToNull();
                                                                        clipToCreateSC.LsmID.WasChanged = false;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Example: three non-variant items under one source
                                                                        // ID. The first sends the Louth ID and VarID, and
                                                                        // the second and third send neither.
                                                                        if (clipHasRelation)
                                                                        {
                                                                            clipToCreateSC.ClipLouthID.SetToNull();
                                                                            clipToCreateSC.ClipLouthID.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            clipHasRelation = true;
                                                                        }
                                                                        if (bFillAndKeyClip)
                                                                        {
                                                                            clipToCreateSC.VarID.SetToNull();
                                                                            clipToCreateSC.VarID.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            bFillAndKeyClip = true;
                                                                        }
                                                                    }

                                                                    //ticket de suivi des op pour le log
                                                                    Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - ------------------------------");
                                                                    // The block logs the request as built in
                                                                    // clipToCreateSC, with the source item's identity
                                                                    // and the call arguments.
                                                                    Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - makeClip ---clip info BEGIN-->");
                                                                    string strClipInfo = "_LsmSource : " + q2AssetItem.LsmID.Value + q2AssetItem.Camera.Value + "/" + q2AssetItem.LsmSerialNum.Value;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_videoFormatTc : " + _videoFormatTc;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_ForceIDLsm : " + _ForceIDLsm;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_UserID : " + _UserID;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_clipToCreate  NAME : " + (string)clipToCreateSC.IPClipName;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_clipToCreate  PRIMARY TYPE : " + clipToCreateSC.PrimaryType.ToString();
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_clipToCreate  LIMITIN : " + clipToCreateSC.LimitIn.Value;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_clipToCreate  IN : " + clipToCreateSC.TCIn.Value;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_clipToCreate  OUT : " + clipToCreateSC.TCOut.Value;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    strClipInfo = "_clipToCreate  LIMITOUT : " + clipToCreateSC.LimitOut.Value;
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    // This condition reads _clipToCreate but logs
                                                                    // clipToCreateSC. If keyword 4 is null, the previous
                                                                    // line is logged a second time.
                                                                    if (_clipToCreate.Keywords[4] != null)
                                                                    {
                                                                        strClipInfo = "_clipToCreate  DATEIN/DATEOUT : " + (string)clipToCreateSC.Keywords[4];
                                                                    }
                                                                    Log.CLog.Log.AddLog(m_LogType, "---> " + strClipInfo);
                                                                    Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - makeClip <--- END  clip info---");
                                                                    Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - -------------------------------");

                                                                    // A non-OK return leaves the item in its group and
                                                                    // queues nothing. The code is still kept as the
                                                                    // call's result unless a later item overwrites it.
                                                                    torbetorReturnCode = m_Connection.pAVSP.IpClientClipCommand.makeClip(
                                                                                                                        durationClip,
                                                                                                                        (byte)CIPRemoteConstants.REMOTE_ELEMENT_TYPE.ipdtId_Clip,
                                                                                                                        iDLSMex,
                                                                                                                        _videoFormatTc,
                                                                                                                        _ForceIDLsm,
                                                                                                                        clipToCreateSC,
                                                                                                                        _UserID,
                                                                                                                        _GroupsPublished,
                                                                                                                        _OperationComeFrom,
                                                                                                                        out opNumDB);
                                                                }
                                                                else
                                                                {
                                                                    // Reached when the server lookup fails. Nothing is
                                                                    // sent for this item.
                                                                    torbetorReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                                                                    Log.CLog.Log.AddError(m_LogType, "CIPClipManager - makeClip - Send Error - Lsm Not Managed by a SynchorDB");
                                                                    // Only the key code is kept. UpdateAssetWithNumError
                                                                    // uses it at the end, when errors are displayed and
                                                                    // the call came from DDD.
                                                                    errorKeyCode = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_LSMNOTMANAGEDBYSYNCHRO").KeyCode;
                                                                    // A failed item is removed from the shared group,
                                                                    // and k3 is moved back so the next item is not
                                                                    // skipped. The last failure's code and error key are
                                                                    // kept as the result.
                                                                    s_AssetItemsQueryByGroup[k2].RemoveAt(k3);
                                                                    // Example: the item at index 2 is removed and k3
                                                                    // steps back to 1. The loop's increment then lands
                                                                    // on the item that moved into index 2.
                                                                    k3--;
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Reached when the clip's serial number was never
                                                                // marked as changed.
                                                                torbetorReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_LSM_ID;
                                                                Log.CLog.Log.AddError(m_LogType, "CIPClipManager - makeClip - Send Error - No Lsm ID");
                                                                errorKeyCode = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NOLSMID").KeyCode;
                                                                s_AssetItemsQueryByGroup[k2].RemoveAt(k3);
                                                                k3--;
                                                                continue;
                                                            }

                                                            // A request is tracked only when the server accepts
                                                            // it. The ticket is stored on the operation and on
                                                            // the item. Fill/key tickets are also added to the
                                                            // current fill/key list.
                                                            if (torbetorReturnCode == TorvoLinReturnCode.General.Default.OK)
                                                            {
                                                                aClipLsmOp.ticketSendOpSynchroDB = opNumDB;
                                                                q2AssetItem.Ticket.Value = opNumDB;

                                                                if (isFillAndKey)
                                                                {
                                                                    // The ticket goes into the last list in
                                                                    // s_TicketsForFillAndKeyClip, which is the one
                                                                    // appended when this call met its first fill/key
                                                                    // item.
                                                                    s_TicketsForFillAndKeyClip[s_TicketsForFillAndKeyClip.Count - 1].Add(opNumDB);
                                                                }

                                                                // getNextOperationNum gives the request number. The
                                                                // operation is added while s_LockOperationLists is
                                                                // still held, and the same number is then reported
                                                                // back to the caller.
                                                                aClipLsmOp.NumRequestOperation = getNextOperationNum();
                                                                AddOperationToClipLSMList(aClipLsmOp);
                                                                aMakeClipRequestNum.Add(aClipLsmOp.NumRequestOperation);

                                                                // The boundaries logged are the shared clip's. They
                                                                // match the ones sent, since nothing changed them
                                                                // after the clone.
                                                                Log.CLog.Log.AddLog(m_LogType, "CIPClipManager::makeClip - New Op Clip send to SynchroDB Op Type : "
                                                                                               + aClipLsmOp.TypeOp + " IDLsm : " + aClipLsmOp.IDLsmOp + " NumOpClipIP : "
                                                                                               + aClipLsmOp.NumOpDB + " LimitIn : " + _clipToCreate.LimitIn.Value
                                                                                               + " TCIn : " + _clipToCreate.TCIn.Value + " TCOut : " + _clipToCreate.TCOut.Value
                                                                                               + " LimitOut : " + _clipToCreate.LimitOut.Value + "With Ticket " + opNumDB);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The new operation is dropped and the item is
                                                            // removed from its group. The pending operation that
                                                            // already exists is left as it is.
                                                            torbetorReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                                                            errorKeyCode = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_OPERATIONALREADYPENDING").KeyCode;
                                                            // Removing the item from the shared group also keeps
                                                            // it out of any later walk over that group.
                                                            s_AssetItemsQueryByGroup[k2].RemoveAt(k3);
                                                            k3--;
                                                            continue;
                                                        }
                                                    }

                                                    // Updated after every item, so the out array already
                                                    // holds the queued requests if a later item throws.
                                                    if (aMakeClipRequestNum.Count > 0)
                                                    {
                                                        _aNumRequestMakeClipAsked = (UInt32[])aMakeClipRequestNum.ToArray(m_CptRequestOperation.GetType());
                                                    }
                                                }
                                                else if (q2AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.FILE)
                                                {
                                                    // As for a clip item, a non-blank _tapeID argument
                                                    // takes priority over the file item's TapeID; a
                                                    // blank one only fills a missing TapeID.
                                                    if (_tapeID != null && (_clipToCreate.TapeID.IsNull || _tapeID.Trim() != string.Empty))
                                                    {
                                                        // This writes to the shared clip. The tape ID
                                                        // therefore stays for later items and becomes the
                                                        // group operation's AssetTapeID.
                                                        _clipToCreate.TapeID.Value = _tapeID.Trim();
                                                    }
                                                }
                                            }

                                            // The file pass runs only for groups with no VIRTUAL
                                            // item. Each FILE item is made directly, marked
                                            // finished, and replaced in the group by the new clip
                                            // and asset IDs.
                                            if (!lsmOk)
                                            {
                                                // Reset for each group, so the first file item of
                                                // each group creates a new asset.
                                                int _AssetID = -1;
                                                int _ClipID = -1;
                                                // Stays null unless the single requested source item
                                                // is made in this group.
                                                int? clipIDToReturn = null;

                                                // Only FILE items are made here, and other items are
                                                // passed over. The last item seen still feeds the
                                                // group's completed operation.
                                                for (int k3 = 0; k3 < s_AssetItemsQueryByGroup[k2].Count; k3++)
                                                {
                                                    q2AssetItem = s_AssetItemsQueryByGroup[k2][k3];

                                                    if (q2AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.FILE)
                                                    {
                                                        string tmpClipName;

                                                        // Look if actual assetItem is a physical Asset => operations cannot be done immediately

                                                        // The clipName is calculated by assetItem & by lsm

                                                        tmpClipName = sClipName;

                                                        // Same naming rule as for requests: the item's name
                                                        // is used only when no name was given and the item
                                                        // has no LsmID.
                                                        if (_AutoGenerate && tmpClipName.Length == 0 && q2AssetItem.LsmID.Value == 0)
                                                        {
                                                            if (!q2AssetItem.Name.IsNull)
                                                            {
                                                                tmpClipName = q2AssetItem.Name.Value;
                                                            }
                                                            else
                                                            {
                                                                tmpClipName = "";
                                                            }
                                                        }

                                                        // The suffix and gang fields follow the same rules
                                                        // as for requests. Here, though, only the counter is
                                                        // used, and no MSListPos is read.
                                                        if (hasMsClips)
                                                        {
                                                            if (tmpClipName.Length <= CIPRemoteConstants.ClipNameLongSize - 3)
                                                            {
                                                                _clipToCreate.IPClipName.Value = tmpClipName + "-" + msListPos.ToString("00");
                                                            }
                                                            else
                                                            {
                                                                _clipToCreate.IPClipName.Value = tmpClipName.Substring(0, CIPRemoteConstants.ClipNameLongSize - 3) + "-" + msListPos.ToString("00");
                                                            }

                                                            if (msListPos != 0)
                                                            {
                                                                _clipToCreate.LsmID.Reset();
                                                                _clipToCreate.Camera.Reset();
                                                            }

                                                            _clipToCreate.LsmSerialNum.Value = q2AssetItem.LsmSerialNum.Value;

                                                            _clipToCreate.MSListID.Value = gangID;
                                                            _clipToCreate.MSListPos.Value = (byte)msListPos;
                                                            _clipToCreate.GangGuid.Value = gangGuid;
                                                        }
                                                        else
                                                        {
                                                            _clipToCreate.IPClipName.Value = tmpClipName;
                                                        }

                                                        q2AssetItem = s_AssetItemsQueryByGroup[k2][k3];
                                                        // _AssetID goes in as -1 on the first file item and
                                                        // is then returned. Later items in the group
                                                        // therefore use the asset created by the first.
                                                        torbetorReturnCode = makeClipOnFile(
                                                                        q2AssetItem,
                                                                        _clipToCreate,
                                                                        _AssetID,
                                                                        _UserID,
                                                                        -1,
                                                                        _GroupsPublished,
                                                                        out _AssetID,
                                                                        out _ClipID);

                                                        // The new clip ID is reported back only when exactly
                                                        // one source was asked for and this is that item.
                                                        if (_SourceAssetItemIDs.Count == 1 && _SourceAssetItemIDs[0] == q2AssetItem.ID.Value)
                                                        {
                                                            // Only this item's clip ID is kept for reporting.
                                                            // Other items' clip IDs are written into the group
                                                            // only.
                                                            clipIDToReturn = _ClipID;
                                                        }

                                                        // The item is marked finished and its IDs are
                                                        // replaced with makeClipOnFile's out values,
                                                        // whatever result code came back. Each file result
                                                        // also overwrites the call's result, so a failure
                                                        // followed by a success returns OK.
                                                        s_AssetItemsQueryByGroup[k2][k3].OpFinished.Value = true;
                                                        q2AssetItem.ID.Value = _ClipID;
                                                        q2AssetItem.AssetID.Value = _AssetID;

                                                        // Runs for every file item, using the asset ID just
                                                        // returned. Its ticket overwrites opNumDB and is not
                                                        // kept anywhere.
                                                        m_Connection.pAVSP.IpClientLoggingCommand.checkAssociation(
                                                            m_Connection.pAVSP.MyMachineID,
                                                            (byte)CIPRemoteConstants.REMOTE_ELEMENT_TYPE.ipdtId_Clip,
                                                            (byte)LoggingManager.LoggingManager.AssociationType.CLIP,
                                                            _AssetID,
                                                            out opNumDB);
                                                    }
                                                }

                                                // One already-completed operation is recorded per
                                                // group. It is built from the last item seen, even
                                                // when that item was not a file.
                                                COperationClipLsm aAssetItemVirtOp = new COperationClipLsm();

                                                // Unlike a request operation, this one always
                                                // carries targets, nearline and the restore
                                                // settings, whatever the gang position or fill/key
                                                // state.
                                                aAssetItemVirtOp.TypeOp = (int)ClipLsmOpType.CLIP_LSM_OP_TYPE_CREATION;
                                                aAssetItemVirtOp.SourceAssetItem = (IPCMAssetItem)q2AssetItem.Clone();

                                                aAssetItemVirtOp.arBinIdToCreateIn = _BinIDs;
                                                aAssetItemVirtOp.arPlaylistIdToCreateIn = _PlayListIDs;
                                                aAssetItemVirtOp.arTargetIdToCreateIn = _TargetIDs;
                                                aAssetItemVirtOp.arNearlineIdToCreateIn = _NearlineIDs;
                                                aAssetItemVirtOp.arGigabitCopy = _GigabitCopy;
                                                aAssetItemVirtOp.arXtRestore = _XtRestore;

                                                aAssetItemVirtOp.TcPrimary = _TcPrimary;
                                                // The tape ID comes from the shared clip, and the
                                                // FILE tape rule above may have set it.
                                                aAssetItemVirtOp.AssetTapeID = _clipToCreate.TapeID.Value;
                                                aAssetItemVirtOp.GroupsPublished = _GroupsPublished;

                                                aAssetItemVirtOp.RestoreStorageSerialNum = _RestoreStorageSerialNum;
                                                aAssetItemVirtOp.RestoreStoragePage = _RestoreStoragePage;
                                                aAssetItemVirtOp.ElemPlaylistIDForShortRestore = _ElemPlaylistIDForShortRestore;
                                                aAssetItemVirtOp.UserID = _UserID;

                                                // A shared controller is attached here without
                                                // calling SaveCurrentValues.
                                                if (_clipToCreate.MetadataController != null)
                                                {
                                                    aAssetItemVirtOp.MetadataController = _clipToCreate.MetadataController;
                                                }
                                                else
                                                {
                                                    // As for requests, a new controller is loaded for
                                                    // the session user's profile.
                                                    MetadataII.MetadataController metadataController = new MetadataII.MetadataController();
                                                    metadataController.LoadCurrentProfile(CUserManager.UserManager.UserID, CIPRemoteConstants.ProfileType.NORMAL);
                                                    metadataController.LoadCurrentValues();
                                                    aAssetItemVirtOp.MetadataController = metadataController;
                                                }

                                                aAssetItemVirtOp.OffsetTcIn = _OffsetTCIn;

                                                lock (s_LockOperationLists)
                                                {
                                                    // The group is reported as succeeded at once, under
                                                    // the same lock used to add the operation. It uses
                                                    // the returned clip ID when there is one, and
                                                    // otherwise the item ID.
                                                    int m = AddOperationToClipLSMList(aAssetItemVirtOp);

                                                    int assetItemOrCliPID = 0; 
                                                    if (clipIDToReturn.HasValue)
                                                    {
                                                        assetItemOrCliPID = clipIDToReturn.Value;
                                                    }
                                                    else
                                                    {
                                                        assetItemOrCliPID = q2AssetItem.ID.Value;
                                                    }

                                                    // Example: when a single source item 40 was made
                                                    // into clip 55, 55 is reported. Otherwise the last
                                                    // item's ID is reported, and the file pass already
                                                    // replaced it with the new clip ID if that item was
                                                    // a file. The group index k2 is passed too.
                                                    TreatOperationSucceed((UInt32)CIPRemoteConstants.Assoc.ASSOC_OTHER, m, new IpNumOpDB(), new LsmSerialNum(), assetItemOrCliPID, k2);

                                                }//lock(s_LockOperationLists)
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                torbetorReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.INCORRECT_BORNES_IN_OUT;
                                errorKeyCode = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_BORNESIN_OUTINCORRECT").KeyCode;
                            }
                        }
                        else
                        {
                            torbetorReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_DURATION_TOO_LONG;
                            errorKeyCode = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CLIPDURATIONTOOLONG").KeyCode;
                        }

                        // When no server request was queued, the out array stays null, even if
                        // file clips were made.
                        if (aMakeClipRequestNum.Count > 0)
                        {
                            _aNumRequestMakeClipAsked = (UInt32[])aMakeClipRequestNum.ToArray(m_CptRequestOperation.GetType());
                        }
                    }
                    else
                    {
                        // Reached when neither clip selector licence option is valid. The out
                        // array stays null.
                        torbetorReturnCode = TorvoLinReturnCode.General.Default.LICENCE_EXPIRED;
                    }
                }
                else
                {
                    // Reached when the user lacks the clip creation right. No licence, timecode or
                    // item work is done.
                    torbetorReturnCode = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                }
            }
            catch (Exception e)
            {
                // Logging is all that happens here. The result code keeps its last assigned value.
                Log.CLog.Log.AddException(m_LogType, e);
                // Request numbers queued before the exception are not reported, although their
                // operations stay registered in the operation list.
                _aNumRequestMakeClipAsked = null;
            }
            finally
            {
                // Closes any reader left open after an exception, then releases the procedure
                // connection. Failures here are only logged.
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (pIpRemote != null)
                    {
                        // Destroy runs on every path on which the procedure connection was
                        // created.
                        pIpRemote.Destroy();
                        pIpRemote = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            // Errors are reported even when an exception happened. With DDD as the origin, the
            // error key is also written to the asset, using the clip's IPClipID. A result of
            // NOT_OK carries an error key of 0.
            if (_DisplayError)
            {
                // Any non-OK result is shown, including NOT_ALLOWED, LICENCE_EXPIRED and NOT_OK
                // after an exception.
                if (torbetorReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    // The message is built from the result code's Description. The error key is
                    // not part of it.
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MAKECLIPREFUSED", torbetorReturnCode.Description);

                    // The cast reads the shared clip's IPClipID as it stands at the end, after any
                    // changes made during the walk.
                    if (_OperationComeFrom == (byte)CIPRemoteConstants.OpComeFrom.DDD)
                    {
                        UpdateAssetWithNumError((int)_clipToCreate.IPClipID, errorKeyCode);
                    }
                }
            }

            // Example: item A is accepted (OK), then item B fails with NO_LSM_ID. The call returns
            // NO_LSM_ID with one request number in the out array. In the reverse order the result
            // would be OK.
            return torbetorReturnCode;
        }// MakeClip()
    }
#endregion
}
