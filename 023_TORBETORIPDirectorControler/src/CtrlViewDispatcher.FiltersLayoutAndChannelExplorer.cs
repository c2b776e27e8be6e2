using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.View.ViewFactory;
using TORBETOR.IPDirector.Controler.CtrlFilters;
using TORBETOR.IPDirector.Controler.CtrlLicenceManagement;
using TORBETOR.IPDirector.Controler.CtrlLogicLayoutSL;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlData;
using ICtrlSendTo = TORBETOR.IPDirector.Controler.CtrlFilters.ICtrlSendTo;

namespace TORBETOR.IPDirector.Controler
{
  /*-----------------------------------------------------
  * Class : CtrlViewDispatcher
  *----------------------------------- ------------------*/

  /// <summary>
  /// classe that shows the views
  /// </summary>
  internal partial class CtrlViewDispatcher: IDisposable
  {
    #region methods_ViewFilters

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlCombo
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlCombo
    /// </summary>
    internal ICtrlCombo ShowViewFiltersICtrlCombo(Guid _windowOwner, string _creator)
    {
      // Each ShowView method follows the same pattern: the factory builds the view, the typed
      // controller is taken from it, inputs are set, then the view is shown. Any exception is
      // logged and swallowed. The returned controller is null if the factory failed, and it may be
      // non-null but partly set up if a later step threw.
      ICtrlCombo controller = null;

      try
      {
        View.ViewFilters.IViewCombo viewIViewCombo = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewCombo(_creator);
        controller = viewIViewCombo.ControllerTyped;
        // With the modal flag true, this is expected to return only after the dialog closes, so
        // the caller reads the results from the returned controller.
        ShowDialogUserControl(_windowOwner, true, viewIViewCombo);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlDate
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlDate
    /// </summary>
    internal ICtrlDate ShowViewFiltersICtrlDate(Guid _windowOwner, string _creator, ICtrlColumn _param)
    {
      ICtrlDate controller = null;

      try
      {
        View.ViewFilters.IViewDate viewIViewDate = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewDate(_creator);
        controller = viewIViewDate.ControllerTyped;
        // The column has to be assigned before the dialog is shown, since the modal call does not
        // return until the user is done.
        controller.Column = _param;

        ShowDialogUserControl(_windowOwner, true, viewIViewDate);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlDuration
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlDuration
    /// </summary>
    internal ICtrlDuration ShowViewFiltersICtrlDuration(Guid _windowOwner, string _creator, ICtrlColumn _param)
    {
      ICtrlDuration controller = null;

      try
      {
        View.ViewFilters.IViewDuration viewIViewDuration = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewDuration(_creator);
        controller = viewIViewDuration.ControllerTyped;
        controller.Column = _param;

        ShowDialogUserControl(_windowOwner, true, viewIViewDuration);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlKeywords
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlKeywords
    /// </summary>
    internal ICtrlKeywords ShowViewFiltersICtrlKeywords(Guid _windowOwner, string _creator, ICtrlColumn _keyword, ICtrlColumn _participant, bool _isKeywordSearchRecursive)
    {
      ICtrlKeywords controller = null;

      try
      {
        View.ViewFilters.IViewKeywords viewIViewKeywords = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewKeywords(_creator);
        controller = viewIViewKeywords.ControllerTyped;
        // All three keyword inputs are set before showing, so the modal view opens with the
        // caller's columns and recursion flag.
        controller.KeywordsColumn = _keyword;
        controller.ParticipantsColumn = _participant;
        controller.IsKeywordSearchRecursive = _isKeywordSearchRecursive;

        ShowDialogUserControl(_windowOwner, true, viewIViewKeywords);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlNumber
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlNumber
    /// </summary>
    internal ICtrlNumber ShowViewFiltersICtrlNumber(Guid _windowOwner, string _creator, ICtrlColumn _param)
    {
      ICtrlNumber controller = null;

      try
      {
        View.ViewFilters.IViewNumber viewIViewNumber = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewNumber(_creator);
        controller = viewIViewNumber.ControllerTyped;
        controller.Column = _param;

        ShowDialogUserControl(_windowOwner, true, viewIViewNumber);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlSelectColumns
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlSelectColumns
    /// </summary>
    internal ICtrlSelectColumns ShowViewFiltersICtrlSelectColumns(Guid _windowOwner, string _creator)
    {
      ICtrlSelectColumns controller = null;

      try
      {
        View.ViewFilters.IViewSelectColumns viewIViewSelectColumns = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewSelectColumns(_creator);
        controller = viewIViewSelectColumns.ControllerTyped;
        ShowDialogUserControl(_windowOwner, true, viewIViewSelectColumns);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlSendTo
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlSendTo
    /// </summary>
    internal ICtrlSendTo ShowViewFiltersICtrlSendTo(Guid _windowOwner, string _creator, ICtrlColumn _param)
    {
      ICtrlSendTo controller = null;

      try
      {
        View.ViewFilters.IViewSendTo viewIViewSendTo = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewSendTo(_creator);
        controller = viewIViewSendTo.ControllerTyped;
        controller.Column = _param;

        ShowDialogUserControl(_windowOwner, true, viewIViewSendTo);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewFiltersICtrlTimeCode
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewFiltersICtrlTimeCode
    /// </summary>
    internal ICtrlTimeCode ShowViewFiltersICtrlTimeCode(Guid _windowOwner, string _creator, ICtrlColumn _param)
    {
      ICtrlTimeCode controller = null;

      try
      {
        View.ViewFilters.IViewTimeCode viewIViewTimeCode = View.ViewFactoryPublic.Instance.CreateViewFiltersIViewTimeCode(_creator);
        controller = viewIViewTimeCode.ControllerTyped;
        controller.Column = _param;

        ShowDialogUserControl(_windowOwner, true, viewIViewTimeCode);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    #endregion //methods_ViewFilters

    #region methods_ViewLicenceManagement

    /*--------------------------------------------------------------
    * ShowViewLicenceManagementDisplayStatus
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLicenceManagementDisplayStatus
    /// </summary>
    internal ICtrlDisplayStatus ShowViewLicenceManagementDisplayStatus(Guid _windowOwner, string _creator)
    {
      ICtrlDisplayStatus controller = null;

      try
      {
        View.ViewLicenceManagement.IViewDisplayStatus viewIViewDisplayStatus = View.ViewFactoryPublic.Instance.CreateViewLicenceManagementIViewDisplayStatus(_creator);
        controller = viewIViewDisplayStatus.ControllerTyped;
        ShowDialogUserControl(_windowOwner, true, viewIViewDisplayStatus);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    #endregion //methods_ViewLicenceManagement

    #region methods_ViewLayout

    /*--------------------------------------------------------------
    * ShowViewLayoutNewToolBar
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLayoutNewToolBar
    /// </summary>
    internal CtrlLayout.ICtrlNewToolBar ShowViewLayoutNewToolBar(Guid _windowOwner, string _creator, bool _isNewToolBar, string _name)
    {
      CtrlLayout.ICtrlNewToolBar controller = null;

      try
      {
        View.ViewLayout.IViewNewToolBar viewIViewNewToolBar = View.ViewFactoryPublic.Instance.CreateViewLayoutIViewNewToolBar(_creator);
        controller = viewIViewNewToolBar.ControllerTyped;
        // The new-toolbar flag and name are set before showing. The same dialog serves for both
        // creating and editing a toolbar.
        controller.IsNewToolBar = _isNewToolBar;
        controller.ToolBarName = _name;
        ShowDialogUserControl(_windowOwner, true, viewIViewNewToolBar);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewLayoutNewToolBarItem
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLayoutNewToolBarItem
    /// </summary>
    internal CtrlLayout.ICtrlNewToolBarItem ShowViewLayoutNewToolBarItem(Guid _windowOwner, string _creator, string _name)
    {
      CtrlLayout.ICtrlNewToolBarItem controller = null;

      try
      {
        View.ViewLayout.IViewNewToolBarItem viewIViewNewToolBarItem = View.ViewFactoryPublic.Instance.CreateViewLayoutIViewNewToolBarItem(_creator);
        controller = viewIViewNewToolBarItem.ControllerTyped;
        // The item name is set before the modal dialog opens.
        controller.ToolBarItemName = _name;
        ShowDialogUserControl(_windowOwner, true, viewIViewNewToolBarItem);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewLayoutOpenDeleteLayout
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLayoutOpenDeleteLayout
    /// </summary>
    internal CtrlLayout.ICtrlOpenDeleteLayout ShowViewLayoutOpenDeleteLayout(Guid _windowOwner, string _creator, CIPRemoteConstants.FormLayoutUsage _formLayoutUsage)
    {
      CtrlLayout.ICtrlOpenDeleteLayout controller = null;

      try
      {
        View.ViewLayout.IViewOpenDeleteLayout viewIViewOpenDeleteLayout = View.ViewFactoryPublic.Instance.CreateViewLayoutIViewOpenDeleteLayout(_creator, _formLayoutUsage);
        controller = viewIViewOpenDeleteLayout.ControllerTyped;
        // The usage is given both to the factory and to the controller. The view may build itself
        // from the first, while the controller logic reads the second, so they must match.
        controller.FormLayoutUsage = _formLayoutUsage;
        ShowDialogUserControl(_windowOwner, true, viewIViewOpenDeleteLayout);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewLayoutSaveLayout
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLayoutSaveLayout
    /// </summary>
    internal CtrlLayout.ICtrlSaveLayout ShowViewLayoutSaveLayout(Guid _windowOwner, string _creator, CtrlData.ICtrlLayout _layout, CIPRemoteConstants.FormSaveLayoutUsage _formSaveLayoutUsage)
    {
      CtrlLayout.ICtrlSaveLayout controller = null;

      try
      {
        View.ViewLayout.IViewSaveLayout viewIViewSaveLayout = View.ViewFactoryPublic.Instance.CreateViewLayoutIViewSaveLayout(_creator, _formSaveLayoutUsage);
        controller = viewIViewSaveLayout.ControllerTyped;
        controller.Layout = _layout;
        // As with the open/delete dialog, the save usage goes to both the factory and the
        // controller, and the layout is set before the dialog opens.
        controller.FormSaveLayoutUsage = _formSaveLayoutUsage;
        ShowDialogUserControl(_windowOwner, true, viewIViewSaveLayout);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewLayoutStatusBar
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLayoutStatusBar
    /// </summary>
    internal CtrlLayout.ICtrlLayoutStatusBar ShowViewLayoutStatusBar(Guid _windowOwner, string _creator)
    {
      // Passes no layout form. The status bar path does not use the layout arguments in any case.
      return this.ShowViewLayoutStatusBar(_windowOwner, _creator, null, false);
    }
#endif
    /*--------------------------------------------------------------
    * ShowViewLayoutStatusBar
    *--------------------------------------------------------------*/

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewLayoutStatusBar
    /// </summary>
    internal CtrlLayout.ICtrlLayoutStatusBar ShowViewLayoutStatusBar(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout=false)
    {
      CtrlLayout.ICtrlLayoutStatusBar controller = null;

      try
      {
        //Added to avoid multiple occurences of the status bar
        if (s_IViewLayoutStatusBar == null)
        {
          s_IViewLayoutStatusBar = View.ViewFactoryPublic.Instance.CreateIViewLayoutStatusBar(_creator);
          controller = s_IViewLayoutStatusBar.ControllerTyped;
          ((IGfxWPFModuleController)controller).eClosed += new IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler(IViewLayoutStatusBar_eClosed);

          bool doTransferSizeAndLocation = false;
          // The bar is placed at the first item of ScreenManager.Layoutspace and is 160 wide, with
          // its height taken from the second item. For example, a layout space height of 1080
          // gives a 160 x 1080 bar. Size and location are not transferred from a saved layout, and
          // the bar is topmost.
          Nullable<System.Windows.Point> location = new Nullable<System.Windows.Point>(ScreenManager.Layoutspace.Item1);
          Nullable<System.Windows.Size> size =  new Nullable<System.Windows.Size>(new System.Windows.Size(160, ScreenManager.Layoutspace.Item2));
          bool topMost = true;
          ShowWPFModule(_windowOwner, false, s_IViewLayoutStatusBar, null, null, doTransferSizeAndLocation,
            location, size, null, topMost);
        }
        else
        {
          controller = s_IViewLayoutStatusBar.ControllerTyped;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif
    #endregion //methods_ViewLayout

    #region methods_ViewShuttlePro

    /*--------------------------------------------------------------
    * ShowViewShuttleProDirectoryNewLastClip
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewShuttleProDirectoryNewLastClip
    /// </summary>
    internal CtrlShuttlePro.ICtrlLastClip ShowViewShuttleProDirectoryNewLastClip(Guid _windowOwner, TimeCode _searchTc, string _creator)
    {
      CtrlShuttlePro.ICtrlLastClip controller = null;

      try
      {
        View.ViewShuttlePro.IViewLastClip viewIViewLastClip = View.ViewFactoryPublic.Instance.CreateViewShuttleProIViewLastClip(_creator);
        controller = viewIViewLastClip.ControllerTyped;
        controller.SearchTC = _searchTc;
        // The last-clip search is non-modal, and the search timecode is set before showing so the
        // view starts with it.
        ShowDialogUserControl(_windowOwner, false, viewIViewLastClip);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewShuttleProSelect
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewShuttleProSelect
    /// </summary>
    internal CtrlShuttlePro.ICtrlSelect ShowViewShuttleProSelect(Guid _windowOwner, string _creator, CtrlShuttlePro.ShuttleProCtrlSelectMode _shuttleProCtrlSelectMode, uint _selectedChannelSN, byte _selectedChannelNum)
    {
      CtrlShuttlePro.ICtrlSelect controller = null;

      try
      {
        View.ViewShuttlePro.IViewSelect viewIViewSelect = View.ViewFactoryPublic.Instance.CreateViewShuttleProIViewSelect(_creator, _shuttleProCtrlSelectMode);
        controller = viewIViewSelect.ControllerTyped;
        // The current channel is selected on the controller before the non-modal dialog appears,
        // so it opens with that channel marked.
        controller.SelectChannel(_selectedChannelSN, _selectedChannelNum);
        ShowDialogUserControl(_windowOwner, false, viewIViewSelect);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewShuttleProSelectXT
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewShuttleProSelectXT
    /// </summary>
    internal CtrlShuttlePro.ICtrlSelectXT ShowViewShuttleProSelectXT(Guid _windowOwner, string _creator, uint _selectedSerialNum)
    {
      CtrlShuttlePro.ICtrlSelectXT controller = null;

      try
      {
        View.ViewShuttlePro.IViewSelectXT viewIViewSelectXT = View.ViewFactoryPublic.Instance.CreateViewShuttleProIViewSelectXT(_creator);
        controller = viewIViewSelectXT.ControllerTyped;
        // Same as the select dialog above: the serial number is preselected before the view is
        // shown non-modal.
        controller.SelectChannel(_selectedSerialNum);
        ShowDialogUserControl(_windowOwner, false, viewIViewSelectXT);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    #endregion //methods_ViewShuttlePro

    #region methods_ViewWaitingForm

    /*--------------------------------------------------------------
    * ShowViewWaitingFormReport
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewWaitingFormReport
    /// </summary>
    internal CtrlWaitingForm.ICtrlReport ShowViewWaitingFormReport(Guid _windowOwner, string _creator)
    {
      CtrlWaitingForm.ICtrlReport controller = null;
      try
      {
        View.ViewWaitingForm.IViewReport viewIViewReport = View.ViewFactoryPublic.Instance.CreateViewWaitingFormIViewReport(_creator);
        controller = viewIViewReport.ControllerTyped;
        bool setCursorStandard = false;
        // The report dialog is modal and passes false for the cursor flag, while the waiting form
        // is non-modal and passes true. Swapping them changes which one blocks input and which one
        // sets the cursor.
        ShowDialogUserControl(_windowOwner, true, viewIViewReport, false, "", null, null, null, null, setCursorStandard);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewWaitingFormWaitingForm
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewWaitingFormWaitingForm
    /// </summary>
    internal CtrlWaitingForm.ICtrlWaitingForm ShowViewWaitingFormWaitingForm(Guid _windowOwner, string _creator, CtrlWaitingForm.DelegateCloseWaitingForm _Callback)
    {
      CtrlWaitingForm.ICtrlWaitingForm controller = null;
      try
      {
        View.ViewWaitingForm.IViewWaitingForm viewIViewWaitingForm = View.ViewFactoryPublic.Instance.CreateViewWaitingFormIViewWaitingForm(_creator);
        controller = viewIViewWaitingForm.ControllerTyped;
        // The close callback is stored on the controller before the form is shown, so it is
        // already in place if the form closes right away.
        controller.CallBackCloseWaitingForm = _Callback;
        bool setCursor = true;
        // The waiting form is non-modal, so this returns at once and the caller keeps running
        // while the form stays up. It is closed through the controller or the callback.
        ShowDialogUserControl(_windowOwner, false, viewIViewWaitingForm, false, "", null, null, null, null, setCursor);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    #endregion //methods_ViewWaitingForm

    #region methods_ViewIPDirector

    /*--------------------------------------------------------------
    * ShowViewIPDirectorChannelSelection
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewIPDirectorChannelSelection
    /// </summary>
    internal CtrlIPDirector.ICtrlChannelSelection ShowViewIPDirectorChannelSelection(Guid _windowOwner, string _creator, CIPRemoteConstants.LsmChannelType _channelType, ObservableCollection<CtrlData.ICtrlChannelNetworkElem> _channelNetwork, ref ObservableCollection<ICtrlChannelInfo> _selectedChannels)
    {
      CtrlIPDirector.ICtrlChannelSelection controller = null;
      try
      {
        View.ViewIPDirector.IViewChannelSelection viewIViewChannelSelection = View.ViewFactoryPublic.Instance.CreateViewIPDirectorIViewChannelSelection(_creator);
        controller = viewIViewChannelSelection.ControllerTyped;
        controller.ChannelType = _channelType;
        controller.ChannelNetworkTree = _channelNetwork;
        // Clearing before filling keeps entries from an earlier use of the same controller from
        // being added twice.
        controller.CurrentChannelElements.Clear();
 

        // The preselected list depends on the channel type. Player and recorder read different
        // collections, and any other type leaves CurrentChannelElements empty. A null collection
        // is treated like an empty one.
        if (_channelType == CIPRemoteConstants.LsmChannelType.PLAYER)
        {
          if (CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedPlayers != null)
          {
            foreach (ICtrlChannelInfo channel in CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedPlayers)
            {
              controller.CurrentChannelElements.Add(channel);
            }
          }
        }
        if (_channelType == CIPRemoteConstants.LsmChannelType.RECORDER)
        {
          if (CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedRecorders != null)
          {
            foreach (ICtrlChannelInfo channel in CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedRecorders)
            {
              controller.CurrentChannelElements.Add(channel);
            }
          }
        }


        ShowDialogUserControl(_windowOwner, true, viewIViewChannelSelection);
      }

      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewIPDirectorAbout
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewIPDirectorAbout
    /// </summary>
    internal CtrlIPDirector.ICtrlAbout ShowViewIPDirectorAbout(Guid _windowOwner, string _creator)
    {
      CtrlIPDirector.ICtrlAbout controller = null;
      try
      {
        View.ViewIPDirector.IViewAbout viewIViewAbout = View.ViewFactoryPublic.Instance.CreateViewIPDirectorIViewAbout(_creator);
        controller = viewIViewAbout.ControllerTyped;
        ShowDialogUserControl(_windowOwner, true, viewIViewAbout);
      }

      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewIPDirectorRecreateThumbnails
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewIPDirectorRecreateThumbnails
    /// </summary>
    internal CtrlIPDirector.ICtrlRecreateThumbnails ShowViewIPDirectorRecreateThumbnails(Guid _windowOwner, string _creator)
    {
      CtrlIPDirector.ICtrlRecreateThumbnails controller = null;
      try
      {
        View.ViewIPDirector.IViewRecreateThumbnails viewIViewRecreateThumbnails = View.ViewFactoryPublic.Instance.CreateViewIPDirectorIViewRecreateThumbnails(_creator);
        controller = viewIViewRecreateThumbnails.ControllerTyped;
        ShowDialogUserControl(_windowOwner, true, viewIViewRecreateThumbnails);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    #endregion //methods_ViewIPDirector

    #region methods_ViewSettings

    /*--------------------------------------------------------------
    * ShowViewSettings
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewSettings
    /// </summary>
    internal CtrlSettings.ICtrlSettings ShowViewSettings(Guid _windowOwner, string _creator, CtrlSettings.CtrlSettingsType _FirstPage= CtrlSettings.CtrlSettingsType.MetadatasToBrowse)
    {
      CtrlSettings.ICtrlSettings controller = null;
      try
      {
        View.ViewSettings.IViewSettings viewIViewSettings = View.ViewFactoryPublic.Instance.CreateViewSettingsIViewSettings(_creator);
        controller = viewIViewSettings.ControllerTyped;
        // The first settings page must be set before the modal dialog opens. By default the dialog
        // opens on MetadatasToBrowse.
        controller.FirstPage = _FirstPage;
        ShowDialogUserControl(_windowOwner, true, viewIViewSettings);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif

    /*--------------------------------------------------------------
    * ShowViewSettingsClipAutoNameNoWindow
    *--------------------------------------------------------------*/
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary> 
    /// ShowViewSettingsClipAutoNameNoWindow
    /// </summary>
    internal CtrlSettings.ICtrlAutonameClip ShowViewSettingsClipAutoNameNoWindow(Guid _windowOwner, string _creator, ICtrlSettingBase<string> _ingestStringAssetFormat)
    {
      CtrlSettings.ICtrlAutonameClip controller = null;
      try
      {
        View.ViewSettings.IViewClipAutoNameNoWindow viewIViewClipAutoNameNoWindow = View.ViewFactoryPublic.Instance.CreateViewIPBrowseIViewClipAutoNameNoWindow(_creator);
        controller = viewIViewClipAutoNameNoWindow.ControllerTyped;
        // The asset format setting is handed over before the modal dialog runs, so the dialog
        // edits that setting object.
        controller.IngestStringAssetFormat = _ingestStringAssetFormat;
        ShowDialogUserControl(_windowOwner, true, viewIViewClipAutoNameNoWindow);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }
#endif
    #endregion //methods_ViewSettings

    #region methods_ViewChannelExplorer
    


    /*--------------------------------------------------------------
    * ShowViewChannelExplorerChannelExplorer
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewChannelExplorerChannelExplorer
    /// </summary>
    internal CtrlChannelExplorer.ICtrlChannelExplorer ShowViewChannelExplorerChannelExplorer(Guid _windowOwner, string _creator)
    {
      // The public entry passes no layout form and false for isCalledFromExecuteLayout, so the
      // explorer is opened as a plain user request.
      return this.ShowViewChannelExplorerChannelExplorer(_windowOwner, _creator, null, false);
    }

    /// <summary> 
    /// ShowViewChannelExplorerChannelExplorer
    /// </summary>
    private CtrlChannelExplorer.ICtrlChannelExplorer ShowViewChannelExplorerChannelExplorer(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
    {
      CtrlChannelExplorer.ICtrlChannelExplorer controller = null;
      bool gfxWPFModuleFound = false;

      try
      {
        // When CanShowForm refuses the channel explorer, nothing is created or focused and null is
        // returned.
        if (CanShowForm(CIPRemoteConstants.LayOutFormType.CHANNELEXPLORER).ReturnValue == true)
        {
          // Only one channel explorer is kept visible. An existing one is restored from minimized
          // and focused, and the method then returns null rather than that controller.
          foreach (IGfxWPFModuleController gfxWPFModuleController in CtrlStatic.Instance.CtrlLogicLayoutSL.Forms)
          {
            // A form whose Location.X is exactly 4000 is not taken as the open explorer and is
            // skipped here, so a module sitting at that X leads to a second explorer being shown
            // instead of the existing one being focused.
            if (gfxWPFModuleController.Location.X != 4000)
            {
              if (gfxWPFModuleController is CtrlChannelExplorer.ICtrlChannelExplorer)
              {
                gfxWPFModuleController.WindowState = System.Windows.WindowState.Normal;
                gfxWPFModuleController.Focus();
                gfxWPFModuleFound = true;
                break;
              }
            }
          }

          // Callers receive a controller only when a new or pooled explorer was actually shown.
          if (gfxWPFModuleFound == false)
          {
            View.ViewChannelExplorer.IViewChannelExplorer viewIViewChannelExplorer = null;

            // Retrieve an unused WPFModule to reuse, instead of creating a new instance.
            ReturnCodeGeneric<View.ViewChannelExplorer.IViewChannelExplorer> rcGfxWPFModule = GetFromPool<View.ViewChannelExplorer.IViewChannelExplorer>();
            if (rcGfxWPFModule)
            {
              viewIViewChannelExplorer = rcGfxWPFModule.ReturnValue;
            }
            else
            {
              viewIViewChannelExplorer = View.ViewFactoryPublic.Instance.CreateViewChannelExplorerIViewChannelExplorer(_creator);
            }

            // A view taken from the pool may have no controller until WakeUp is called. Reading
            // ControllerTyped before this check would hand a null controller to ShowWPFModule and
            // to the shortcut registration.
            if (viewIViewChannelExplorer.ControllerTyped == null)
            {
              viewIViewChannelExplorer.WakeUp();
            }

            controller = viewIViewChannelExplorer.ControllerTyped;

            bool isCalledFromExecuteLayout = _isCalledFromExecuteLayout;
            // The explorer is shown non-modal, with size and location transferred. The layout form
            // and the isCalledFromExecuteLayout flag are passed through, so a layout restore can
            // place it. The public overload passes null and false.
            ShowWPFModule(_windowOwner, false, viewIViewChannelExplorer, _layoutForm, controller, true, _isCalledFromLayout: isCalledFromExecuteLayout);
            // Input and shortcut registration come after ShowWPFModule, because ParentWindowGuid
            // is read from the view and is expected to be set once the module is shown.
            CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(viewIViewChannelExplorer);
            CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_CHANNELEXPLORER(viewIViewChannelExplorer.ParentWindowGuid, viewIViewChannelExplorer.ControllerTyped);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    #endregion //methods_ViewChannelExplorer

    #region methods_ViewChannelExplorer

    /*--------------------------------------------------------------
    * ShowViewChannelExplorerM_PlaylistAssociation
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewChannelExplorerM_PlaylistAssociation
    /// </summary>
    internal CtrlChannelExplorer.ICtrlM_PlaylistAssociation ShowViewChannelExplorerM_PlaylistAssociation(Guid _windowOwner, string _creator, List<ICtrlDataPlayer> _players)
    {
      CtrlChannelExplorer.ICtrlM_PlaylistAssociation controller = null;
      try
      {
        View.ViewChannelExplorer.IViewM_PlaylistAssociation viewIViewM_PlaylistAssociation = View.ViewFactoryPublic.Instance.CreateViewChannelExplorerIViewM_PlaylistAssociation(_creator);
        controller = viewIViewM_PlaylistAssociation.ControllerTyped;
        controller.Players = _players;
        // Players must be assigned before Init. Init runs once the data is in place and before the
        // dialog is shown.
        controller.Init();
        ShowDialogUserControl(_windowOwner, true, viewIViewM_PlaylistAssociation);
      }

      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    /*--------------------------------------------------------------
    * ShowViewChannelExplorerMulticamInformation
    *--------------------------------------------------------------*/
    /// <summary> 
    /// ShowViewChannelExplorerMulticamInformation
    /// </summary>
    internal CtrlChannelExplorer.ICtrlMulticamInformation ShowViewChannelExplorerMulticamInformation(Guid _windowOwner, string _creator, ICtrlStorage _XT)
    {
      CtrlChannelExplorer.ICtrlMulticamInformation controller = null;
      try
      {
        View.ViewChannelExplorer.IViewMulticamInformation viewIViewMulticamInformation = View.ViewFactoryPublic.Instance.CreateViewChannelExplorerIViewMulticamInformation(_creator);
        controller = viewIViewMulticamInformation.ControllerTyped;
        // XT is set before Init. This dialog is shown non-modal, so the returned controller can
        // still be live after the call.
        controller.XT = _XT;
        controller.Init();
        ShowDialogUserControl(_windowOwner, false, viewIViewMulticamInformation);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
      }
      return controller;
    }

    #endregion //methods_ViewChannelExplorer
  }
}
