/*
 * Routes commands from the RemotePCommands interface to the playlist controller. Cue-in and
 * cue-out go to the player unless the playlist is stopped or editing an in or out chain. Only the
 * two cue commands swallow exceptions, and the others let them propagate to the caller.
 */
using System;

namespace PlaylistControler
{
    public class RemotePCommandsPlaylist : RemoteManager.RemotePCommands
    {
        public RemotePCommandsPlaylist(PlayerControler.CPlayerControler _PlayerControler, CPlaylistControler _PlaylistController) :
            base(_PlayerControler)
        {
            m_PlaylistController = _PlaylistController;
        }

        public override void CueInCommand()
        {
            try
            {
                // The player handles the cue in every state except stopped and the two
                // chain-editing states, where the playlist controller does.
                if ((m_PlaylistController.StatePlayer != global::PlayerControler.enumStatePlayer.eStatePlayerStoped) && (m_PlaylistController.StatePlayer != global::PlayerControler.enumStatePlayer.eStatePlayerEditingInChain) && (m_PlaylistController.StatePlayer != global::PlayerControler.enumStatePlayer.eStatePlayerEditingOutChain))
                {
                    base.PlayerControler.CueIn();
                }
                else
                {
                    m_PlaylistController.CueIn();
                }
            }
            catch (Exception)
            {
            }
        }
        public override void CueOutCommand()
        {
            try
            {
                // Same state gate as CueInCommand, applied to cue-out.
                if ((m_PlaylistController.StatePlayer != global::PlayerControler.enumStatePlayer.eStatePlayerStoped) && (m_PlaylistController.StatePlayer != global::PlayerControler.enumStatePlayer.eStatePlayerEditingInChain) && (m_PlaylistController.StatePlayer != global::PlayerControler.enumStatePlayer.eStatePlayerEditingOutChain))
                {
                    base.PlayerControler.CueOut();
                }
                else
                {
                    m_PlaylistController.CueOut();
                }
            }
            catch (Exception)
            {
            }
        }

        public override void SkipCommand()
        {
            m_PlaylistController.skip();
        }

        /// <summary>
        /// Passes false as the second argument and hands the controller's result back to the
        /// caller.
        /// </summary>
        public override bool RecueCommand()
        {
            return m_PlaylistController.recue(0, false);
        }

        /// <summary>
        /// Previous and next map to GotoPrevious and next without the browse flag or step count
        /// used by the button interface.
        /// </summary>
        public override void PreviousCommand()
        {
            m_PlaylistController.GotoPrevious();
        }

        public override void NextCommand()
        {
            m_PlaylistController.next();
        }

        public override void PreviewCommand()
        {
            m_PlaylistController.PreviewTransition();
        }

        public override bool PrefilterCommand()
        {
            return m_PlaylistController.PrefilterCommand();
        }

        #region Member
        private CPlaylistControler m_PlaylistController;
        #endregion
    }
}
