using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Drawing;

using CAVSP;
using RenlaNix;
using UndoManager;
using CLog = Log.CLog;
using IpdDataObject;
using MonitoringManager;
using TimeLineObjects;
using UserManager;
using ErrorManager;
using Settings;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        /// <summary>
        /// Gère l'insertion d'un élément de type PlaylistElem
        /// </summary>
        /// <param name="_ElemPl">element à insérer</param>
        /// <param name="_ElemGuidDest">ElemGuid de l'element devant lequel on va inséré</param>
        /// <param name="_licencePLIsActivated">licence Playlist est valide</param>
        /// <param name="_AppendGroupID">si !=0, fait parti de l'insertion multiple</param>
        /// <param name="_AppendLoopID">.....</param>
        /// <param name="_IsANewElemPlaylistButKeepCurrentInfo">permet de conserver les infos de l'elem source e de l'insérer dans la PL avec un nouveau GUID, dans le cas d'un control</param>
        /// <param name="_OperationGroupGuid"></param>
        /// <param name="_ActionRestoreForElemPlaylist">vaut paste si operation vient de clipboard sinon indéfini</param>
        /// <returns>true si tout se passe bien</returns>
        public bool InsertElemPlaylist(PlaylistCtrlPlaylistElem _ElemPl,
            Guid _ElemGuidDest, bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID,
            bool _IsANewElemPlaylistButKeepCurrentInfo, Guid _OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _OperationComeFromIP)
        {
            bool retour = false;
            try
            {
                PlaylistCtrlPlaylistElem NewPLElem;
                // Black clips and elements without a positive AssetItemID are inserted as given,
                // with no rebuild. Only IDLoop is then overwritten.
                if (_ElemPl.IsBlackClip.Value == false && _ElemPl.AssetItemID.Value > 0)
                {
                    if (_ElemPl.ID.Value > 0)
                    {
                        // An element already loaded from the database is cloned. Otherwise it is
                        // reloaded by ID, and its guid and clip ID are carried over from the
                        // source.
                        if (_ElemPl.HasBeenLoadFromDBEX.Value == true)
                        {
                            NewPLElem = _ElemPl.Clone() as PlaylistCtrlPlaylistElem; 
                        }
                        else
                        {
                            NewPLElem = new PlaylistCtrlPlaylistElem();
                            NewPLElem.ID.Value = _ElemPl.ID.Value;
                            NewPLElem.LoadFromDBEx();
                            NewPLElem.ElemGuid.Value = _ElemPl.ElemGuid.Value;
                            NewPLElem.ClipLouthID.Value = _ElemPl.ClipLouthID.Value;
                            // The reloaded element is reattached to this playlist when its stored
                            // playlist ID differs.
                            if (NewPLElem.PlaylistItemID.Value != m_PlaylistItem.ID.Value)
                            {
                                NewPLElem.PlaylistItemID.Value = m_PlaylistItem.ID.Value;
                            }
                        }

                    }
                    else
                    {
                        // For an element with no database ID, BuildNewElemPL either keeps the
                        // source's information or starts fresh from the asset.
                        if (_IsANewElemPlaylistButKeepCurrentInfo == true)
                        {
                            NewPLElem = BuildNewElemPL(_ElemPl.AssetItemID.Value, _ElemPl, _licencePLIsActivated, _OperationComeFromIP);
                        }
                        else
                        {
                            NewPLElem = BuildNewElemPL(_ElemPl.AssetItemID.Value, null, _licencePLIsActivated, _OperationComeFromIP);
                            if ((NewPLElem.OUTVirtual.Value == TimeCode.Empty) || (NewPLElem.VideoBorneOut.Value == uint.MaxValue))
                            {
                                if ((NewPLElem.INVirtual.Value!= TimeCode.Empty ) && ( _ElemPl.VideoBorneOut.Value !=0 ) && ( _ElemPl.VideoBorneOut.Value !=uint.MaxValue ) )
                                {
                                    // If the fresh element has no out point, its out is rebuilt
                                    // from the source's out bound: OUTVirtual = INVirtual +
                                    // (source VideoBorneOut - new VideoBorneIn). For example, with
                                    // INVirtual 1000, a source out of 600 and a new in of 100,
                                    // OUTVirtual becomes 1500. A source out of 0 or uint.MaxValue
                                    // is treated as unset and skipped.
                                    NewPLElem.OUTVirtual.Value = NewPLElem.INVirtual.Value + (long)(_ElemPl.VideoBorneOut.Value - NewPLElem.VideoBorneIn.Value);
                                    NewPLElem.VideoBorneOut.Value = _ElemPl.VideoBorneOut.Value;
                                }
                            }
                        }
                        // A new element takes the source's ElemGuid, so undo, redo and clipboard
                        // operations can find it again.
                        NewPLElem.ElemGuid.Value = _ElemPl.ElemGuid.Value;
                    }

                    // The virtual in and out points are shifted by the difference between the
                    // source bounds and the new bounds, so the virtual span follows the source
                    // trim. Each branch keeps the unsigned subtraction non-negative. For example,
                    // a new in of 100 and a source in of 150 add 50 to INVirtual.
                    if (_IsANewElemPlaylistButKeepCurrentInfo == false)
                    {
                        if (_ElemPl.VideoBorneIn.Value >= NewPLElem.VideoBorneIn.Value)
                        {
                            NewPLElem.INVirtual.Value += _ElemPl.VideoBorneIn.Value - NewPLElem.VideoBorneIn.Value;
                        }
                        else
                        {
                            NewPLElem.INVirtual.Value -= NewPLElem.VideoBorneIn.Value - _ElemPl.VideoBorneIn.Value;
                        }

                        // The same shift is applied to the out point, and it must run before the
                        // bounds are copied below, because it reads the new element's current
                        // bounds.
                        if (_ElemPl.VideoBorneOut.Value >= NewPLElem.VideoBorneOut.Value)
                        {
                            NewPLElem.OUTVirtual.Value += _ElemPl.VideoBorneOut.Value - NewPLElem.VideoBorneOut.Value;
                        }
                        else
                        {
                            NewPLElem.OUTVirtual.Value -= NewPLElem.VideoBorneOut.Value - _ElemPl.VideoBorneOut.Value;
                        }

                        // The source bounds are copied only after the virtual points have been
                        // shifted from the old ones.
                        NewPLElem.AudioBorneIn.Value = _ElemPl.AudioBorneIn.Value;
                        NewPLElem.VideoBorneIn.Value = _ElemPl.VideoBorneIn.Value;
                        NewPLElem.VideoBorneOut.Value = _ElemPl.VideoBorneOut.Value;
                        NewPLElem.AudioBorneOut.Value = _ElemPl.AudioBorneOut.Value;
                    }

                    // Train delay fields are cleared and marked unchanged on elements that are not
                    // trains, so no stale delay is carried over or counted as an edit.
                    if ((bool)NewPLElem.isTrain != true)
                    {
                        NewPLElem.TrainDelay.SetToNull();
                        NewPLElem.TrainDelay.WasChanged = false;
                        NewPLElem.TrainDelayDuration.SetToNull();
                        NewPLElem.TrainDelayDuration.WasChanged = false;
                    }

                }
                else
                {
                    // keep the same
                    NewPLElem = _ElemPl;
                }

                //L'element à stocker dans la playlist possédant toute les valeurs nécessaire.
                NewPLElem.IDLoop.Value = _AppendLoopID;

                //Création de la commande qui va gérer l'insertion.
                InsertAssetItemCommand insertCommand = new InsertAssetItemCommand(this, NewPLElem, _ElemGuidDest, _AppendGroupID, _OperationGroupGuid, _ActionRestoreForElemPlaylist);
                // The command is added to the undo history only after Execute succeeds, so a
                // failed insertion never leaves an entry to undo.
                if (insertCommand.Execute())
                {
                    AddCommandToUndoManager(insertCommand);
                    retour = true;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and turns into a false return, never a throw.
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }



        /// <summary>
        /// Gère l'insertion d'un nouvel élément dans la playlist à partir d'un id d'un élément déjà existant.
        /// </summary>
        /// <param name="_AssetItemID">AssetItemID de l'elem que l'on souhaite inserer</param>
        /// <param name="_NewElemGuid">un nouveau Elem guid est créer pour l'elem que l'on va insérer</param>
        /// <param name="_ElemGuidDest">ElemGuid de l'element devant lequel on va inséré</param>
        /// <param name="_licencePLIsActivated">licence Playlistmteur est valide</param>
        /// <param name="_AppendGroupID">si !=0, fait parti de l'insertion multiple</param>
        /// <param name="_AppendLoopID">...</param>
        /// <param name="_OperationGroupGuid">...</param>
        /// <param name="_ActionRestoreForElemPlaylist">vaut paste si operation vient de clipboard sinon indéfini</param>
        /// <returns>true si tout se passe bien</returns>
        public bool InsertAssetItem(int _AssetItemID, Guid _NewElemGuid, Guid _ElemGuidDest,
            bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _OperationComeFromIP)
        {
            // This overload passes empty strings for the third-party ID and all six custom fields.
            return InsertAssetItem(_AssetItemID, _NewElemGuid, _ElemGuidDest, _licencePLIsActivated, _AppendGroupID, _AppendLoopID,
                _OperationGroupGuid, _ActionRestoreForElemPlaylist, _OperationComeFromIP, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public bool InsertAssetItem(int _AssetItemID, Guid _NewElemGuid, Guid _ElemGuidDest,
            bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _OperationComeFromIP,
            string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool retour = false;
            try
            {
                PlaylistCtrlPlaylistElem NewPLElem;
                // A non-positive asset ID inserts a black filler clip instead of an asset. Its
                // clip ID comes from the fill and key colour table, and its bounds are fixed at 0
                // to 500.
                if (_AssetItemID > 0)
                {
                    NewPLElem = BuildNewElemPL(_AssetItemID, null, _licencePLIsActivated, _OperationComeFromIP);
                }
                else
                {
                    NewPLElem = new PlaylistCtrlPlaylistElem();
                    string ClipLouth;
                    Color backgroundColor = Color.Black;
                    // A playlist with a non-zero FillKeyType uses white filler when the user's key
                    // output setting is Dskey. Otherwise the filler is black. If the colour is
                    // missing from the table, ClipLouthID keeps its default value.
                    if (m_PlaylistItem.Playlist.FillKeyType.Value != 0)
                    {
                        Settings.CSettingList.KeyOutput eFillKeyOutputSetting = Settings.CSettingList.KeyOutput.Dskey;
                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.KeyOutput, ref eFillKeyOutputSetting);
                        if (eFillKeyOutputSetting == Settings.CSettingList.KeyOutput.Dskey)
                        {
                            backgroundColor = Color.White;
                        }
                    }
                    if (CUtilities.s_BlackClipColorDico.TryGetValue(backgroundColor, out ClipLouth))
                    {
                        NewPLElem.ClipLouthID.Value = ClipLouth;
                    }
                    NewPLElem.LsmSerialNum.Value = 0;
                    NewPLElem.PlaylistElemNum.Value = 0;
                    NewPLElem.VideoBorneIn.Value = 0;
                    NewPLElem.VideoBorneOut.Value = 500;
                }

                // The loop ID, guid and custom fields are set last, so they apply to both the
                // asset path and the filler path.
                NewPLElem.IDLoop.Value = _AppendLoopID;
                NewPLElem.ElemGuid.Value = _NewElemGuid;

                NewPLElem.ThirdPartyID.Value = _ThirdPartyID;
                NewPLElem.CustomField1.Value = _CustomField1;
                NewPLElem.CustomField2.Value = _CustomField2;
                NewPLElem.CustomField3.Value = _CustomField3;
                NewPLElem.CustomField4.Value = _CustomField4;
                NewPLElem.CustomField5.Value = _CustomField5;
                NewPLElem.CustomField6.Value = _CustomField6;

                /// Création de la commande qui va gérer l'insertion.
                InsertAssetItemCommand insertCommand = new InsertAssetItemCommand(this, NewPLElem, _ElemGuidDest, _AppendGroupID, _OperationGroupGuid, _ActionRestoreForElemPlaylist);
                if (insertCommand.Execute())
                {
                    AddCommandToUndoManager(insertCommand);
                    retour = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Add new Black Clip
        /// </summary>
        /// <param name="_NewElemGuid">un nouveau Elem guid est créer pour l'elem que l'on va insérer</param>
        /// <param name="_ElemGuidDest">ElemGuid de l'element devant lequel on va inséré</param>
        /// <param name="_licencePLIsActivated">licence Playlistmteur est valide</param>
        /// <param name="_AppendGroupID">si !=0, fait parti de l'insertion multiple</param>
        /// <param name="_AppendLoopID">...</param>
        /// <param name="_OperationGroupGuid">...</param> 
        /// <param name="_elem">PlaylistControler.PlaylistCtrlPlaylistElem</param>
        /// <returns>true si tout se passe bien</returns>
        public bool InsertBlackClip(PlaylistCtrlPlaylistElem _elem, Guid _NewElemGuid, Guid _ElemGuidDest,
            bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid)
        {
            bool retour = false;
            try
            {
                
                string ClipLouth="";
                Color backgroundColor = Color.Black;
                if (m_PlaylistItem.Playlist.FillKeyType.Value != 0)
                {
                    Settings.CSettingList.KeyOutput eFillKeyOutputSetting = Settings.CSettingList.KeyOutput.Dskey;
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.KeyOutput, ref eFillKeyOutputSetting);
                    if (eFillKeyOutputSetting == Settings.CSettingList.KeyOutput.Dskey)
                    {
                        backgroundColor = Color.White;
                    }
                }
                if (CUtilities.s_BlackClipColorDico.TryGetValue(backgroundColor, out ClipLouth))
                {
                    _elem.ClipLouthID.Value = ClipLouth;
                }
                // A PlaylistElemNum of 0 is set before insertion, and the insert command works
                // with it from there.
                _elem.PlaylistElemNum.Value = 0;
                _elem.ElemGuid.Value = _NewElemGuid;
                _elem.IDLoop.Value = _AppendLoopID;
                // Black clips are never treated as a paste, so the restore action is always
                // undefined.
                InsertAssetItemCommand insertCommand = new InsertAssetItemCommand(this, _elem, _ElemGuidDest, _AppendGroupID, _OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.undefined);
                if (insertCommand.Execute())
                {
                    AddCommandToUndoManager(insertCommand);
                    retour = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Add new Black Clip
        /// </summary>
        /// <param name="_AssetItemID">AssetItemID de l'elem que l'on souhaite inserer</param>
        /// <param name="_NewElemGuid">un nouveau Elem guid est créer pour l'elem que l'on va insérer</param>
        /// <param name="_ElemGuidDest">ElemGuid de l'element devant lequel on va inséré</param>
        /// <param name="_licencePLIsActivated">licence Playlistmteur est valide</param>
        /// <param name="_AppendGroupID">si !=0, fait parti de l'insertion multiple</param>
        /// <param name="_AppendLoopID">...</param>
        /// <param name="_OperationGroupGuid">...</param>
        /// <param name="_elemPlSource">PlaylistControler.PlaylistCtrlPlaylistElem</param>
        /// <returns>true si tout se passe bien</returns>
        public bool InsertBlackClip(int _AssetItemID, Guid _NewElemGuid, Guid _ElemGuidDest,
            bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid, IpdDataObject.PlaylistCtrlPlaylistElem _elemPlSource)
        {
            // This overload passes empty strings for the third-party ID and the custom fields.
            return InsertBlackClip(_AssetItemID, _NewElemGuid, _ElemGuidDest, _licencePLIsActivated, _AppendGroupID, _AppendLoopID,
                _OperationGroupGuid, _elemPlSource, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public bool InsertBlackClip(int _AssetItemID, Guid _NewElemGuid, Guid _ElemGuidDest,
            bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid, IpdDataObject.PlaylistCtrlPlaylistElem _elemPlSource,
            string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool retour = false;
            Color backgroundColor = Color.Black;
            string ClipLouth = string.Empty;

            PlaylistCtrlPlaylistElem BlackElemPlaylist = null;
            try
            {
                // Nothing is inserted for a non-positive asset ID, and the method returns false.
                if (_AssetItemID > 0)
                {
                    BlackElemPlaylist = new PlaylistCtrlPlaylistElem();
                    BlackElemPlaylist = BuildNewElemPL(_AssetItemID, _elemPlSource != null ? _elemPlSource : null, _licencePLIsActivated);
                    if (m_PlaylistItem.Playlist.FillKeyType.Value != 0)
                    {
                        Settings.CSettingList.KeyOutput eFillKeyOutputSetting = Settings.CSettingList.KeyOutput.Dskey;
                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.KeyOutput, ref eFillKeyOutputSetting);
                        if (eFillKeyOutputSetting == Settings.CSettingList.KeyOutput.Dskey)
                        {
                            backgroundColor = Color.White;
                        }
                    }
                    if (CUtilities.s_BlackClipColorDico.TryGetValue(backgroundColor, out ClipLouth))
                    {
                        BlackElemPlaylist.ClipLouthID.Value = ClipLouth;
                    }

                    // After the element is built from the asset, all of its asset identity is
                    // cleared, so only its timing and the filler clip ID remain.
                    BlackElemPlaylist.PlaylistElemNum.Value = 0;
                    BlackElemPlaylist.AssetItemID.SetToNull();
                    BlackElemPlaylist.IdentifiantPlaylistElems.Clear();
                    BlackElemPlaylist.VarID.SetToNull();
                    BlackElemPlaylist.NameVirtual.SetToNull();
                    BlackElemPlaylist.VirtualVarID.SetToNull();
                    BlackElemPlaylist.ElemGuid.Value = _NewElemGuid;
                    BlackElemPlaylist.IDLoop.Value = _AppendLoopID;

                    BlackElemPlaylist.ThirdPartyID.Value = _ThirdPartyID;
                    BlackElemPlaylist.CustomField1.Value = _CustomField1;
                    BlackElemPlaylist.CustomField2.Value = _CustomField2;
                    BlackElemPlaylist.CustomField3.Value = _CustomField3;
                    BlackElemPlaylist.CustomField4.Value = _CustomField4;
                    BlackElemPlaylist.CustomField5.Value = _CustomField5;
                    BlackElemPlaylist.CustomField6.Value = _CustomField6;

                    InsertAssetItemCommand insertCommand = new InsertAssetItemCommand(this, BlackElemPlaylist, _ElemGuidDest, _AppendGroupID, _OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.undefined);
                    if (insertCommand.Execute())
                    {
                        AddCommandToUndoManager(insertCommand);
                        retour= true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);        
            }
            return retour;
        }

        /// <summary>fonction inserer un element dans la PL virtuelle</summary>
        /// <param name="_plelem">element provenant de PL, attention apres l'insertion la valeur du parametre est perdu</param>
        /// <param name="_IDSqlDest">Element de playlist ou insérer _plelem</param>
        /// <param name="_ticket">ticket id obtenu de serveur PLAYERCONTROLER </param>
        /// <param name="_fromInsertPL">Permet de différencier le cas ou le user a choisi insertion dans PL ou storebin</param>
        ///<param name="_AppendGroupID"></param>
        /// <returns>retour bool</returns>
        public bool Command_InsertAssetItem(PlaylistCtrlPlaylistElem _plelem, int _IDSqlDest,
            out uint _ticket, bool _fromInsertPL, int _AppendGroupID, Guid _OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            bool ret = false;
            _ticket = 0;
            bool tagOk = true;
            uint delay = 0;
            try
            {
                // This loop edits _plelem.tags in place, so the caller's element leaves this
                // method with tags moved or removed.
                for (int i = 0; i < _plelem.tags.Count; i++)
                {
                    // Tags with command 49 or 50 are left untouched. Every other tag is checked
                    // against the clip bounds.
                    if (_plelem.tags[i].Value.Command != (byte)50 && (_plelem.tags[i].Value.Command != (byte)49))
                    {
                        tagOk = true;
                        delay = 0;
                        if ((_plelem.tags[i].Value.TcField.Value < _plelem.VideoBorneIn.Value) || (_plelem.tags[i].Value.TcField.Value >= _plelem.VideoBorneOut.Value))
                        {
                            if (_plelem.tags[i].Value.LinkTo.Value == 1) // in tag case
                            {
                                if (_plelem.tags[i].Value.AdvanceDelay.Value == 1)
                                {
                                    delay = _plelem.tags[i].Value.AdvanceDelayDuration.Value;
                                }
                                // An in-linked tag whose timecode falls outside [VideoBorneIn,
                                // VideoBorneOut) is moved to the in point plus its advance delay,
                                // but only if CheckTagConflict accepts that position. Otherwise
                                // the tag is dropped. For example, with in 100 and an advance
                                // delay of 5, the tag goes to 105.
                                tagOk = CPlaylistControler.CheckTagConflict(_plelem, _plelem.VideoBorneIn.Value + delay, i);
                                if (tagOk == true)
                                {
                                    _plelem.tags[i].Value.TcField.Value = (uint)(_plelem.VideoBorneIn.Value + delay);
                                }
                                else
                                {
                                    // Removing at i shifts the later tags down by one, so i is
                                    // stepped back to re-read the same slot on the next pass.
                                    // Without this, the tag that followed would be skipped.
                                    _plelem.tags.RemoveAt(i);
                                    i--;
                                }
                            }
                            else if (_plelem.tags[i].Value.LinkTo.Value == 2) // out tag case
                            {
                                if (_plelem.tags[i].Value.AdvanceDelay == (byte)2)
                                {
                                    delay = _plelem.tags[i].Value.AdvanceDelayDuration.Value;
                                }
                                // The out boundary is exclusive, so the last valid frame is
                                // VideoBorneOut - 1, and the delay is counted back from there. For
                                // example, with out 500 and a delay of 10, the tag goes to 489.
                                tagOk = CPlaylistControler.CheckTagConflict(_plelem, _plelem.VideoBorneOut.Value - 1 - delay, i);
                                if (tagOk == true)
                                {
                                    _plelem.tags[i].Value.TcField.Value = (uint)(_plelem.VideoBorneOut.Value - 1 - delay);
                                }
                                else
                                {
                                    _plelem.tags.RemoveAt(i);
                                    i--;
                                }
                            }
                            else
                            {
                                // An out-of-range tag linked to neither the in nor the out point
                                // has no anchor to move to, so it is removed.
                                _plelem.tags.RemoveAt(i);
                                i--;
                            }
                        }
                        else if ((_plelem.tags[i].Value.LinkTo.Value == 1) && (_plelem.tags[i].Value.TcField.Value != _plelem.VideoBorneIn.Value))
                        {
                            tagOk = CPlaylistControler.CheckTagConflict(_plelem, _plelem.VideoBorneIn.Value, i);
                            if (tagOk == true)
                            {
                                _plelem.tags[i].Value.TcField.Value = (uint)_plelem.VideoBorneIn.Value;
                            }
                            else
                            {
                                _plelem.tags.RemoveAt(i);
                                i--;
                            }
                        }
                        else if ((_plelem.tags[i].Value.LinkTo.Value == 2) && (_plelem.tags[i].Value.TcField.Value != _plelem.VideoBorneOut.Value - 1))
                        {
                            tagOk = CPlaylistControler.CheckTagConflict(_plelem, _plelem.VideoBorneOut.Value - 1, i);
                            if (tagOk == true)
                            {
                                _plelem.tags[i].Value.TcField.Value = (uint)(_plelem.VideoBorneOut.Value - 1);
                            }
                            else
                            {
                                _plelem.tags.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
                // A playlist with a positive LsmSerialNum goes through the online path, which
                // hands back a ticket. Any other playlist goes through the offline path, and
                // _ticket stays 0.
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    ret = InsertAssetItemInPLOnline(_plelem, _IDSqlDest, out _ticket, _fromInsertPL, _AppendGroupID, _ActionRestoreForElemPlaylist);
                }
                else
                {
                    // The offline path receives the inverse of _fromInsertPL.
                    ret = InsertAssetItemInPLOffline(_plelem, _IDSqlDest, !_fromInsertPL, _AppendGroupID, _OperationGroupGuid);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;

        }

        /// <summary>
        /// Gère l'insertion d'un élément de type PlaylistCtrlPlaylistElem
        /// </summary>
        /// <param name="playListToInsert">playlist à inserer</param>
        /// <param name="NewGuid"> Nouveau GUID pour les PL-Elem insérés. Dans le cas où NewGuid vaut null, on génère une nouvelle. Sinon, on utilise ceux qui sont donnés en paramètre (pour le Redo).toutes les nouvelles opération de PL doivent référencer les parametres IDOperationGroup en dehors de l'utilisation des copies existe une seule fois dans la PL</param>
        /// <param name="_AppendGroupGuid"> Guid de group pour les opérations appliquées aux différentes liste de la playliste PL normalement la racine vaut toujours 1</param>
        /// <param name="_OperationGroupGuid">Guid de group pour les operations applique a chaque element de la playlist</param>
        /// <param name="_GroupGuidCommun">guid commun correspondant a l'ensemble d'operation de type playlist</param>
        /// <param name="_InsertInloopID">playlistItemID si > 0 insertion dans une playListe con,e dans ce cas tout les elements float de la playlist sont converti</param>
        /// <param name="_InsertInloopNbRunLoop">number of run loop for elements with a Loop ID </param>
        /// <returns>True if successfull</returns>
        public bool InsertPlayList(PlaylistItem playListToInsert, List<Guid> NewGuid, Guid _ElemGuidDest, Guid _AppendGroupGuid, Guid _OperationGroupGuid, Guid _GroupGuidCommun, int _InsertInloopID, ushort _InsertInloopNbRunLoop)
        {
            bool retour = false;
            try
            {
                // Guids from NewGuid are reused by position, so a redo recreates the same element
                // guids. Positions past the end of the list get fresh guids.
                for (int i = 0; i < playListToInsert.PlaylistElems.Count; i++)
                {
                    if (NewGuid.Count > i)
                    {
                        playListToInsert.PlaylistElems[i].Value.ElemGuid.Value = NewGuid[i];
                    }
                    else
                    {
                        playListToInsert.PlaylistElems[i].Value.ElemGuid.Value = Guid.NewGuid();
                    }

                    //if we insert in already existing loop
                    if (_InsertInloopID > 0)
                    {
                        playListToInsert.PlaylistElems[i].Value.IDLoop.SetToNull();
                        playListToInsert.PlaylistElems[i].Value.NbRunLoop.Value = 65535;
                        playListToInsert.PlaylistElems[i].Value.IsFirstElemOfLoop.Value = false; 
                        playListToInsert.PlaylistElems[i].Value.IsLastElemOfLoop.Value = false; 
                    }
                }

                InsertClipListCommand insertCommand = new InsertClipListCommand(this, playListToInsert, _ElemGuidDest, _AppendGroupGuid, _OperationGroupGuid, _GroupGuidCommun, _InsertInloopID, _InsertInloopNbRunLoop);
                if (insertCommand.Execute())
                {
                    AddCommandToUndoManager(insertCommand);
                    retour = true;

                    /// Send information to the monitor.
                    if (m_PlaylistItem.LsmSerialNum.Value <= 0)
                    {
                        m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    }
                }
                 
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }
    }
}
