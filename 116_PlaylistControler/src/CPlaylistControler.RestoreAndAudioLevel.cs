/*
 * Edits, restores and audio-adjusts the elements of the playlist this controller is bound to,
 * mostly acting on the rows selected in m_View. Most edit methods bracket their work between
 * m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, name) and a TreatOperationSucceed(uint.MaxValue)
 * in a finally block that runs only while MainPlaylist is set. Elements are found in
 * m_PlaylistItem.PlaylistElems by Guid or by ID. Audio level changes are collected on the calling
 * thread and applied on a new thread as AUDIO_OFFSET tags. Restore and freeze ask the user through
 * modal forms that are disposed in finally blocks.
 */
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using IpdDataObject;
using UndoManager;
using Log.CLog;
using IpdContextMenu;
using MonitoringManager;
using MagicManager;

using IpdConnection;
using CIpRemoteDb;

namespace PlaylistControler
{
    /// <summary>
    /// Classe principale pour gérer le contrôle d'une playlist (pour une playlist déjà connue du player, cette classe ne sert à rien)
    /// </summary>
    public partial class CPlaylistControler: IMonitorable, PlayerControler.IChannelView
    {

        #region FUNCTIONS


        /// <summary>
        /// Finds the element whose Guid matches and which is flagged as a virtual clip, then hands
        /// it to UpdateVirtualClip. Returns false when the Guid is empty, when no matching virtual
        /// clip exists, or when an exception is logged.
        /// </summary>
        public bool UpdateVirtualClipAPI(Guid _PlaylistElem, string _Name, TimeCode _In, TimeCode _Out, string _VarID,string _VarIDKey,
            RenlaNix.CIPRemoteConstants.BoundariesMode _BoundariesMode, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool result = false;

            PlaylistCtrlPlaylistElem pCtrl = null;

            try
            {
                // Opens the pending operation before any lookup; the finally block closes it even
                // when nothing is found.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateVirtualClipAPI");

                if (_PlaylistElem != Guid.Empty)
                {
                    // The pCtrl == null test in the loop condition stops the scan at the first
                    // match, so a duplicate Guid later in the list is never used.
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && pCtrl == null; i++)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem && m_PlaylistItem.PlaylistElems[i].Value.IsVirtualClip.Value)
                        {
                            pCtrl = m_PlaylistItem.PlaylistElems[i].Value;
                        }
                    }

                    // A Guid that matches an element not flagged IsVirtualClip is treated the same
                    // as no match and leaves result false.
                    if (pCtrl != null)
                    {
                        // The variable ID key argument is forwarded as supplied.
                        result = UpdateVirtualClip(pCtrl, _Name, _In, _Out, _VarID,_VarIDKey, _BoundariesMode, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The guard lets the operation be closed only while a main playlist exists; an
                    // exception thrown here is logged so it cannot mask the return value.
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Restore related elements in local DB and remote DB to the ones stored in local DB
        /// This operation remove the notions of IN and OUT point xxx, GPO delay xxx and all tags.
        /// For special elements, the operation will Cycle or Play as defined in the user settings
        /// </summary>
        internal void RestoreElem(RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            // Zero means no storage has been chosen yet; a restore is attempted only once this
            // becomes positive.
            int idStorage = 0;         
            FormSelectXT formSel = null;
            frmPlaylistConcernedByRestore frmPlayConcernedByRestore = null;


            try
            {
                // Rows are sorted ascending before use so elements are collected, and restored, in
                // playlist order rather than in selection order.
                List<int> selRows = m_View.getClipListSelectedRows();
                OrdreElemByPosition(ref selRows);

                // A null or non-positive LsmSerialNum falls back to asking the user for a storage;
                // Cancel ends the method, though the finally block still disposes the form.
                if (m_PlaylistItem.LsmSerialNum.IsNull || m_PlaylistItem.LsmSerialNum.Value <= 0)
                {
                    // si le playlist n'est lié a aucun storage, on demande de spécifier le storage
                    formSel = new FormSelectXT("", false);
                    formSel.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(formSel, (Control)m_View);

                    // affichage du formulaire de sélection du storage
                    DialogResult result = formSel.ShowDialog((Control)m_View);
                    if (result == DialogResult.OK)
                    {
                        idStorage = formSel.SelectedStorage;
                    }
                    else
                    {
                        // l'utilisateur a annulé l'opération, on sort
                        return;
                    }
                }
                else
                {
                    idStorage = m_PlaylistItem.LsmSerialNum.Value;
                }

                // A storage picked in the form that is not positive skips the restore without any
                // message.
                if (idStorage > 0)
                {
                    // CYCLE is the default and stays in force when no user setting overrides it
                    // through GetUserSetting.
                    Settings.CSettingList.ModeId assetModeForPlayAssetElem = Settings.CSettingList.ModeId.CYCLE;

                    UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.RESTORE_ASSET_PL_ELEM_MOD, ref assetModeForPlayAssetElem);

                    List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore> lPlaylistConcernedByRestore = new List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore>();
                    List<PlaylistCtrlPlaylistElem> lPlaylistSelected = new List<PlaylistCtrlPlaylistElem>();

                    // filling playlist and asset concerned by the restore
                    for (int i = 0; i < selRows.Count; i++)
                    {
                        // Only ASSETID elements are restored; selected rows of any other element
                        // type are ignored.
                        if (PlaylistItem.PlaylistElems[selRows[i]].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ASSETID)
                        {
                            // element type asset

                            if (PlaylistItem.PlaylistElems[selRows[i]].Value.AssetItemID.Value > 0)
                            {
                                // il est en cache on cherche les elements des playlists asssociés

                                lPlaylistConcernedByRestore.AddRange(VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.GetPlaylistConcernedByRestoreAsset(PlaylistItem.PlaylistElems[selRows[i]].Value.AssetItemID.Value, assetModeForPlayAssetElem));
                            }

                            // pour playlist normale filltering l'element sera toujours restauré
                            lPlaylistSelected.Add(PlaylistItem.PlaylistElems[selRows[i]].Value);
                        }
                    }

                    // When other playlists are affected, the user must confirm before anything is
                    // restored; Cancel ends the method, and any other dialog result goes on to
                    // RestoreElems with the selected asset elements.
                    if(lPlaylistConcernedByRestore !=null && lPlaylistConcernedByRestore.Count > 0)
                    {
                        // il y a des playlists concernées par la restauration on affiche la liste de ces playlists
                        frmPlayConcernedByRestore = new frmPlaylistConcernedByRestore(lPlaylistConcernedByRestore);
                        frmPlayConcernedByRestore.StartPosition = FormStartPosition.Manual;
                        ScreenManager.ScreenManager.SetFormLocation(frmPlayConcernedByRestore, m_View.ParentForm);
                        DialogResult dlgResult = frmPlayConcernedByRestore.ShowDialog(m_View.ParentForm);

                        if (dlgResult == DialogResult.Cancel)
                        {
                            // l'utilisateur a fait annuler, on sort de la methode
                            return;
                        }
                    }

                    // restoring elements with correct mode
                    RestoreElems(lPlaylistSelected, _ActionRestoreForElemPlaylist, true, idStorage,m_View.ParentForm);
                }


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Both forms are disposed here so the early returns inside try do not leak
                    // them; each dispose runs only if its form was created.
                    if (formSel != null)
                    {
                        formSel.Dispose();
                        formSel = null;
                    }
                    if (frmPlayConcernedByRestore != null)
                    {
                        frmPlayConcernedByRestore.Dispose();
                        frmPlayConcernedByRestore = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// OrdreElemByPosition
        /// </summary>
        internal void OrdreElemByPosition(ref List<int> _Elems)
        {
            // Sorts the list ascending in place with a bubble sort. For example, [5, 2, 4] becomes
            // [2, 5, 4] and then [2, 4, 5] in the first pass, and the later passes make no swaps.
            int inumRowElemSelec = 0;
            int i_tmp = 0;
            try
            {
                // Index of the last element; for an empty list it is -1, so neither loop body
                // runs.
                inumRowElemSelec = _Elems.Count - 1;

                // Runs Count passes, one more than a bubble sort strictly needs, with no early
                // exit when a pass makes no swap.
                for (int j = 0; j < _Elems.Count; j++)
                {
                    for (int k = 0; k <= inumRowElemSelec; k++)
                    {
                        // k runs up to the last index, so this test keeps k + 1 inside the list on
                        // the final step.
                        if (k + 1 <= inumRowElemSelec)
                        {
                            if (_Elems[k] > _Elems[k + 1])
                            {
                                i_tmp = _Elems[k + 1];
                                _Elems[k + 1] = _Elems[k];
                                _Elems[k] = i_tmp;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Converti la playlist en timeline, supprime ensuite la playlist
        /// </summary>
        internal void ConvertToTimeline()
        {
            try
            {
                // The playlist ID is narrowed to int for the timeline manager; any failure is only
                // logged and the caller gets no result.
                TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.convertPlaylistIntoTimeline((int)m_PlaylistItem.ID.Value);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Procédure de suppression de la playlist de la bin d'origine
        /// </summary>
        public void RemoveFromBin()
        {
            try
            {
                // Bin references are removed only when IsLinkedToPlaylist is true; otherwise the
                // method does nothing.
                if (m_PlaylistsXT.IsLinkedToPlaylist)
                {
                    //on supprime les références dans les bins
                    List<int> lBinRef = BinManager.BinManager.Instance.GetBins((int)m_PlaylistItem.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.PLATLIST);
                    // Each bin that references this playlist's ID as a playlist element has that
                    // reference removed, one call per bin.
                    for (int i = 0; i < lBinRef.Count; i++)
                    {
                        BinManager.BinManager.Instance.RemoveElemFromBin(lBinRef[i], (int)m_PlaylistItem.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.PLATLIST);
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// permet de rajouter / modifier le third party id
        /// </summary>
        public bool SetThirdPartyID(int _ElemPlID, string _ThirdPartyID)
        {
            bool result = false;
            try
            {
                // The pending ticket is opened only when both playlist objects exist, but the
                // finally block closes it whenever MainPlaylist is set.
                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistItem != null)
                {
                    m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "SetThirdPartyID");

                    // Matches on the integer element ID and stops at the first hit; with no match,
                    // result stays false and nothing is written.
                    foreach (DataObject<PlaylistCtrlPlaylistElem> elem in m_PlaylistItem.PlaylistElems)
                    {
                        PlaylistCtrlPlaylistElem ppElem = (PlaylistCtrlPlaylistElem)elem;

                        if (ppElem.ID.Value == _ElemPlID)
                        {
                            // Only the third-party ID changes; the six custom fields are passed
                            // back with the element's current values so they are preserved.
                            result = m_PlaylistsXT.UpdateCustomFieldsAndThirdParty(ppElem.ElemGuid.Value, _ThirdPartyID, ppElem.CustomField1.Value, ppElem.CustomField2.Value, ppElem.CustomField3.Value, ppElem.CustomField4.Value, ppElem.CustomField5.Value, ppElem.CustomField6.Value);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return result;

        }

        /// <summary>
        /// permet de rajouter les slugs à un element de playlist
        /// </summary>
        public bool AddSlugsToElemPlaylist(int _ElemPlID, string _slugs1, string _slugs2, string _slugs3, string _slugs4, string _slugs5, string _slugs6)
        {
            bool result = false;
            try
            {
                // Unlike SetThirdPartyID, there is no null guard before the ticket; a null
                // m_PlaylistsXT throws, is logged, and false is returned.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "AddSlugsToElemPlaylist");

                foreach (DataObject<PlaylistCtrlPlaylistElem> elem in m_PlaylistItem.PlaylistElems)
                {
                    PlaylistCtrlPlaylistElem ppElem = (PlaylistCtrlPlaylistElem)elem;

                    if (ppElem.ID.Value == _ElemPlID)
                    {
                        // The slugs overwrite all six custom fields while the element's existing
                        // third-party ID is kept.
                        result= m_PlaylistsXT.UpdateCustomFieldsAndThirdParty(ppElem.ElemGuid.Value, ppElem.ThirdPartyID.Value, _slugs1, _slugs2, _slugs3, _slugs4, _slugs5, _slugs6);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return result;

        }

        /// <summary>
        /// Replaces the third-party ID and all six custom fields in one call, combining what
        /// SetThirdPartyID and AddSlugsToElemPlaylist each do separately. Returns false when no
        /// element has the given ID.
        /// </summary>
        public bool UpdateCustomFieldsAndThirdParty(int _ElemPlID, string _ThirdPartyID, string _slugs1, string _slugs2, string _slugs3, string _slugs4, string _slugs5, string _slugs6)
        {
            bool result = false;
            try
            {
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateCustomFieldsAndThirdParty");

                foreach (DataObject<PlaylistCtrlPlaylistElem> elem in m_PlaylistItem.PlaylistElems)
                {
                    PlaylistCtrlPlaylistElem ppElem = (PlaylistCtrlPlaylistElem)elem;

                    if (ppElem.ID.Value == _ElemPlID)
                    {
                        result = m_PlaylistsXT.UpdateCustomFieldsAndThirdParty(ppElem.ElemGuid.Value, _ThirdPartyID, _slugs1, _slugs2, _slugs3, _slugs4, _slugs5, _slugs6);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return result;

        }

        #region AUDIO LEVEL
        /// <summary>
        /// Augmente la balance audio de xx db (valeur en conf)
        /// </summary>
        public void IncreaseAudioLevel()
        {
            // Passes +1; DoChangeAudioLevel scales this by 100 into the tag's offset units.
            ChangeAudioLevel(1);
        }

        /// <summary>
        /// Diminue la balance audio de xx db (valeur en conf)
        /// </summary>
        public void DecreaseAudioLevel()
        {
            ChangeAudioLevel(-1);
        }

        /// <summary>
        /// Runs on the caller's thread to build the element list and start the worker. Selected
        /// rows are reordered, non-asset rows are dropped, and elements that isModificationAllowed
        /// rejects are removed with an error shown for each.
        /// </summary>
        private void ChangeAudioLevel(short _increment)
        {
            try
            {
                List<int> SelectedItems = ReorderSelectedItems(m_View.getClipListSelectedRows());
                List<PlaylistCtrlPlaylistElem> PLElemList = new List<PlaylistCtrlPlaylistElem>();
                if (SelectedItems != null)
                {
                    foreach (int idx in SelectedItems)
                    {
                        // Rows are indexed into MainPlaylist.PlaylistItem, while the worker later
                        // reads LsmSerialNum from m_PlaylistItem.
                        if (m_PlaylistsXT.MainPlaylist.PlaylistItem.PlaylistElems[idx].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ASSETID)
                        {
                            PLElemList.Add(m_PlaylistsXT.MainPlaylist.PlaylistItem.PlaylistElems[idx].Value);
                        }
                    }
                }

                //Remove Locked asset on SDTI
                for (int i = 0; i < PLElemList.Count; i++)
                {
                    // Stepping i back after RemoveAt keeps the element that shifts into slot i
                    // from being skipped.
                    if (!isModificationAllowed(PLElemList[i]))
                    {
                        PLElemList.RemoveAt(i);
                        i--;

                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                    }
                }

                // If an operation is already in progress the change is dropped without any message
                // to the user.
                if (!m_PlaylistsXT.MainPlaylist.OperationInProgress)
                {
                    ThreadAudioLevelObject objAudioLevelThread = new ThreadAudioLevelObject(_increment, PLElemList);

                    // The tag updates run on a new thread so the caller does not wait for them;
                    // the increment and element list travel in ThreadAudioLevelObject.
                    Thread t = new Thread(new ParameterizedThreadStart(DoChangeAudioLevel));
                    t.Start(objAudioLevelThread);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Applies the increment to each element's AUDIO_OFFSET tag. With a positive LsmSerialNum
        /// the new offset is computed here and the tag is modified or inserted directly; otherwise
        /// the increment is handed to ModifyAudioLevel for an existing tag, or a new tag is
        /// inserted.
        /// </summary>
        private void DoChangeAudioLevel(object _parameters)
        {
            try
            {
                ThreadAudioLevelObject parameters = (ThreadAudioLevelObject)_parameters;
                // An empty list opens no ticket, but the finally block still calls
                // TreatOperationSucceed when MainPlaylist is set.
                if (parameters.m_PLElemList.Count > 0)
                {
                    List<int> ListOffsetDb = new List<int>();
                    // One Guid is shared by every tag insert or modify in this batch, tying them
                    // to the same call.
                    Guid SecurityTag = Guid.NewGuid();

                    if (m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "ChangeAudioLevel");
                    }

                    foreach (PlaylistCtrlPlaylistElem plElem in parameters.m_PLElemList)
                    {
                        short Offset = 0;
                        // Elements with ID 0 are skipped and get no tag.
                        if (plElem.ID.Value != 0)
                        {
                            bool bTagFound = false;
                            // Storage-linked playlists take this branch, where the offset is
                            // computed locally from the tag's current parameter.
                            if (m_PlaylistItem.LsmSerialNum.Value > 0)
                            {
                                if (plElem.tags != null && plElem.tags.Count > 0)
                                {
                                    foreach (DataObject<PlaylistTag> tag in plElem.tags)
                                    {
                                        if (tag.Value.Command.Value == (byte)RenlaNix.CIPRemoteConstants.TorbetorTagType.AUDIO_OFFSET)
                                        {
                                            // The tag is cloned so the new value is built on a
                                            // copy, and ModifyTag receives both the element and
                                            // the updated tag.
                                            DataObject<PlaylistTag> newTag = (DataObject<PlaylistTag>)tag.Clone();

                                            byte[] param = ParamStrToByteArray(tag.Value.Param.Value);
                                            short Level = ByteParamToShort(param, 0);
                                            // Level is in hundredths, so Level / 100 truncates
                                            // toward zero before the range test. For example,
                                            // Level 1750 with +1 gives 17 + 1 = 18, which passes
                                            // and yields 1850, capped below to 1800; Level 1800
                                            // with +1 gives 19, which fails, and the tag is left
                                            // unchanged.
                                            if (Level / 100 + parameters.m_Increment <= 18 && Level / 100 + parameters.m_Increment >= -100)
                                            {
                                                Offset = (short)Convert.ToInt16(Level + (parameters.m_Increment * 100));

                                                if (Offset > 1800)
                                                {
                                                    Offset = 1800;
                                                }
                                                // The same truncation applies on the lower side,
                                                // so the result is capped at -10000 (-100 dB).
                                                if (Offset < -10000)
                                                {
                                                    Offset = -10000;
                                                }

                                                byte[] ParamByteArray = ShortToByteParam(Offset);
                                                newTag.Value.Param.Value = ParamByteToString(ParamByteArray);

                                                ListOffsetDb.Add(Offset);

                                                m_PlaylistsXT.ModifyTag(plElem, newTag, SecurityTag);
                                            }

                                            // A matching tag counts as found even when the range
                                            // test failed, so no second AUDIO_OFFSET tag is
                                            // inserted for that element.
                                            bTagFound = true;
                                            break;
                                        }
                                    }
                                }
                                // With no AUDIO_OFFSET tag, a new one is created holding only the
                                // increment, so +1 gives an offset of 100.
                                if (!bTagFound)
                                {
                                    DataObject<PlaylistTag> newTag2 = new DataObject<PlaylistTag>();
                                    newTag2.Value.Command.Value = (byte)RenlaNix.CIPRemoteConstants.TorbetorTagType.AUDIO_OFFSET;
                                    Offset = (short)(parameters.m_Increment * 100);
                                    byte[] ParamByteArray = ShortToByteParam(Convert.ToInt16(parameters.m_Increment * 100));
                                    newTag2.Value.Param.Value = ParamByteToString(ParamByteArray);

                                    newTag2.Value.TagGuid.Value = Guid.NewGuid();
                                    // The new tag is anchored at the element's audio in-point
                                    // timecode.
                                    newTag2.Value.TcField.Value = plElem.AudioBorneIn.Value;

                                    m_PlaylistsXT.InsertTag(plElem.ElemGuid.Value, newTag2, SecurityTag);
                                }
                            }
                            else
                            {

                                // For playlists without a positive LsmSerialNum only the existing
                                // tag's ID is looked up here; the new level is not computed
                                // locally.
                                DataObject<PlaylistTag> newTag = new DataObject<PlaylistTag>();
                                int TagID = -1;
                                if (plElem.tags != null && plElem.tags.Count > 0)
                                {
                                    foreach (DataObject<PlaylistTag> tag in plElem.tags)
                                    {
                                        if (tag.Value.Command.Value == (byte)RenlaNix.CIPRemoteConstants.TorbetorTagType.AUDIO_OFFSET)
                                        {
                                            TagID = tag.Value.ID.Value;
                                            break;
                                        }
                                    }
                                }

                                if (TagID != -1)
                                {
                                    newTag.Value.ID.Value = TagID;
                                    // Only the tag ID and the raw increment are passed, so the
                                    // resulting level is worked out inside ModifyAudioLevel.
                                    m_PlaylistsXT.ModifyAudioLevel(plElem, newTag, parameters.m_Increment, SecurityTag);
                                }
                                else
                                {

                                    // Built the same way as in the storage-linked branch:
                                    // increment times 100, a fresh Guid, and the audio in-point
                                    // timecode.
                                    newTag.Value.Command.Value = (byte)RenlaNix.CIPRemoteConstants.TorbetorTagType.AUDIO_OFFSET;
                                    Offset = (short)(parameters.m_Increment * 100);
                                    byte[] ParamByteArray = ShortToByteParam(Convert.ToInt16(parameters.m_Increment * 100));
                                    newTag.Value.Param.Value = ParamByteToString(ParamByteArray);

                                    newTag.Value.TagGuid.Value = Guid.NewGuid();
                                    newTag.Value.TcField.Value = plElem.AudioBorneIn.Value;

                                    m_PlaylistsXT.InsertTag(plElem.ElemGuid.Value, newTag, SecurityTag);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Runs on the worker thread, so the ticket opened at the start of the batch is
                    // closed here rather than by ChangeAudioLevel.
                    if (m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        #region Freeze
        /// <summary>
        /// Toggles a freeze on the selected element. An element that already has a freeze mode has
        /// it removed; otherwise a form is seeded with the player's current timecode and field
        /// count, and on OK the freeze is inserted along with ganged element Guids.
        /// </summary>
        public void InsertFreeze()
        {
            PlaylistControler.GUI.frmInsertFreeze frmFreeze = null;

            try
            {
                Dictionary<int, Guid> GangedElemGuids = new Dictionary<int, Guid>();

                int numRowElemSelec = m_View.getClipListSelectedRow();
                // Gang Guids are looked up for the row after the selection; when the selection is
                // the last row, -1 and Guid.Empty are passed instead.
                if (numRowElemSelec + 1 < m_PlaylistItem.PlaylistElems.Count)
                {
                    GangedElemGuids = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, numRowElemSelec + 1, m_PlaylistItem.PlaylistElems[numRowElemSelec + 1].Value.ElemGuid.Value);
                }
                else
                {
                    GangedElemGuids = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                }

                PlaylistCtrlPlaylistElem ielem = (PlaylistCtrlPlaylistElem)PlaylistItem.PlaylistElems[numRowElemSelec];
                if (ielem.FreezeMode.Value != RenlaNix.CIPRemoteConstants.ElemFreezeMode.FREEZE_NONE)
                {
                    RemoveFreeze(ielem);
                }
                else
                {
                    // Starts at uint.MaxValue and is always overwritten by GrabCurrentFields
                    // before it is used.
                    uint nbField = uint.MaxValue;

                    //I Search the current Field
                    nbField = GrabCurrentFields(m_PlayerControler, ielem);

                    //I Search the current TC
                    DataPrimitif<TimeCode> tc = (DataPrimitif<TimeCode>)GrabCurrentTC(m_PlayerControler).PrimaryTc;

                    //PIC-53660 - change parity of the tc if it's a NEVER, avoid in/out/etc to be non-consistant (1 field !)
                    TimeCode tmpTc = (TimeCode)tc.Value.Clone();
                    // A timecode with parity set is rebuilt from the same date, frame, format and
                    // type with parity cleared, so the form always receives a parity-false
                    // timecode.
                    if(tmpTc.Parity)
                        tmpTc = new TimeCode(tmpTc.ToDateTime(), tmpTc.Frame, false, tmpTc.VideoFormat, tmpTc.Type);

                    //If the NbField is ODD (1,3,5) then I got to decide if it's the case current file or the next file
                    if ((nbField % 2) != 0)
                    {
                        // An odd field count is rounded to even: up when the player is on this
                        // element, down otherwise. For example, 3 becomes 4 for the current
                        // element and 2 for any other.
                        if (m_PlayerControler.CurrentPlaylistElem != null && m_PlayerControler.CurrentPlaylistElem.ID.Value == ielem.ID.Value)
                            nbField++;
                        else
                            nbField--;
                    }

                    frmFreeze = new PlaylistControler.GUI.frmInsertFreeze(ielem, tmpTc, nbField);
                    ScreenManager.ScreenManager.SetFormLocation(frmFreeze, m_View.ParentForm);

                    // The freeze is inserted only on OK, using the in-point, field, duration, type
                    // and mode chosen in the form.
                    if (frmFreeze.ShowDialog() == DialogResult.OK)
                    {
                        InsertFreeze(ielem, frmFreeze.TcIn, frmFreeze.Field, frmFreeze.Duration, frmFreeze.FreezeType, frmFreeze.FreezeMode, GangedElemGuids);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The form is disposed here whether or not the dialog was confirmed, and also
                    // after an exception.
                    if (frmFreeze != null)
                    {
                        frmFreeze.Dispose();
                        frmFreeze = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion


        #endregion FUNCTIONS



    }
}
