using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using IpdDataObject;
using CLog = Log.CLog;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    /// <summary>
    /// The per-playlist side of the element building and of the groups that PlaylistsXT drives
    /// for every playlist of a gang.
    /// </summary>
    public partial class PlaylistXT
    {
        #region new elements
        internal PlaylistCtrlPlaylistElem BuildNewElemPL(int _AssetItemID, PlaylistCtrlPlaylistElem _ElemSource, bool _licencePLIsActivated)
        {
            return BuildNewElemPL(_AssetItemID, _ElemSource, _licencePLIsActivated, false);
        }

        /// <summary>
        /// A new clip element of this playlist for the asset item: a copy of _ElemSource when one
        /// is given (its bounds are kept), else the asset item's own bounds. The playlist's default
        /// element settings (transitions, start and still modes) are applied only under the
        /// playlist licence. _OperationComeFromIP marks an element made by the IP side, which
        /// keeps its new Guid.
        /// </summary>
        internal PlaylistCtrlPlaylistElem BuildNewElemPL(int _AssetItemID, PlaylistCtrlPlaylistElem _ElemSource, bool _licencePLIsActivated, bool _OperationComeFromIP)
        {
            PlaylistCtrlPlaylistElem elem = _ElemSource != null ? (PlaylistCtrlPlaylistElem)_ElemSource.Clone() : new PlaylistCtrlPlaylistElem();
            try
            {
                elem.ID.SetToNull();
                elem.PlaylistItemID.Value = m_PlaylistItem.ID.Value;
                elem.ElemType.Value = CIPRemoteConstants.ElemPlsType.ElemPlItemClip;
                elem.AssetItemID.Value = _AssetItemID;
                elem.ElemGuid.Value = Guid.NewGuid();
                if (_licencePLIsActivated && _ElemSource == null)
                    elem = GetSetting(elem);

                AssetItem assetItem = new AssetItem();
                assetItem.ID.Value = _AssetItemID;
                if (assetItem.LoadFromDB(false))
                {
                    elem.ClipLouthID.Value = assetItem.ClipLouthID.Value;
                    elem.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
                    elem.ClipName.Value = assetItem.Name.Value;
                    elem.isTrain.Value = assetItem.IsTrain.Value;
                    elem.ProtectIn.Value = assetItem.ProtectIn.Value;
                    if (_ElemSource == null)
                    {
                        elem.VideoBorneIn.Value = elem.AudioBorneIn.Value = assetItem.BorneIn.Value;
                        elem.VideoBorneOut.Value = elem.AudioBorneOut.Value = assetItem.BorneOut.Value;
                        elem.INVirtual.Value = assetItem.AssetItemTodTCIn.Value;
                        elem.OUTVirtual.Value = assetItem.AssetItemTodTCOut.Value;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return elem;
        }

        /// <summary>
        /// The element with the user's default playlist element settings: video and audio
        /// transitions, speed, still mode and start mode.
        /// </summary>
        internal PlaylistCtrlPlaylistElem GetSetting(PlaylistCtrlPlaylistElem _Elem)
        {
            try
            {
                PlayListSettings.CSettings settings = new PlayListSettings.CSettings();
                global::UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlaylistProperties, ref settings);
                _Elem.VideoEffectType.Value = settings.VideoEffectType;
                _Elem.VideoEffectDuration.Value = settings.VideoEffectDuration;
                _Elem.AudioEffectType.Value = settings.AudioEffectType;
                _Elem.AudioEffectDuration.Value = settings.AudioEffectDuration;
                _Elem.SpeedN.Value = settings.SpeedNDefaultValue;
                _Elem.SpeedD.Value = settings.SpeedDDefaultValue;
                _Elem.StillMode.Value = (CIPRemoteConstants.ElemPlsStillMode)settings.StillMode;
                _Elem.StartMode.Value = (CIPRemoteConstants.ElemPlsStartMode)settings.StartMode;
                _Elem.StartModeGPI.Value = settings.StartModeGPI;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return _Elem;
        }
        #endregion

        #region groups
        internal GroupCommand BuildGroupCommand(Guid _FirstElemGuid, Guid _LastElemGuid, PlaylistCtrlPlaylistElem _NewGroup, Guid _OperationGroupGuid)
        {
            return new GroupCommand(this, _FirstElemGuid, _LastElemGuid, (PlaylistCtrlPlaylistElem)_NewGroup.Clone(), _OperationGroupGuid);
        }

        /// <summary>Groups the elements from _FirstElemGuid to _LastElemGuid under the group element _NewGroup.</summary>
        internal bool Group(Guid _FirstElemGuid, Guid _LastElemGuid, PlaylistCtrlPlaylistElem _NewGroup, out int _NewGroupID, Guid _OperationGroupGuid)
        {
            GroupCommand command = BuildGroupCommand(_FirstElemGuid, _LastElemGuid, _NewGroup, _OperationGroupGuid);
            bool ret = ExecuteAndKeep(command);
            _NewGroupID = command.m_newGroupID;
            return ret;
        }

        /// <summary>Takes the elements of the group _Group out of it and removes the group element.</summary>
        internal bool UnGroup(PlaylistCtrlPlaylistElem _Group, Guid _OperationGroupGuid)
        {
            return ExecuteAndKeep(new UnGroupCommand(this, _Group, _OperationGroupGuid));
        }

        /// <summary>Adds the elements to the group whose element is _GroupGuid.</summary>
        internal bool ExtendGroup(List<PlaylistCtrlPlaylistElem> _Elems, Guid _GroupGuid, Guid _OperationGroupGuid, int _AppendLoopID)
        {
            return ExecuteAndKeep(new ExtendGroupCommand(this, _Elems, _GroupGuid, _OperationGroupGuid, _AppendLoopID));
        }

        /// <summary>
        /// The group element is inserted before the first element, and the elements from the first
        /// to the last one get its database ID as group (a group element lives in the database
        /// only, as a comment does).
        /// </summary>
        public bool Command_Group(Guid _FirstElemGuid, Guid _LastElemGuid, PlaylistCtrlPlaylistElem _Group, out int _NewGroupID)
        {
            _NewGroupID = 0;
            try
            {
                List<PlaylistCtrlPlaylistElem> elems = ElemsBetween(_FirstElemGuid, _LastElemGuid);
                if (elems.Count == 0)
                    return false;
                _Group.ElemType.Value = CIPRemoteConstants.ElemPlsType.Group;
                _Group.IsInGroupID.Value = 0;
                uint ticket;
                if (!Command_InsertAssetItem(_Group, elems[0].ID.Value, out ticket, true, 0, Guid.Empty, CIPRemoteConstants.ActionRestoreForElemPlaylist.eActionRestoreForElemPlaylistInsert))
                    return false;
                _NewGroupID = _Group.ID.Value;
                return SetGroupOf(elems, _NewGroupID, -1);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool Command_UnGroup(PlaylistCtrlPlaylistElem _Group)
        {
            try
            {
                List<PlaylistCtrlPlaylistElem> members = new List<PlaylistCtrlPlaylistElem>();
                foreach (var elem in m_PlaylistItem.PlaylistElems)
                    if (elem.Value.IsInGroupID.Value == _Group.ID.Value && elem.Value.ID.Value != _Group.ID.Value)
                        members.Add(elem.Value);
                uint ticket;
                return (members.Count == 0 || SetGroupOf(members, 0, -1))
                    && Command_RemoveAssetItem(_Group.ID.Value, _Group.ID.Value, true, out ticket);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>The elements join the group; a loop ID of 0 or more also puts them in that loop.</summary>
        public bool Command_ExtendGroup(List<PlaylistCtrlPlaylistElem> _Elems, Guid _GroupGuid, int _AppendLoopID, Guid _OperationGroupGuid)
        {
            PlaylistCtrlPlaylistElem group = ElemOf(_GroupGuid);
            return group != null && SetGroupOf(CurrentElems(_Elems), group.ID.Value, _AppendLoopID);
        }

        public bool Command_UnExtendGroup(List<PlaylistCtrlPlaylistElem> _Elems)
        {
            return SetGroupOf(CurrentElems(_Elems), 0, -1);
        }

        /// <summary>This playlist's copies of the elements (found by Guid); elements no longer in it are left out.</summary>
        private List<PlaylistCtrlPlaylistElem> CurrentElems(List<PlaylistCtrlPlaylistElem> _Elems)
        {
            List<PlaylistCtrlPlaylistElem> elems = new List<PlaylistCtrlPlaylistElem>();
            foreach (PlaylistCtrlPlaylistElem elem in _Elems)
            {
                PlaylistCtrlPlaylistElem current = ElemOf(elem.ElemGuid.Value);
                if (current != null)
                    elems.Add(current);
            }
            return elems;
        }

        private bool SetGroupOf(List<PlaylistCtrlPlaylistElem> _Elems, int _GroupID, int _LoopID)
        {
            if (_Elems.Count == 0)
                return false;
            bool ret = true;
            foreach (PlaylistCtrlPlaylistElem elem in _Elems)
            {
                elem.IsInGroupID.Value = _GroupID;
                if (_LoopID >= 0)
                    elem.IDLoop.Value = (uint)_LoopID;
                ret &= Command_UpdateComment(elem) && (m_PlaylistItem.LsmSerialNum.Value > 0 || SetGroupAndLoopOffline(elem));
            }
            return ret;
        }

        /// <summary>Writes the group and the loop of an element of a database (offline) playlist, which
        /// UpdateElemInPLOffline leaves as they are.</summary>
        private bool SetGroupAndLoopOffline(PlaylistCtrlPlaylistElem _Elem)
        {
            int rows;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SetGroupAndLoopOffline", m_LogType);
            try
            {
                return db.Update(out rows, "UPDATE PlaylistElem SET IsInGroupID = @1, IDLoop = @2, NbRunLoop = @3 WHERE ID = @4",
                    _Elem.IsInGroupID.Value, _Elem.IDLoop.Value, _Elem.NbRunLoop.Value, _Elem.ID.Value) == TorvoLinReturnCode.General.Default.OK;
            }
            finally
            {
                db.Destroy();
            }
        }
        #endregion
    }
}
