/*
 * Runs one playlist create, update, make-online or delete request for the web service and reports
 * its progress through GetOperationStatus. Each request method records its kind, links the
 * playlist controller to a machine or an existing playlist, subscribes to a completion event and
 * starts the work. The matching handler later stores the resulting playlist item (or, for a
 * delete, its ID) and any error message, then destroys the controller. GetOperationStatus reports
 * OnGoing until one of those results is stored. The controller's view interface is implemented
 * with members that do nothing and return null, false, -1 or None.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using Log;
using IpdDataObject;
using IPWSInterface.ErrorManagement;
using LorviDor;
using PlayerControler;
using RenlaNix;
using MetadataII;
using BinManager;

#pragma warning disable 0067

namespace IPWS
{
    /// <summary>
    /// Passes itself to CPlaylistControler as the view, so the controller's calls back into the
    /// view reach the empty members at the end of this class.
    /// </summary>
    public class PlaylistOperation : Operation , PlaylistControler.IPlaylistView
    {
        /// <summary>
        /// Records which request this instance is running. Only CreateOfflinePL changes behaviour,
        /// in m_Controller_eNewPlaylistLinked; the other values are stored but not read.
        /// </summary>
        private enum ePlOperationType
        {
            None            = 0,
            CreateOnlinePL  = 1,
            CreateOfflinePL = 2,
            UpdatePL        = 3,
            MakeOnline      = 4,
            DeletePL        = 5
        }

        #region Fields
        /// <summary>
        /// Int32.MinValue means no delete has completed. Only m_Controller_ePlaylistDeleted sets
        /// this field.
        /// </summary>
        private int                     m_PlaylistItemID = Int32.MinValue;
        /// <summary>
        /// Clone of the item delivered by a create, update or make-online handler. It stays null
        /// while the operation is pending.
        /// </summary>
        private PlaylistItem            m_PlaylistItem = null;
        private ePlOperationType        m_PlOperationType = ePlOperationType.None;
        /// <summary>
        /// Created in the constructor and destroyed by the first completion handler or by Dispose.
        /// Once it is null, every request method returns false, so an instance serves a single
        /// request.
        /// </summary>
        private PlaylistControler.CPlaylistControler     m_Controller = null;
        /// <summary>
        /// Set only by the make-online failure handler. A non-empty value turns a finished status
        /// into Failed.
        /// </summary>
        private string                  m_ErrorMessage = String.Empty;
        #endregion

        #region Properties

        public PlaylistItem PlaylistItem
        {
            get { return m_PlaylistItem; }
        }

        public int PlaylistItemID
        {
            get { return m_PlaylistItemID; }
        }

        #endregion

        #region Constructor
        public PlaylistOperation(uint _Machine)
        {
            m_Machine = _Machine;
            m_Type = OperationManagement.eOperationType.Playlist;
            m_Controller = new PlaylistControler.CPlaylistControler(this);
        }
        #endregion

        /// <summary>
        /// The status depends on which result field is set: a stored item is checked first, then a
        /// deleted ID, and with neither the status is OnGoing. Example: a delete completes with
        /// item 42, leaving m_PlaylistItem null and m_PlaylistItemID 42. ElementID then comes from
        /// PlaylistItem.GetGuidByID(42) and the status is Completed.
        /// </summary>
        public override wsOperationManagement_V01 GetOperationStatus()
        {
            wsOperationManagement_V01 l_OperationStatus = new wsOperationManagement_V01();

            try
            {
                l_OperationStatus.ID = this.OperationGuid;
                if (m_PlaylistItem != null)
                {
                    // The stored item is reloaded from the database on every poll before its Guid
                    // is read.
                    m_PlaylistItem.LoadFromDB(false);
                    l_OperationStatus.ElementID = m_PlaylistItem.Guid.Value;
                    if (m_ErrorMessage != String.Empty)
                    {
                        l_OperationStatus.Description = m_ErrorMessage;
                        l_OperationStatus.ErrorType = wsErrorType_V01.Error;
                        l_OperationStatus.OperationStatus = wsOperationStatus_V01.Failed;
                    }
                    else
                    {
                        l_OperationStatus.OperationStatus = wsOperationStatus_V01.Completed;
                    }
                }
                else if (m_PlaylistItemID != Int32.MinValue)
                {
                    l_OperationStatus.ElementID = PlaylistItem.GetGuidByID(m_PlaylistItemID);
                    if (m_ErrorMessage != String.Empty)
                    {
                        l_OperationStatus.Description = m_ErrorMessage;
                        l_OperationStatus.ErrorType = wsErrorType_V01.Error;
                        l_OperationStatus.OperationStatus = wsOperationStatus_V01.Failed;
                    }
                    else
                    {
                        l_OperationStatus.OperationStatus = wsOperationStatus_V01.Completed;
                    }
                }
                else
                {
                    l_OperationStatus.OperationStatus = wsOperationStatus_V01.OnGoing;
                }


            }
            catch (Exception e)
            {
                // If an exception is logged, the partly filled status is still returned.
                CLog.Log.AddException(m_LogType,e);
            }

            return l_OperationStatus;
        }

        /// <summary>
        /// A positive LSM serial number creates an online playlist on that machine. Zero or a
        /// negative number creates an offline playlist, with -1 passed for both LSM numbers. The
        /// method returns false, with _NewPLItemID left at -1, when the controller is gone, linking
        /// fails or an exception is logged; otherwise it returns the controller's result.
        /// </summary>
        public bool CreateNewPlaylist(string _Name, int _LsmSerialNum, int _LsmPlaylistNum, string _TapeID, string _VarID, int _KW1, int _KW2, int _KW3, int _KW4, int _KW5, MetadataController _MetadataController, out int _NewPLItemID)
        {
            bool l_Return = false;
            _NewPLItemID = -1;

            try
            {
                if (m_Controller != null)
                {
                    // Subscribed before either branch runs. The handler acts only for offline
                    // creation; an online creation gets its result from the make-online handlers
                    // subscribed below.
                    m_Controller.eNewPlaylistLinked += new PlaylistControler.CPlaylistControler.NewPlaylistLinkedEventHandler(m_Controller_eNewPlaylistLinked);
                    if (_LsmSerialNum > 0)
                    {
                        this.m_PlOperationType = ePlOperationType.CreateOnlinePL;
                        // Links to the normal channel of the given machine. If this does not
                        // return OK, nothing is created and the method returns false, but the
                        // eNewPlaylistLinked subscription stays in place.
                        if (m_Controller.LinkToPGM(Convert.ToUInt32(_LsmSerialNum), (byte)CIPRemoteConstants.ChannelType.Normal, false) == TorvoLinReturnCode.General.Default.OK)
                        {
                            m_Controller.eMakeOnlineDone += new PlaylistControler.CPlaylistControler.MakeOnlineDoneEventHandler(m_Controller_eMakeOnlineDone);
                            m_Controller.eMakeOnlineFailed += new PlaylistControler.CPlaylistControler.MakeOnlineFailedEventHandler(m_Controller_eMakeOnlineFailed);
                            l_Return = m_Controller.CreateNewPlaylistForAPI(_Name, _LsmSerialNum, _LsmPlaylistNum, _TapeID, _VarID, _KW1, _KW2, _KW3, _KW4, _KW5, _MetadataController, ref _NewPLItemID);
                        }
                    }
                    else
                    {
                        this.m_PlOperationType = ePlOperationType.CreateOfflinePL;
                        l_Return = m_Controller.CreateNewPlaylistForAPI(_Name, -1, -1, _TapeID, _VarID, _KW1, _KW2, _KW3, _KW4, _KW5, _MetadataController, ref _NewPLItemID);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }
            return l_Return;
        }

        /// <summary>
        /// Returns true as soon as the update is issued on a playlist found by its Guid. The
        /// controller's own return value is ignored, and the outcome arrives later through
        /// m_Controller_ePlaylistUpdated.
        /// </summary>
        public bool UpdatePlaylist(Guid _PlaylistItemID, string _Name, string _TapeID, string _VarID, int _KW1, int _KW2, int _KW3, int _KW4, int _KW5, MetadataController _MetadataController)
        {
            bool l_Return = false;
            PlaylistItem l_PlItem = null;

            try
            {
                if (m_Controller != null)
                {
                    m_PlOperationType = ePlOperationType.UpdatePL;
                    l_PlItem = new PlaylistItem();
                    // An unknown Guid makes the method return false without linking or
                    // subscribing.
                    if (l_PlItem.LoadFromGuid(_PlaylistItemID))
                    {
                
                        // Links by the playlist's numeric ID before subscribing and issuing the
                        // update.
                        m_Controller.LinkToPlaylist((int)l_PlItem.ID.Value);
                        m_Controller.ePlaylistUpdated += new PlaylistControler.CPlaylistControler.PlaylistUpdatedEventHandler(m_Controller_ePlaylistUpdated);
                        // The fill/key type, UMID and bin list are read from the stored playlist
                        // and passed back, so only the name, tape ID, variant ID, keywords and
                        // metadata come from the caller.
                        m_Controller.UpdatePlaylist(PlaylistControler.CPlaylistControler.FillKeyNameType.FillNameFromKeyNameID, 
                                                    _Name, 
                                                    _KW1, 
                                                    _KW2, 
                                                    _KW3, 
                                                    _KW4, 
                                                    _KW5,
                                                    _MetadataController,
                                                    (CIPRemoteConstants.FillAndKeyType)l_PlItem.Playlist.FillKeyType.Value,
                                                    false,
                                                    _TapeID, 
                                                    new int[] {}, 
                                                    l_PlItem.UmID.Value,
                                                    _VarID,
                                                    BinManager.BinManager.Instance.GetBins(l_PlItem.ID.Value, CIPRemoteConstants.BinElemType.PLC).ToArray());
                        l_Return = true;

                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }

            return l_Return;
        }

        /// <summary>
        /// Unlike update and delete, this method returns MakeOnlineTobeDone's own result.
        /// Completion or failure is then reported through the two make-online handlers.
        /// </summary>
        public bool MakeOnline(Guid _PlaylistItemID, int _LsmSerialNum, int _LsmPlaylistNum)
        {
            bool l_Return = false;
            PlaylistItem l_PlItem = null;

            try
            {
                if (m_Controller != null)
                {
                    m_PlOperationType = ePlOperationType.MakeOnline;
                    l_PlItem = new PlaylistItem();
                    if (l_PlItem.LoadFromGuid(_PlaylistItemID))
                    {
                
                        m_Controller.LinkToPlaylist((int)l_PlItem.ID.Value);
                        m_Controller.eMakeOnlineDone += new PlaylistControler.CPlaylistControler.MakeOnlineDoneEventHandler(m_Controller_eMakeOnlineDone);
                        m_Controller.eMakeOnlineFailed += new PlaylistControler.CPlaylistControler.MakeOnlineFailedEventHandler(m_Controller_eMakeOnlineFailed);
                        l_Return = m_Controller.MakeOnlineTobeDone(_LsmSerialNum, _LsmPlaylistNum);

                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }

            return l_Return;
        }

        /// <summary>
        /// The Guid is resolved twice: LoadFromGuid supplies the ID used to link the controller,
        /// and PlaylistItem.GetIDByGuid supplies the ID passed to DeletePlaylist. Returns true once
        /// the delete has been issued.
        /// </summary>
        public bool DeletePlaylist(Guid _PlaylistItemID)
        {
            bool l_Return = false;
            PlaylistItem l_PlItem = null;

            try
            {
                if (m_Controller != null)
                {
                    m_PlOperationType = ePlOperationType.DeletePL;
                    l_PlItem = new PlaylistItem();
                    if (l_PlItem.LoadFromGuid(_PlaylistItemID))
                    {
                        m_Controller.LinkToPlaylist((int)l_PlItem.ID.Value);
                        m_Controller.ePlaylistDeleted += new PlaylistControler.CPlaylistControler.PlaylistDeletedEventHandler(m_Controller_ePlaylistDeleted);
                        m_Controller.DeletePlaylist(PlaylistItem.GetIDByGuid(_PlaylistItemID));
                        l_Return = true;

                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }

            return l_Return;
        }

        #region Events
        /// <summary>
        /// Acts only for offline creation. It stores a clone of the new item, which makes the next
        /// status poll report Completed, and then destroys the controller.
        /// </summary>
        private void m_Controller_eNewPlaylistLinked(PlaylistControler.CPlaylistControler _Sender, PlaylistItem _PlaylistItem)
        {
            try
            {
                if (m_PlOperationType == ePlOperationType.CreateOfflinePL)
                {
                    m_PlaylistItem = (PlaylistItem)_PlaylistItem.Clone();
                    if (m_Controller != null)
                    {
                        m_Controller.Destroy();
                        m_Controller = null;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);   
            }
        }

        /// <summary>
        /// Both make-online subscriptions are removed before the controller is destroyed. The
        /// stored error message makes the next poll report Failed with that description, while
        /// ElementID still comes from the cloned item.
        /// </summary>
        private void m_Controller_eMakeOnlineFailed(PlaylistControler.CPlaylistControler _Sender, PlaylistItem _PlaylistItem, string _ErrorMessage)
        {
            try
            {

                m_Controller.eMakeOnlineDone -= new PlaylistControler.CPlaylistControler.MakeOnlineDoneEventHandler(m_Controller_eMakeOnlineDone);
                m_Controller.eMakeOnlineFailed -= new PlaylistControler.CPlaylistControler.MakeOnlineFailedEventHandler(m_Controller_eMakeOnlineFailed);

                m_PlaylistItem = (PlaylistItem)_PlaylistItem.Clone();
                m_ErrorMessage = _ErrorMessage;
                if (m_Controller != null)
                {
                    m_Controller.Destroy();
                    m_Controller = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }

        }

        /// <summary>
        /// Same teardown as the failure handler but without an error message, so the status becomes
        /// Completed. _OldPlaylistID is not used.
        /// </summary>
        private void m_Controller_eMakeOnlineDone(PlaylistControler.CPlaylistControler _Sender, PlaylistItem _PlaylistItem, int _OldPlaylistID)
        {
            try
            {
                m_Controller.eMakeOnlineDone -= new PlaylistControler.CPlaylistControler.MakeOnlineDoneEventHandler(m_Controller_eMakeOnlineDone);
                m_Controller.eMakeOnlineFailed -= new PlaylistControler.CPlaylistControler.MakeOnlineFailedEventHandler(m_Controller_eMakeOnlineFailed);

                m_PlaylistItem = (PlaylistItem)_PlaylistItem.Clone();
                if (m_Controller != null)
                {
                    m_Controller.Destroy();
                    m_Controller = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }
        }

        /// <summary>
        /// Stores a clone of the updated item, so the next poll reports Completed with that item's
        /// Guid.
        /// </summary>
        private void m_Controller_ePlaylistUpdated(PlaylistControler.CPlaylistControler _Sender, PlaylistItem _PlaylistItem)
        {
            try
            {
                m_Controller.ePlaylistUpdated -= new PlaylistControler.CPlaylistControler.PlaylistUpdatedEventHandler(m_Controller_ePlaylistUpdated);
                m_PlaylistItem = (PlaylistItem)_PlaylistItem.Clone();
                if (m_Controller != null)
                {
                    m_Controller.Destroy();
                    m_Controller = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }

        }

        /// <summary>
        /// The handler receives only a numeric ID. GetOperationStatus converts it back to a Guid.
        /// </summary>
        private void m_Controller_ePlaylistDeleted(PlaylistControler.CPlaylistControler _Sender, int _PlaylistItemID)
        {
            try
            {
                m_Controller.ePlaylistDeleted -= new PlaylistControler.CPlaylistControler.PlaylistDeletedEventHandler(m_Controller_ePlaylistDeleted);
                m_PlaylistItemID = _PlaylistItemID;
                if (m_Controller != null)
                {
                    m_Controller.Destroy();
                    m_Controller = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }

        }
        #endregion


        /// <summary>
        /// Destroys the controller only if no completion handler has already done so; a second call
        /// finds it null and does nothing.
        /// </summary>
        public override void Dispose()
        {
            if (m_Controller != null)
            {
                m_Controller.Destroy();
                m_Controller = null;
            }
        }

        #region IPlaylistView Members

        /// <summary>
        /// None of the view members below does any work, so controller calls into the view have no
        /// visible effect.
        /// </summary>
        public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem)
        {
            
        }



        public void AddItemToPopupChannel(List<System.Windows.Forms.ToolStripItem> _Items)
        {
            
        }

        public void CancelEditDatagrid()
        {
            
        }

        public void ChangeCreationDate(DateTime _DateTime)
        {
            
        }

        public void ChangeDuration(int _DurationValue, byte _VideoFormat)
        {
            
        }

        public void ChangeEffectMenuStrip(bool _PGMPRV)
        {
            
        }

        public void ChangeEndTime(TimeCode _TC, byte _videoFormat)
        {
            
        }

        public void ChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            
        }

        public void ChangeLoopButtonState(byte _LoopMode)
        {
            
        }

        public void ChangePasteState(bool _PasteState)
        {
            
        }

        public void ChangeStartTime(TimeCode _TC, byte _videoFormat)
        {
            
        }

        public void ChangeStateEndCueZone(byte _status, string _duration)
        {
            
        }

        public void ChangeStateGotoButtons(bool _GotoSate)
        {
            
        }

        public void ChangeStateMenuEndCue(bool _activated)
        {
            
        }

        public void ChangeStateMenuPostRoll(bool _activated, string _duration)
        {
            
        }

        public void ChangeStatePauseButton(bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            
        }

        public void ChangeStatePlayButton(bool _PlayState)
        {
            
        }

        public void ChangeStatePostRollZone(byte _status, string _duration)
        {
            
        }

        public void ChangeStatePreviewTransitionButton(bool _PreviewState)
        {
            
        }

        public void ChangeStateSkipButton(bool _SkipSate)
        {
            
        }

        public void CheckLockState()
        {
            
        }

        public void ClearAllPopupChannel()
        {
            
        }

        public void ClearClipBoard()
        {
            
        }

        public void ClearLinkedClips()
        {
            
        }

        public LorviDor.IpdDataGridView ClipListDataGrid
        {
            get { return null; }
        }

        public void DisableEffectButton()
        {
            
        }

        public void DisableEndCueMenu()
        {
            
        }

        public void DisablePostRollMenu()
        {
            
        }

        public void EffectIsEnable(bool _EffectSate)
        {
            
        }

        public void EnableEffectButton()
        {
            
        }

        public void EnableOnAirClipList()
        {
            
        }

        public void EnterEditModeGoToTC()
        {
            
        }

        public void EnterEditModeTimeUntilTransition()
        {
            
        }

        public void FocusOnPlaylistPanel()
        {
            
        }

        public void ForceRedrawLockForm()
        {
            
        }

        /// <summary>
        /// Returns false to every caller.
        /// </summary>
        public bool GetLicencePlActivate()
        {
            return false;   
        }

        public System.Drawing.Point GetMousePosition()
        {
            return new System.Drawing.Point();
            
        }

        public bool IsActiveControl()
        {
            return false;    
        }

        /// <summary>
        /// The setter discards its value, and the getter always returns false.
        /// </summary>
        public bool IsLinkedToShuttle
        {
            get { return false; }
            set { }
        }

        public void LockChanged(LockType _LockType)
        {
            
        }

        public void LockClipListDataGrid(bool _status)
        {
            
        }

        public void LockClipListPanel(bool _LockState)
        {
            
        }

        /// <summary>
        /// Returns -1 as the view's machine ID; the machine number given to the constructor is kept
        /// in m_Machine.
        /// </summary>
        public int MachineID
        {
            get { return -1; }
        }

        public void MaximiseMinimiseLoop(int _rowIndex)
        {
            
        }

        public System.Windows.Forms.DialogResult MessageBoxShowQuestion(string _texte, string _caption, System.Windows.Forms.MessageBoxButtons _button, System.Windows.Forms.MessageBoxIcon _Icon, System.Windows.Forms.MessageBoxDefaultButton _DefaultButton)
        {
            // Returns None rather than any button result, so the controller never receives a Yes
            // or OK from this view.
            return System.Windows.Forms.DialogResult.None;
            
        }

        public System.Windows.Forms.DialogResult MessageBoxYesNo(string _texte, string _caption, System.Windows.Forms.MessageBoxButtons _button)
        {
            return System.Windows.Forms.DialogResult.None;    
        }

        public void OnAirChanged(bool _OnAirState)
        {
            
        }

        public System.Windows.Forms.DataGridView OnAirDataGrid
        {
            get { return null; }
        }

        public System.Windows.Forms.Form ParentForm
        {
            get { return null; }
        }

        public int PlayerIndex
        {
            get { return -1; }
        }

        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            
        }

        public void PlaylistDeleted()
        {
            
        }

        public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items)
        {
            
        }

        public void Reinit(bool _AlsoChannelName)
        {
            
        }

        public void RemoveOldOnAirRow(uint _ElemId)
        {
            
        }

        public List<int> ReorderSelectedItems(List<int> _Selectedrows)
        {
            return null;
            
        }

        public void ResetPlaylistTransition()
        {
            
        }

        public int ScrollValue
        {
            get { return -1; }
        }

        public void SetAsActivePlaylistTitleBar()
        {
            
        }

        public void SetAsInActivePlaylistTitleBar()
        {
            
        }

        public void SetLoopMenu()
        {
            
        }

        public bool UnlinkchannelForSpecificTab(int _TabIndex, System.Windows.Forms.Control _parent)
        {
            return false;
            
        }

        /// <summary>
        /// Returns -1 for every channel check.
        /// </summary>
        public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber)
        {
            return -1;
            
        }

        public void WaitingIconeSatusChanged(bool _Running)
        {
            
        }

        public void changeWindowName(string _Text)
        {
            
        }

        public void clipListNameChanged(string _ClipListName, string _LsmID)
        {
            
        }

        public void doCalculateGroupsTime()
        {
            
        }

        /// <summary>
        /// Returns -1 as the selected row; the list getters below return null.
        /// </summary>
        public int getClipListSelectedRow()
        {
            return -1;
            
        }

        public List<int> getClipListSelectedRows()
        {
            return null;   
        }

        public PlaylistControler.ChannelInfos getSelectedChannel()
        {
            return null;   
        }

        public int getSelectedChannelID()
        {
            return -1;
            
        }

        public HightLightTracker m_HightLightTracker
        {
            get { return null; }
        }

        public void playingPostRoll(bool _isPlaying)
        {
            
        }

        public void refreshAuxClip(string _clipinfo)
        {
            
        }

        public void repaintClipList(PlaylistItem _playlistItem)
        {
            
        }

        public void resetAllClipListItemsColors()
        {
            
        }

        public void resetMenu(int indexColumn, bool DisplayInsertLive)
        {
            
        }

        public void resetOnAirTimes()
        {
            
        }

        public void setAsRunLog(bool _stateAsRunLog)
        {
            
        }

        public void setClipListItemsColor(int _Index, int _ItemPosition)
        {
            
        }

        public void setConnectedChannel(string _Channel)
        {
            
        }

        public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition)
        {
            
        }

        public void setOnlineProgressBar(int _percentage)
        {
            
        }

        public void setProgressBarVisible(bool _State)
        {
            
        }

        public void setTcBreakBox(TimeCode _value)
        {
            
        }

        public void setTcCurtransitionBox(TimeCode _Value)
        {
            
        }

        public void setTcNexttranstionBox(TimeCode _Value)
        {
            
        }

        public void updateValueModeEdit(bool _EditMode)
        {
            
        }

        #endregion
    }
}
