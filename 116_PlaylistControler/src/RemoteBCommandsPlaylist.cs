/*
 * Maps button presses from a remote control onto the playlist controller, and passes the player
 * controller to the base command class. Cue-in and cue-out go to the player itself unless the
 * playlist reports it is stopped or editing an in or out chain; in those three states they go to
 * the playlist controller. Most handlers swallow exceptions so a failed command does not reach the
 * remote's caller, and the navigation handlers then report false.
 */
using System;

namespace PlaylistControler
{
    public class RemoteBCommandsPlaylist : RemoteBInterface.RemoteBCommand
    {
        public RemoteBCommandsPlaylist(PlayerControler.CPlayerControler _PlayerControler, CPlaylistControler _PlaylistController) :
            base(_PlayerControler)
        {
            m_PlaylistController = _PlaylistController;
        }

        /// <summary>
        /// Recues through the playlist controller with 0 as the argument, and any exception is
        /// discarded.
        /// </summary>
        public override void Recue_Pressed()
        {
            try
            {
                m_PlaylistController.recue(0);
            }
            catch (Exception)
            {
            }
        }

        public override void GotoIn_Pressed()
        {
            try
            {
                // In any state other than stopped or editing an in or out chain the player handles
                // the cue; in those three states the playlist controller does.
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

        public override void GotoOut_Pressed()
        {
            try
            {
                // Same three-state test as GotoIn_Pressed, applied to cue-out.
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

        /// <summary>
        /// Not wrapped in a try block, so exceptions from skip reach the caller.
        /// </summary>
        public override void Skip_Pressed()
        {
            m_PlaylistController.skip();
        }

        /// <summary>
        /// Returns what GotoNextFromRemote reports and passes the browse flag and step count
        /// through unchanged; the result is false when that call throws.
        /// </summary>
        public override bool Next_Pressed(bool _BrowseActif, int _step)
        {
            bool retour = false;
            try
            {
                retour = m_PlaylistController.GotoNextFromRemote(_BrowseActif, _step);
            }
            catch (Exception)
            {
            }

            return retour;
        }

        /// <summary>
        /// Mirror of Next_Pressed that uses GotoPreviousFromRemote.
        /// </summary>
        public override bool Prev_Pressed(bool _BrowseActif, int _step)
        {
            bool retour = false;
            try
            {
                retour = m_PlaylistController.GotoPreviousFromRemote(_BrowseActif, _step);
            }
            catch (Exception)
            {
            }

            return retour;
        }

        public override void PrevTrans_Pressed()
        {
            m_PlaylistController.PreviewTransition();
        }

        public override void Return_Pressed()
        {
            m_PlaylistController.Return();
        }


        public override void In_Pressed()
        {
            m_PlaylistController.MarkIn();
        }

        public override void Out_Pressed()
        {
            m_PlaylistController.MarkOut();
        }

         /// <summary>
         /// Leaves the decision on filtering incoming commands to the playlist controller.
         /// </summary>
         public override bool PrefilterCommand()
        {
            return m_PlaylistController.PrefilterCommand();
        }

        #region Member
        private CPlaylistControler m_PlaylistController;
        #endregion

    }
}
