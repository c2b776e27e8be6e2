/*
 * This part of the playlist view turns menu clicks (export, import, long and short copy) into
 * calls on the shared controller, and hands out the command objects used for remote, ShuttlePro
 * and RemoteB control. It keeps the view's component-manager reference in step with desktop sleep
 * and wake, and toggles the lock-on-air button. It also delays clip-list repaints until the scroll
 * timer finds no mouse button held, and switches the lock panel between preview and player-linked
 * layouts. It maps local audio and video effect codes to other byte values, and stops the flash
 * timer before teardown. Most handlers catch every exception and log it with m_LogType, so
 * failures never reach the caller.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using IpdInterfaces;
using IpdDataObject;
using PlaylistControler;
using RenlaNix;
using ShuttlePro;
using RemoteManager;
using RemoteBInterface;

namespace PlaylistPanel
{
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, PlaylistControler.IPlaylistView, IShuttleProCommandHandler, IRemotePCommandsHandler, IChildDesktop, IRemoteBCommandHandler
    {
        #region Controller Event methods

        private void tmiExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The defaults are line breaks replaced and COMMENT mode. ModifierKeys is read at
                // click time: Shift keeps line breaks and Control switches to TIMING, and holding
                // both applies both changes.
                Boolean _ReplaceLineBreak = true;
                RenlaNix.CIPRemoteConstants.EdlExportMode _EdlExportMode = RenlaNix.CIPRemoteConstants.EdlExportMode.COMMENT;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    _ReplaceLineBreak = false;
                }
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    _EdlExportMode = RenlaNix.CIPRemoteConstants.EdlExportMode.TIMING;
                }
                // Export passes the playlist's ID, while the copy handlers pass PlaylistID. A null
                // current playlist throws here, and the error is only logged.
                m_controller.ExportPlaylist(this.ParentForm, this.m_CurrentPlaylist.ID.Value, _ReplaceLineBreak, _EdlExportMode);
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        void m_PlaylistContextMenu_Import(object sender, System.EventArgs e)
        {
            try
            {
                // The hosting form is handed to the controller, which does the whole import; this
                // view adds nothing but the error logging.
                m_controller.ImportPlaylist(this.ParentForm);
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        private void tmiCopyLong_Click(object sender, EventArgs e)
        {
            try
            {
                // The long copy is identified by PlaylistID.Value; any exception, such as no
                // current playlist, is logged rather than shown.
                m_controller.CopyLong(this.m_CurrentPlaylist.PlaylistID.Value);
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        private void tmiCopyShort_Click(object sender, EventArgs e)
        {
            try
            {
                // This matches the long copy except for the controller method, so both copy
                // entries act on the same playlist key.
                m_controller.CopyShort(this.m_CurrentPlaylist.PlaylistID.Value);
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }
        #endregion

        #region Remote calls
        /// <summary>
        /// renvoi l'objet de control panel pour le controler via REMOTE
        /// </summary>
        /// <returns></returns>
        public RemotePCommands GetRemotePCommands()
        {
            try
            {
                // The stored field is returned as is, so callers get null if it was never
                // assigned.
                return m_RemotePCommandsPlaylist;
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
            return null;
        }

        /// <summary>
        /// renvoi l'objet de control panel pour le controler via ShuttlePro
        /// </summary>
        /// <returns></returns>
        public ShuttleProCommand GetShuttleProCommand()
        {
            try
            {
                // The stored ShuttlePro command object is returned unchanged; it can be null when
                // unset.
                return m_ShuttleProCommandPlaylist;
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
            return null;
        }
        #endregion
        #region submethods
        /// <summary>
        /// Met la vue  au premier plan
        /// </summary>
        /// <returns></returns>
        private void ActivateView()
        {
            try
            {
                // The worker thread gets a 10*1024 = 10240 byte maximum stack size and only queues
                // the activation, so ActivateView returns at once without waiting for the form to
                // come to the front.
                Thread oThread = new Thread(new ThreadStart(DoActivateView), 10*1024);
                oThread.Start();
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        private void DoActivateView()
        {
            try
            {
                // BeginInvoke posts ParentForm.Activate to this control's UI thread without
                // blocking the worker. If ParentForm is null or the handle does not exist yet, the
                // call throws and the error is logged.
                this.BeginInvoke(new CCShowDelegate.DelegateDo(ParentForm.Activate));
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        private void btnLockOnAir_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-air element's IpdPosition, cast to Int16, is used as a grid row index. If
                // the button is enabled and that row exists but is scrolled out of view, the click
                // is ignored and the lock state stays unchanged.
                if (this.btnLockOnAir.Enabled && this.clipListDataGrid.Rows.Count > (Int16)((PlaylistElem) m_controller.ElemOnAir).IpdPosition && this.clipListDataGrid.Rows[(Int16)((PlaylistElem) m_controller.ElemOnAir).IpdPosition].Displayed == false )
                {
                    return;
                }

                // _Index starts at -1 so that the first displayed row counts as 0. For example,
                // with rows 0–4 hidden, 5–7 displayed and row 7 on air, _Index becomes 0, 1, 2,
                // and m_LockOnAirValue ends at 2, the on-air row's position among visible rows. If
                // no element is on air, m_LockOnAirValue keeps its previous value.
                Int32 _Index = -1;
                for(Int32 _TmpIndex =0; _TmpIndex < this.clipListDataGrid.RowCount ; _TmpIndex++)
                {
                    if (this.clipListDataGrid.Rows[_TmpIndex].Displayed == true)
                    {
                        ++_Index;
                    }
                    // PlaylistElems is indexed by the grid row number, which assumes the grid rows
                    // and the playlist elements have the same order and count.
                    if (m_CurrentPlaylist.PlaylistElems[_TmpIndex].Value.isCurrentElemOnAir.Value == true)
                    {
                        m_LockOnAirValue = _Index;
                        break;
                    }
                }
                
                // The offset above is recomputed on every click, whether the lock is being turned
                // on or off. Orange to white marks the locked state and white to gray the unlocked
                // one.
                btnLockOnAir.Checked = !btnLockOnAir.Checked;
                if (btnLockOnAir.Checked == true)
                {
                    btnLockOnAir.ButtonColorFrom = System.Drawing.Color.Orange;
                    btnLockOnAir.ButtonColorTo = System.Drawing.Color.White;
                }
                else
                {
                    btnLockOnAir.ButtonColorFrom = System.Drawing.Color.White;
                    btnLockOnAir.ButtonColorTo = System.Drawing.Color.Gray;
                }
                
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }
        #endregion
        #region IChildDesktop Members

        /// <summary>
        /// Le bureau passe en mode 'sleep', des services du bureau sont peut-être indisponibles
        /// </summary>
        public void DesktopSleep()
        {
            try
            {
                // On retire la référence du DatabaseRemote
                ComponentManager.CComponentManager.componentManager.RemoveReference(this as IContainerForm);
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// Le bureau n'est plus en mode 'sleep', tous les services du bureau sont disponibles
        /// </summary>
        public void DesktopWakeUp()
        {
            try
            {
                // On ajoute une référence sur le DatabaseRemote
                ComponentManager.CComponentManager.componentManager.AddReference(this as IContainerForm);
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }
        #endregion
        #region IRemoteBCommandHandler Members
        /// <summary>
        /// renvoi l'objet de control panel pour le controler via REMOTE
        /// </summary>
        /// <returns></returns>
        public RemoteBCommand GetRemoteBCommand()
        {
            try
            {
                // The RemoteB command object is returned unchanged; null is possible when it was
                // never set.
                return m_RemoteBCommandsPlaylist;
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
            return null;
        }
        #endregion
        private void m_TimerScroll_Tick(object sender, EventArgs e)
        {

            try
            {
                // The repaint runs only when one is pending, an item is stored and no mouse button
                // is held, so it never happens while the user is still dragging or scrolling.
                // Until then the timer keeps ticking and re-checks.
                if (m_NeedRepaint && m_NeedRepaintPlaylistItem != null && Control.MouseButtons == MouseButtons.None)
                {
                    m_Scrolling = false;
                    m_TimerScroll.Stop();
                    // m_manualorganizeinProgress is raised only for the duration of
                    // doRepaintClipList. After the repaint, the pending item and flag are cleared,
                    // so the next scroll must request a new repaint.
                    m_manualorganizeinProgress = true;
                    doRepaintClipList(m_NeedRepaintPlaylistItem);
                    m_manualorganizeinProgress = false;
                    m_NeedRepaintPlaylistItem = null;
                    m_NeedRepaint = false;
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }


        /// <summary>
        /// met a jour la valeur du Audio Effect parametrage local
        /// </summary>
        /// <param name="_audioEffect"></param>
        /// <returns></returns>
        private Byte ConvertToAudioFX(Byte _audioEffect)
        {
            // Any input outside 1–5, including 0, yields 1. Codes 1 and 2 pass through unchanged,
            // and 3, 4 and 5 map to 66, 65 and 67. For example, 4 returns 65.
            Byte result = 1;
            try
            {
                if (_audioEffect == 1)
                {
                    result = 1;
                }
                else if (_audioEffect == 2)
                {
                    result = 2;
                }
                else if (_audioEffect == 3)
                {
                    result = 66;
                }
                else if (_audioEffect == 4)
                {
                    result = 65;
                }
                else if (_audioEffect == 5)
                {
                    result = 67;
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
            return result;
        }

        /// <summary>
        /// met a jour la valeur du Video Effect parametrage local
        /// </summary>
        /// <param name="_videoEffect"></param>
        /// <returns></returns>
        private Byte ConvertToVideoFX(Byte _videoEffect)
        {
            // Codes 1–4 pass through, and 5, 6 and 7 map to 66, 65 and 67, the same three values
            // as audio codes 3–5. Everything else yields 1; for example, 8 returns 1.
            Byte result = 1;
            try
            {
                if (_videoEffect == 1)
                {
                    result = 1;
                }
                else if (_videoEffect == 2)
                {
                    result = 2;
                }
                else if (_videoEffect == 3)
                {
                    result = 3;
                }
                else if (_videoEffect == 4)
                {
                    result = 4;
                }
                else if (_videoEffect == 5)
                {
                    result = 66;
                }
                else if (_videoEffect == 6)
                {
                    result = 65;
                }
                else if (_videoEffect == 7)
                {
                    result = 67;
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
            return result;
        }

        /// <summary>
        /// met a jour l'etat de la video
        /// </summary>
        /// <param name="_VideoDisplayMode"></param>
        private void m_videoPanel_VideoModeChanged(RenlaNix.CIPRemoteConstants.VideoDisplayMode _VideoDisplayMode)
        {
            try
            {
                // On agit différemment si on bascule en mode preview ou non
                if (_VideoDisplayMode == RenlaNix.CIPRemoteConstants.VideoDisplayMode.Preview)
                {
                    // The flag guards the layout change, so a repeated Preview notification does
                    // not resize the panel again. Preview shrinks the lock panel to 380x88 and
                    // hides the video panel.
                    if (m_VideoDisplayIsLinkedToPlayer)
                    {
                        m_VideoDisplayIsLinkedToPlayer = false;
                        // On défini la taille du lock
                        lockPanel.Size = new Size(380, 88);
                        // On masque le video panel
                        pnlVideoDisplay.Visible = false;
                    }
                }
                else
                {
                    // Any non-Preview mode links the display to the player, grows the lock panel
                    // to 380x400 and shows the video panel, again only on an actual state change.
                    if (!m_VideoDisplayIsLinkedToPlayer)
                    {
                        m_VideoDisplayIsLinkedToPlayer = true;
                        // On défini la taille du lock
                        lockPanel.Size = new Size(380, 400);
                        // On affiche le video panel
                        pnlVideoDisplay.Visible = true;
                    }
                }
                // On défini la taille de la fenêtre 
                this.RefreshWindowSize();
                // The window size refresh and the lock-state check run after every notification,
                // even when the flag did not change.
                this.CheckLockState();
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// met a jour l'affichage de la video
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_PlaylistContextMenu_ShowHideVideoDisplay(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // On vérifie que le switch n'est pas en cours
                    if (m_controller.PlayerControler.IsVideoDisplayLinkedToView == true)
                    {
                        m_controller.PlayerControler.HideVideoPanel();
                    }
                    else // SWITCH = false
                    {
                        // Condition de masquage de la vidéo
                        if (m_controller.PlayerControler.IsLinkedToPGM == true)
                        {
                            m_controller.PlayerControler.ShowVideoPanel();
                        }
                    }
                }
                catch (Exception _Exp)
                {
                    Log.CLog.Log.AddException(this.m_LogType, _Exp);
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }
        /// <summary>
        /// ferme le menu de gestion du player si une operation de controle de playlist est en cours
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ChannelSelectionMenu_Opening(Object sender, CancelEventArgs e)
        {
            try
            {
                // The player menu is cancelled before it opens while the controller counts one or
                // more pending operations.
                if (m_controller.OperationPending>0)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception _Exp)
            {
                Log.CLog.Log.AddException(m_LogType, _Exp);
            }
        }

        /// <summary>
        /// code oublier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clipListDataGrid_CellStyleContentChanged(object sender, DataGridViewCellStyleContentChangedEventArgs e)
        {
        }
        /// <summary>
        /// libere les ressources graphiques
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The flash timer is stopped before Destroy, so no further ticks are raised while
                // the view is torn down.
                if (m_TimerOnAirFlash != null && m_TimerOnAirFlash.Enabled == true)
                    m_TimerOnAirFlash.Stop();
                Destroy();
                // Designer components are disposed only on the explicit dispose path. Exceptions
                // in this block are swallowed without logging, and base.Dispose sits outside the
                // try, so it always runs.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            catch
            {
            }
            base.Dispose(disposing);
        }
    }
}
