/*
 * Declares part of the PlaylistView user control: it exposes the hosting form through
 * IPlaylistView, defines a private player-state enum, and declares private delegate types whose
 * parameters match the view's update callbacks, from timecode and progress-bar values to button
 * states and lock changes.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System.Windows.Forms;
using PlaylistControler;
using IpdDataObject;
using Log;
using ChannelManager;
using MetadataII;
using MetadataUI;
using RenlaNix;
using UserManager;
using LorviDor;
using PlayerControler;
using ScreenManager;
using ErrorManager;

namespace ControlPanelUtils
{
	public partial class PlaylistView : System.Windows.Forms.UserControl, IPlaylistView, IpdInterfaces.IChildDesktop
	{
        System.Windows.Forms.Form IPlaylistView.ParentForm
        {
            get
            {
                // Resolves to the inherited Control.ParentForm rather than recursing, because an
                // explicit interface member is reachable only through the interface; the result is
                // null while the control sits on no form.
                return this.ParentForm;
            }
        }
		#region enum

		private enum PlayerState
		{
			/// <summary>
			/// Being the first member, None has value zero, so an unassigned PlayerState field
			/// reads as None.
			/// </summary>
			None,
			Playing,
			Pause,
			Cued
		};

		#endregion

		#region delegates

		private delegate void delegateCalculateGroupsTime();
		private delegate void delegateChangeEffectMenuStrip( bool _PGMPRV  );
		private delegate void delegateChangeStatePauseButton( bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode  );
		private delegate void delegateChangeStatePlayButton( bool _OnAirState	);
		private delegate void delegateChangeStateSkipButton( bool _PauseState	);
		private delegate void delegateDisableEffectButton();
		private delegate void delegateEnableEffectButton();
		private delegate void delegateLockChanged( PlayerControler.LockType _LockType );
		private delegate void delegateRefreshGrid();
		private delegate void delegateRepaintClipList( PlaylistItem _playlistItem );
		private delegate void delegateSetOnlineProgressBar( int _percentage );
		private delegate void delegateSetOnlineProgressBarVisible( bool _visible );
		private delegate void delegateSetTc( TimeCode _tc );
		private delegate void delegateSetTcNexttranstionBox( TimeCode _tc );
		/// <summary>
		/// Carries two integers, an index and an item position, instead of a PlaylistItem.
		/// </summary>
		private delegate void delegateUpdateClipListItemsColor(int index, int itemPosition);
        private delegate void delegateVoid();
		private delegate void delegateclipListNameChanged( string _newName, string _LsmID );

		#endregion
	}
}
