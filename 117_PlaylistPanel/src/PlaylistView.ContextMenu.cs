/*
 * Decides, each time the playlist context menu opens, which commands are available, and handles
 * the menu's send-to and archive-target clicks. The Opening handler runs a chain of checks: the
 * player's link and lock state, whether a valid playlist is selected, the controller's lock check,
 * user rights from the user manager, and where the playlist sits on the controller. Each check
 * writes the Enabled flags of the shared m_PlaylistContextMenu items, and later checks can
 * overwrite what earlier ones set. The same handler loads the current playlist ID into the ID
 * lists of three sub-menus, which their own commands read later. The click handlers pass work on
 * to the playlist event catcher or the file manager, using the parent form as owner, and log any
 * exception instead of letting it escape.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LorviDor;
using PlaylistControler;
using VideoPanel;
using PlayerControler;
using Log.CLog;
using IpdDataObject;
using IpdInterfaces;
using ShuttlePro;
using RemoteManager;
using RemoteBInterface;
using CIpDbParamManager;
using CIpRemoteDb;
using ControlPanel;
using UserManager;
using static UserManager.CUserManager;
using ScreenManager;

namespace PlaylistPanel
{
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, IPlaylistView, IShuttleProCommandHandler, IRemotePCommandsHandler, IChildDesktop, IRemoteBCommandHandler
    {
        #region ctxMenu
        #region Events

        /// <summary>
        /// Runs before the menu appears; setting e.Cancel suppresses it. The menu is built only
        /// when the player is not linked to PGM, or when it is linked but the lock came from
        /// something other than the jog, the DJ jog or the protocol. Any exception is logged, which
        /// leaves the menu partly updated.
        /// </summary>
        private void PlaylistContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Exceptions are caught for the whole handler, so an error can never stop the context
            // menu from opening.
            try
            {
                // Example: linked to PGM with LockType.FromJog gives a cancelled menu, while
                // linked to PGM with any other lock type still builds it.
                if (!m_controller.PlayerControler.IsLinkedToPGM
                    || (m_LockType != LockType.FromJog && m_LockType != LockType.FromJogDJ && m_LockType != LockType.FromProtocol))
                {
                    // Both delete commands get the same image from the shared 16x16 list, and it
                    // is reapplied on every opening.
                    m_PlaylistContextMenu.tmiDeleteplaylist.Image = IpdImages.ipdImage.ImageList16x16.Images[21];
                    m_PlaylistContextMenu.toolStripMenuItemDeleteUnused.Image = IpdImages.ipdImage.ImageList16x16.Images[21];

                    // The three sub-menus keep their lists between openings, so each list is
                    // created once and cleared here. As a result, each holds exactly the current
                    // playlist ID and never an ID left over from an earlier opening.
                    if (m_CurrentPlaylist != null)
                    {
                        //ListID != List<int> seulement si List<int> n'existe pas
                        //Par contre on vide à chaque fois (Clear())
                        if (m_PlaylistContextMenu.m_SentoMenu.ListID == null)
                        {
                            m_PlaylistContextMenu.m_SentoMenu.ListID = new List<int>();
                        }
                        m_PlaylistContextMenu.m_SentoMenu.ListID.Clear();
                        if (m_CurrentPlaylist != null)
                        {
                            m_PlaylistContextMenu.m_SentoMenu.ListID.Add(m_CurrentPlaylist.ID.Value);
                        }
                        if (m_PlaylistContextMenu.m_flattenToXt.ListID == null)
                        {
                            m_PlaylistContextMenu.m_flattenToXt.ListID = new List<int>();
                        }
                        m_PlaylistContextMenu.m_flattenToXt.ListID.Clear();
                        if (m_CurrentPlaylist != null)
                        {
                            m_PlaylistContextMenu.m_flattenToXt.ListID.Add(m_CurrentPlaylist.ID.Value);
                        }
                        if (m_PlaylistContextMenu.m_bckNearline.ListID == null)
                        {
                            m_PlaylistContextMenu.m_bckNearline.ListID = new List<int>();
                        }
                        m_PlaylistContextMenu.m_bckNearline.ListID.Clear();
                        if (m_CurrentPlaylist != null)
                        {
                            m_PlaylistContextMenu.m_bckNearline.ListID.Add(m_CurrentPlaylist.ID.Value);
                        }
                    }
                    // This first value for Import is rewritten later with the same rights check
                    // when a valid playlist is selected.
                    if (!UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_IMPORT, -1))
                    {
                        m_PlaylistContextMenu.tmiImport.Enabled = false;
                    }
                    else
                    {
                        m_PlaylistContextMenu.tmiImport.Enabled = true;
                    }

                    // ``Can I delete unused timeline`` security
                    // it is not taken into account in tmiDeleteplaylist ( which is used by playout )
                    if (!UserManager.CUserManager.UserManager.CanIDeleteAPlaylist())
                    {
                        m_PlaylistContextMenu.toolStripMenuItemDeleteUnused.Enabled = false;
                    }
                    else
                    {
                        m_PlaylistContextMenu.toolStripMenuItemDeleteUnused.Enabled = true;
                    }

                    // None of the item is enabled if there's no playlist.
                    if (m_CurrentPlaylist == null || m_CurrentPlaylist.ID.Value <= 0)
                    {
                        m_PlaylistContextMenu.tmiPublish.Enabled = false;
                        // The following commands can not be available
                        // because the other one is not available.
                        m_PlaylistContextMenu.tmiExport.Enabled = false;
                        m_PlaylistContextMenu.tmiCopyLong.Enabled = false;
                        m_PlaylistContextMenu.tmiCopyShort.Enabled = false;
                        m_PlaylistContextMenu.tmiCopyClipLocally.Enabled = false;
                        m_PlaylistContextMenu.tmiSendTo.Enabled = false;
                        m_PlaylistContextMenu.tmiFlattenToXt.Enabled = false;
                        m_PlaylistContextMenu.tmiBckNearline.Enabled = false;
                        m_PlaylistContextMenu.tmiProperties.Enabled = false;
                        m_PlaylistContextMenu.tmiSetAsDef.Enabled = false;
                        m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = false;
                        m_PlaylistContextMenu.tmiRename.Enabled = false;
                        m_PlaylistContextMenu.tmiRegenerateTCOutput.Enabled = false;

                        m_PlaylistContextMenu.tmiCopyMove.Enabled = false;
                        m_PlaylistContextMenu.tmiOfflineCopy.Enabled = false;
                        m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = false;
                        m_PlaylistContextMenu.tmiDefineAudioOutput.Enabled = false;


                        if (!UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_ADD, -1))
                        {
                            m_PlaylistContextMenu.tmiNewPl.Enabled = false;
                        }
                        else
                        {
                            m_PlaylistContextMenu.tmiNewPl.Enabled = true;
                        }
                    }
                    else
                    {
                        // security restrictions to playlist.
                        if (!this.m_controller.VerifyLockAndRight(false))
                        {
                            m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = false;
                            m_PlaylistContextMenu.tmiRename.Enabled = false;
                            m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = false;
                            if (!UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_ADD, -1))
                            {
                                m_PlaylistContextMenu.tmiNewPl.Enabled = false;
                            }
                            else
                            {
                                m_PlaylistContextMenu.tmiNewPl.Enabled = true;
                            }
                            m_PlaylistContextMenu.tmiRegenerateTCOutput.Enabled = false;
                        }
                        else
                        {
                            // Without the add right, every command that creates a new playlist is
                            // switched off together.
                            if (!UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_ADD, -1))
                            {
                                m_PlaylistContextMenu.tmiNewPl.Enabled = false;
                                m_PlaylistContextMenu.tmiCopyMove.Enabled = false;
                                m_PlaylistContextMenu.tmiOfflineCopy.Enabled = false;
                                m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = false;
                            }
                            else
                            {
                                m_PlaylistContextMenu.tmiNewPl.Enabled = true;
                                m_PlaylistContextMenu.tmiCopyMove.Enabled = true;
                                m_PlaylistContextMenu.tmiOfflineCopy.Enabled = true;
                                // the tracks are not converted when the timeline has the state saved. 
                                // All the TL on the lsmCrtl has the state saved, we can't convert the timeline that you
                                // edit on the desktop at the time you want.
                                if (m_CurrentPlaylist.LsmSerialNum.Value > 0)
                                {
                                    m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = true;
                                }
                                else
                                {
                                    m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = false;
                                }
                                
                            }

                            // This block sets the final Convert to timeline state: it needs the
                            // mix right and a positive serial number. Whatever the add-right block
                            // above chose for it is replaced here.
                            if (!UserManager.CUserManager.UserManager.CanI(TIMELINE.TIMELINE_MIX, -1))
                            {
                                m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = false;
                            }
                            else if (m_CurrentPlaylist.LsmSerialNum.Value > 0)
                            {
                                //Conversion is only allowed on in memory timeline.
                                m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = true;
                            }
                            else
                            {
                                m_PlaylistContextMenu.tmiConvertToTimeline.Enabled = false;
                            }

                            // security enhancement for long operations in Playlist
                            if (UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_MODIFY, m_CurrentPlaylist.ID.Value) && ((bool)m_CurrentPlaylist.IsTimeLine) == false) //automatic Timeline's can not modify
                            {
                                m_PlaylistContextMenu.tmiSetAsDef.Enabled = true;
                                m_PlaylistContextMenu.tmiRename.Enabled = true;
                                m_PlaylistContextMenu.tmiRegenerateTCOutput.Enabled = true;
                            }
                            else
                            {
                                m_PlaylistContextMenu.tmiSetAsDef.Enabled = false;
                                m_PlaylistContextMenu.tmiRename.Enabled = false;
                                m_PlaylistContextMenu.tmiRegenerateTCOutput.Enabled = false;
                            }

                            if (!UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_DELETE_FROM_PLIST, m_CurrentPlaylist.ID.Value))
                            {
                                m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = false;
                            }
                            else
                            {
                                // List on lsmctrl PlaylistLstManager and timelines should disappear.
                                if (m_CurrentPlaylist != null)
                                {
                                    // Deletion is allowed only when the playlist is not the one
                                    // loaded for play on this controller. Example: playlist number
                                    // 3 on serial 5, with the controller on serial 5 and NumPLst
                                    // 3, disables delete; if NumPLst is 4 or the serials differ,
                                    // delete is enabled, provided the playlist is not a timeline.
                                    // A null serial or a null NumPLst also counts as "not loaded".
                                    if ((m_CurrentPlaylist.LsmSerialNum.IsNull) || (m_playlistEventCatcher.GetCurrentInfoPlay().NumPLst.IsNull) ||
                                        (m_CurrentPlaylist.LsmPlaylistNum != (short)m_playlistEventCatcher.GetCurrentInfoPlay().NumPLst.Value) || (m_CurrentPlaylist.LsmSerialNum != this.m_controller.LsmSerialNumber))
                                    {
                                        if (((bool)m_CurrentPlaylist.IsTimeLine) == false)
                                        {
                                            m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = true;
                                        }
                                        else
                                        {
                                            m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = false;
                                    }
                                }
                                else
                                {
                                    m_PlaylistContextMenu.tmiDeleteplaylist.Enabled = false;
                                }
                            }
                        }
                        // Publish and Export each depend only on their own right for this playlist
                        // ID.
                        if (!UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.PLAYLIST_PUBLISH, m_CurrentPlaylist.ID.Value))
                        {
                            m_PlaylistContextMenu.tmiPublish.Enabled = false;
                        }
                        else
                        {
                            m_PlaylistContextMenu.tmiPublish.Enabled = true;
                        }
                        m_PlaylistContextMenu.tmiExport.Enabled = UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_EXPORT, m_CurrentPlaylist.ID.Value);
                        m_PlaylistContextMenu.tmiImport.Enabled = UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_IMPORT, -1);

                        // PlayBack doesn't access all these commands.
                        if (m_CurrentPlaylist.PlaylistElems.Count > 0)
                        {
                            if (UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_MODIFY, m_CurrentPlaylist.ID.Value) && ((bool)m_CurrentPlaylist.IsTimeLine) == false
                                && m_CurrentPlaylist.LsmSerialNum.IsNull == false && m_CurrentPlaylist.LsmSerialNum.Value > 0)
                            {
                                m_PlaylistContextMenu.tmiCopyLong.Enabled = true;
                                m_PlaylistContextMenu.tmiCopyShort.Enabled = true;
                                m_PlaylistContextMenu.tmiCopyClipLocally.Enabled = true;
                            }
                            else
                            {
                                m_PlaylistContextMenu.tmiCopyLong.Enabled = false;
                                m_PlaylistContextMenu.tmiCopyShort.Enabled = false;
                                m_PlaylistContextMenu.tmiCopyClipLocally.Enabled = false;
                            }
                        }
                        else
                        {
                            m_PlaylistContextMenu.tmiCopyLong.Enabled = false;
                            m_PlaylistContextMenu.tmiCopyShort.Enabled = false;
                            m_PlaylistContextMenu.tmiCopyClipLocally.Enabled = false;
                        }

                        // Send to, Flatten and Nearline backup share one condition, combining the
                        // dispatch right with the controller's own archive check, so they are
                        // always enabled or disabled together.
                        if (!UserManager.CUserManager.UserManager.CanI(PLAYLIST.PLAYLIST_DISPATCH, m_CurrentPlaylist.ID.Value) || !m_controller.ICanSendPlaylistToArchive(m_CurrentPlaylist.ID.Value))
                        {
                            m_PlaylistContextMenu.tmiSendTo.Enabled = false;
                            m_PlaylistContextMenu.tmiFlattenToXt.Enabled = false;
                            m_PlaylistContextMenu.tmiBckNearline.Enabled = false;
                        }
                        else
                        {
                            m_PlaylistContextMenu.tmiSendTo.Enabled = true;
                            m_PlaylistContextMenu.tmiFlattenToXt.Enabled = true;
                            m_PlaylistContextMenu.tmiBckNearline.Enabled = true;
                        }
                        // Properties has no rights check once a valid playlist is selected.
                        m_PlaylistContextMenu.tmiProperties.Enabled = true;
                    }

                    // The thin-client setup runs after every Enabled flag above has been set.
                    if (RenlaNix.CUtilities.s_IsThinClient)
                    {
                        m_PlaylistContextMenu.InitThinClient();
                    }

                }
                else
                { // don't show the context menu 
                    // Cancelling hides the menu, but the show/hide video item below is still
                    // updated.
                    e.Cancel = true;
                }

                // A lo-res player linked to PGM takes the panel state from the player controller.
                // Every other case asks the video panel whether this player's serial and current
                // channel number are available.
                if ((m_controller.PlayerControler.IsLinkedToPGM) && m_controller.PlayerControler.IsLoResPlayer)
                {
                    // we are associated with the view to display the video ?
                    if (m_controller.PlayerControler.IsVideoDisplayLinkedToView)
                    {
                        // When the video display is tied to this view, the item depends on whether
                        // a panel exists and can be opened anywhere. Otherwise it depends on
                        // whether one is already open anywhere.
                        m_PlaylistContextMenu.tmiShowHideVideoDisplay.Enabled = m_controller.PlayerControler.IsVideoPanelExistAndOpenableAnyWhere;
                    }
                    else
                    {
                        m_PlaylistContextMenu.tmiShowHideVideoDisplay.Enabled
                            = m_controller.PlayerControler.IsVideoPanelOpenAnyWhere;
                    }
                }
                else
                {
                    m_PlaylistContextMenu.tmiShowHideVideoDisplay.Enabled
                        = VideoPanel.VideoPanel.sIsChannelAvailable(m_controller.PlayerControler.PlayerSerialNumber,
                                                                    (byte)m_controller.PlayerControler.CurrentChannelInfo.ChannelNum);
                }

            }

            catch (Exception exp)
            {
                // Failures are logged under this view's log type and not rethrown, so the event
                // source never sees them.
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Only a ToolStripMenuItem whose Tag holds an int reacts; that int identifies the target
        /// passed to the event catcher. Any other sender or Tag is ignored without a message.
        /// </summary>
        public void Target_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null &&
                    sender is ToolStripMenuItem &&
                    ((ToolStripMenuItem)sender).Tag != null &&
                    ((ToolStripMenuItem)sender).Tag is int)
                {
                    // The parent form is passed along as the owner for whatever the send-to
                    // operation shows.
                    m_playlistEventCatcher.SendToTarget((int)((ToolStripMenuItem)sender).Tag, ParentForm);
                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Removing an archive target is handled entirely by the file manager, with the parent form
        /// as owner.
        /// </summary>
        public void RemoveArchiveTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing in this view is refreshed after the call, so any change to the target
                // list appears only where the file manager reflects it.
                XFileManager.CXFileManager.XFileManager.RemoveArchiveTarget(ParentForm);
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }

        }

        /// <summary>
        /// Adding an archive target likewise goes through the file manager, with the parent form as
        /// owner; an exception is logged instead of propagated.
        /// </summary>
        public void CreateArchiveTarget_Click(object sender, EventArgs e)
        {
            try
            {
                XFileManager.CXFileManager.XFileManager.AddArchiveTarget(ParentForm);
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        #endregion
        #endregion

    }
}
