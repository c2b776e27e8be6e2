/*
 * Declares private delegate types, a private player-state enum and one explicit interface property
 * for the PlaylistView user control, whose other members are declared in other parts of this
 * partial class. The delegates fix typed signatures for void methods taking timecodes, flags,
 * status bytes, strings, lists of menu items and playlist items. The property lets callers holding
 * a PlaylistControler.IPlaylistView reach the form that hosts the control.
 */
#region Using Directives

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Windows.Forms;
using System.Collections.Generic;

    // Core lib's
using PlayerControler;
using IpdInterfaces;
using ShuttlePro;
using RemoteManager;
using RenlaNix;

// End Core lib's
using RemoteBInterface;
using IpdDataObject;

#endregion

namespace PlaylistPanel
{
    /// <summary>
    /// This panel is the player gui and will interact with the playerControler to keep up to date
    /// </summary>
    public partial class PlaylistView : UserControl,
        IContainerForm,
        IResettableChildForm,
        IChildForm,
        PlaylistControler.IPlaylistView,
        IShuttleProCommandHandler,
        IRemotePCommandsHandler,
        IChildDesktop, IRemoteBCommandHandler
    {
        #region Delegates

        /// <summary>
        /// Takes no arguments and returns nothing; every delegate below also returns void and
        /// differs only in its parameter list.
        /// </summary>
        private delegate void DelegateVoidVoid();
        private delegate void delegateLockChanged(PlayerControler.LockType _LockType);
        private delegate void delegateSetTc(TimeCode _tc);
        private delegate void delegateChangeStateCuedState(bool _status);
        private delegate void delegateUpdateClipListItemsColor(int index, int itemPosition);
        private delegate void delegateChangeStatePostRollZone(byte _status, string _duration);
        private delegate void delegateChangeStateEndCueZone(byte _status, string _duration);
        private delegate void delegateChangeStateSkipButton(Boolean _PauseState);
        private delegate void delegateChangeStatePlayButton(Boolean _OnAirState);
        /// <summary>
        /// Pairs the pause flag with an image mode from the CIPRemoteConstants alias, so one call
        /// carries both values.
        /// </summary>
        private delegate void delegateChangeStatePauseButton(Boolean _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode);
        private delegate void delegateAddLoop(Boolean _infiniteloop, Boolean _counterLoop);
        private delegate void delegateChangeLoopButtonState(byte _loopingMode);
        private delegate void delegateSetOnlineProgressBar(Int32 _percentage);
        private delegate void delegateSetOnlineProgressBarVisible(Boolean _visible);
        private delegate void delegaterefreshAuxClip(string _clipinfo);
        private delegate void delegateChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode);
        /// <summary>
        /// Takes a whole list of ToolStripItem objects, so a batch of menu entries is passed in one
        /// call.
        /// </summary>
        private delegate void delegateAddItemToPopupChannel(List<ToolStripItem> _items);
        private delegate void delegateRepaintClipList(IpdDataObject.PlaylistItem _playlistItem);

        private delegate void delegateAddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip,int nbChildItem);
        private delegate void delegateUpdateConnectedChannel(string text);
        private delegate void delegateChangeStateAsRunLog(bool status);

        private delegate void delegateclipListNameChanged(string _newName,string _LsmID);
        #endregion

        /// <summary>
        /// Values are fixed explicitly, with None as 0, so the default of an uninitialised field is
        /// None.
        /// </summary>
        private enum PlayerState
        {
            None = 0,
            Playing = 1,
            Pause = 2,
            Cued = 3,
        }

        #region Properties

        /// <summary>
        /// Explicit implementation, so this property is reachable only through an IPlaylistView
        /// reference, not as a public member of PlaylistView.
        /// </summary>
        Form PlaylistControler.IPlaylistView.ParentForm
        {
            // this.ParentForm resolves to the inherited ContainerControl property, not this
            // explicit member, so it does not recurse; it is null while the control is not placed
            // on a form.
            get { return this.ParentForm; }
        }
        #endregion
    }
}
