using System;
using System.Windows.Forms;
using RemoteManager;
using CLog = Log.CLog;
using RenlaNix;
using System.Drawing;

namespace PlaylistPanel
{
    public partial class PlaylistView : UserControl, IpdInterfaces.IContainerForm, IpdInterfaces.IResettableChildForm, IpdInterfaces.IChildForm, PlaylistControler.IPlaylistView, ShuttlePro.IShuttleProCommandHandler, RemoteManager.IRemotePCommandsHandler, IpdInterfaces.IChildDesktop, RemoteBInterface.IRemoteBCommandHandler
    {
        /// <summary>
        /// Called when the player has changed
        /// </summary>
        /// <param name="_ChannelInfo">new channel information</param>
        public void PlayerInfoChanged(PlayerControler.CChannelInfos _ChannelInfo)
        {
            try
            {
                // When the panel is no longer linked to the program channel it resets itself
                // instead of updating the title bar.
                if (m_controller.IsLinkedToPgm)
                {
                    //fill title bar
                    if (_ChannelInfo.MSListID > 0)
                    {
                        // Title updates are skipped when the host is missing or does not implement
                        // IParentForm.
                        if ((this.ParentForm != null) && (this.ParentForm is RenlaNix.IParentForm))
                            ((RenlaNix.IParentForm)this.ParentForm).SetAsGangedPanelTitleBar((Int32)_ChannelInfo.MSListPos + 1);
                    }
                    else
                    {
                        if ((this.ParentForm != null) && (this.ParentForm is RenlaNix.IParentForm))
                            ((RenlaNix.IParentForm)this.ParentForm).SetAsUngangedPanelTitleBar();
                    }
                    // Fill/key and PGM/PRV titles are set whether or not the panel is ganged,
                    // after the ganged state is chosen.
                    if ((this.ParentForm != null) && (this.ParentForm is RenlaNix.IParentForm))
                    {
                        ((RenlaNix.IParentForm)this.ParentForm).SetAsFillAndKeyPanelTitleBar((RenlaNix.CIPRemoteConstants.SyncType)_ChannelInfo.FillKeyType);
                        ((RenlaNix.IParentForm)this.ParentForm).SetAsPGMPrvPanelTitleBar((RenlaNix.CIPRemoteConstants.PgmPrvType)_ChannelInfo.PgmPrvType);
                    }
                }
                else
                {
                    this.Reinit(true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }




        /// <summary>
        /// Called to ensure that the panel is on top
        /// </summary>
        public void FocusOnPlaylistPanel()
        {
            try{
                ActivateView();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Boolean for knowning if the current playlist is playing postroll
        /// </summary>
        public void playingPostRoll(bool _isPlayingPostRoll)
        {
            try
            {
                // Call on the GUI thread
                ((Form)StaticMatrixFunction.matrix).BeginInvoke(new delegateChangeStateAsRunLog(doplayingPostRoll), new object[] { _isPlayingPostRoll });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Boolean for knowning if the current playlist is playing postroll
        /// </summary>
        public void doplayingPostRoll(bool _isPlayingPostRoll)
        {
            try
            {
                // Must run on the UI thread; callers on other threads go through playingPostRoll.
                postRollPlaying.Visible = _isPlayingPostRoll;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// allow the change of the state As Run Log For slave
        /// </summary>
        public void dosetAsRunLog(bool statusAsRunLog)
        { 
            try{
                // Green means the as-run log is engaged, gray means it is off.
                if (statusAsRunLog)
                {
                    tsslRunLog.BackColor = Color.Green;
                }
                else
                {
                    tsslRunLog.BackColor = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Used to engage or disengage As Run Log
        /// </summary>
        public void setAsRunLog(bool statusAsRunLog)
        {
            try
            {
                // Call on the GUI thread
                ((Form)StaticMatrixFunction.matrix).BeginInvoke(new delegateChangeStateAsRunLog(dosetAsRunLog), new object[] { statusAsRunLog });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
