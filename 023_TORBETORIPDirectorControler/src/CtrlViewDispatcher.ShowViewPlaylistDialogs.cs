using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.Controler.CtrlPlaylist;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;

namespace TORBETOR.IPDirector.Controler
{
    #region CtrlViewDispatcher
    /// <summary>
    /// Controler in charge of the View Associated to the view dispatcher call
    /// </summary>
    internal partial class CtrlViewDispatcher:IDisposable
    {
        #region methods

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Creates the load dialog, shows it, and returns its controller. The result is null only
        /// when the factory throws. Any exception is logged and swallowed, so callers must test for
        /// null rather than catch.
        /// </summary>
        internal ICtrlLoadPL ShowViewPlaylistLoadPL(Guid _windowOwner, string _creator)
        {
            ICtrlLoadPL loadPL = null;
            try
            {
                IViewLoadPL viewLoadPL = ViewFactoryPublic.Instance.CreateViewPlaylistIViewLoadPL(_creator);
                loadPL = viewLoadPL.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewLoadPL, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // When the show call throws, this still returns the controller that was already
            // obtained. Callers cannot tell a failed show from a normal close.
            return loadPL;
        }

        /// <summary>
        /// The duration, freeze mode, insert mode and link type go straight to the factory. Nothing
        /// is assigned on the controller afterwards.
        /// </summary>
        internal ICtrlMacroCmdfreeze ShowViewPlaylistMacroCmdfreeze(Guid _windowOwner, string _creator, uint _duration, CIPRemoteConstants.ElemFreezeMode _freezeType, CIPRemoteConstants.InsertMode _insertMode, CIPRemoteConstants.MacroCommandeLinkType _linkTo)
        {
            ICtrlMacroCmdfreeze macroCmdfreeze = null;
            try
            {
                IViewMacroCmdfreeze viewMacroCmdfreeze = ViewFactoryPublic.Instance.CreateViewPlaylistIViewMacroCmdfreeze(_creator,_duration,_freezeType,_insertMode,_linkTo);
                macroCmdfreeze = viewMacroCmdfreeze.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewMacroCmdfreeze, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return macroCmdfreeze;
        }

        internal ICtrlMakeOnlineDialog ShowViewPlaylistMakeOnlineDialog(Guid _windowOwner, string _creator)
        {
            ICtrlMakeOnlineDialog ctrlMakeOnlineDialog = null;
            try
            {
                IViewMakeOnlineDialog viewMakeOnline = ViewFactoryPublic.Instance.CreateViewPlaylistIViewMakeOnlineDialog(_creator);
                ctrlMakeOnlineDialog = viewMakeOnline.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewMakeOnline, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ctrlMakeOnlineDialog;
        }

        /// <summary>
        /// Sets FileOnline before the dialog is shown, so the view reads the caller's value from
        /// the start.
        /// </summary>
        internal ICtrlMakeOnlineFileRestore ShowViewPlaylistMakeOnlineFileRestore(Guid _windowOwner, string _creator, bool _fileOnline)
        {
            ICtrlMakeOnlineFileRestore fileRestore = null;
            try
            {
                IViewMakeOnlineFileRestore viewFileRestore = ViewFactoryPublic.Instance.CreateViewPlaylistIViewMakeOnlineFileRestore(_creator);
                fileRestore = viewFileRestore.ControllerTyped;

                // init
                // init all the elements that need to be initialized
                fileRestore.FileOnline = _fileOnline;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewFileRestore, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return fileRestore;
        }

        /// <summary>
        /// The caller decides whether the link choice is offered through _displayLinkedType, which
        /// is stored as AllowLinkTo. LinkTo and LinkToExcept are still assigned when that flag is
        /// false.
        /// </summary>
        internal ICtrlMute ShowViewPlaylistMute(Guid _windowOwner, string _creator, string _audioDuration, CIPRemoteConstants.MacroCommandeLinkType _linkTo, bool _displayLinkedType, string _linkToExcept)
        {
            ICtrlMute mute = null;
            try
            {
                IViewMute viewMute = ViewFactoryPublic.Instance.CreateViewPlaylistIViewMute(_creator);
                mute = viewMute.ControllerTyped;

                // init
                // init all the elements that need to be initialized
                mute.AudioDuration = _audioDuration;
                mute.LinkTo = _linkTo;
                mute.LinkToExcept = _linkToExcept;
                mute.AllowLinkTo = _displayLinkedType;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewMute, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return mute;
        }

        /// <summary>
        /// _nbAudio is a short and is passed through unchecked. Zero or negative values reach the
        /// controller as they are.
        /// </summary>
        internal ICtrlNbAudioOutput ShowViewPlaylistNbAudioOutput(Guid _windowOwner, string _creator, short _nbAudio)
        {
            ICtrlNbAudioOutput nbAudioOutput = null;
            try
            {
                IViewNbAudioOutput viewNbAudioOutput = ViewFactoryPublic.Instance.CreateViewPlaylistIViewNbAudioOutput(_creator);
                nbAudioOutput = viewNbAudioOutput.ControllerTyped;

                // init
                // init all the elements that need to be initialized
                nbAudioOutput.NbOutput = _nbAudio;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewNbAudioOutput, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return nbAudioOutput;
        }

        internal ICtrlNestedLoop ShowViewPlaylistNestedLoop(Guid _windowOwner, string _creator)
        {
            ICtrlNestedLoop nestedLoop = null;
            try
            {
                IViewNestedLoop viewNestedLoop = ViewFactoryPublic.Instance.CreateViewPlaylistIViewNestedLoop(_creator);
                nestedLoop = viewNestedLoop.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewNestedLoop, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return nestedLoop;
        }

        /// <summary>
        /// Convenience overload that only supplies a playlist name. The bin list is null, the
        /// published group ids are empty, and edit-rec is false.
        /// </summary>
        internal ICtrlNewPlaylist ShowViewPlaylistNewPlaylist(Guid _windowOwner, string _creator, DelegateCreatePlaylistApplied _Callback, string _plName, ICtrlLogicPlayerSF _playerSF = null, bool _initStateMachine = false)
        {
            // fake bin list
            ICtrlObservableCollection<ICtrlBin> binList = null;
            // A fresh empty collection on each call, so two dialogs never share one group id list.
            ObservableCollection<int> puclishedGroupIds = new ObservableCollection<int>();
            // Passes string.Empty for the remaining text arguments and false for the flag that
            // follows them.
            return ShowViewPlaylistNewPlaylist(_windowOwner, _creator, _Callback, false, _plName, string.Empty, puclishedGroupIds, binList, string.Empty, false, _playerSF, _initStateMachine);
        }

        /// <summary>
        /// Same as the named overload, but the playlist name is string.Empty.
        /// </summary>
        internal ICtrlNewPlaylist ShowViewPlaylistNewPlaylist(Guid _windowOwner, string _creator, DelegateCreatePlaylistApplied _Callback, ICtrlLogicPlayerSF _playerSF = null, bool _initStateMachine = false)
        {
            // fake bin list
            ICtrlObservableCollection<ICtrlBin> binList = null;
            ObservableCollection<int> puclishedGroupIds = new ObservableCollection<int>();
            return ShowViewPlaylistNewPlaylist(_windowOwner, _creator, _Callback, false, string.Empty, string.Empty, puclishedGroupIds, binList, string.Empty, false, _playerSF, _initStateMachine);
        }

        /// <summary>
        /// Only edit-rec is chosen by the caller. Every other value is the same as in the overload
        /// without a name.
        /// </summary>
        internal ICtrlNewPlaylist ShowViewPlaylistNewPlaylist(Guid _windowOwner, string _creator, DelegateCreatePlaylistApplied _Callback, bool _editRec, ICtrlLogicPlayerSF _playerSF = null, bool _initStateMachine = false)
        {
            // fake bin list
            ICtrlObservableCollection<ICtrlBin> binList = null;
            ObservableCollection<int> puclishedGroupIds = new ObservableCollection<int>();
            return ShowViewPlaylistNewPlaylist(_windowOwner, _creator, _Callback, _editRec, string.Empty, string.Empty, puclishedGroupIds, binList, string.Empty, false, _playerSF, _initStateMachine);
        }

        /// <summary>
        /// Opens the new playlist dialog for an existing playlist item. Both _pl and _pl.Playlist
        /// must be non-null. When either is null, the read at the Profile line throws. The catch
        /// then returns a controller whose Playlist is already set, but whose Profile, TapeID and
        /// callback are unset and on which Init never ran.
        /// </summary>
        internal ICtrlNewPlaylist ShowViewPlaylistNewPlaylist(Guid _windowOwner, string _creator, ICtrlIpdBasedPlaylistItem _pl, ICtrlObservableCollection<ICtrlBin> _bins, ObservableCollection<int> _publishedGroupIds, bool _setAsDefault, DelegateCreatePlaylistApplied _Callback, ICtrlLogicPlayerSF _playerSF = null, bool _SetEditRec = false)
        {
            ICtrlNewPlaylist newPlaylistCtrl = null;
            try
            {
                IViewNewPlaylist viewNewPlaylist = ViewFactoryPublic.Instance.CreateViewPlaylistIViewNewPlaylist(_creator);
                newPlaylistCtrl = viewNewPlaylist.ControllerTyped;

                // init
                newPlaylistCtrl.Create = false;
                // Create is fixed to false here. This overload works on the given item, whatever
                // _SetEditRec says.
                newPlaylistCtrl.EditRecPl = _SetEditRec;
                newPlaylistCtrl.Playlist = _pl;
                newPlaylistCtrl.Bins = _bins;
                newPlaylistCtrl.PublishedGroupIds = _publishedGroupIds;
                newPlaylistCtrl.Profile = _pl.Playlist.Profile;
                newPlaylistCtrl.SetAsDefault = _setAsDefault;
                newPlaylistCtrl.TapeID = _pl.Playlist.TapeID;
                // Records the owner window guid on the controller, so the dialog knows which
                // playlist panel opened it.
                newPlaylistCtrl.PlaylistPanelGuid = _windowOwner;
                newPlaylistCtrl.CallBackApply = _Callback;
                newPlaylistCtrl.CtrlPlayerSF = _playerSF;
                // Init runs after every property above is assigned. Moving an assignment below it
                // means Init runs without that value.
                newPlaylistCtrl.Init();

                // Runs when the dialog module is created. It registers the module with the input
                // dispatcher and links the keyword panel to the dialog's parent window for keyword
                // and activation exchange. It uses ParentWindowGuid, read when the callback runs,
                // not a value captured earlier.
                ModuleCreatedDelegate callBackCreated = (IGfxWPFModule _module) =>
                {
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(viewNewPlaylist.ParentWindowGuid, newPlaylistCtrl.CtrlKeywordPanel);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(viewNewPlaylist.ParentWindowGuid, newPlaylistCtrl.CtrlKeywordPanel);
                };

                // Only the module is unregistered on close. The two keyword panel exchanges
                // registered on creation are not undone here.
                ModuleClosedDelegate callBackClosed = (IGfxWPFModule _module) =>
                {
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
                };

                // Unlike the other dialogs, the second argument is false, and both the created and
                // closed callbacks are supplied.
                ShowDialogUserControl(_windowOwner, false, viewNewPlaylist, false, "", null, callBackCreated, callBackClosed, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return newPlaylistCtrl;
        }

        /// <summary>
        /// The current column list and the default one are handed over as the same collection
        /// instances the caller holds.
        /// </summary>
        internal ICtrlOrganizeColumns ShowViewPlaylistOrganizeColumns(Guid _windowOwner, string _creator, ObservableCollection<ICtrlPlaylistColumn> _columnList, ObservableCollection<ICtrlPlaylistColumn> _defaultColumnList)
        {
            ICtrlOrganizeColumns organizeCol = null;
            try
            {
                IViewOrganizeColumns viewOrganize = ViewFactoryPublic.Instance.CreateViewPlaylistIViewOrganizeColumns(_creator);
                organizeCol = viewOrganize.ControllerTyped;

                // init
                organizeCol.ColumnList = _columnList;
                organizeCol.DefaultColumnList = _defaultColumnList;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewOrganize, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return organizeCol;
        }

        /// <summary>
        /// The list of playlist names is assigned as given for display. An empty list is passed
        /// through unchanged.
        /// </summary>
        internal ICtrlPlaylistConcernedByRestore ShowViewPlaylistPlaylistConcernedByRestore(Guid _windowOwner, string _creator, List<string> _plList)
        {
            ICtrlPlaylistConcernedByRestore playlistRestore = null;
            try
            {
                IViewPlaylistConcernedByRestore viewPlRestore = ViewFactoryPublic.Instance.CreateViewPlaylistIViewPlaylistConcernedByRestore(_creator);
                playlistRestore = viewPlRestore.ControllerTyped;

                // init
                playlistRestore.PlDisplayList = _plList;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewPlRestore, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return playlistRestore;
        }

        internal ICtrlPostRollDuration ShowViewPlaylistPostRollDuration(Guid _windowOwner, string _creator)
        {
            ICtrlPostRollDuration postRollDuration = null;
            try
            {
                IViewPostRollDuration viewPostRollDuration = ViewFactoryPublic.Instance.CreateViewPlaylistIViewPostRollDuration(_creator);
                postRollDuration = viewPostRollDuration.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewPostRollDuration, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return postRollDuration;
        }


        internal ICtrlProfileName ShowViewPlaylistProfileName(Guid _windowOwner, string _creator)
        {
            ICtrlProfileName ctrlProfileName = null;
            try
            {
                IViewProfileName viewProfileName = ViewFactoryPublic.Instance.CreateViewPlaylistIViewProfileName(_creator);
                ctrlProfileName = viewProfileName.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewProfileName, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ctrlProfileName;
        }

        /// <summary>
        /// The view variable name refers to swap audio, but this creates the replace linked clip
        /// view.
        /// </summary>
        internal ICtrlReplaceLinkedClip ShowViewPlaylistReplaceLinkedClip(Guid _windowOwner, string _creator, string _replaceMessage)
        {
            ICtrlReplaceLinkedClip replaceLinked = null;
            try
            {
                IViewReplaceLinkedClip viewswapAudio = ViewFactoryPublic.Instance.CreateViewPlaylistIViewReplaceLinkedClip(_creator);
                replaceLinked = viewswapAudio.ControllerTyped;

                // init
                replaceLinked.ReplaceMessage = _replaceMessage;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewswapAudio, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return replaceLinked;
        }

        /// <summary>
        /// ApplyToAll is reset to false on every call, so the option never carries over from an
        /// earlier use of a controller. DisplayApplyToAll only controls whether the caller shows
        /// the choice.
        /// </summary>
        internal ICtrlRestoreClip ShowViewPlaylistRestoreClip(Guid _windowOwner, string _creator, string _ClipName, string _ClipLsmID, bool _displayApplyAll)
        {
            ICtrlRestoreClip restoreClip = null;
            try
            {
                IViewRestoreClip viewRestoreClip = ViewFactoryPublic.Instance.CreateViewPlaylistIViewRestoreClip(_creator);
                restoreClip = viewRestoreClip.ControllerTyped;

                // init
                restoreClip.ClipName = _ClipName;
                restoreClip.ClipLsmID = _ClipLsmID;
                restoreClip.ApplyToAll = false;
                restoreClip.DisplayApplyToAll = _displayApplyAll;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewRestoreClip, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return restoreClip;
        }

        /// <summary>
        /// Add and rename share one view and controller type. Only the message and title resource
        /// keys differ.
        /// </summary>
        internal ICtrlSaveConfigAudio ShowViewPlaylistAddConfigAudio(Guid _windowOwner, string _creator)
        {
            ICtrlSaveConfigAudio ctrlAudioConfig = null;
            try
            {
                IViewSaveConfigAudio viewSaveAudio = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSaveConfigAudio(_creator);
                ctrlAudioConfig = viewSaveAudio.ControllerTyped;

                // init
                ctrlAudioConfig.SaveMessage = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_PL_ADDAUDIOCONFIGURATIONMSG");

                // then show
                ShowDialogUserControl(_windowOwner, true, viewSaveAudio, false, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_PL_ADDAUDIOCONFIGURATION"), null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ctrlAudioConfig;
        }

        /// <summary>
        /// The existing name is assigned before the message, so the dialog opens with the current
        /// configuration name filled in.
        /// </summary>
        internal ICtrlSaveConfigAudio ShowViewPlaylistRenameConfigAudio(Guid _windowOwner, string _creator, string _configName)
        {
            ICtrlSaveConfigAudio ctrlAudioConfig = null;
            try
            {
                IViewSaveConfigAudio viewSaveAudio = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSaveConfigAudio(_creator);
                ctrlAudioConfig = viewSaveAudio.ControllerTyped;

                // init
                ctrlAudioConfig.ConfigName = _configName;
                ctrlAudioConfig.SaveMessage = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_PL_RENAUDIOCONFIGURATIONMSG");

                // then show
                ShowDialogUserControl(_windowOwner, true, viewSaveAudio, false, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_PL_RENAUDIOCONFIGURATION"), null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ctrlAudioConfig;
        }

        /// <summary>
        /// Generic variant. The caller supplies the title on the controller and the save message,
        /// and the show call gets an empty title string.
        /// </summary>
        internal ICtrlSaveConfigAudio ShowViewPlaylistSaveConfigAudio(Guid _windowOwner, string _creator, string _title, string _saveMessage)
        {
            ICtrlSaveConfigAudio ctrlAudioConfig = null;
            try
            {
                IViewSaveConfigAudio viewSaveAudio = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSaveConfigAudio(_creator);
                ctrlAudioConfig = viewSaveAudio.ControllerTyped;

                // init
                ctrlAudioConfig.Title = _title;
                ctrlAudioConfig.SaveMessage = _saveMessage;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewSaveAudio, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ctrlAudioConfig;
        }

        /// <summary>
        /// The controller variable is named after the timecode track, but it holds the XT selection
        /// controller. FromImport is assigned before the list.
        /// </summary>
        internal ICtrlSelectXT ShowViewPlaylistSelectXT(Guid _windowOwner, string _creator, List<ICtrlXTInfoCopyMovePlaylist> _xtList, bool _fromImport)
        {
            ICtrlSelectXT setTCTrack = null;
            try
            {
                IViewSelectXT viewSetTCTrack = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSelectXT(_creator);
                setTCTrack = viewSetTCTrack.ControllerTyped;

                // init
                setTCTrack.FromImport = _fromImport;
                setTCTrack.XtList = _xtList;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewSetTCTrack, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return setTCTrack;
        }

        /// <summary>
        /// TCEditTrack and its PrimaryTc must already exist on a new controller. Otherwise SetValue
        /// throws, the error is logged, and the controller is returned without the timecode.
        /// </summary>
        internal ICtrlSetTCTrack ShowViewPlaylistSetTCTrack(Guid _windowOwner, string _creator, TimeCode _tc)
        {
            ICtrlSetTCTrack setTCTrack = null;
            try
            {
                IViewSetTCTrack viewSetTCTrack = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSetTCTrack(_creator);
                setTCTrack = viewSetTCTrack.ControllerTyped;

                // init
                setTCTrack.TCEditTrack.PrimaryTc.SetValue(_tc);

                // then show
                ShowDialogUserControl(_windowOwner, true, viewSetTCTrack, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return setTCTrack;
        }

        /// <summary>
        /// All channel, GPI, trigger and format values are assigned before Init, so Init works with
        /// the caller's values.
        /// </summary>
        internal ICtrlStartMode ShowViewPlaylistStartMode(Guid _windowOwner, string _creator, ICtrlPLStartModeParam _param, byte _videoFormat, bool _currentChannel, string _channelName, int _gpiNum, int _trigger)
        {
            ICtrlStartMode startMode = null;
            try
            {
                IViewStartMode viewStartMode = ViewFactoryPublic.Instance.CreateViewPlaylistIViewStartMode(_creator);
                startMode = viewStartMode.ControllerTyped;

                // init
                startMode.ChannelName = _channelName;
                startMode.CurrentChannel = _currentChannel;
                startMode.GpiNumber = _gpiNum;
                startMode.Params = _param;
                startMode.Trigger = _trigger;
                startMode.VideoFormat = _videoFormat;
                startMode.Init();

                // then show
                ShowDialogUserControl(_windowOwner, true, viewStartMode, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return startMode;
        }

        internal ICtrlSwapAudio ShowViewPlaylistSwapAudio(Guid _windowOwner, string _creator, List<ICtrlConfigSwapAudio> _configList, ICtrlIpdBasedPlaylistTag _tag, TimeCode _tc, int _sources, int _offset, int _outputs, byte _videoFormat, string _linkToExcept)
        {
            ICtrlSwapAudio swapAudio = null;
            try
            {
                IViewSwapAudio viewswapAudio = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSwapAudio(_creator);
                swapAudio = viewswapAudio.ControllerTyped;

                // init
                swapAudio.ConfigList = _configList;
                // A new timecode info object is created before its PrimaryTc is set. Each dialog
                // therefore gets its own instance, and the controller does not keep a previous
                // one.
                swapAudio.SwapTC = new TimeCodeGlobalInfo();
                swapAudio.SwapTC.PrimaryTc.SetValue(_tc);
                swapAudio.CurTag = _tag;
                swapAudio.Sources = _sources;
                swapAudio.Offset = _offset;
                swapAudio.Outputs = _outputs;
                swapAudio.VideoFormat = _videoFormat;
                swapAudio.LinkToExcept = _linkToExcept;
                // Init must stay after all the assignments above it, including ConfigList, CurTag
                // and the source, offset and output counts.
                swapAudio.Init();

                // then show
                ShowDialogUserControl(_windowOwner, true, viewswapAudio, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return swapAudio;
        }

        internal ICtrlSwapAudioGrid ShowViewPlaylistSwapAudioGrid(Guid _windowOwner, string _creator)
        {
            ICtrlSwapAudioGrid swapAudioGrid = null;
            try
            {
                IViewSwapAudioGrid viewSwapAudioGrid = ViewFactoryPublic.Instance.CreateViewPlaylistIViewSwapAudioGrid(_creator);
                swapAudioGrid = viewSwapAudioGrid.ControllerTyped;

                // then show
                ShowDialogUserControl(_windowOwner, true, viewSwapAudioGrid, false, "", null, null, null, null, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return swapAudioGrid;
        }

        /// <summary>
        /// Fills every tag field, then calls Init before showing. Only this dialog passes a window
        /// closing handler.
        /// </summary>
        internal ICtrlTag ShowViewPlaylistTag(Guid _windowOwner, string _creator, ICtrlIpdBasedPlaylistElem _curElem, TimeCode _currentTC, uint _machineID, int _channelIndex, uint _fields, int _indexClip, ModeID _modeID, ICtrlIpdBasedPlaylistTag _selectedTag)
        {
            ICtrlTag tag = null;
            try
            {
                // load the dialog
                IViewTag viewTag = ViewFactoryPublic.Instance.CreateViewPlaylistIViewTag(_creator);
                tag = viewTag.ControllerTyped;

                // init
                tag.CurElem = _curElem;
                tag.ChannelIndexOfPgm = _channelIndex;
                tag.CurrentTC = _currentTC;
                tag.Fields = _fields;
                tag.IndexClip = _indexClip;
                tag.MachinIdOfPgm = _machineID;
                tag.PlModeID = _modeID;
                tag.SelectedTag = _selectedTag;
                tag.Init();                

                // then show
                WindowClosingDelegate closingDlg = new WindowClosingDelegate(viewTag.WindowClosing);
                ShowDialogUserControl(_windowOwner, true, viewTag, false, "", null, null, null, closingDlg, true);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return tag;
        }
#endif

        #endregion
    }
    #endregion
}
