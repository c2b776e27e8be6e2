/*
 * Turns input from a hardware remote into player, recorder, playlist and wheel operations. Key
 * presses are looked up in one of two key-to-action maps, chosen by the Shift flag. A lock gate
 * runs first: while the remote is locked, only a Menu press followed by Enter within three seconds
 * gets through, and that pair toggles the lock. Actions then go either to RemoteBCommandHandler or
 * to m_RemoteBCommand, and they share mode flags (browse, clear, favourite, var-speed resend) that
 * later presses and wheel events read. Wheel events are forwarded to the wheel controller only
 * while unlocked, and connection changes refresh button LEDs and wheel mode from this same state.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using IpdContextMenu;
using ShuttlePro;
using WheelController;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using ControlPanel;
using ComponentManager;
using ErrorManager;
using Log;
using IpdClientDB;
using IpdDataObject;
using LicenceMgr;
using PlaylistPanel;
using PlaylistControler;
using PlayerControler;
using RecorderControler;
using RemoteController;
using System.Runtime.InteropServices;
using static IPClipManager.SendToList;
using ScreenManager;
using MonitoringManager;

namespace RemoteBInterface
{
    public partial class CRemoteB : IRemoteConfig, IChannelView, IMonitorable, IpdInterfaces.IChildForm
    {
        #region private methods

        /// <summary>
        /// Entry point for every command from the remote. It branches on the runtime type:
        /// RemoteKeyPressed, WheelJog, WheelVar or WheelShuttle. Other types fall through
        /// untouched. Any exception is logged rather than rethrown, and the finally block always
        /// clears m_GetClientDB, including on early returns from the lock gate.
        /// </summary>
        private void m_RemoteB_DataReceived(ReceivedCommandData _Command)
        {

            // Only used near the end to find which key is mapped to Clear so its LED can be
            // switched off.
            Dictionary<RemoteKey, RemoteBAction> currentDico = null;

            try
            {
                if (_Command is RemoteKeyPressed)
                {
                    RemoteBAction action;
                    bool actionIsKnown = false;

                    // Shifted presses use m_ShiftActionsDico and unshifted ones use m_ActionsDico,
                    // so one physical key can carry two actions. A key missing from the chosen map
                    // is treated as a possible function-key channel in the else-if branch further
                    // down.
                    if (!((RemoteKeyPressed)_Command).Shift)
                    {
                        if (m_ActionsDico.TryGetValue(((RemoteKeyPressed)_Command).Key, out action))
                        {
                            actionIsKnown = true;
                        }
                    }
                    else
                    {
                        if (m_ShiftActionsDico.TryGetValue(((RemoteKeyPressed)_Command).Key, out action))
                        {
                            actionIsKnown = true;
                        }
                    }

                    if (actionIsKnown)
                    {
                        // remote Lock have to be dealt in the CIP Remote B (server side)
                        //it is done in a dirty way, but makes no changes in the existing code
                        if (m_IsMenuPressed)
                        {
                            // A Menu press was recorded earlier. Enter completes the unlock/lock
                            // gesture only if it arrives on the same calendar day and no more than
                            // 3 seconds later. Example: Menu at 10:00:00 and Enter at 10:00:02
                            // gives 2 s, so the action becomes UnlockRemote. Enter at 10:00:05
                            // stays a plain Enter. Menu at 23:59:59 and Enter at 00:00:01 also
                            // stay Enter, because the dates differ.
                            if (action == RemoteBAction.Enter)
                            {
                                if (m_LastTimeMenuPress.Date == DateTime.Now.Date)
                                {
                                    if ((DateTime.Now - m_LastTimeMenuPress).TotalSeconds <= 3)
                                    {
                                        action = RemoteBAction.UnlockRemote;
                                    }
                                }

                                // The pending Menu is consumed whether or not the timing matched,
                                // so a late Enter needs a fresh Menu press.
                                m_IsMenuPressed = false;
                            }
                            else if (m_IsRemoteBLocked)
                            {
                                // While locked, any key other than Enter cancels the pending Menu.
                                // A repeated Menu press is dropped silently, and every other key
                                // buzzes and posts the REMOTEB_LOCKED error. When the remote is
                                // not locked this branch is skipped and the key is handled
                                // normally.
                                m_IsMenuPressed = false;
                                if (action != RemoteBAction.Menu)
                                {
                                    ActiveBuzzer();
                                    CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "REMOTEB_LOCKED");
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Locked with no pending Menu: Menu only arms the gesture and records
                            // its time. Every other key is rejected, and the press never reaches
                            // the dispatch below.
                            if (m_IsRemoteBLocked)
                            {
                                if (!m_IsMenuPressed)
                                {
                                    if (action == RemoteBAction.Menu)
                                    {
                                        m_IsMenuPressed = true;
                                        m_LastTimeMenuPress = DateTime.Now;
                                    }
                                    else
                                    {
                                        ActiveBuzzer();
                                        CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "REMOTEB_LOCKED");
                                    }
                                    return;
                                }
                                else
                                {
                                    // Same 3-second, same-day check as above. A key other than
                                    // Enter is rejected here with the buzzer and the locked error.
                                    if (action == RemoteBAction.Enter)
                                    {
                                        if (m_LastTimeMenuPress.Date == DateTime.Now.Date)
                                        {
                                            if ((DateTime.Now - m_LastTimeMenuPress).TotalSeconds <= 3)
                                            {
                                                action = RemoteBAction.UnlockRemote;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ActiveBuzzer();
                                        CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "REMOTEB_LOCKED");
                                        return;
                                    }
                                }
                            }
                        }
                        // finished the have to be dealt in the CIP Remote B
                        switch (action)
                        {
                            case RemoteBAction.Enter:
                            case RemoteBAction.ClipMediaExplorer:
                                break;
                            default:
                                if (action != RemoteBAction.SearchTC && action != RemoteBAction.Clear && action != RemoteBAction.SendTo)
                                {
                                    StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(m_RemoteBCommand.Menu_Pressed));
                                }
                                break;
                        }

                        // Any recognised key marks the var speed as stale, so the next WheelVar
                        // event first sends the player's current speed before its own movement.
                        m_MustResendVarSpeed = true;
                        switch (action)
                        {
                            case RemoteBAction.BrowseMode:
                                // Favourite mode only changes which function-key channel map is
                                // consulted when an unmapped key is pressed.
                                m_IsInFavouriteMode = !m_IsInFavouriteMode;
                                Toogle();
                                break;
                            case RemoteBAction.Browse:

                                Boolean InError = false;
                                
                                // Raised for the whole Browse handling; the finally block of this
                                // method resets it to false.
                                m_GetClientDB = true;

                                // Specific case for link to LSM 2k
                                if (m_PlayerControler.IsLinkedToPGM && (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eSaisieDiffuseurPlayer || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eSaisieEnregPlayer))
                                {
                                    // Linked to PGM in one of these two diff modes, the handler
                                    // decides the new browse state; Browse_Pressed receives the
                                    // requested state and returns the one it accepted. If the
                                    // state did not change and browsing is on with a handler
                                    // present, browsing is forced off. Otherwise the buzzer
                                    // signals the refusal. InError stays false on this path, so
                                    // the LED logic below still runs.
                                    Boolean _oldMode = m_BrowsingModeActif;
                                    m_BrowsingModeActif = RemoteBCommandHandler != null ? RemoteBCommandHandler.Browse_Pressed(!m_BrowsingModeActif) : m_BrowsingModeActif;
                                    if (_oldMode == m_BrowsingModeActif)
                                    {
                                        if (RemoteBCommandHandler != null && m_BrowsingModeActif)
                                        {
                                            m_BrowsingModeActif = false;
                                        }
                                        else // this part needs to be independent when the LSM isn't loaded
                                            ActiveBuzzer();
                                    }
                                }
                                else
                                {
                                    // If no LSM 2k found
                                    InError = !(RemoteBCommandHandler is RemoteBCommandsPlaylist);
                                    // Otherwise browsing can only toggle when the handler is a
                                    // playlist command handler; any other handler, or none, is an
                                    // error.
                                    if (!InError)
                                        m_BrowsingModeActif = !m_BrowsingModeActif;
                                    else
                                        ActiveBuzzer();
                                }

                                if (!InError)
                                {
                                    // In browse mode the Browse key LED is lit red and the
                                    // playlist window is raised asynchronously. Leaving browse
                                    // turns the LED off and restores the previous wheel mode
                                    // through m_RemoteBCommand_EventSetOldModeWheel.
                                    ActiveTemporyJog();

                                if (m_BrowsingModeActif)
                                    {
                                        m_RemoteBController.SendCommand(new SetLed(((RemoteKeyPressed)_Command).Key, LedColor.Red, LedBlink.OFF));

                                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(BringControlToFront));
                                    }
                                    else
                                    {
                                        m_RemoteBController.SendCommand(new SetLed(((RemoteKeyPressed)_Command).Key, LedColor.OFF, LedBlink.OFF));

                                        m_RemoteBCommand_EventSetOldModeWheel(null, null);
                                    }
                                }
                                else
                                {
                                    // On error, browse is forced off and the LED is cleared, so
                                    // the LED never shows a browse state that was refused.
                                    m_BrowsingModeActif = false;
                                    
                                    m_RemoteBController.SendCommand(new SetLed(((RemoteKeyPressed)_Command).Key, LedColor.OFF, LedBlink.OFF));
                                }


                                break;
                            case RemoteBAction.EE:
                                // Most transport and edit actions first leave browse mode via
                                // DesactiveBrowse, so the wheel and keys return to normal control
                                // before the handler runs.
                                DesactiveBrowse();
                                RemoteBCommandHandler.EE_Pressed();
                                break;
                            case RemoteBAction.Gang:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Gang_Pressed();
                                break;
                            case RemoteBAction.SendTo:
                                // SendTo leaves browse mode untouched and receives the shared
                                // send-to list.
                                RemoteBCommandHandler.SendTo_Pressed(m_SendToList);
                                break;
                            case RemoteBAction.GotoIn:
                                DesactiveBrowse();
                                RemoteBCommandHandler.GotoIn_Pressed();
                                break;
                            case RemoteBAction.GotoOut:
                                DesactiveBrowse();
                                RemoteBCommandHandler.GotoOut_Pressed();
                                break;
                            case RemoteBAction.Grab:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Grab_Pressed();
                                break;
                            case RemoteBAction.In:
                                DesactiveBrowse();
                                // With Clear armed, In becomes ClearIn; Clear is reset right after
                                // this switch, so it affects only this one key.
                                if (m_IsClearActif)
                                    RemoteBCommandHandler.ClearIn_Pressed();
                                else
                                    RemoteBCommandHandler.In_Pressed();
                                break;
                            case RemoteBAction.LastClip:
                                DesactiveBrowse();
                                m_RemoteBCommand.LastClips_Pressed();
                                // LastClips_Pressed may open the last-clip form; the temporary jog
                                // is enabled only when that form actually exists afterwards.
                                if (m_RemoteBCommand.m_frmLastClip != null)
                                    ActiveTemporyJog();
                                break;
                            case RemoteBAction.Loop:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Loop_Pressed();
                                break;
                            case RemoteBAction.New:
                                DesactiveBrowse();
                                RemoteBCommandHandler.New_Pressed();
                                break;
                            case RemoteBAction.Next:
                                // In browse mode Next first tries to move the selection. Only when
                                // SelectNextCtrl returns false does it leave browse and perform a
                                // normal Next with int.MaxValue as its second argument.
                                if (m_BrowsingModeActif)
                                {
                                    if (!RemoteBCommandHandler.SelectNextCtrl())
                                    {
                                        DesactiveBrowse();
                                        m_RemoteBCommand.Next_Pressed(false, int.MaxValue);
                                    }
                                }
                                else
                                {
                                    DesactiveBrowse();
                                    m_RemoteBCommand.Next_Pressed(false, int.MaxValue);
                                }
                                break;
                            case RemoteBAction.Out:
                                DesactiveBrowse();
                                // Out follows the same Clear rule as In: ClearOut when Clear is
                                // armed, plain Out otherwise.
                                if (m_IsClearActif)
                                    RemoteBCommandHandler.ClearOut_Pressed();
                                else
                                    RemoteBCommandHandler.Out_Pressed();
                                break;
                            case RemoteBAction.Pause:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Pause_Pressed();
                                break;
                            case RemoteBAction.Play:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Play_Pressed();
                                break;
                            case RemoteBAction.PlayVar:
                                DesactiveBrowse();
                                RemoteBCommandHandler.PlayVar_Pressed();
                                break;
                            case RemoteBAction.Prev:
                                if (m_BrowsingModeActif)
                                {
                                    // Mirror of Next: move the selection backwards if possible,
                                    // otherwise leave browse and perform a normal Prev.
                                    if (!RemoteBCommandHandler.SelectPrevCtrl())
                                    {
                                        DesactiveBrowse();
                                        m_RemoteBCommand.Prev_Pressed(false, int.MaxValue);
                                    }
                                }
                                else
                                {
                                    DesactiveBrowse();
                                    m_RemoteBCommand.Prev_Pressed(false, int.MaxValue);
                                }
                                break;
                            case RemoteBAction.PrevTrans:
                                DesactiveBrowse();
                                RemoteBCommandHandler.PrevTrans_Pressed();
                                break;
                            case RemoteBAction.Recue:
                                DesactiveBrowse();
                                // specific case for Playlist channels
                                RemoteBCommand cmd = GetPlaylistHandler();
                                // A playlist channel's own handler, when GetPlaylistHandler finds
                                // one, takes precedence over the current handler.
                                if (cmd != null)
                                    cmd.Recue_Pressed();
                                else
                                    RemoteBCommandHandler.Recue_Pressed();
                                break;
                            case RemoteBAction.Return:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Return_Pressed();
                                break;
                            case RemoteBAction.SelPgm:
                                DesactiveBrowse();
                                // The temporary jog is enabled before the selection menus for
                                // PGM/REC are opened.
                                ActiveTemporyJog();
                                m_RemoteBCommand.SelPgm_Pressed();
                                break;
                            case RemoteBAction.SelRec:
                                DesactiveBrowse();
                                ActiveTemporyJog();
                                m_RemoteBCommand.SelRec_Pressed();
                                break;
                            case RemoteBAction.Skip:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Skip_Pressed();
                                break;
                            case RemoteBAction.Snap:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Snap_Pressed();
                                break;
                            case RemoteBAction.Sync:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Sync_Pressed();
                                break;
                            case RemoteBAction.Take:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Take_Pressed();
                                break;
                            case RemoteBAction.Update:
                                DesactiveBrowse();
                                RemoteBCommandHandler.Update_Pressed();
                                break;
                            case RemoteBAction.Menu:
                                DesactiveBrowse();
                                // When unlocked, Menu also records a pending Menu and its time. An
                                // Enter within 3 seconds then becomes UnlockRemote through the
                                // gate above, and that toggles the remote into the locked state.
                                m_IsMenuPressed = true;
                                m_LastTimeMenuPress = DateTime.Now;
                                m_RemoteBCommand.Menu_Pressed();
                                break;
                            case RemoteBAction.Enter:
                                // In browse mode the handler first tries to act on the selected
                                // item. If it declines, the selected client DB element decides: a
                                // playlist with a positive ID is entered with EnterPlaylist(true,
                                // false, id), and anything else falls back to the normal Enter.
                                if (m_BrowsingModeActif)
                                {
                                    if (!RemoteBCommandHandler.SelectCurrentItem_Pressed(m_IsClearActif))
                                    {
                                        int newID = -1;
                                        GridElementType _type = GridElementType.ENone;
                                        RemoteBCommandHandler.GetClientDBSelectedElemID(out newID, out _type);

                                        if (newID > 0 && _type == GridElementType.EPlaylist)
                                        {
                                            m_RemoteBCommand.EnterPlaylist(true, false, newID);
                                        }
                                        else
                                        {
                                            m_RemoteBCommand.Enter_Pressed();
                                        }
                                    }
                                }
                                else
                                {
                                    m_RemoteBCommand.Enter_Pressed();
                                }
                                break;
                            case RemoteBAction.UnlockRemote:
                                // Toggles the lock in both directions. Locking saves the current
                                // wheel mode, starts the chenillard and fully brakes the wheel;
                                // unlocking releases the brake and stops the chenillard.
                                m_IsRemoteBLocked = !m_IsRemoteBLocked;
                                if (m_IsRemoteBLocked)
                                {
                                    m_oldWheelMode = m_WheelController.CurrentWheelMode;
                                    StartChenillard();
                                    m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.FullBrake));
                                }
                                else
                                {
                                    m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.FreeRun));
                                    StopChenillard();
                                }
                                break;
                            case RemoteBAction.Clear:
                                // Clear arms a one-shot modifier, shown by the red LED on its key.
                                // The handler is told about the press in both directions.
                                m_IsClearActif = !m_IsClearActif;
                                if (m_IsClearActif)
                                {
                                    m_RemoteBController.SendCommand(new SetLed(((RemoteKeyPressed)_Command).Key, LedColor.Red, LedBlink.OFF));
                                }
                                else
                                {
                                    m_RemoteBController.SendCommand(new SetLed(((RemoteKeyPressed)_Command).Key, LedColor.OFF, LedBlink.OFF));
                                }
                                RemoteBCommandHandler.Clear_Pressed();
                                break;
                            case RemoteBAction.FastJog:
                                // The wheel-mode switches are ignored while the select-XT,
                                // select-REC or last-clip form is open. SwitchJog, below, has no
                                // such condition.
                                if (m_RemoteBCommand.m_frmSelectXT == null && m_RemoteBCommand.m_frmSelectRec == null && m_RemoteBCommand.m_frmLastClip == null)
                                {
                                    DesactiveBrowse();
                                    ActiveFastJog(((RemoteKeyPressed)_Command).Key);
                                }
                                break;
                            case RemoteBAction.SwitchVar:
                                if (m_RemoteBCommand.m_frmSelectXT == null && m_RemoteBCommand.m_frmSelectRec == null && m_RemoteBCommand.m_frmLastClip == null)
                                {
                                    DesactiveBrowse();
                                    // SwitchVar passes the press's own Shift flag; ShiftSwitchVar
                                    // always requests the shifted variant.
                                    ActiveVar(((RemoteKeyPressed)_Command).Key, ((RemoteKeyPressed)_Command).Shift);
                                }
                                break;
                            case RemoteBAction.ShiftSwitchVar:
                                if (m_RemoteBCommand.m_frmSelectXT == null && m_RemoteBCommand.m_frmSelectRec == null && m_RemoteBCommand.m_frmLastClip == null)
                                {
                                    DesactiveBrowse();
                                    ActiveVar(((RemoteKeyPressed)_Command).Key, true);
                                }
                                break;
                            case RemoteBAction.SwitchShuttle:
                                if (m_RemoteBCommand.m_frmSelectXT == null && m_RemoteBCommand.m_frmSelectRec == null && m_RemoteBCommand.m_frmLastClip == null)
                                {
                                    DesactiveBrowse();
                                    ActiveShuttle(((RemoteKeyPressed)_Command).Key);
                                }
                                break;
                            case RemoteBAction.SwitchJog:
                                DesactiveBrowse();
                                ActiveJog(((RemoteKeyPressed)_Command).Key);
                                break;
                            case RemoteBAction.LoopElem:
                                DesactiveBrowse();
                                RemoteBCommandHandler.LoopElem_Pressed();
                                break;

                            case RemoteBAction.SearchTC:
                                DesactiveBrowse();
                                // The temporary jog is enabled only if the last-clip form exists
                                // after the search is opened.
                                m_RemoteBCommand.SearchTC_Pressed();
                                if (m_RemoteBCommand.m_frmLastClip != null)
                                    ActiveTemporyJog();
                                break;
                            case RemoteBAction.ClipMediaExplorer:
                                // In browse mode, a selected playlist with a positive ID, or any
                                // selected asset, is opened with EnterPlaylist(false, true, id).
                                // Every other case inserts into the playlist instead.
                                if (m_BrowsingModeActif)
                                {
                                    int newID = -1;
                                    GridElementType _type = GridElementType.ENone;
                                    RemoteBCommandHandler.GetClientDBSelectedElemID(out newID, out _type);

                                    if ((newID > 0 && _type == GridElementType.EPlaylist) || _type == GridElementType.EAsset)
                                    {
                                        if (_type == GridElementType.EAsset)
                                        {
                                            // An asset ID is mapped to a playlist ID by querying
                                            // client-mode Plst asset rows with that AssetID. The
                                            // ID is replaced only when exactly one row matches.
                                            // With zero or several rows, the asset ID itself is
                                            // passed on.
                                            AssetItem _assetItem = new AssetItem();
                                            _assetItem.AssetID.Value = newID;
                                            _assetItem.Mode.Value = Mode.Client;
                                            _assetItem.Type.Value = AssetItemType.Plst;

                                            List<AssetItem> assetList = _assetItem.SelectFromDB<AssetItem>(false);
                                            if (assetList.Count == 1)
                                            {
                                                newID = assetList[0].ID.Value;
                                            }
                                        }

                                        m_RemoteBCommand.EnterPlaylist(false, true, newID);
                                    }
                                    else
                                    {
                                        m_RemoteBCommand.InsertToPlaylist_Pressed();
                                    }
                                   
                                }
                                else
                                {
                                    m_RemoteBCommand.InsertToPlaylist_Pressed();
                                }
                                break;
                        }

                        // Clear is one-shot: any action other than Clear disarms it after running.
                        // The Clear key is found by a reverse search of the unshifted map only,
                        // and its LED is switched off if one is found. Example: Clear then In runs
                        // ClearIn_Pressed, then turns Clear and its LED off.
                        if (m_IsClearActif)
                        {
                            if (action != RemoteBAction.Clear)
                            {
                                m_IsClearActif = !m_IsClearActif;

                                RemoteKey? currentKey = null;

                                currentDico = m_ActionsDico;
                                foreach (KeyValuePair<RemoteKey, RemoteBAction> _ActionInfos in currentDico)
                                {
                                    if (_ActionInfos.Value == RemoteBAction.Clear)
                                    {
                                        currentKey = _ActionInfos.Key;
                                        break;
                                    }
                                }

                                if (currentKey != null)
                                {
                                    m_RemoteBController.SendCommand(new SetLed(currentKey.Value, LedColor.OFF, LedBlink.OFF));
                                }
                            }
                        }
                    }
                    else if (!m_IsRemoteBLocked)
                    {
                        StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(m_RemoteBCommand.Menu_Pressed));

                        if (!((RemoteKeyPressed)_Command).Shift)
                        {
                            FKeyChannel fKeyChannel;
                            // The favourite map or the normal map is used, depending on the mode
                            // toggled by BrowseMode. A key in neither map leaves fKeyChannel null
                            // and nothing happens.
                            if (m_IsInFavouriteMode)
                                m_FKeyFavouriteChannelDico.TryGetValue(((RemoteKeyPressed)_Command).Key, out fKeyChannel);
                            else
                                m_FKeyChannelDico.TryGetValue(((RemoteKeyPressed)_Command).Key, out fKeyChannel);

                            if (fKeyChannel != null)
                            {
                                if (fKeyChannel.SourceItem != null)
                                {
                                    DesactiveBrowse();
                                    // A recorder key goes to the lo-res OCX command while one is
                                    // linked, otherwise to the main command.
                                    if (m_RemoteBCommandOCX != null)
                                        m_RemoteBCommandOCX.RecorderKey_Pressed(fKeyChannel.SourceItem);
                                    else
                                        m_RemoteBCommand.RecorderKey_Pressed(fKeyChannel.SourceItem);
                                }
                                else if (fKeyChannel.PlayerItem != null)
                                {
                                    // Choosing a player key drops any lo-res OCX link first, so
                                    // later recorder keys go back to the main command.
                                    if (m_RemoteBCommandOCX != null)
                                        m_RemoteBCommandOCX = null;

                                    DesactiveBrowse();

                                    // A player item whose LSM serial number is int.MaxValue is
                                    // routed to LinkToLoResPlayer instead of the normal player
                                    // link.
                                    if (fKeyChannel.PlayerItem.LsmSerialNum.Value == int.MaxValue)
                                    {
                                        LinkToLoResPlayer();
                                    }
                                    else
                                    {
                                        // The main command selects the player, then this channel's
                                        // player controller is linked to the same controller.
                                        // Listeners are notified, and the function keys are
                                        // re-associated and refreshed for the new channel's serial
                                        // number.
                                        m_RemoteBCommand.PlayerKey_Pressed(fKeyChannel.PlayerItem);
                                        m_PlayerControler.LinkToExistingPlayerControler(m_RemoteBCommand.PlayerControler);

                                        if (EventLinkedChannelChanged != null)
                                        {
                                            EventLinkedChannelChanged(this, null);
                                        }

                                        AssociateXTToFKey(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, false);
                                        CheckFKeyStatus(false);
                                    }
                                }
                            }
                        }
                        else if ((int)((RemoteKeyPressed)_Command).Key == 2)
                        {
                            // A shifted press of the unmapped key whose value is 2 links the
                            // lo-res player directly.
                            LinkToLoResPlayer();
                        }
                    }

                }
                else if (_Command is WheelJog)
                {
                    if (!m_IsRemoteBLocked)
                    {
                        // The first jog movement after a soft lock releases the brake and clears
                        // the soft lock.
                        if (m_SoftLockActif)
                        {
                            m_SoftLockActif = false;
                            m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.FreeRun));
                        }
                        // In RJogNoBrake mode every jog event is forced to shifted before it is
                        // stored and forwarded.
                        if (m_CurrentWheelMode == WheelMode.RJogNoBrake)
                        {
                            ((WheelJog)_Command).Shift = true;
                        }

                        // Position, turn and shift are kept for the rest of the class, then the
                        // unchanged command object is forwarded.
                        m_WheelPos = ((WheelJog)_Command).Pos;
                        m_WheelTurn = ((WheelJog)_Command).Turn;
                        m_WheelShift = ((WheelJog)_Command).Shift;
                        m_WheelController.SendCommand(_Command);
                    }
                }

                else if (_Command is WheelVar)
                {
                    if (!m_IsRemoteBLocked)
                    {
                        // In RVar mode every var event is treated as shifted.
                        if (m_CurrentWheelMode == WheelMode.RVar)
                        {
                            ((WheelVar)_Command).Shift = true;
                        }

                        // The first var event after a key press, or after SetButtonState, is
                        // preceded by a wheel command that carries the player's current speed as
                        // numerator and denominator. The flag is then cleared, so later events are
                        // forwarded alone.
                        if (m_MustResendVarSpeed)
                        {
                            ReceivedCommandDataWheel _VarCommand = new ReceivedCommandDataWheel(0, ((WheelVar)_Command).Shift, ((WheelVar)_Command).Pos, ((WheelVar)_Command).Turn,

                                m_PlayerControler.SpeedN, (ushort)m_PlayerControler.SpeedD);

                            m_WheelController.SendCommand(_VarCommand);
                            m_MustResendVarSpeed = false;
                        }
                        m_WheelPos = ((WheelVar)_Command).Pos;
                        m_WheelTurn = ((WheelVar)_Command).Turn;
                        m_WheelShift = ((WheelVar)_Command).Shift;

                        m_WheelController.SendCommand(_Command);
                    }
                }
                else if (_Command is WheelShuttle)
                {
                    // Shuttle events are only recorded and forwarded while unlocked; locked wheel
                    // events of every kind are dropped.
                    if (!m_IsRemoteBLocked)
                    {
                        m_WheelPos = ((WheelShuttle)_Command).Pos;
                        m_WheelTurn = ((WheelShuttle)_Command).Turn;
                        m_WheelShift = ((WheelShuttle)_Command).Shift;
                        m_WheelController.SendCommand(_Command);
                    }
                }
            }

            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Always runs, so m_GetClientDB is true only during the handling of one command.
                m_GetClientDB = false;
            }
        }

        /// <summary>
        /// Only the first OCX remote command from GetAllOcxPlayerRemoteB is used; the loop breaks
        /// after one pass. With an empty list nothing changes and the current player stays linked.
        /// Otherwise browse is left and the main player is unlinked, then this channel is relinked
        /// to the lo-res controller and listeners are notified. Exceptions are logged.
        /// </summary>
        void LinkToLoResPlayer()
        {
            try
            {
                List<RemoteBCommand> currentPlayerCommand = CPlayerControler.GetAllOcxPlayerRemoteB();

                foreach (RemoteBCommand _newCmd in currentPlayerCommand)
                {

                    // If no Res HI player found, we would like to link a LoResPlayer
                    DesactiveBrowse();

                    m_RemoteBCommand.PlayerControler.UnLink();
                    m_RemoteBCommandOCX = _newCmd;
                    // When we change from LSM browsing to LoRes channel, we have to
                    // update the browse button

                    LoopModeChanged(0);

                    m_PlayerControler.LinkToExistingPlayerControler(m_RemoteBCommandOCX.PlayerControler);


                    if (EventLinkedChannelChanged != null)
                    {
                        EventLinkedChannelChanged(this, null);
                    }

                    break;
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Queued with DoBeginInvoke when browse mode turns on. It only raises the window when
        /// linked to PGM with a playlist controller as the channel view; otherwise it does nothing.
        /// </summary>
        void BringControlToFront()
        {
            try
            {
                if (PlayerControler.IsLinkedToPGM)
                {
                    if (PlayerControler.ChannelView is CPlaylistControler)
                    {
                        (PlayerControler.ChannelView as CPlaylistControler).View.ParentForm.BringToFront();
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Called on each connection status from the controller. Connected and
        /// maintenance-connected states refresh every button LED and the wheel mode.
        /// </summary>
        private void m_RemoteBController_ConnectionChanged(RemoteBConnectionStatus _connectionStatus)
        {
            try
            {
                if (_connectionStatus == RemoteBConnectionStatus.Connected ||
                _connectionStatus == RemoteBConnectionStatus.ConnectedInMaintenance)
                {
                    SetButtonState();
                }

                // The connected/disconnected message is posted only when the status differs from
                // the stored one. That stored status is static, so it is shared by every instance.
                // Example: moving from Connected to ConnectedInMaintenance still posts
                // REMOTEBPLAY_CONNECTED, because the two values differ. Other status values post
                // nothing.
                if (s_RemoteBConnectionState != _connectionStatus)
                {
                    switch (_connectionStatus)
                    {
                        case RemoteBConnectionStatus.Connected:
                        case RemoteBConnectionStatus.ConnectedInMaintenance:
                            CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "REMOTEBPLAY_CONNECTED");
                            break;
                        case RemoteBConnectionStatus.Disconnected:
                        case RemoteBConnectionStatus.InError:
                            CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "REMOTEBPLAY_DISCONNECTED");
                            break;
                    }
                }

                s_RemoteBConnectionState = _connectionStatus;


                // Both events fire on every call, whether or not the status changed.
                if (m_EventConnectionChanged != null)
                {
                    m_EventConnectionChanged(_connectionStatus);
                }

                if (EventLinkedChannelChanged != null)
                {
                    EventLinkedChannelChanged(this, null);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Pushes the full current state back to the device: function keys, linked channel, button
        /// colours, record status and In/Out colours. It then re-applies the wheel mode on the key
        /// mapped to it in the unshifted map, stopping at the first entry that matches the current
        /// mode.
        /// </summary>
        private void SetButtonState()
        {
            try
            {
                CheckFKeyStatus(true);
                LinkedChannelChanged();
                ActiveButtonColor();
                RecStatus();
                CheckInOutColor();
                Dictionary<RemoteKey, RemoteBAction> currentDico = null;

                currentDico = m_ActionsDico;
                foreach (KeyValuePair<RemoteKey, RemoteBAction> _ActionInfos in currentDico)
                {
                    if (_ActionInfos.Value == RemoteBAction.SwitchJog)
                    {
                        // For jog modes the SwitchJog key is re-applied: fast jog for RJogNoBrake,
                        // plain jog for Jog.
                        if (m_CurrentWheelMode == WheelMode.Jog || m_CurrentWheelMode == WheelMode.RJogNoBrake)
                        {
                            if (m_CurrentWheelMode == WheelMode.RJogNoBrake)
                            {
                                ActiveFastJog(_ActionInfos.Key);
                            }
                            else
                                ActiveJog(_ActionInfos.Key);
                            break;
                        }
                    }
                    else if (_ActionInfos.Value == RemoteBAction.SwitchShuttle && m_CurrentWheelMode == WheelMode.Shuttle)
                    {
                        // Shuttle and var are reached by first resetting the device wheel to Jog
                        // and then re-activating the mode. For var the speed resend is armed too,
                        // and the shifted variant is kept when the mode was RVar.
                        m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.Jog, 0));
                        ActiveShuttle(_ActionInfos.Key);
                        break;
                    }
                    else if (_ActionInfos.Value == RemoteBAction.SwitchVar)
                    {
                        if (m_CurrentWheelMode == WheelMode.Var || m_CurrentWheelMode == WheelMode.RVar)
                        {
                            m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.Jog, 0));
                            m_MustResendVarSpeed = true;
                            ActiveVar(_ActionInfos.Key, m_CurrentWheelMode == WheelMode.RVar);
                            break;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// When a lo-res player OCX is destroyed, the stored OCX command is dropped. If this
        /// channel was linked to PGM on a lo-res player, it is also unlinked and its software
        /// player is unassigned. With no OCX command stored, nothing happens.
        /// </summary>
        private void CPlayerControler_PlayerOCXDestroyed()
        {
            try
            {
                if (m_RemoteBCommandOCX != null)
                {
                    m_RemoteBCommandOCX = null;
                    if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.IsLoResPlayer)
                    {
                        m_PlayerControler.UnLink();
                        this.UnAssignSoftwarePlayer();
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        
        #endregion
    }
}
