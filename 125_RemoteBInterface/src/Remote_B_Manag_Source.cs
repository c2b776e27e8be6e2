/*
 * Saves and restores the remote's function-key channel assignments, wheel mode, favourite flag and
 * associated player as layout tags, and reports its state to the monitoring view. GetLayout turns
 * m_FKeyChannelDico and the player controller's link state into LayOutTag entries. InitLayout
 * parses the same tags back, clears the key dictionary, looks each saved channel up and
 * re-associates it to its key, then relinks the player and reapplies favourite mode last. GetData
 * fills a grid and lists and registers two commands, which ExecuteCommand later handles by command
 * ID. FKeyChannel is the per-key entry holding a source item or a player item.
 */
using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using System;
using System.Collections.Generic;
using TorvoLinReturnCode;
using RemoteController;
using Log;
using RenlaNix;
using WheelController;
using Configuration;
using IpdDataObject;
using ScreenManager;
using PlayerControler;

namespace RemoteBInterface
{
    public partial class CRemoteB : IRemoteConfig, IChannelView, MonitoringManager.IMonitorable, IpdInterfaces.IChildForm
    {
        /// <summary>
        /// Static, so one connection state is shared by every CRemoteB instance rather than kept
        /// per remote.
        /// </summary>
        public static CIPRemoteConstants.RemoteBConnectionStatus s_RemoteBConnectionState = CIPRemoteConstants.RemoteBConnectionStatus.DISCONNECTED;
        /// <summary>
        /// Signature for handlers told of a change in the remote's connection status; they receive
        /// the new status value.
        /// </summary>
        public delegate void EventConnectionChangedHandler(CIPRemoteConstants.RemoteBConnectionStatus _connectionStatus);
        /// <summary>
        /// Signature for handlers told that the selected channel changed; the argument is a player
        /// index as a byte.
        /// </summary>
        public delegate void EventChannelChangedHandler(byte playerIndex);
        /// <summary>
        /// Parameterless call that returns a TorvoLinCode result, allowing an unlink operation to
        /// be passed around or invoked later.
        /// </summary>
        private delegate TorvoLinReturnDefinition.TorvoLinCode UnlinkDelegate();

        #region IChannelView interface
        /// <summary>
        /// Of the IChannelView notifications in this region, only DiffModePlayerChanged does any
        /// work; every other one is accepted and ignored.
        /// </summary>
        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
        }

        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
        }

        public void EndCueDurationChanged(ushort _duration)
        {
        }

        public void EndCueStateChanged(byte _status)
        {
        }

        public void PostRollDurationChanged(ushort _duration)
        {
        }

        public void PostRollStateChanged(byte _status)
        {
        }

        /// <summary>
        /// Repaints the button colours when the diff-mode player changes; any exception is logged
        /// under m_LogType and swallowed so it never reaches the notifier.
        /// </summary>
        public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
        {
            try
            {
                ActiveButtonColor();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }

        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
        }

        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }
        
        public void ActivateViewPlayer()
        {
        }

        #endregion IChannelView interface

        #region IChildForm

        /// <summary>
        /// The IChildForm members in this region are empty, except IsActivated and PlayerControler,
        /// which return values.
        /// </summary>
        public void Activate()
        {
        }

        public void AutoConnect()
        {
        }

        public void ChangeColors()
        {
        }

        public void ChangeLanguage()
        {
        }

        public void Close()
        {
        }

        public void DeActivate()
        {
        }

        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
        }

        public bool IsActivated
        {
            // Always reports the form as not activated, whatever calls to Activate or DeActivate
            // have been made.
            get { return false; }
        }

        public void Leave(System.Windows.Forms.Control _newFocus)
        {
        }

        /// <summary>
        /// Reads the controller through RemoteBCommandHandler rather than through the
        /// m_PlayerControler field used by the layout and monitoring code in this file.
        /// </summary>
        public CPlayerControler PlayerControler
        {
            get 
            {
                return RemoteBCommandHandler.PlayerControler;
            }
        }

        public void SettingsUpdated()
        {
        }

        public void Sleep()
        {
        }

        public void WakeUp()
        {
        }
        #endregion IChildForm

        #region Layout
        /// <summary>
        /// Builds a LayOutForm describing the current remote setup. InitLayout reads the same tag
        /// types back. On any exception the error is logged and null is returned, so callers must
        /// handle a null layout.
        /// </summary>
        public LayOutForm GetLayout()
        {
            try
            {
                LayOutForm newForm = new LayOutForm();
                newForm.Type.Value = 32; // Type correspond au code appliqué a la classe : CRemoteB;
                // The wheel mode is stored as its byte value in text form, which InitLayout reads
                // back with byte.TryParse. For example, variable speed with the extra flag is
                // stored as "3".
                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_WHEELMODE, ((byte)m_CurrentWheelMode).ToString()));
                // bool.ToString writes "True" or "False", the forms bool.TryParse accepts when
                // InitLayout reads this tag.
                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FAVOURITE_OVERRIDE, m_IsInFavouriteMode.ToString()));
                // keyChannelSerialNum, keyChannelNum and channelType are declared outside the loop and reset for
                // each key. A key whose entry has neither a player nor a source item therefore
                // writes -1, -1 and 0.
                int keyChannelSerialNum = -1;
                int keyChannelNum = -1;
                byte channelType = (byte)0;

                // Dictionary is a reference type, so this local refers to the same dictionary as
                // m_FKeyChannelDico; nothing is copied.
                Dictionary<RemoteKey, FKeyChannel> fKeyChannelLocalDico = m_FKeyChannelDico;

                // Key index fkey_Id counts from zero. A key that has no entry in the dictionary
                // writes no tags at all, so InitLayout keeps the default values for that slot.
                for (int fkey_Id = 0; fkey_Id < nbChannelMax; fkey_Id++)
                {
                    // Offsets the zero-based index from KEY_1 and casts through byte to the enum:
                    // index 0 gives KEY_1, index 1 the next key, and so on.
                    RemoteKey fKey = (RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1);
                    keyChannelSerialNum = -1;
                    keyChannelNum = -1;
                    channelType = (byte)0;

                    if (fKeyChannelLocalDico.ContainsKey(fKey))
                    {
                        // A player item takes priority over a source item when both are set. Type
                        // 2 marks a player and 1 a source; InitLayout tests for exactly these
                        // numbers.
                        if (fKeyChannelLocalDico[fKey].PlayerItem != null)
                        {
                            keyChannelSerialNum = fKeyChannelLocalDico[fKey].PlayerItem.LsmSerialNum.Value;
                            keyChannelNum = fKeyChannelLocalDico[fKey].PlayerItem.Num.Value;
                            channelType = (byte)2; //Do no use CIPRemoteConstants.ItemType because it can be changed 
                        }
                        else if (fKeyChannelLocalDico[fKey].SourceItem != null)
                        {
                            keyChannelSerialNum = fKeyChannelLocalDico[fKey].SourceItem.LsmSerialNum.Value;
                            keyChannelNum = fKeyChannelLocalDico[fKey].SourceItem.Num.Value;
                            channelType = (byte)1; //Do no use CIPRemoteConstants.ItemType because it can be changed 
                        }

                        // The switch chooses the tag set from the key's enum value: values 2 to 7
                        // map to FKEY1 to FKEY6. A key whose value falls outside 2 to 7 writes
                        // nothing.
                        switch (fkey_Id + (byte)RemoteKey.KEY_1)
                        {
                            case 2:
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELSN, keyChannelSerialNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELNUM, keyChannelNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELTYPE, channelType.ToString()));
                                break;
                            case 3:
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELSN, keyChannelSerialNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELNUM, keyChannelNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELTYPE, channelType.ToString()));
                                break;
                            case 4:
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY3_CHANNELSN, keyChannelSerialNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY3_CHANNELNUM, keyChannelNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY3_CHANNELTYPE, channelType.ToString()));
                                break;
                            case 5:
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY4_CHANNELSN, keyChannelSerialNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY4_CHANNELNUM, keyChannelNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY4_CHANNELTYPE, channelType.ToString()));
                                break;
                            case 6:
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY5_CHANNELSN, keyChannelSerialNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY5_CHANNELNUM, keyChannelNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY5_CHANNELTYPE, channelType.ToString()));
                                break;
                            case 7:
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY6_CHANNELSN, keyChannelSerialNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY6_CHANNELNUM, keyChannelNum.ToString()));
                                newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY6_CHANNELTYPE, channelType.ToString()));
                                break;
                        }
                    }
                }
                // The associated player is saved only while the controller is linked to PGM and
                // has channel info. Otherwise no associated tags are written, and InitLayout
                // leaves its saved serial at -1 and does not relink.
                if (m_PlayerControler.IsLinkedToPGM == true && m_PlayerControler.CurrentChannelInfo != null)
                {
                    // A lo-res player has no serial/number pair to store, so the marker pair
                    // int.MaxValue / byte.MaxValue is written. InitLayout tests for exactly this
                    // pair to reattach to a software player.
                    if (m_PlayerControler.IsLoResPlayer)
                    {
                        newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_ASSOCIATED_PLAYERSN, int.MaxValue.ToString()));
                        newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_ASSOCIATED_PLAYERNUM, byte.MaxValue.ToString()));
                    }
                    else
                    {
                        newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_ASSOCIATED_PLAYERSN, m_PlayerControler.CurrentChannelInfo.LsmSerialNumber.ToString()));
                        newForm.Tag.Add(new LayOutTag(newForm.ID.Value, (int)CDataManager.DISK_TAG.TAG_FORM_REMOTEB_ASSOCIATED_PLAYERNUM, m_PlayerControler.CurrentChannelInfo.ChannelNum.ToString()));
                    }
                }

                // Tag order does not matter to InitLayout, because it dispatches each tag on its
                // type.
                return newForm;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Returned only after the exception has been logged; any tags built before the
                // failure are discarded.
                return null;
            }
        }

        /// <summary>
        /// Restores the setup saved by GetLayout, in four ordered steps. It parses the tags into
        /// locals, resets the key dictionary, reassociates each key, and relinks the player. Only
        /// after all of that does it apply favourite mode, so the key associations are made while
        /// favourite mode is off. A null form skips parsing but still clears the keys.
        /// </summary>
        public void InitLayout(LayOutForm _layOutForm)
        {
            try
            {
                Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> actionsDico = null;
                // Holds the saved favourite flag; it stays false when the tag is missing or
                // unparsable. It is compared with the field only at the end of the method.
                bool isInFavouriteMode = false;
                // The field is forced off here so that every AssociateFKey call below receives
                // false.
                m_IsInFavouriteMode = false;

                CViewLayoutDataRemoteB[] remoteBData = new CViewLayoutDataRemoteB[6]; //6 corresponds to the number of channel_ on remote b_
                for (int i = 0; i < remoteBData.Length; i++)
                {
                    remoteBData[i] = new CViewLayoutDataRemoteB();
                }
                // -1 means that no associated player was saved; the relink step only acts when
                // this value has changed.
                int lsmAssociatedPlayer = -1;
                // Paired with lsmAssociatedPlayer. Only the combination int.MaxValue and
                // byte.MaxValue selects the software-player path.
                byte playerAssociatedPlayer = byte.MinValue;

                if (_layOutForm != null)
                {
                    foreach (LayOutTag tag in _layOutForm.Tag)
                    {
                        switch ((CDataManager.DISK_TAG)tag.Type.Value)
                        {
                            // The wheel mode is applied straight away, while tags are still being
                            // read. Unparsable text applies no mode.
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_WHEELMODE:
                                byte wheelMode;
                                if (byte.TryParse((string)tag.Object, out wheelMode))
                                {
                                    actionsDico = m_ActionsDico;
                                    // Scans the action table for the first key bound to the action
                                    // that the saved mode needs, then stops. Mode 0 gives jog, 4
                                    // fast jog, 1 shuttle, and 2 or 3 variable speed. If no key
                                    // has that action, or the mode is another number, nothing is
                                    // activated.
                                    foreach (var item in actionsDico)
                                    {
                                        if (item.Value == CIPRemoteConstants.RemoteBAction.JOG && (wheelMode == 0 || wheelMode == 4))
                                        {
                                            if (wheelMode == 4)
                                                ActiveFastJog(item.Key);
                                            else
                                                ActiveJog(item.Key);
                                            break;
                                        }
                                        else if (item.Value == CIPRemoteConstants.RemoteBAction.SHUTTLE && wheelMode == 1)
                                        {
                                            ActiveShuttle(item.Key);
                                            break;
                                        }
                                        else if (item.Value == CIPRemoteConstants.RemoteBAction.VARIABLE_SPEED && (wheelMode == 2 || wheelMode == 3))
                                        {
                                            m_MustResendVarSpeed = true;
                                            ActiveVar(item.Key, wheelMode == 3);
                                            break;
                                        }
                                    }
                                }
                                break;
                            // The parsed value goes into the local flag, not into
                            // m_IsInFavouriteMode, which keeps the value false that the
                            // association calls below depend on.
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FAVOURITE_OVERRIDE:
                                if (bool.TryParse((string)tag.Object, out isInFavouriteMode))
                                {
                                    // m_IsInFavouriteMode is setted to false
                                    // active or desactive favourite associated will be done at the end of the method
                                }
                                break;
                            // Each FKEYn tag fills slot n-1 of remoteBData. On failure, TryParse
                            // sets the out field to 0 before the error is logged.
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELSN:
                                if (!int.TryParse((string)tag.Object, out remoteBData[0].ChannellsmSerialNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey1ChannelSN");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELSN:
                                if (!int.TryParse((string)tag.Object, out remoteBData[1].ChannellsmSerialNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey2ChannelSN");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY3_CHANNELSN:
                                if (!int.TryParse((string)tag.Object, out remoteBData[2].ChannellsmSerialNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey3ChannelSN");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY4_CHANNELSN:
                                if (!int.TryParse((string)tag.Object, out remoteBData[3].ChannellsmSerialNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey4ChannelSN");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY5_CHANNELSN:
                                if (!int.TryParse((string)tag.Object, out remoteBData[4].ChannellsmSerialNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey5ChannelSN");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY6_CHANNELSN:
                                if (!int.TryParse((string)tag.Object, out remoteBData[5].ChannellsmSerialNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey6ChannelSN");
                                }
                                break;
                            // Channel numbers are parsed as byte, so text outside 0 to 255 fails
                            // and logs an error.
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELNUM:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[0].ChannelNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey1ChannelNum");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELNUM:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[1].ChannelNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey2ChannelNum");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY3_CHANNELNUM:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[2].ChannelNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey3ChannelNum");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY4_CHANNELNUM:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[3].ChannelNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey4ChannelNum");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY5_CHANNELNUM:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[4].ChannelNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey5ChannelNum");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY6_CHANNELNUM:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[5].ChannelNum))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey6ChannelNum");
                                }
                                break;
                            // A type tag that fails to parse leaves ChannelType at 0, which the
                            // association loop treats as no channel for that slot.
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELTYPE:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[0].ChannelType))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey1ChannelType");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELTYPE:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[1].ChannelType))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey2ChannelType");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY3_CHANNELTYPE:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[2].ChannelType))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey3ChannelType");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY4_CHANNELTYPE:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[3].ChannelType))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey4ChannelType");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY5_CHANNELTYPE:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[4].ChannelType))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey5ChannelType");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY6_CHANNELTYPE:
                                if (!byte.TryParse((string)tag.Object, out remoteBData[5].ChannelType))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_FKey6ChannelType");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_ASSOCIATED_PLAYERSN:
                                if (!int.TryParse((string)tag.Object, out lsmAssociatedPlayer))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_AssociatedPlayerSN");
                                }
                                break;
                            case CDataManager.DISK_TAG.TAG_FORM_REMOTEB_ASSOCIATED_PLAYERNUM:
                                if (!byte.TryParse((string)tag.Object, out playerAssociatedPlayer))
                                {
                                    CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving RemoteB_AssociatedPlayerNum");
                                }
                                break;
                        }
                    }
                }

                // Reset FKey Dic
                ResetFKeyDico();

                // Associate fKeyChannel
                for (int i = 0; i < remoteBData.Length; i++)
                {
                    // Slot i maps back to the key at KEY_1 plus i, the inverse of the mapping in
                    // GetLayout. A type other than 1 or 2 leaves that key without a channel.
                    if (remoteBData[i].ChannelType == 2)
                    {
                        // The lookup matches on serial number, channel number and online status
                        // YES, so an offline player is not restored.
                        PlayerItem item = new PlayerItem();
                        item.LsmSerialNum.Value = remoteBData[i].ChannellsmSerialNum;
                        item.Num.Value = remoteBData[i].ChannelNum;
                        item.Online.Value = CIPRemoteConstants.OnlineStatus.YES;
                        List<PlayerItem> playerItemList = item.SelectFromDB<PlayerItem>(false);
                        // A key is associated only when exactly one matching row is found; zero
                        // matches, or more than one, leave the key empty.
                        if (playerItemList.Count == 1)
                        {
                            AssociateFKeyPlayChannel((RemoteKey)(byte)(i + (byte)RemoteKey.KEY_1), playerItemList[0], m_IsInFavouriteMode , false);
                        }
                    }
                    else if (remoteBData[i].ChannelType == 1)
                    {
                        // A source must also be of type REC with status USED and be online to
                        // match, in addition to having the saved serial and number.
                        SourceItem item = new SourceItem();
                        item.Type.Value = CIPRemoteConstants.SourceItemType.REC;
                        item.Num.Value = remoteBData[i].ChannelNum;
                        item.LsmSerialNum.Value = remoteBData[i].ChannellsmSerialNum;
                        item.Status.Value = CIPRemoteConstants.SQLStatus.USED;
                        item.Online.Value = CIPRemoteConstants.OnlineStatus.YES;
                        // As with players, a key is associated only when the lookup returns a
                        // single row.
                        List<SourceItem> sourceItemList = item.SelectFromDB<SourceItem>(false);
                        if (sourceItemList.Count == 1)
                        {
                            AssociateFKeyRecChannel((RemoteKey)(byte)(i + (byte)RemoteKey.KEY_1), sourceItemList[0], m_IsInFavouriteMode, false);

                            //First channel is associate on browse channel so associate a second time recChannel
                            //to avoid a ??? screen
                            if (i == 0)
                            {
                                AssociateFKeyRecChannel((RemoteKey)(byte)(i + (byte)RemoteKey.KEY_1), sourceItemList[0], m_IsInFavouriteMode, false);
                            }
                        }
                    }
                }
                // The player is relinked only after all keys are associated, and only while the
                // remote reports CONNECTED or LOST.
                if (m_PlayerControler != null)
                {
                    if (m_RemoteBController.GetConnectionState() == CIPRemoteConstants.RemoteBConnectionStatus.CONNECTED ||
                        m_RemoteBController.GetConnectionState() == CIPRemoteConstants.RemoteBConnectionStatus.LOST)
                    {
                        // Only the marker pair written by GetLayout for a lo-res player reaches
                        // this branch.
                        if (lsmAssociatedPlayer == int.MaxValue && playerAssociatedPlayer == byte.MaxValue) //Lo_Res Player Can Not Open With DetachCom() Used as Model 
                        {
                            // Uses the first shared remote command returned and then stops; if
                            // there is none, the remote stays linked as it was.
                            foreach (RemoteBCommand remoteBCommand in CPlayerControler.GetAllOcxPlayerRemoteB())
                            {
                                // Browse mode is turned off and the remote's own player is
                                // unlinked before it takes over the shared command, so it is not
                                // linked to two players at once.
                                DesactiveBrowse();
                                m_RemoteBCommand.PlayerControler.UnLink();

                                //get player shared
                                m_RemoteBCommandOCX = remoteBCommand;
                                // Loop mode is set to 0 after the switch to the shared command,
                                // before the controller is linked to that command's player.
                                LoopModeChanged(0);
                            
                                //Initialize Variable
                                m_PlayerControler.LinkToExistingPlayerControler(m_RemoteBCommandOCX.PlayerControler);
                                if (c != null)
                                    c(this, null);
                                break;
                            }
                        }
                        else if (lsmAssociatedPlayer != -1)
                        {
                            // A normal saved player is relinked by serial number and player number
                            // through LinkToPGM.
                            m_PlayerControler.LinkToPGM(lsmAssociatedPlayer, playerAssociatedPlayer);
                        }
                    }
                }
                // Favourite mode is applied only when the saved flag differs from the current
                // field, by setting the field and then calling Toogle. A saved "False" therefore
                // makes no call.
                if (isInFavouriteMode != m_IsInFavouriteMode)
                {
                    m_IsInFavouriteMode = isInFavouriteMode;
                    Toogle();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Layout

        #region IMonitorable Members

        /// <summary>
        /// Handles commands from the monitoring view. GET_DATA requests are ignored. ID 0 with
        /// NumCommand 0 is the "Refresh button" registered in GetData, and ID 1 is the log toggle
        /// registered there.
        /// </summary>
        void MonitoringManager.IMonitorable.ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
            try
            {
                if (_Command.Type != MonitoringManager.ValueType.GET_DATA)
                {
                    if (_Command.ID == 0 && _Command.NumCommand == 0)
                    {
                        // Both colour updates run on refresh: the in/out colours first, then the
                        // button colours.
                        CheckInOutColor();
                        ActiveButtonColor();
                    }
                    if (_Command.ID == 1)
                    {
                        // Switches the controller's send log on or off; GetData reads ActiveLog to
                        // label this command.
                        m_RemoteBController.ActiveDeactiveLog();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fills the monitoring grid with flags and wheel values, then adds lists of key
        /// assignments and linked players. The commands are attached last, to whichever list object
        /// was built most recently. Any exception is logged and stops the remaining entries from
        /// being added.
        /// </summary>
        void MonitoringManager.IMonitorable.GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
        {
            try
            {
                _Grid.AddValue("Link To PlayerControler", m_PlayerControler.IsLinkedToPGM.ToString());
                _Grid.AddValue("Version Remote B", m_RemoteBController.RemoteVersion);
                _Grid.AddValue("CurrentWheelMode", m_WheelController.CurrentWheelMode.ToString());
                _Grid.AddValue("oldWheelMode",  m_oldWheelMode.ToString());
                _Grid.AddValue("BrowsingModeActif", m_BrowsingModeActif.ToString());
                _Grid.AddValue("IsRemoteBLocked", m_IsRemoteBLocked.ToString());
                _Grid.AddValue("IsClearActif", m_IsClearActif.ToString());
                _Grid.AddValue("IsMenuPressed", m_IsMenuPressed.ToString());
                _Grid.AddValue("MustResendVarSpeed", m_MustResendVarSpeed.ToString());
                _Grid.AddValue("m_IsInFavouriteMode", m_IsInFavouriteMode.ToString());
                // Short-circuit evaluation means PlayerControler is only read when
                // m_RemoteBCommandOCX is not null; otherwise "False" is shown.
                _Grid.AddValue("IsLinkedToSoftwarePlayer", (m_RemoteBCommandOCX != null && m_RemoteBCommandOCX.PlayerControler.IsLinkedToPGM).ToString());
                _Grid.AddValue("m_SoftLockActif", m_SoftLockActif.ToString());
                _Grid.AddValue("WheelPos", m_WheelPos.ToString());
                _Grid.AddValue("WheelTurn", m_WheelTurn.ToString());
                _Grid.AddValue("WheelShift", m_WheelShift.ToString());
              
               
                //add list
                MonitoringManager.List l_list = new MonitoringManager.List(1, "FKey current Association");
                // The six column headers are fixed, while the row built below has one cell per key
                // up to nbChannelMax.
                l_list.AddColumn("F Key 1");
                l_list.AddColumn("F Key 2");
                l_list.AddColumn("F Key 3");
                l_list.AddColumn("F Key 4");
                l_list.AddColumn("F Key 5");
                l_list.AddColumn("F Key 6");

                // Each cell reads "serial / number" for whichever item the key holds, player
                // first. For example, serial 12 with channel 3 shows as "12 / 3".
                List<string> channelList = new List<string>();
                // Favourite mode shows m_FKeyFavouriteChannelDico; otherwise the list shows
                // m_FKeyChannelDico, the same dictionary that GetLayout saves.
                if (m_IsInFavouriteMode)
                {
                    for (int fkey_Id = 0; fkey_Id < nbChannelMax; fkey_Id++)
                    {
                        // A key with no channel gets an empty cell, so each cell stays under its
                        // own F Key column.
                        if (m_FKeyFavouriteChannelDico.ContainsKey((RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)))
                        {
                            if (m_FKeyFavouriteChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].PlayerItem != null)
                            {
                                channelList.Add(m_FKeyFavouriteChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].PlayerItem.LsmSerialNum.Value + " / " + m_FKeyFavouriteChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].PlayerItem.Num.Value);
                            }
                            else if (m_FKeyFavouriteChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].SourceItem != null)
                            {
                                channelList.Add(m_FKeyFavouriteChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].SourceItem.LsmSerialNum.Value + " / " + m_FKeyFavouriteChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].SourceItem.Num.Value);
                            }
                        }
                        if (channelList.Count == fkey_Id)
                        {
                            channelList.Add(string.Empty);
                        }
                    }
                }
                else
                {
                    for (int fkey_Id = 0; fkey_Id < nbChannelMax; fkey_Id++)
                    {
                        if (m_FKeyChannelDico.ContainsKey((RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)))
                        {
                            if (m_FKeyChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].PlayerItem != null)
                            {
                                channelList.Add(m_FKeyChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].PlayerItem.LsmSerialNum.Value + " / " + m_FKeyChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].PlayerItem.Num.Value);
                            }
                            else if (m_FKeyChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].SourceItem != null)
                            {
                                channelList.Add(m_FKeyChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].SourceItem.LsmSerialNum.Value + " / " + m_FKeyChannelDico[(RemoteKey)(byte)(fkey_Id + (byte)RemoteKey.KEY_1)].SourceItem.Num.Value);
                            }
                        }
                        // Each pass adds exactly one cell, either a channel or this blank, so at
                        // the start of every pass the count equals fkey_Id.
                        if (channelList.Count == fkey_Id)
                        {
                            channelList.Add(string.Empty);
                        }
                    }
                }
                // Because every pass adds one cell, the row has nbChannelMax cells, and it is
                // skipped only when nbChannelMax is zero.
                if (channelList.Count > 0)
                {
                    l_list.AddRow(channelList.ToArray());
                }
                _List.AddList(l_list);


                //add channel linked to Player
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // This list and list 3 are only built while the remote's controller is linked
                    // to PGM, and both read CurrentChannelInfo and TrainIDLSMEx from a linked
                    // controller.
                    l_list = new MonitoringManager.List(1, "Current Channel Linked to BE Play remote");
                    l_list.AddColumn("Player");
                    l_list.AddColumn("Recorder");

                    // The recorder cell joins the train's serial number and camera with " _ ".
                    l_list.AddRow(new string[]{m_PlayerControler.CurrentChannelInfo.DefaultName.ToString(), m_PlayerControler.TrainIDLSMEx.LsmSerialNum.Value.ToString() + " _ "  + m_PlayerControler.TrainIDLSMEx.Camera.Value.ToString()});
                    _List.AddList(l_list);

                    l_list = new MonitoringManager.List(2, "Channel Linked to IRemoteBCommandHandler");
                    l_list.AddColumn("Player");
                    l_list.AddColumn("Recorder");
                    // Walks every container form that implements IRemoteBCommandHandler and lists
                    // those whose command's player is linked to PGM. GetRemoteBCommand is called
                    // again for each check, not stored.
                    foreach (var value in ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IRemoteBCommandHandler>())
                    {
                        var tmpValue = (IRemoteBCommandHandler)value;
                        if (tmpValue.GetRemoteBCommand() != null && tmpValue.GetRemoteBCommand().PlayerControler != null && tmpValue.GetRemoteBCommand().PlayerControler.IsLinkedToPGM)
                        {
                            // Each matching handler adds one row to the same list, which is added
                            // once after the loop when it holds a row.
                            if (tmpValue.GetRemoteBCommand().PlayerControler.IsLoResPlayer)
                            {
                                // A lo-res player has no channel name to show, so it is listed as
                                // "SoftwarePlayer" with an empty recorder cell.
                                l_list.AddRow(new string[] { "SoftwarePlayer", "" });
                            }
                            else
                            {
                                l_list.AddRow(new string[] { tmpValue.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.DefaultName.ToString(), tmpValue.GetRemoteBCommand().PlayerControler.TrainIDLSMEx.LsmSerialNum.Value.ToString() + " _ " + tmpValue.GetRemoteBCommand().PlayerControler.TrainIDLSMEx.Camera.Value.ToString() });
                            }
                        }
                    }
                    // List 2 is added only when at least one handler matched, so monitoring never
                    // shows an empty list with this ID.
                    if (l_list.ListValue.Count > 0)
                        _List.AddList(l_list);

                    l_list = new MonitoringManager.List(3, "Channel Linked m_RemoteBCommand");

                    l_list.AddColumn("Player");
                    l_list.AddColumn("Recorder");

                    // Shows the channel behind m_RemoteBCommand, which can differ from the
                    // controller shown in list 1.
                    l_list.AddRow(new string[] { m_RemoteBCommand.PlayerControler.CurrentChannelInfo.DefaultName.ToString(), m_RemoteBCommand.PlayerControler.TrainIDLSMEx.LsmSerialNum.Value.ToString() + " _ " + m_RemoteBCommand.PlayerControler.TrainIDLSMEx.Camera.Value.ToString() });
                    _List.AddList(l_list);
                }

                // The commands go onto whichever list was built last: the FKey list when the
                // player is not linked, or the m_RemoteBCommand list when it is. That list was
                // already added above, so it is not added again here.
                l_list.AddCommand(0, "Refresh button");
                
                // The log command is registered only when a controller exists. Its label names the
                // action the next click will perform, read from the current ActiveLog value.
                if (m_RemoteBController != null)
                {
                    if (m_RemoteBController.ActiveLog == false)
                        l_list.AddCommand(1, "Active log For Send Commande");
                    else
                        l_list.AddCommand(1, "Deactive log For Send Commande");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// The fixed display name under which this remote appears in monitoring.
        /// </summary>
        string MonitoringManager.IMonitorable.GetName()
        {
            return "BE Play remote";
        }

        #endregion // IMonitorable Members
    }

    /// <summary>
    /// One function key's assignment, holding a source item, a player item, or neither. When both
    /// are set, the layout and monitoring code in this file read the player item first.
    /// </summary>
    internal class FKeyChannel
    {
        SourceItem m_SourceItem = null;
        PlayerItem m_PlayerItem = null;

        public SourceItem SourceItem
        {
            set { m_SourceItem = value; }
            get { return m_SourceItem; }
        }

        public PlayerItem PlayerItem
        {
            set { m_PlayerItem = value; }
            get { return m_PlayerItem; }
        }

        public FKeyChannel()
        { }

        /// <summary>
        /// Clears both items so the key counts as unassigned. GetLayout then writes -1, -1 and 0
        /// for the key, and GetData shows a blank cell.
        /// </summary>
        public void Reset()
        {
            try
            {
                m_SourceItem = null;
                m_PlayerItem = null;
            }
            catch
            { }

        }
    }
}
