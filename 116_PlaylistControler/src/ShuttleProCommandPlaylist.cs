/*
 * Maps ShuttlePro button events onto playlist controller actions and leaves other events to the
 * ShuttleProCommand base, which is built on the player controller. Buttons 10 and 11 mark in and
 * out points, Shift with them clears those points, and Ctrl with them cues to them. Buttons 2 and
 * 3 step to the previous and next element.
 */
using System;


using ShuttlePro;
using PlayerControler;

namespace PlaylistControler
{
    public class ShuttleProCommandPlaylist : ShuttleProCommand
    {

        CPlaylistControler m_PlaylistController;

        public ShuttleProCommandPlaylist(CPlayerControler _PlayerControler, CPlaylistControler _PlaylistController):base((CPlayerControler)_PlayerControler)
        {
            m_PlaylistController = _PlaylistController;
        }

        public override void EVENT_BUTTON_10_Pressed()
        {
            m_PlaylistController.MarkIn();
        }

        public override void EVENT_BUTTON_11_Pressed()
        {
            m_PlaylistController.MarkOut();
        }

        public override void EVENT_BUTTON_2_Pressed()
        {
            m_PlaylistController.GotoPrevious();
        }

        public override void EVENT_BUTTON_3_Pressed()
        {
            m_PlaylistController.GotoNext(Int32.MaxValue);
        }

        public override void EVENT_SHIFT_BUTTON_10_Pressed()
        {
            m_PlaylistController.ClearIn();
        }

        public override void EVENT_SHIFT_BUTTON_11_Pressed()
        {
            m_PlaylistController.ClearOut();
        }

        public override void EVENT_CTRL_BUTTON_10_Pressed()
        {
            m_PlaylistController.CueIn();
        }

        public override void EVENT_CTRL_BUTTON_11_Pressed()
        {
            m_PlaylistController.CueOut();
        }

        /// <summary>
        /// The playlist controller decides the prefilter result in place of the base
        /// implementation.
        /// </summary>
        public override bool PrefilterCommand()
        {
            return m_PlaylistController.PrefilterCommand();
        }
    }
}
