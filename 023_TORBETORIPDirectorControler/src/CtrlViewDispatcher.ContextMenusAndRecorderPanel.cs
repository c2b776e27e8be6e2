using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;
using System.Windows.Media;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.Controler.CtrlRecorderPanel;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.Controler.CtrlIngest;
using TORBETOR.IPDirector.View.IngestController;
using TORBETOR.IPDirector.Controler.CtrlContextMenu;
using TORBETOR.IPDirector.View.ViewContextMenu;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlAvhConfig;
using TORBETOR.IPDirector.View.ViewAvhConfig;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region PUBLIC ACTIONS

        /// <summary>
        /// Fills the ingest properties controller with display strings and status brushes, then
        /// shows it as a dialog. Returns the controller, or null if creation failed; a failure
        /// after creation still returns the partly filled controller.
        /// </summary>
        internal ICtrlIngestProperties ShowViewIngestProperties(Guid _windowOwner, string _creator, string _status, string _lsmId, string _clipName, string _startTime, string _StopTime, string _duration, string _streamHi, string _streamLo, string _error, Brush _statusBackColor, Brush _statusForecolor)
        {
            ICtrlIngestProperties l_NewView = null;
            try
            {
                IViewIngestProperties l_Res = ViewFactoryPublic.Instance.CreateIViewIngestProperties(_creator);
                l_NewView = l_Res.ControllerTyped;
                l_NewView.ClipName = _clipName;
                l_NewView.Duration = _duration;
                l_NewView.Error = _error;
                l_NewView.LsmID = _lsmId;
                l_NewView.StartTime = _startTime;
                l_NewView.StopTime = _StopTime;
                l_NewView.StreamHi = _streamHi;
                l_NewView.StreamLo = _streamLo;
                l_NewView.Status = _status;
                l_NewView.StatusBackground = _statusBackColor;
                l_NewView.StatusForeground = _statusForecolor;

                // The fields are all set before the dialog is shown, so the view opens with its
                // values already present.
                ShowDialogUserControl(_windowOwner, true, l_Res, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Opens the monitoring module in a WPF window; failures are only logged.
        /// </summary>
        internal void ShowViewMonitoring(Guid _windowOwner, string _creator)
        {
            try
            {
                IViewMonitoring l_Res = ViewFactoryPublic.Instance.CreateIViewMonitoring(_creator);
                ShowWPFModule(_windowOwner, false, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the test window as a user control dialog titled "Tests".
        /// </summary>
        internal void ShowViewTestMain(Guid _windowOwner, string _creator)
        {
            try
            {
                IViewTestMain l_Res = ViewFactoryPublic.Instance.CreateViewTestMain(_creator);
                ShowDialogUserControl(_windowOwner, false, l_Res, false, "Tests");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlRecorderPanel ShowViewRecorderPanel(Guid _windowOwner, string _creator)
        {
            // Opens a recorder panel with no layout form and no recorder to link.
            return ShowViewRecorderPanel(_windowOwner, _creator, null, null);
        }
        /// <summary>
        /// Opens a recorder panel and links it to the given recorder channel.
        /// </summary>
        internal ICtrlRecorderPanel ShowViewRecorderPanel(Guid _windowOwner, string _creator, ICtrlChannelInfo _recorder)
        {
            return ShowViewRecorderPanel(_windowOwner, _creator, null, _recorder);
        }
        /// <summary>
        /// The layout-form overload ignores _isCalledFromExecuteLayout and always links no
        /// recorder; it exists so layout execution can place the panel in a given form.
        /// </summary>
        private ICtrlRecorderPanel ShowViewRecorderPanel(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            return ShowViewRecorderPanel(_windowOwner, _creator, _layoutForm, null);
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Core recorder panel opener; every public and private overload funnels here. Returns null
        /// when the layout does not allow a recorder form or when any step throws, so callers must
        /// check the result.
        /// </summary>
        private ICtrlRecorderPanel ShowViewRecorderPanel(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, ICtrlChannelInfo _recorder)
        {
            ICtrlRecorderPanel l_NewView = null;
            try
            {
                IViewRecorderPanel l_Res = null;
                // Nothing is created, linked or registered unless CanShowForm allows an eRECORDER
                // form, so a refused request has no side effects and returns null.
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.eRECORDER).ReturnValue)
                {
                    // A pooled panel is reused when the pool hands one back; only when the pool
                    // call reports failure is a new view built from the factory with this creator.
                    ReturnCodeGeneric<IViewRecorderPanel> l_GetRes = GetFromPool<IViewRecorderPanel>();
                    if (l_GetRes)
                    {
                        l_Res = l_GetRes.ReturnValue;
                    }
                    else
                    {
                        l_Res = ViewFactoryPublic.Instance.CreateViewRecorderPanel(_creator);
                    }

                    // A view with no typed controller is woken up first, because the lines below
                    // read ControllerTyped and its CtrlLogicRecorderSF and would throw without it.
                    if (l_Res.ControllerTyped == null)
                    {
                        l_Res.WakeUp();
                    }

                    l_NewView = l_Res.ControllerTyped;
                    // Provide the CanExecute function is always true, the execution of this command will set the recorder source to the recorder panel.
                    if (l_NewView.CtrlLogicRecorderSF.LinkToRecCommand.CanExecute(_recorder))
                    {
                        l_NewView.CtrlLogicRecorderSF.LinkToRecCommand.Execute(_recorder);
                    }

                    // The module is shown before input registration; the shortcut registration
                    // reads ParentWindowGuid, which is taken after the view has been placed in a
                    // window.
                    ShowWPFModule(_windowOwner, false, l_Res, _layoutForm, l_NewView);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(l_Res);
                    
                    // Shortcuts are bound to the panel's parent window and its recorder logic, so
                    // they follow this panel instance rather than the owner Guid passed in.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_RECORDERPANEL(l_Res.ParentWindowGuid, l_Res.ControllerTyped.CtrlLogicRecorderSF);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        /// <summary>
        /// Builds the ingest track menu. Its controller is the menu's MenuItemsDataContext cast to
        /// the expected type; an unexpected type throws, is logged, and null is returned.
        /// </summary>
        internal ICtrlIngestTrackContextMenu ShowViewIngestTrackContextMenu(Guid _windowOwner, string _creator, List<ICtrlDataSource> _SourceList, ObservableCollection<ICtrlDataSourceItem> _SelectedSourceItem, string _clipName)
        {
            ICtrlIngestTrackContextMenu l_NewView = null;
            try
            {
                IViewIngestTrackContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewIngestTrackContextMenu(_creator);
                // A direct cast is used, so a wrong data context type is reported as an exception
                // rather than silently giving null.
                l_NewView = (ICtrlIngestTrackContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.SourceList = _SourceList;
                l_NewView.SelectedSourceItem = _SelectedSourceItem;
                l_NewView.ClipName = _clipName;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }


        /// <summary>
        /// Log menu: carries the selected log IDs, player logic, tree position, logsheet, logger
        /// flag and the thumbnail grab asset list to the menu model before it is shown.
        /// </summary>
        internal ICtrlCDBLogContextMenu ShowViewContextMenuLog(Guid _windowOwner, string _creator, List<int> _SelectedLogsID, ICtrlLogicPlayerSF _CtrlLogicPlayerSF, CIPRemoteConstants.ClientDBTreeNodeType _Position, bool _isInLogger, ICtrlLogsheet _logsheet, List<ICtrlAssetItem> _grabThumbnails)
        {
            ICtrlCDBLogContextMenu l_NewView = null;
            try
            {
                IViewCDBLogContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBLogContextMenu(_creator, _windowOwner);
                l_NewView = (ICtrlCDBLogContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.SelectedLogIDs = _SelectedLogsID;
                l_NewView.CtrlLogicPlayerSF = _CtrlLogicPlayerSF;
                l_NewView.Position = _Position;
                l_NewView.CurrentLogSheet = _logsheet;
                l_NewView.IsInLogger = _isInLogger;
                l_NewView.GrabThumbnailsAssetItemList = _grabThumbnails;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }


        /// <summary>
        /// Transfer job menu, set up only with the selected job IDs.
        /// </summary>
        internal ICtrlCDBTMContextMenu ShowViewContextMenuTM(Guid _windowOwner, string _creator, List<int> _SelectedJobIDs)
        {
            ICtrlCDBTMContextMenu l_NewView = null;
            try
            {
                IViewCDBTMContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBTMContextMenu(_creator, _windowOwner);
                l_NewView = (ICtrlCDBTMContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.SelectedJobIDs = _SelectedJobIDs;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        internal ICtrlCDBClipContextMenu ShowViewContextMenuClip(Guid _windowOwner, string _creator, List<int> _SelectedClipID, CtrlElementType _elementType, CIPRemoteConstants.ClientDBTreeNodeType _Position, int _CurrentBinID, Guid _CtrlLogicPlayerSFGuid, bool _CommingFromCDBBin, CtrlGridContainerType _ContainerType)
        {
            ICtrlCDBClipContextMenu l_NewView = null;
            try
            {
                // The clip menu factory takes the owner window as well as the creator, as do the
                // log and job menus.
                IViewCDBClipContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBClipContextMenu(_creator, _windowOwner);

                l_NewView = (ICtrlCDBClipContextMenu)l_Res.MenuItemsDataContext;
                // Each property is written only when it differs from the value already on the menu
                // model, which keeps unchanged properties from being set again. The clip list
                // check compares references, so a new list with the same IDs is still assigned.
                if (l_NewView.SelectedClipIDs != _SelectedClipID)
                {
                    l_NewView.SelectedClipIDs = _SelectedClipID;
                }

                if (l_NewView.CurrentBinID != _CurrentBinID)
                {
                    l_NewView.CurrentBinID = _CurrentBinID;
                }

                if (l_NewView.NodePosition != _Position)
                {
                    l_NewView.NodePosition = _Position;
                }

                if (l_NewView.ElementType != _elementType)
                {
                    l_NewView.ElementType = _elementType;
                }

                if (l_NewView.CtrlLogicPlayerSFGuid != _CtrlLogicPlayerSFGuid)
                {
                    l_NewView.CtrlLogicPlayerSFGuid = _CtrlLogicPlayerSFGuid;
                }

                if (l_NewView.CommingFromCDBBin != _CommingFromCDBBin)
                {
                    l_NewView.CommingFromCDBBin = _CommingFromCDBBin;
                }

                if (l_NewView.ContainerType != _ContainerType)
                {
                    l_NewView.ContainerType = _ContainerType;
                }

                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        /// <summary>
        /// Header menu for a database grid column, tied to the filter logic that owns that column.
        /// </summary>
        internal ICtrlCDBHeaderContextMenu ShowViewContextMenuHeader(Guid _windowOwner, string _creator, ICtrlLogicFilterSF _ctrlLogicFilterSF, ICtrlColumn _associatedColumn)
        {
            ICtrlCDBHeaderContextMenu l_NewView = null;
            try
            {
                IViewCDBHeaderContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBHeaderContextMenu(_creator);
                l_NewView = (ICtrlCDBHeaderContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.AssociatedColumn = _associatedColumn;
                l_NewView.CtrlLogicFilterSF = _ctrlLogicFilterSF;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        internal ICtrlCDBIPBrowseHeaderContextMenu ShowViewIPBrowseContextMenuHeader(Guid _windowOwner, string _creator, ICtrlLogicFilterSF _ctrlLogicFilterSF)
        {
            ICtrlCDBIPBrowseHeaderContextMenu l_NewView = null;
            try
            {
                IViewCDBIPBrowseHeaderContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBIPBrowseHeaderContextMenu(_creator);
                l_NewView = (ICtrlCDBIPBrowseHeaderContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.CtrlLogicFilterSF = _ctrlLogicFilterSF;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        /// <summary>
        /// Same header menu used for a playlist grid, where the column is given by index and the
        /// playlist logic replaces the filter logic.
        /// </summary>
        internal ICtrlCDBHeaderContextMenu ShowViewContextMenuHeader(Guid _windowOwner, string _creator, ICtrlLogicPlaylistSF _ctrlLogicPlaylistSF, int _associatedColumnIndex)
        {
            ICtrlCDBHeaderContextMenu l_NewView = null;
            try
            {
                IViewCDBHeaderContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBHeaderContextMenu(_creator);
                l_NewView = (ICtrlCDBHeaderContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.AssociatedPlaylistColumnIndex = _associatedColumnIndex;
                l_NewView.CtrlLogicPlaylistSF = _ctrlLogicPlaylistSF;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        internal ICtrlCDBMediaFileMenu ShowViewContextMenuMediaFile(Guid _windowOwner, string _creator, List<int> _SelectedMediaIDs)
        {
            ICtrlCDBMediaFileMenu l_NewView = null;
            try
            {
                IViewCDBMediaFileMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBMediaFileMenu(_creator);
                l_NewView = (ICtrlCDBMediaFileMenu)l_Res.MenuItemsDataContext;
                l_NewView.MediaItemIDs = _SelectedMediaIDs;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        /// <summary>
        /// Playlist item menu. The LSM serial and page numbers and the online flag describe the
        /// source of the items; the shorter overload below passes 0, 0 and false for them.
        /// </summary>
        internal ICtrlPlaylistContextMenu ShowViewContextMenuPlaylist(Guid _windowOwner, string _creator, List<int> _SelectedPlaylistItemIDs, int _CurrentBinID, bool _CommingFromCDBBin, uint _CurrentLsmSerialNum, int _CurrentLsmPageNum, bool _Online, CtrlGridContainerType _ContainerType)
        {
            ICtrlPlaylistContextMenu l_NewView = null;
            try
            {
                IViewPlaylistContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewPlaylistContextMenu(_creator);
                l_NewView = (ICtrlPlaylistContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.SelectedPLIDs = _SelectedPlaylistItemIDs;
                l_NewView.CurrentBinID = _CurrentBinID;
                l_NewView.CurrentLsmSerialNum = _CurrentLsmSerialNum;
                l_NewView.CommingFromCDBBin = _CommingFromCDBBin;
                l_NewView.CurrentLsmPageNum = _CurrentLsmPageNum;
                l_NewView.ContainerType = _ContainerType;
                l_NewView.Online = _Online;

                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        /// <summary>
        /// Show the context menu allowing to link Playlist to other Playlist.
        /// </summary>
        /// <param name="_windowOwner"></param>
        /// <param name="_creator"></param>
        /// <param name="_ctrlLogicPLaylistSFGuid"></param>
        /// <returns></returns>
        internal ICtrlPlaylistContextMenu ShowViewContextMenuPlaylist(Guid _windowOwner, string _creator, Guid _ctrlLogicPLaylistSFGuid)
        {
            // Menu used to link one playlist to another; the model finds its playlist logic from
            // the Guid.
            ICtrlPlaylistContextMenu l_NewView = null;
            try
            {
                IViewPlaylistContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewPlaylistContextMenu(_creator);
                l_NewView = (ICtrlPlaylistContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.SetCtrlLogicPlaylistSF(_ctrlLogicPLaylistSFGuid);
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlPlaylistContextMenu ShowViewContextMenuPlaylist(Guid _windowOwner, string _creator, List<int> _SelectedPlaylistItemIDs, int _CurrentBinID, bool _CommingFromCDBBin, CtrlGridContainerType _ContainerType)
        {
            // Items not taken from an LSM page use serial 0, page 0 and offline.
            return ShowViewContextMenuPlaylist(_windowOwner, _creator, _SelectedPlaylistItemIDs, _CurrentBinID, _CommingFromCDBBin, 0, 0, false, _ContainerType);
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Show Timeline DB context menu.
        /// </summary>
        /// <param name="_windowOwner">Parent window.</param>
        /// <param name="_creator">Creator.</param>
        /// <param name="_selectedTimelineIDs">Selected timeline DB items.</param>
        /// <param name="_currentBinID">Current DB Bin ID asociated with this action.</param>
        /// <returns>Instance of model of this menu.</returns>
        internal ICtrlCDBTimelineContextMenu ShowViewContextMenuTimeline(Guid _windowOwner, string _creator,
            List<int> _selectedTimelineIDs, int _currentBinID, bool _CommingFromCDBBin)
        {
            ICtrlCDBTimelineContextMenu l_NewView = null;
            try
            {
                IViewCDBTimelineContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBTimelineMenu(_creator);
                l_NewView = (ICtrlCDBTimelineContextMenu)l_Res.MenuItemsDataContext;
                l_NewView.TimelineIDs = _selectedTimelineIDs;
                l_NewView.CurrentBinID = _currentBinID;
                l_NewView.CommingFromCDBBin = _CommingFromCDBBin;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }


        /// <summary>
        /// Show Edit DB context menu.
        /// </summary>
        /// <param name="_windowOwner">Parent window.</param>
        /// <param name="_creator">Creator.</param>
        /// <param name="_selectedEditIDs">Selected edit DB items.</param>
        /// <param name="_currentBinID">Current DB Bin ID asociated with this action.</param>
        /// <returns>Instance of model of this menu.</returns>
        internal ICtrlCDBEditContextMenu ShowViewContextMenuEdit(Guid _windowOwner, string _creator,
            List<int> _selectedEditIDs, int _currentBinID, bool _FromIPEdit, uint _serialnum)
        {
            ICtrlCDBEditContextMenu l_NewView = null;
            try
            {
                // Edit and bin element menus receive their selection through the factory call, not
                // through properties set afterwards.
                IViewCDBEditContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBEditMenu(_creator, _selectedEditIDs, _currentBinID);
                l_NewView = (ICtrlCDBEditContextMenu)l_Res.MenuItemsDataContext;
                // The convert to timeline entry is shown only when the menu is opened from IP
                // Edit.
                l_NewView.ConvertToTimelineIsVisible = _FromIPEdit;
                l_NewView.LinkSerialNum = _serialnum;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }

        internal ICtrlCDBBinElemContextMenu ShowViewContextMenuBinElem(Guid _windowOwner, string _creator, List<int> _SelectedClipID, CtrlElementType _elementType, int _CurrentBinID)
        {
            ICtrlCDBBinElemContextMenu l_NewView = null;
            try
            {
                IViewCDBBinElemContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewCDBBinElemMenu(_creator, _SelectedClipID, _elementType, _CurrentBinID);

                l_NewView = (ICtrlCDBBinElemContextMenu)l_Res.MenuItemsDataContext;

                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_NewView;
        }
        /// <summary>
        /// Always returns null, even on success; callers get no controller for the software player
        /// menu.
        /// </summary>
        internal ICtrlCDBBinElemContextMenu ShowViewContextMenuSoftwarePlayer(Guid _windowOwner, string _creator)
        {
            try
            {
                IViewSoftwarePlayerContextMenu l_Res = ViewFactoryPublic.Instance.CreateIViewSoftwarePlayerContextMenu(_creator);
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return null;
        }
        internal ICtrlLogAssociatedAsset ShowViewContextMenuLogAssociatedAsset(Guid _windowOwner, string _creator, ICtrlObservableCollection<ICtrlLogAssociatedClip> _AssociatedClips, Guid _CtrlLogicPlayerSF, TimeCodeGlobalInfo _LogTC)
        {
            try
            {
                IViewLogAssociatedAsset l_Res = ViewFactoryPublic.Instance.CreateIViewLogAssociatedAsset(_creator);
                // The as cast gives null for an unexpected data context, and the next line then
                // throws, so the error is logged and nothing is shown.
                ICtrlLogAssociatedAsset l_ctrl = l_Res.MenuItemsDataContext as ICtrlLogAssociatedAsset;
                l_ctrl.SetCtrlLogicPlayerSF(_CtrlLogicPlayerSF);
                l_ctrl.AssociatedClips = _AssociatedClips;
                l_ctrl.LogTC = _LogTC;
                ShowContextMenu(_windowOwner, l_Res);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Always returns null, even when the menu is shown.
            return null;
        }
#endif
          
        /// <summary>
        /// Channel configuration tied to a player: both player references must be set before Init,
        /// and the channel grid is refreshed after Init so it shows the initialized channels before
        /// the dialog opens.
        /// </summary>
        internal ICtrlAvhConfig ShowViewAvhConfig(Guid _windowOwner, string _creator, Guid _LogicPlayerGuid, Guid _SoftwarePlayerGuid)
        {
            ICtrlAvhConfig l_NewView = null;
            try
            {
                IViewAvhConfig l_viewAvhConfig = ViewFactoryPublic.Instance.CreateViewAvhConfig(_creator);
                l_NewView = l_viewAvhConfig.ControllerTyped;
                l_NewView.SetCtrlLogicPlayerSF(_LogicPlayerGuid);
                l_NewView.SetCtrlSoftwarePlayer(_SoftwarePlayerGuid);
                l_NewView.Init();
                l_viewAvhConfig.RefreshChannelGrid();
                ShowDialogUserControl(_windowOwner, true, l_viewAvhConfig, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_NewView;
        }
        /// <summary>
        /// Channel configuration with no player linked; only Init runs before the dialog is shown.
        /// </summary>
        internal ICtrlAvhConfig ShowViewAvhConfig(Guid _windowOwner, string _creator)
        {
            ICtrlAvhConfig l_NewView = null;
            try
            {
                IViewAvhConfig l_viewAvhConfig = ViewFactoryPublic.Instance.CreateViewAvhConfig(_creator);
                l_NewView = l_viewAvhConfig.ControllerTyped;
                l_NewView.Init();
                ShowDialogUserControl(_windowOwner, true, l_viewAvhConfig, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_NewView;
        }
        
        /// <summary>
        /// The avh flag is handed to the factory to choose how the configuration view is built.
        /// </summary>
        internal ICtrlAvhConfig ShowViewAvhConfig(Guid _windowOwner, string _creator, Boolean avh)
        {
            ICtrlAvhConfig l_NewView = null;
            try
            {
                IViewAvhConfig l_viewAvhConfig = ViewFactoryPublic.Instance.CreateViewAvhConfig(_creator, avh);
                l_NewView = l_viewAvhConfig.ControllerTyped;
                l_NewView.Init();
                ShowDialogUserControl(_windowOwner, true, l_viewAvhConfig, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_NewView;
        }
        /// <summary>
        /// Subscriptions are forwarded to the m_AvhControlOwnerChanged wrapper, which holds the
        /// handlers.
        /// </summary>
        internal event IPEvent<CtrlViewDispatcher, Guid>.IPEventEventHandler eAvhControlOwnerChanged
        {
            add { m_AvhControlOwnerChanged.eEvent += value; }
            remove { m_AvhControlOwnerChanged.eEvent -= value; }
        }

        #endregion
    }
}
