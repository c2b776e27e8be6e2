/*
 * Declares the contract a Windows Forms playlist window offers, through which another object
 * pushes state into the window and reads user input back. Almost every member is a method
 * returning nothing, and the grids, the parent Form and the popup items are handed out as WinForms
 * types. Values come back only through the selection getters, dialog results, channel and licence
 * queries and a few read-only properties. The one exception is IsLinkedToShuttle, which callers
 * can also assign.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;
using LorviDor;
using PlayerControler;
using LockType = PlayerControler.LockType;

namespace PlaylistControler
{
    public interface IPlaylistView
    {
        #region EventHandler

        void LockClipListPanel(bool _LockState);

        void EnableOnAirClipList();

        void setClipListItemsColor(int _Index, int _ItemPosition);

        void ChangeStatePlayButton(bool _PlayState);

        void ChangeStatePauseButton(bool _PauseState, LsmChannelImgMode _ImgMode);

        void setTcCurtransitionBox(TimeCode _Value);

        void setTcNexttranstionBox(TimeCode _Value);

        void setTcBreakBox(TimeCode _value);

        void doCalculateGroupsTime();

        void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items);

        void resetOnAirTimes();

        void changeWindowName(string _Text);

        /// <summary>
        /// The clip list is exposed as IpdDataGridView while the on-air grid is a plain
        /// DataGridView, so only the clip list gives callers that type's extra members.
        /// </summary>
        IpdDataGridView ClipListDataGrid { get; }

        System.Windows.Forms.DataGridView OnAirDataGrid { get; }

        void ClearClipBoard();

        /// <summary>
        /// Takes row indices and returns a new list of ints, so callers should use the returned
        /// list rather than the one they passed in.
        /// </summary>
        List<int> ReorderSelectedItems(List<int> _Selectedrows);

        void ChangePasteState(bool _PasteState);

        void updateValueModeEdit(bool _EditMode);

        void CancelEditDatagrid();

        void clipListNameChanged(string _ClipListName, string _LsmID);

        void setConnectedChannel(string _Channel);

        void PlayerInfoChanged(CChannelInfos _ChannelInfo);

        void ChangeLoopButtonState(byte _LoopMode);

        void ClearLinkedClips();

        void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem);

        /// <summary>
        /// On-air rows are addressed by an unsigned element id, unlike the int index that
        /// setClipListItemsColor takes for the clip list.
        /// </summary>
        void setOnAIRItemsColor(uint _IdElem, int _ItemPosition);

        void ClearAllPopupChannel();

        /// <summary>
        /// Receives ready-built ToolStripItem objects, so menu entries are created by the caller
        /// and only attached by the view.
        /// </summary>
        void AddItemToPopupChannel(List<ToolStripItem> _Items);

        /// <summary>
        /// Returns an int rather than a bool, so the result can carry more than a yes-or-no answer
        /// about the channel.
        /// </summary>
        int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber);

        bool UnlinkchannelForSpecificTab(int _TabIndex, Control _parent);

        void DisableEffectButton();

        void EnableEffectButton();

        void ChangeStatePreviewTransitionButton(bool _PreviewState);

        void ChangeStateSkipButton(bool _SkipSate);

        void ChangeStateGotoButtons(bool _GotoSate);

        void ChangeEffectMenuStrip(bool _PGMPRV);

        /// <summary>
        /// Uses the same unsigned element id as setOnAIRItemsColor to find the row to remove.
        /// </summary>
        void RemoveOldOnAirRow(uint _ElemId);

        void resetAllClipListItemsColors();

        void setProgressBarVisible(bool _State);

        void setOnlineProgressBar(int _percentage);

        /// <summary>
        /// Durations, like the start and end timecodes below, are passed with a video format byte
        /// that the view needs to interpret them.
        /// </summary>
        void ChangeDuration(int _DurationValue, byte _VideoFormat);

        void CheckLockState();

        void LockChanged(LockType _LockType);

        void ForceRedrawLockForm();

        void OnAirChanged(bool _OnAirState);

        void EffectIsEnable(bool _EffectSate);

        void ChangeCreationDate(System.DateTime _DateTime);

        void refreshAuxClip(string _clipinfo);

        void repaintClipList(PlaylistItem _playlistItem) ;

        void PlaylistUpdated(PlaylistItem _playlistItem);

        void NewPlaylistLinked(PlaylistItem _playlistItem);

        void ChangeStartTime(TimeCode _TC, byte _videoFormat);

        void ChangeEndTime(TimeCode _TC, byte _videoFormat);

        void PlaylistDeleted();

        void ChangeImgMode(LsmChannelImgMode _ImgMode);

        #endregion

        #region  Methods

        System.Drawing.Point GetMousePosition();

        /// <summary>
        /// Returning the DialogResult lets the caller branch on the user's answer without holding
        /// the Form itself.
        /// </summary>
        System.Windows.Forms.DialogResult MessageBoxShowQuestion(string _texte, string _caption, System.Windows.Forms.MessageBoxButtons _button, System.Windows.Forms.MessageBoxIcon _Icon, System.Windows.Forms.MessageBoxDefaultButton _DefaultButton);

        System.Windows.Forms.DialogResult MessageBoxYesNo(string _texte, string _caption, MessageBoxButtons _button);

        void resetMenu(int indexColumn, bool DisplayInsertLive);

        #endregion

        #region Properties

        Form ParentForm { get; }

        /// <summary>
        /// The only property in this interface with a setter; every other property is read-only.
        /// </summary>
        bool IsLinkedToShuttle { get; set; }

        HightLightTracker m_HightLightTracker { get; }

        #endregion

        #region Methods

        bool IsActiveControl();

        void Reinit(bool _AlsoChannelName);
        
        List<int> getClipListSelectedRows();

        /// <summary>
        /// Singular counterpart of getClipListSelectedRows, returning one int index instead of a
        /// list.
        /// </summary>
        int getClipListSelectedRow();

        int getSelectedChannelID();

        ChannelInfos getSelectedChannel();

        #endregion

        #region method 'call' by the controler

        bool GetLicencePlActivate();

        int ScrollValue { get; }

        void SetAsActivePlaylistTitleBar();

        void SetAsInActivePlaylistTitleBar();

        void ResetPlaylistTransition();

        void LockClipListDataGrid(bool _status);

        /// <summary>
        /// Zones take a byte status plus a duration string, while the matching menu methods take
        /// only a bool state.
        /// </summary>
        void ChangeStateEndCueZone( byte _status, string _duration);

        void ChangeStateMenuEndCue(bool _activated);

        void ChangeStatePostRollZone(byte _status, string _duration);

        void ChangeStateMenuPostRoll(bool _activated, string _duration);

        void DisableEndCueMenu();

        void DisablePostRollMenu();

        void SetLoopMenu();

        void MaximiseMinimiseLoop(int _rowIndex);

        void FocusOnPlaylistPanel();

        void setAsRunLog(bool _stateAsRunLog);

        void playingPostRoll(bool _isPlaying);

        void WaitingIconeSatusChanged(bool _Running);

        void EnterEditModeTimeUntilTransition();

        void EnterEditModeGoToTC();

        void CheckPlaylistAtThisPosition(int _playlistItemID, int _ipdposition);

        int MachineID {  get; }

        int PlayerIndex { get; }

        /// <summary>
        /// Carries the clip identifier as IDLSMEx together with a byte naming the user's machine
        /// number.
        /// </summary>
        void ClipIDChanged(IDLSMEx  _ClipID, byte _MachineNumUser);

        void LinkedChannelChanged();

        #endregion
    }
}
