namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.DataAccess.DAUserManager;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Class to get/put user/rights/groups informations
    /// </summary>
    /// <remarks>
    /// <list type="number">
    /// <listheader>
    /// <term>REV</term>
    /// <description>Description</description>
    /// </listheader>
    /// <item>
    /// <term>REV 1.0   </term>
    /// <description>
    /// Added access rules for users who can
    /// access to export. 
    /// Required for InfraController class.
    /// Required IPLUSRIGHTS.EXPORT_ALL is applied in method DAUserManager_OleDb.GetNAssetPurgeable.
    /// </description>
    /// </item>
    /// <item>
    /// <term>REV 1.1</term>
    /// <description>
    /// Added CanI(LogicTimeline _Action,params int[] _timelineIDs) to verify right operations
    /// </description>
    /// </item>
    /// <item>
    /// <term>REV 1.2</term>
    /// <description>
    /// Added methods :
    /// LoadUserTree to accept a parameter _ByStorageID and look in storage_id
    /// FindFirstFolder to return a root folder by storage_id
    /// GetDirectoryTree to accept a parameter _ByStorageID to focus on folder by storage_id instead of directory_id
    /// GetPermission to accept a parameter _ByStorageID to focus on folder by storage_id instead of directory_id
    /// NewDirectory to accept a parameter _logicStorage to create folder in a storage
    /// DeleteDirectory to accept a parameter _ByStorageID to focus on folder by storage_id instead of directory_id
    /// CanI to accept a parameter _ByStorageID to focus on folder by storage_id instead of directory_id
    /// </description>
    /// </item>
    /// </list>
    /// </remarks>
    internal partial class UserManager : MngtActionBase, ILogicUserManagerPrivate
    {
        #region Methods
        public Boolean CanI(DADIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID = false)
        {
            // Administrators skip the database query entirely.
            if (IsAdmin)
                return true;
            // With _ByStorageID set, _DirectoryID is treated as a storage id instead of a
            // directory id.
            return DAUserManager.QueryDBCanI(_Action, _DirectoryID, _ByStorageID);
        }
        public Boolean CanIDeleteAPlaylist()
        {
            // Passes if the DELETE bit is set at any one level (all, group or own); no playlist
            // IDs are checked, so this only tells whether deleting is possible at all.
            return (IsAdmin || ((this.Rights.PlayListAll & (byte)DAPLAYLIST.DELETE) == (byte)DAPLAYLIST.DELETE ||
                               (this.Rights.PlayListGroup & (byte)DAPLAYLIST.DELETE) == (byte)DAPLAYLIST.DELETE ||
                               (this.Rights.PlayListUser & (byte)DAPLAYLIST.DELETE) == (byte)DAPLAYLIST.DELETE));
        }

        public Boolean CanUseEndCue()
        {
            // Administrators may always use the end cue; others need the explicit flag.
            return (IsAdmin || this.Rights.CanUseEndCue);
        }

        ///////////////////////
        //---CAN PUBLISH ACTION

        /// <summary>
        /// Is the user can export a playlist list in the DB ?
        /// </summary>
        /// <returns>YES or NO if the user have this right.</returns>
        public Boolean CanIPublishNewPlaylist()
        {
            try
            {
                // Only the ALL level is tested, so a user holding ADD only at group or own level
                // cannot publish.
                if (IsAdmin) return true;
                return this.Rights.CanDo(DAElements.RPLAYLIST, (byte)DAPLAYLIST.ADD, DARightLevel.ALL);
            }
            catch (Exception e)
            {
                // Any failure is logged and turns into a refusal; callers cannot tell an error
                // from a denied right.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }
        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on a list of playlists.
        /// Preselect leaf rights only if user have ADD only or need to make it.
        /// </summary>
        /// <param name="_Action">Privilege to test on the list.</param>
        /// <param name="_PLIDs">List of playlists to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public Boolean CanI(DAPLAYLIST _Action, params int[] _PLIDs)
        {
            try
            {
                if (IsAdmin) { return true; }
                // IMPORT and READ return before the database check and ignore the IDs, so they
                // still answer while the remote database is down.
                if (_Action == DAPLAYLIST.IMPORT)
                {
                    return Rights.CanImportPlaylist;
                }
                if (_Action == DAPLAYLIST.READ)
                {
                    return this.Rights.CanDo(DAElements.RPLAYLIST, (byte)_Action, DARightLevel.ALL);
                }

                // ADD is granted if the ADD bit is set at any of the three levels, but the result
                // then depends on the READ check, so a user holding ADD without READ at ALL level
                // is still refused.
                if (_Action == DAPLAYLIST.ADD)
                {
                    if (Rights.CanDo(DAElements.RPLAYLIST, (byte)DAPLAYLIST.ADD, DARightLevel.ALL)
                     || Rights.CanDo(DAElements.RPLAYLIST, (byte)DAPLAYLIST.ADD, DARightLevel.GROUP)
                     || Rights.CanDo(DAElements.RPLAYLIST, (byte)DAPLAYLIST.ADD, DARightLevel.USER))
                        return CanI(DAPLAYLIST.READ, _PLIDs);
                    return false;
                }

                // When the remote database is not OKAY this block is skipped and the method
                // returns false, so every per-item action is denied while the connection is down;
                // only admin, IMPORT, READ and ADD are decided without it.
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OKAY)
                {
                    DARightLevel eAccessType;
                    Boolean bInclude = false;
                    if (_Action == DAPLAYLIST.USAGE)
                    {
                        bInclude = false;//Use AND 
                    }
                    else
                    {
                        bInclude = true;//Use OR
                    }

                    // The level comes from the rows of the given playlists; the include flag
                    // selects how their levels are combined, and CanDo then tests the action bit
                    // at that level.
                    eAccessType = DAUserManager.GetAccessType(DAElements.RPLAYLIST, bInclude, _PLIDs);
                    return this.Rights.CanDo(DAElements.RPLAYLIST, (byte)_Action, eAccessType);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the method falls through to refuse.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on list of playlist items (PlayListObjectID)
        /// </summary>
        /// <param name="_logicPlaylist"></param>
        /// <param name="_playlistItems"></param>
        /// <returns></returns>
        public Boolean CanI(LogicPlaylist _logicPlaylist, params ILogicIpdBasedPlaylistItem[] _playlistItems)
        {
            int i;
            int[] playlistItemIDs;

            // One id per item, in the same order as the items.
            playlistItemIDs = new int[_playlistItems.Length];
            for (i = (playlistItemIDs.Length - 1); i >= 0; i--)
            {
                // A null item is sent as -1 so the array keeps its length and positions.
                if (_playlistItems[i] == null)
                {
                    playlistItemIDs[i] = -1;
                }
                else
                    playlistItemIDs[i] = (int)(_playlistItems[i].ID);
            }

            // The mapped action is then checked by the DAPLAYLIST overload, which also handles the
            // admin shortcut.
            DAPLAYLIST toCan = convert(_logicPlaylist);

            return CanI(toCan, playlistItemIDs);
        }

        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on list of playlist items (PlayListObjectID)
        /// If any of playlist is not allowed, Boolean return false.
        /// </summary>
        /// <param name="_logicPlaylist"></param>
        /// <param name="_playlistItemIDs"></param>
        /// <returns></returns>
        public Boolean CanI(LogicPlaylist _logicPlaylist, params int[] _playlistItemIDs)
        {
            Boolean bReturn = false;
            try
            {
                // An unknown LogicPlaylist is logged inside convert and checked as READ rather
                // than refused.
                DAPLAYLIST toCan = convert(_logicPlaylist);

                bReturn = CanI(toCan, _playlistItemIDs);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        ////////////////////
        //---CAN GET ACTION
        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on a list of edits.
        /// </summary>
        /// <param name="_logicEdit">Privilege to test on the list.</param>
        /// <param name="_editIDs">List of edits to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public Boolean CanI(LogicEdit _logicEdit, params int[] _editIDs)
        {
            Boolean bReturn = false;
            try
            {
                // Unknown LogicEdit values are logged and checked as READ.
                DAEDIT toCan = convert(_logicEdit);

                bReturn = CanI(toCan, _editIDs);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        public Boolean CanI(LOGICPRODUCTION _logicProduction, params int[] _ProductionIDs)
        {
            Boolean bReturn = false;
            try
            {
                // Unknown LOGICPRODUCTION values are logged and checked as PURGE.
                DAPRODUCTION toCan = convert(_logicProduction);

                bReturn = CanI(toCan, _ProductionIDs);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        public bool CanISendToAssetItemWithInAndOut(params int[] _AssetItemIDs)
        {
            // Admin is decided here so the right lookup below is not reached for administrators.
            if (this.IsAdmin)
                return true;
            // The call goes through the private interface; the asset item action is fixed to
            // SENDTOUNIQUEINANDOUT.
            return ((ILogicUserManagerPrivate)this).CanIbis(DAASSET_ITEM.SENDTOUNIQUEINANDOUT, _AssetItemIDs);
        }
        public bool CanISendToAssetWithInAndOut(params int[] _AssetIDs)
        {
            if (this.IsAdmin)
                return true;
            // Same check as for asset items, but on asset IDs with the asset action.
            return CanIbis(DAASSET.ASSETSENDTOUNIQUEINANDOUT, _AssetIDs);
        }
        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on a list of AssetItems.
        /// </summary>
        /// <param name="_logicAssetItem">Privilege to test on the list.</param>
        /// <param name="_assetItemIDs">List of AssetItems to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public bool CanI(LogicAssetItem _logicAssetItem, params int[] _assetItemIDs)
        {
            Boolean bReturn = false;
            try
            {
                // Unknown LogicAssetItem values are logged and checked as READ.
                DAASSET_ITEM toCan = convert(_logicAssetItem);

                bReturn = CanI(toCan, _assetItemIDs);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }
        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on a list of Assets.
        /// </summary>
        /// <param name="_logicAsset">Privilege to test on the Asset.</param>
        /// <param name="_assetIDs">List of Assets to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public bool CanI(LogicAsset _logicAsset, params int[] _assetIDs)
        {
            Boolean bReturn = false;
            try
            {
                // Unknown LogicAsset values are logged and checked as READ.
                DAASSET toCan = convert(_logicAsset);

                bReturn = CanI(toCan, _assetIDs);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        public Boolean CanI(LogicAsset _logicAsset, Boolean _CheckTrain, params int[] _assetIDs)
        {
            Boolean bReturn = false;
            try
            {
                // _CheckTrain is passed through unchanged to the DAASSET overload.
                DAASSET toCan = convert(_logicAsset);

                bReturn = CanI(toCan, _CheckTrain, _assetIDs);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        /// <summary>
        /// Check if the UserManager is allowed to do a privilege on a list of timelines
        /// </summary>
        /// <param name="_Action"></param>
        /// <param name="_timelineIDs"></param>
        /// <returns></returns>
        public Boolean CanI(LogicTimeline _Action, params int[] _timelineIDs)
        {
            Boolean bReturn = false;
            try
            {
                // Unknown LogicTimeline values are logged and checked as READ.
                DATIMELINE toCan = convert(_Action);
                bReturn = CanI(toCan, _timelineIDs);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        #region "Convert LogicPlaylist, LogicEdit, LogicAssetItem, DAPLAYLIST ..."

        /// <summary>
        /// Convert a LogicProduction to DAPRODUCTION
        /// </summary>
        /// <param name="_logicProduction"></param>
        /// <returns></returns>
        private DAPRODUCTION convert(LOGICPRODUCTION _logicProduction)
        {
            DAPRODUCTION returnValue;
            switch (_logicProduction)
            {
                case LOGICPRODUCTION.IMPORT:
                    returnValue = DAPRODUCTION.IMPORT;
                    break;
                case LOGICPRODUCTION.EXPORT:
                    returnValue = DAPRODUCTION.EXPORT;
                    break;
                // MEDIASAFE has no own DA code and is checked as the USAGE right.
                case LOGICPRODUCTION.MEDIASAFE:
                    returnValue = DAPRODUCTION.USAGE;
                    break;
                case LOGICPRODUCTION.PURGE:
                    returnValue = DAPRODUCTION.PURGE;
                    break;
                case LOGICPRODUCTION.NONLINEAR:
                    returnValue = DAPRODUCTION.NONLINEAR;
                    break;
                case LOGICPRODUCTION.READ:
                    returnValue = DAPRODUCTION.READ;
                    break;

                default:

                    // Unmapped values are not refused here: the caller goes on with PURGE, and the
                    // failure only shows in the log.
                    returnValue = DAPRODUCTION.PURGE;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LOGICPRODUCTION), _logicProduction) + " to DAPRODUCTION !"));
                    break;
            }

            return returnValue;
        }
        /// <summary>
        /// Convert a LogicEdit to DAEDIT
        /// </summary>
        /// <param name="_logicEdit"></param>
        /// <returns></returns>
        private DAEDIT convert(LogicEdit _logicEdit)
        {
            DAEDIT returnValue;

            switch (_logicEdit)
            {
                case LogicEdit.IMPORT:
                    returnValue = DAEDIT.IMPORT;
                    break;
                case LogicEdit.READ:
                    returnValue = DAEDIT.READ;
                    break;
                case LogicEdit.CLONE:
                    returnValue = DAEDIT.CLONE;
                    break;
                case LogicEdit.CLONEBISALL:
                    returnValue = DAEDIT.CLONEBISALL;
                    break;
                case LogicEdit.WRITE:
                    returnValue = DAEDIT.WRITE;
                    break;
                case LogicEdit.DELETE:
                    returnValue = DAEDIT.DELETE;
                    break;
                case LogicEdit.EXPORT:
                    returnValue = DAEDIT.EXPORT;
                    break;
                case LogicEdit.ADD:
                    returnValue = DAEDIT.ADD;
                    break;
                default:
                    // Unmapped values fall back to READ after logging, so the caller still gets a
                    // READ check.
                    returnValue = DAEDIT.READ;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LogicEdit), _logicEdit) + " to DAEDIT !"));
                    break;
            }
            return returnValue;

        }

        /// <summary>
        /// Convert LogicPlaylist to DAPLAYLIST
        /// </summary>
        /// <param name="_logicPlaylist"></param>
        /// <returns></returns>
        private DAPLAYLIST convert(LogicPlaylist _logicPlaylist)
        {
            DAPLAYLIST returnValue;

            switch (_logicPlaylist)
            {
                case LogicPlaylist.DELETE:
                    returnValue = DAPLAYLIST.DELETE;
                    break;
                case LogicPlaylist.READ:
                    returnValue = DAPLAYLIST.READ;
                    break;
                case LogicPlaylist.REMOVEPITEM:
                    returnValue = DAPLAYLIST.REMOVEPITEM;
                    break;
                case LogicPlaylist.ADDPITEM:
                    returnValue = DAPLAYLIST.ADDPITEM;
                    break;
                case LogicPlaylist.IMPORT:
                    returnValue = DAPLAYLIST.IMPORT;
                    break;
                case LogicPlaylist.EXPORT:
                    returnValue = DAPLAYLIST.EXPORT;
                    break;
                case LogicPlaylist.USAGE:
                    returnValue = DAPLAYLIST.USAGE;
                    break;
                case LogicPlaylist.ADD:
                    returnValue = DAPLAYLIST.ADD;
                    break;
                case LogicPlaylist.WRITE:
                    returnValue = DAPLAYLIST.WRITE;
                    break;
                default:
                    // Unmapped values fall back to READ after logging.
                    returnValue = DAPLAYLIST.READ;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LogicPlaylist), _logicPlaylist) + " to DAPLAYLIST !"));
                    break;
            }


            return returnValue;


        }
        /// <summary>
        /// Convert LogicAssetItem to DAASSET_ITEM
        /// </summary>
        /// <param name="_logicAssetItem"></param>
        /// <returns></returns>
        private DAASSET_ITEM convert(LogicAssetItem _logicAssetItem)
        {
            DAASSET_ITEM returnValue;
            switch (_logicAssetItem)
            {
                case (LogicAssetItem.SENDTOUNIQUEINANDOUT):
                    returnValue = DAASSET_ITEM.SENDTOUNIQUEINANDOUT;
                    break;
                case LogicAssetItem.ADDINTOLOGSHEET:
                    returnValue = DAASSET_ITEM.ADDINTOLOGSHEET;
                    break;
                case LogicAssetItem.CLONE:
                    returnValue = DAASSET_ITEM.CLONE;
                    break;
                case LogicAssetItem.IMPORT:
                    returnValue = DAASSET_ITEM.IMPORT;
                    break;
                case (LogicAssetItem.LISTING):
                    returnValue = DAASSET_ITEM.LISTING;
                    break;
                case LogicAssetItem.READ:
                    returnValue = DAASSET_ITEM.READ;
                    break;
                case LogicAssetItem.WRITE:
                    returnValue = DAASSET_ITEM.WRITE;
                    break;
                case LogicAssetItem.REMOVEFROMASSET:
                    returnValue = DAASSET_ITEM.REMOVEFROMASSET;
                    break;

                default:
                    // Unmapped values fall back to READ after logging.
                    returnValue = DAASSET_ITEM.READ;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LogicAssetItem), _logicAssetItem) + " to DAASSET_ITEM !"));
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Convert a Relevent Logic Right into a valid DA Data right
        /// </summary>
        private DATIMELINE convert(LogicTimeline _logicTimeline)
        {
            DATIMELINE returnValue;
            switch (_logicTimeline)
            {
                case LogicTimeline.READ: returnValue = DATIMELINE.READ; break;
                case LogicTimeline.WRITE: returnValue = DATIMELINE.WRITE; break;
                case LogicTimeline.DELETE: returnValue = DATIMELINE.DELETE; break;
                case LogicTimeline.IMPORT: returnValue = DATIMELINE.IMPORT; break;
                case LogicTimeline.EXPORT: returnValue = DATIMELINE.EXPORT; break;

                default:
                    // Unmapped values fall back to READ after logging.
                    returnValue = DATIMELINE.READ;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LogicTimeline), _logicTimeline) + " to DATIMELINE !"));
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Convert a LogicAsset to its appropriate DataAsset equivalent
        /// </summary>
        private DAASSET convert(LogicAsset _logicAsset)
        {
            DAASSET eReturnValue;

            switch (_logicAsset)
            {
                case LogicAsset.ADD: eReturnValue = DAASSET.ADD; break;
                case LogicAsset.CLONE: eReturnValue = DAASSET.CLONE; break;
                case LogicAsset.DELETE: eReturnValue = DAASSET.DELETE; break;
                case LogicAsset.READ: eReturnValue = DAASSET.READ; break;
                case LogicAsset.WRITE: eReturnValue = DAASSET.WRITE; break;
                case LogicAsset.EXPORT: eReturnValue = DAASSET.EXPORT; break;
                default:
                    // Unmapped values fall back to READ after logging.
                    eReturnValue = DAASSET.READ;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LogicAsset), _logicAsset) + " to DAASSET !"));
                    break;
            }
            return eReturnValue;
        }

        #endregion

        /// <summary>
        /// Check the right of the logged on user for binm anagement
        /// </summary>
        /// <param name="_Action"></param>
        /// <param name="_BinIDs"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Boolean> CanI(LogicBINAction _Action, params int[] _BinIDs)
        {
            ReturnCodeGeneric<Boolean> eReturnValue;
            try
            {
                // A null result means the action has no bin code; that is answered as OK with
                // false, a plain refusal rather than an error.
                DABIN? eDABinAction = ToDABinAction(_Action);
                if (eDABinAction == null)
                    eReturnValue = new ReturnCodeGeneric<bool>(ReturnCode.OK, false);
                else
                {
                    // The bin check is delegated to the shared static user manager; this method
                    // adds no admin shortcut of its own.
                    Boolean bCanAccess = LogicStaticInternal.Instance.UserManagerStatic.CanI((DABIN)eDABinAction, _BinIDs);
                    eReturnValue = new ReturnCodeGeneric<bool>(ReturnCode.OK, bCanAccess);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // NOT_OK with false lets callers tell a failed check apart from a refused right.
                eReturnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }
            return eReturnValue;
        }
        /// <summary>
        /// Convert a LogicBinAction to DABinAction code
        /// </summary>
        /// <returns>The converted code, Null if invalid LogicBinAction passed</returns>
        private DABIN? ToDABinAction(LogicBINAction _Action)
        {
            DABIN? eReturnValue;
            try
            {
                // Each logic bin action maps to exactly one DABIN code; the names on both sides
                // differ, so the table must be kept as written when codes are added.
                switch (_Action)
                {
                    case LogicBINAction.ASSET_NEW: eReturnValue = DABIN.W_GRP; break;
                    case LogicBINAction.ASSET_UPDATE: eReturnValue = DABIN.W_OBJECT; break;
                    case LogicBINAction.ASSET_UPDATE_REA: eReturnValue = DABIN.WD_DIRECTORY; break;
                    case LogicBINAction.FOLDER_NEW: eReturnValue = DABIN.W_DIRECTORY; break;
                    case LogicBINAction.FOLDER_NEW_REA: eReturnValue = DABIN.R_GRP; break;
                    case LogicBINAction.FOLDER_UPDATE_REA: eReturnValue = DABIN.WD_GRP; break;
                    case LogicBINAction.FOLDER_DELETE: eReturnValue = DABIN.WR_DIRECTORY; break;
                    case LogicBINAction.FOLDER_DELETE_REA: eReturnValue = DABIN.W_FOLDER; break;
                    case LogicBINAction.OBJECT_UPDATE: eReturnValue = DABIN.WD_FOLDER; break;

                    // Any action not listed yields null, which CanI reports as OK and not allowed.
                    default: eReturnValue = null; break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Exceptions are treated like unknown actions and return null.
                eReturnValue = null;
            }
            return eReturnValue;
        }
        /// <summary>
        /// Is the logged on user able to perform the specific timeline action against a set of timelines.
        /// </summary>
        /// <param name="_Action"></param>
        /// <param name="_TLIDs"></param>
        /// <returns></returns>
        public Boolean CanI(DATIMELINE _Action, params int[] _TLIDs)
        {
            try
            {
                if (IsAdmin) { return true; }
                // READ only needs the right at ALL level and ignores the timeline IDs.
                if (_Action == DATIMELINE.READ)
                {
                    return this.Rights.CanDo(DAElements.RTIMELINE, (byte)_Action, DARightLevel.ALL);
                }
                // Without a working remote database, non-READ actions are refused.
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OKAY)
                {
                    DARightLevel eAccessType;
                    Boolean bInclude = false;
                    if (_Action == DATIMELINE.USAGE)
                    {
                        bInclude = false;//Use AND 
                    }
                    else
                    {
                        bInclude = true;//Use OR
                    }

                    // USAGE combines the levels of the given timelines with the include flag off,
                    // every other action with it on.
                    eAccessType = DAUserManager.GetAccessType(DAElements.RTIMELINE, bInclude, _TLIDs);
                    return this.Rights.CanDo(DAElements.RTIMELINE, (byte)_Action, eAccessType);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the check refuses.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }
        /// <summary>
        /// Check if the logged on user is allowed to do a privilege on a list of edits.
        /// Preselect leaf rights only if user have Import only and need to invoke export.
        /// </summary>
        /// <param name="_Action">Privilege to test on the list.</param>
        /// <param name="_EditIDs">List of edits to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public Boolean CanI(DAEDIT _Action, params int[] _EditIDs)
        {
            try
            {
                if (IsAdmin) { return true; }
                // Edit import is a separate user flag and does not look at the edit IDs or the
                // database.
                if (_Action == DAEDIT.IMPORT)
                {
                    return Rights.CanImportEdit;
                }
                if (_Action == DAEDIT.READ)
                {
                    // READ is decided on the ALL level only.
                    return this.Rights.CanDo(DAElements.REDIT, (byte)_Action, DARightLevel.ALL);
                }
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OKAY)
                {
                    DARightLevel eAccessType;
                    // The include flag is always false for edits, whatever the action.
                    Boolean bInclude = false;

                    eAccessType = DAUserManager.GetAccessType(DAElements.REDIT, bInclude, _EditIDs);
                    return this.Rights.CanDo(DAElements.REDIT, (byte)_Action, eAccessType);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the check refuses.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Check if the logged on user is allowed to do a privilege on a list of productions.
        /// Preselect leaf rights only if user have Import only and need to invoke export.
        /// </summary>
        /// <param name="_Action">Privilege to test on the list.</param>
        /// <param name="_ProductionIDs">List of productions to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public Boolean CanI(DAPRODUCTION _Action, params int[] _ProductionIDs)
        {
            try
            {
                if (IsAdmin) { return true; }
                // Import and export of productions are global rights checked at ALL level only;
                // the IDs are ignored.
                if (_Action == DAPRODUCTION.IMPORT || _Action == DAPRODUCTION.EXPORT)
                {
                    return this.Rights.CanDo(DAElements.RPRODUCTION, (byte)_Action, DARightLevel.ALL);
                }
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OKAY)
                {
                    DARightLevel eAccessType;

                    // The include flag is always false for productions, whatever the action.
                    Boolean bInclude = false;
                    eAccessType = DAUserManager.GetAccessType(DAElements.RPRODUCTION, bInclude, _ProductionIDs);
                    return this.Rights.CanDo(DAElements.RPRODUCTION, (byte)_Action, eAccessType);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the check refuses.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Convert Logical Event code to DAEVENT
        /// </summary>
        /// <param name="_logicEvent"></param>
        /// <returns></returns>
        private DAEVENT convert(LogicEvent _logicEvent)
        {
            DAEVENT returnValue;
            switch (_logicEvent)
            {
                case LogicEvent.EXPORT:
                    returnValue = DAEVENT.EXPORT;
                    break;
                case LogicEvent.READ:
                    returnValue = DAEVENT.READ;
                    break;
                case LogicEvent.WRITE:
                    returnValue = DAEVENT.WRITE;
                    break;
                case LogicEvent.CLONELOGSHEET:
                    returnValue = DAEVENT.CLONELOGSHEET;
                    break;
                case LogicEvent.DELETE:
                    returnValue = DAEVENT.DELETE;
                    break;
                case LogicEvent.ADD:
                    returnValue = DAEVENT.ADD;
                    break;
                case LogicEvent.IMPORT:
                    returnValue = DAEVENT.IMPORT;
                    break;


                default:
                    returnValue = DAEVENT.READ;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new InvalidCastException("Impossible to convert from: " + Enum.GetName(typeof(LogicEvent), _logicEvent) + " to DAEVENT !"));
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Check rights on values
        /// </summary>
        /// <param name="_logicEvent"></param>
        /// <param name="_logsheetIDs"></param>
        /// <returns></returns>
        public Boolean CanI(LogicEvent _logicEvent, params int[] _logsheetIDs)
        {
            Boolean bReturn = false;
            try
            {
                // Unknown LogicEvent values are logged and checked as READ.
                DAEVENT eToCan = convert(_logicEvent);

                bReturn = CanI(eToCan, _logsheetIDs);

            }
            catch (Exception e)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        /// <summary>
        /// Same check on the logsheets' IDs.
        /// </summary>
        public Boolean CanI(LogicEvent _logicEvent, params ILogicLogsheet[] _logsheets)
        {
            return CanI(_logicEvent, Array.ConvertAll(_logsheets, logsheet => logsheet.ID.Value));
        }

        /// <summary>
        /// Same check on the timelines' IDs.
        /// </summary>
        public Boolean CanI(LogicEvent _logicEvent, params ILogicDataTimeline[] _timelines)
        {
            return CanI(_logicEvent, Array.ConvertAll(_timelines, timeline => timeline.ID.Value));
        }

        /// <summary>
        /// The "send to" destinations stored for a remote panel workstation; empty when none or
        /// when the read fails.
        /// </summary>
        public List<ILogicRemoteBSendToList> GetSendToListRemoteB(Guid _machineGuid)
        {
            List<ILogicRemoteBSendToList> sendToList = new List<ILogicRemoteBSendToList>();
            try
            {
                ReturnCodeGeneric<List<IDARemoteBSendToList>> daList = DAStatic.Instance.RemoteBSendToListStatic.GetSendToListRemoteB(_machineGuid);
                if (daList && daList.ReturnValue != null)
                {
                    foreach (IDARemoteBSendToList daItem in daList.ReturnValue)
                    {
                        sendToList.Add(new LogicData.RemoteBSendToList(daItem));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return sendToList;
        }

        /// <summary>
        /// Replaces the workstation's stored "send to" destinations with the given ones.
        /// </summary>
        public void SaveSendToListInDB(Guid _machineGuid, List<ILogicRemoteBSendToList> _sendToList)
        {
            try
            {
                List<IDARemoteBSendToList> daList = _sendToList.ConvertAll(item => ((IConvertible<IDARemoteBSendToList>)item).To());
                DAStatic.Instance.RemoteBSendToListStatic.SaveSendToListRemoteBInDB(_machineGuid, daList);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        // REV 1.0
        /// <summary>
        /// Check if the logged on user is allowed to do a privilege on a list of events.
        /// Preselect leaf rights only if user have ADD only and need to make it.
        /// </summary>
        /// <param name="_Action">Privilege to test on the list.</param>
        /// <param name="_EventIDs">List of events to apply the test on.</param>
        /// <returns>Boolean result of the test.</returns>
        public Boolean CanI(DAEVENT _Action, params int[] _EventIDs)
        {
            try
            {
                if (IsAdmin) { return true; }
                // EXPORT, ADD and IMPORT are global rights checked at ALL level; they do not need
                // the database or the IDs.
                switch (_Action)
                {
                    case DAEVENT.EXPORT:
                    case DAEVENT.ADD:
                    case DAEVENT.IMPORT:
                        return this.Rights.CanDo(DAElements.REVENT, (byte)_Action, DARightLevel.ALL);
                }
                // REV 1.0
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OKAY)
                {
                    DARightLevel eAccessType;
                    // Only READ sets the include flag; DELETE, WRITE and CLONELOGSHEET all keep it
                    // false.
                    Boolean bInclude = false;
                    if (_Action == DAEVENT.DELETE)
                        bInclude = false;
                    else // REV 1.0
                        if (_Action == DAEVENT.READ)
                            bInclude = true;

                    // The access level is computed over all the given event IDs and then tested
                    // against the action bit.
                    eAccessType = DAUserManager.GetAccessType(DAElements.REVENT, bInclude, _EventIDs);

                    return this.Rights.CanDo(DAElements.REVENT, (byte)_Action, eAccessType);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Reached when the database is not OKAY or an exception was logged; both mean refusal.
            return false;
        }
        #endregion



    }
}
