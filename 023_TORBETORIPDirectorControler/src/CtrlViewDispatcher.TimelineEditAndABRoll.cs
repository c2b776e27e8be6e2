namespace TORBETOR.IPDirector.Controler
{
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media.Animation;
  using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  using TORBETOR.IPDirector.Infrastructure;

  using TORBETOR.IPDirector.Logic.LogicUserManager;
  using TORBETOR.IPDirector.Logic;
  using TORBETOR.IPDirector.Logic.LogicData;
  using TORBETOR.IPDirector.Logic.LogicTimeline;

  using TORBETOR.IPDirector.View.ViewIPEdit;
  using TORBETOR.IPDirector.View.ViewClipLogging;

  using TORBETOR.IPDirector.View.ViewABRollPlaylist;
  using TORBETOR.IPDirector.Controler.CtrlData;
  using TORBETOR.IPDirector.Controler.CtrlPlaylist;
  using TORBETOR.IPDirector.Controler.CtrlIPEdit;
  using TORBETOR.IPDirector.Controler.CtrlClipLogging;
  using TORBETOR.IPDirector.Controler.CtrlTimeline;
  using TORBETOR.IPDirector.Controler.CtrlABRollPlaylist;
  using TORBETOR.IPDirector.Controler.CtrlPlaylistPanel;
  using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
  using TORBETOR.IPDirector.GraphicsLayer;
  using TORBETOR.IPDirector.View;
  using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
  using ICtrlGPI = TORBETOR.IPDirector.Controler.CtrlIPEdit.ICtrlGPI;
  using ICtrlSelectXT = TORBETOR.IPDirector.Controler.CtrlIPEdit.ICtrlSelectXT;

  /// <summary>
  /// Shows the panels and popup dialogs on screen.
  /// </summary>
  internal partial class CtrlViewDispatcher : IDisposable
  {
    #region Method showing ViewModule on screen
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    /// <summary>
    /// Opens the post-roll duration dialog and returns its controller. It returns null if the view
    /// could not be created, because the failure is only logged.
    /// </summary>
    internal ICtrlPostRollDuration ShowViewPostRollDuration(Guid _windowOwner, string _creator)
    {
      ICtrlPostRollDuration controlPredefinedLogs = null;
      try
      {
        IViewPostRollDuration _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewPostRollDuration(_creator);
        // The "as" cast gives null if the controller is of another type. The dialog is still
        // shown, and the caller then receives null.
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped as ICtrlPostRollDuration;

        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);

      }
      catch (Exception ex)
      {
        // Every Show method swallows and logs exceptions. A caller may get null, or a controller
        // that was only partly set up before the failure, so it must check before using it.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }
#endif
        

    /// <summary>
    /// Opens the create/edit timeline dialog. Unlike most dialogs here it passes false as the
    /// second argument to ShowDialogUserControl. It also hooks input dispatcher registration to the
    /// module's own created and closed events.
    /// </summary>
    internal ICtrlCreateTimeline ShowViewIPEditCreateTimeline(Guid _windowOwner, string _creator, ICtrlDataTimelineInternal _timeline, Boolean _EditMode,
      byte _RecorderConfig, Int32 _TLNumUser, Boolean _E2AMode, DelegateCreateTimelineApplied _Callback)
    {
      ICtrlCreateTimeline controlPredefinedLogs = null;
      try
      {
        IViewCreateTimeline _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewCreateTimeline(_creator, _EditMode);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        controlPredefinedLogs.RecorderConfiguration = _RecorderConfig;
        // A null _timeline passes this cast, but the next dereference throws. The caller then gets
        // a controller whose earlier properties are set and whose later ones are not.
        controlPredefinedLogs.Timeline = (ICtrlDataTimeline)_timeline;
        controlPredefinedLogs.EditMode = _EditMode;
        controlPredefinedLogs.TLNumUser = _TLNumUser;
        // The number is copied into the controller as a string at open time. Later changes to
        // LsmTimeLineNum are not reflected in it.
        controlPredefinedLogs.TimeLineNum = ((ICtrlDataTimeline)(_timeline)).LsmTimeLineNum.ToString();
        controlPredefinedLogs.E2AMode = _E2AMode;
        controlPredefinedLogs.CallBackApply = _Callback;
        // Registration is deferred until the module exists, because the keyword panel and
        // ParentWindowGuid are meaningful only once the module has been created.
        ModuleCreatedDelegate _ModuleCreatedHandler =
          delegate(IGfxWPFModule _module)
          {
            CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);
            // The same keyword panel is registered twice, once as a keyword listener and once as
            // an activable. Both registrations are keyed on the parent window guid.
            CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(_predefinedLogsPage.ParentWindowGuid,
              controlPredefinedLogs.CtrlKeywordPanel);
            CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(_predefinedLogsPage.ParentWindowGuid,
              _predefinedLogsPage.ControllerTyped.CtrlKeywordPanel);
          };
        // Only UnRegisterMe runs on close. Nothing here removes the two exchange registrations
        // made in the created handler.
        ModuleClosedDelegate _ModuleClosedHandler =
          delegate(IGfxWPFModule _module)
          {
            CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
          };
        ShowDialogUserControl(_windowOwner, false, _predefinedLogsPage, false, "", null, _ModuleCreatedHandler,
          _ModuleClosedHandler);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }

    /// <summary>
    /// Opens the add-blank dialog with a minimum duration and an initial duration of one second.
    /// </summary>
    internal ICtrlAddBlank ShowViewIPEditAddBlank(Guid _windowOwner, string _creator, TimeCodeGlobalInfo _MinDuration, byte _videoFormatForDuration)
    {
      ICtrlAddBlank controlPredefinedLogs = null;
      try
      {
        IViewAddBlank _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewAddBlank(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        controlPredefinedLogs.MinDuration = _MinDuration;
        // The TimeCode is built in the caller's video format before the second is added, so the
        // one second is counted in that format's frame rate.
        controlPredefinedLogs.Duration.TOD = new TimeCode(_videoFormatForDuration);
        controlPredefinedLogs.Duration.TOD.AddSecond(1);
        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }
    /// <summary>
    /// GPI dialog for adding a new GPI to the selected tracks. EditMode is false here.
    /// </summary>
    internal ICtrlGPI ShowViewGPI(Guid _windowOwner, string _creator, ushort _selectedTracks, int _totalTracks,
      ICtrlDataTimelineInfoGPIOuts _gpiOuts, byte _videoFormatForPulseDuration)
    {
      ICtrlGPI controlPredefinedLogs = null;
      try
      {
        IViewGPI viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewGPI(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        // The cast is a no-op, because _selectedTracks is already a ushort.
        controlPredefinedLogs.SelectedTracks = (ushort)_selectedTracks;
        controlPredefinedLogs.TotalTracks = _totalTracks;
        controlPredefinedLogs.GPIOuts = _gpiOuts;
        controlPredefinedLogs.VideoFormat = _videoFormatForPulseDuration;
        controlPredefinedLogs.EditMode = false;

        // Init runs after every property is assigned, so it sees the tracks, GPI outputs and
        // format.
        controlPredefinedLogs.Init();
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }


    /// <summary>
    /// GPI dialog for modifying existing tags. The tags to edit come from _modifyArray instead of a
    /// track mask, and EditMode is true.
    /// </summary>
    internal ICtrlGPI ShowViewGPI(Guid _windowOwner, string _creator, ICtrlTleTagSelection[] _modifyArray, int _totalTracks,
        ICtrlDataTimelineInfoGPIOuts _gpiOuts, byte _videoFormatForPulseDuration)
    {
      ICtrlGPI controlPredefinedLogs = null;
      try
      {
        IViewGPI viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewGPI(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.ModifyArray = _modifyArray;
        controlPredefinedLogs.TotalTracks = _totalTracks;
        controlPredefinedLogs.GPIOuts = _gpiOuts;
        controlPredefinedLogs.VideoFormat = _videoFormatForPulseDuration;
        controlPredefinedLogs.EditMode = true;

        controlPredefinedLogs.Init();
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }

    /// <summary>
    /// GPI dialog for editing a single clip GPI. The track count and selection are fixed here
    /// rather than taken from the caller, and the GPI itself is handed to Init.
    /// </summary>
    internal ICtrlGPI ShowViewGPI(Guid _windowOwner, string _creator, byte _videoFormatForPulseDuration, ICtrlTleClipGPI _GPI)
    {
      ICtrlGPI controlPredefinedLogs = null;
      try
      {
        IViewGPI viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewGPI(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.VideoFormat = _videoFormatForPulseDuration;
        controlPredefinedLogs.TotalTracks = 5;
        controlPredefinedLogs.SelectedTracks = (ushort)255;
        controlPredefinedLogs.EditMode = true;

        // This overload passes the clip GPI to Init, so Init must run after VideoFormat is set for
        // the pulse duration to use the right format.
        controlPredefinedLogs.Init(_GPI);
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }

    internal ICtrlPopup ShowViewPopup(Guid _windowOwner, string _creator)
    {
      ICtrlPopup controlPredefinedLogs = null;
      try
      {
        IViewPopup viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewPopup(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;

        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }


    /// <summary>
    /// Opens the replace settings dialog. The internal settings object is handed over through its
    /// public interface, and Init runs only after all inputs are assigned.
    /// </summary>
    internal ICtrlReplace ShowViewReplace(Guid _windowOwner, string _creator, byte _TimeLineFormat, List<int> _tracks,
      ICtrlTleReplaceSettingsInternal _settings, ICtrlDataTimelineInfoGPIOuts _gpiOuts, CtrlAudioConfiguration _audioConfiguration)
    {
      ICtrlReplace controlPredefinedLogs = null;
      try
      {
        IViewReplace viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewReplace(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.TimelineFormat = _TimeLineFormat;
        controlPredefinedLogs.Tracks = _tracks;
        // An explicit cast throws InvalidCastException if _settings does not implement
        // ICtrlTleReplaceSettings. That exception is logged, and the controller is returned
        // without Init.
        controlPredefinedLogs.Settings = (ICtrlTleReplaceSettings)_settings;
        controlPredefinedLogs.GpiOuts = _gpiOuts;
        controlPredefinedLogs.AudioConfiguration = _audioConfiguration;

        controlPredefinedLogs.Init();
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }

    /// <summary>
    /// Opens the select dialog for a timeline identified by its serial number, user number, name
    /// and bin.
    /// </summary>
    internal ICtrlSelectXT ShowViewSelectXT(Guid _windowOwner, string _creator, int _serialNumber, byte _numUser, string _name,
      int _timelineSerialNum, int _binID)
    {
      ICtrlSelectXT controlPredefinedLogs = null;
      try
      {
        IViewSelectXT viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewSelectXT(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.SerialNumber = _serialNumber;
        controlPredefinedLogs.NumUser = _numUser;
        controlPredefinedLogs.TimelineName = _name;
        controlPredefinedLogs.BinId = _binID;
        // Init runs before TLSerialNum is assigned, so Init cannot see the timeline serial number.
        // Whatever reads it must do so later.
        controlPredefinedLogs.Init();
        controlPredefinedLogs.TLSerialNum = _timelineSerialNum;
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

    internal ICtrlSendToBin ShowViewSendToBin(Guid _windowOwner, string _creator)
    {
      ICtrlSendToBin controlPredefinedLogs = null;
      try
      {
        IViewSendToBin viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewSendToBin(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;

        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

    /// <summary>
    /// Opens the three-point edit dialog, with the caller's message shown in it.
    /// </summary>
    internal ICtrlThreePointEdit ShowViewThreePointEdit(Guid _windowOwner, string _creator, string _Message)
    {
      ICtrlThreePointEdit controlPredefinedLogs = null;

      try
      {
        IViewThreePointEdit viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewThreePointEdit(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.Message = _Message;
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

    /// <summary>
    /// Transition dialog for an existing effect parameter. Format is set first so that Init works
    /// in the right format.
    /// </summary>
    internal ICtrlTransition ShowViewTransition(Guid _windowOwner, string _creator, byte _formatPulseDuration,
                                                               ICtrlTleTransitionEffectParam _Param)
    {
      ICtrlTransition controlPredefinedLogs = null;
      try
      {
        IViewTransition viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewTransition(_creator);     
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.Format = _formatPulseDuration;
        controlPredefinedLogs.Init(_Param);
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

    /// <summary>
    /// Transition dialog for adding or editing an effect on the selected tracks. Its default
    /// duration comes from the user settings.
    /// </summary>
    internal ICtrlTransition ShowViewTransition(Guid _windowOwner, string _creator, byte _formatPulseDuration, Int32 _tracks,
      ushort _selTracks, Boolean _hasMarks, ICtrlTleEffect _param, ICtrlDataTimelineInfoGPIOuts _gpiouts, ICtrlTleConfig _config)
    {
      ICtrlTransition controlPredefinedLogs = null;
      try
      {
        IViewTransition viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewTransition(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.Config = _config;
        controlPredefinedLogs.GpiOuts = _gpiouts;
        controlPredefinedLogs.Tracks = _tracks;
        controlPredefinedLogs.HasMarks = _hasMarks;
        // A null effect means the dialog starts with no effect given (Add false). A non-null
        // effect is copied into Params and Add is set to true.
        if (_param == null)
        {
          controlPredefinedLogs.Add = false;
        }
        else
        {
          controlPredefinedLogs.Add = true;
          controlPredefinedLogs.Params.Effect = _param;
        }
        // The track mask is converted by the timeline edit helper into the form the controller
        // expects.
        controlPredefinedLogs.SelectedTracks = CtrlStatic.Instance.CtrlTimelineEditStatic.FromTracks(_selTracks);
        controlPredefinedLogs.Format = _formatPulseDuration;
        // If the setting lookup gives null, the next line throws. The error is logged, and the
        // controller is returned without Init having run.
        ILogicDurationSetting _dur = LogicStatic.Instance.UserManagerStatic.
          GetSettingValue<ILogicDurationSetting>("TIMELINE_TE_MANUAL_DURATION").ReturnValue;
        // The default duration is half the manual duration setting, in IRQ units. For example, a
        // setting worth 50 units gives 25.
        controlPredefinedLogs.Duration = _dur.ToTimeCode().ToIRQ() / 2;
        controlPredefinedLogs.Init();

        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

    internal ICtrlAppendTimeline ShowViewIPEditAppendTimeline(Guid _windowOwner, string _creator)
    {
      ICtrlAppendTimeline controlPredefinedLogs = null;
      try
      {
        IViewAppendTimeline _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewAppendTimeline(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;

        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }


    internal ICtrlCopyMoveTimeline ShowViewCopyMoveTimeline(Guid _windowOwner, string _creator)
    {
      ICtrlCopyMoveTimeline controlPredefinedLogs = null;
      try
      {
        IViewCopyMoveTimeline _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewCopyMoveTimeline(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;

        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }

    /// <summary>
    /// Opens the make-clip-from-timeline dialog. Like the create-timeline dialog, it passes false
    /// as the second argument to ShowDialogUserControl, and it reports through the caller's apply
    /// callback.
    /// </summary>
    internal ICtrlMakeClipFromTL ShowViewMakeClipFromTL(Guid _windowOwner, string _creator, ICtrlClip _Clip, DelegateTLMakeClipApplied _ApplyCommand)
    {
      ICtrlMakeClipFromTL controlPredefinedLogs = null;
      try
      {
        IViewMakeClipFromTL _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewMakeClipFromTL(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        controlPredefinedLogs.Clip = _Clip;
        controlPredefinedLogs.CallBackApply = _ApplyCommand;
        // Init runs after Clip and the callback are set, so it can rely on both.
        controlPredefinedLogs.Init();
        ShowDialogUserControl(_windowOwner, false, _predefinedLogsPage, true, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }



    /// <summary>
    /// Opens the find-blank dialog, bound to the timeline logic identified by the guid.
    /// </summary>
    internal ICtrlFindBlank ShowViewFindBlank(Guid _windowOwner, Guid _CtrlLogicTimelineSFGuid, string _creator)
    {
      ICtrlFindBlank controlPredefinedLogs = null;
      try
      {
        IViewFindBlank _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewFindBlank(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        controlPredefinedLogs.SetCtrlLogicTimelineSFGuid(_CtrlLogicTimelineSFGuid);
        ShowDialogUserControl(_windowOwner, false, _predefinedLogsPage, true, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }


    /// <summary>
    /// Opens the growing-clip dialog with a preset duration in the timeline's format.
    /// </summary>
    internal ICtrlGrowingClip ShowViewGrowingClip(Guid _windowOwner, string _creator, Byte _timelineFormat)
    {
      ICtrlGrowingClip controlPredefinedLogs = null;
      try
      {
        IViewGrowingClip _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewGrowingClip(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        // A new TimeCode replaces any previous one, so the value set below is always expressed in
        // _timelineFormat.
        controlPredefinedLogs.SpecifiedDuration.TOD = new TimeCode(_timelineFormat);
        controlPredefinedLogs.SpecifiedDuration.TOD.SetDateTime(0, 0, 10, 0);
   
        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }
    internal ICtrlInOutCancel ShowViewInOutCancel(Guid _windowOwner, string _creator)
    {
      ICtrlInOutCancel controlPredefinedLogs = null;
      try
      {
        IViewInOutCancel _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewInOutCancel(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

    internal ICtrlSelectCamera ShowViewSelectCamera(Guid _windowOwner, string _creator)
    {
      ICtrlSelectCamera controlPredefinedLogs = null;
      try
      {
        IViewSelectCamera _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewSelectCamera(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;

        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return (ICtrlSelectCamera)controlPredefinedLogs;
    }


    /// <summary>
    /// Opens the slip timecode dialog on copies of the in and out points.
    /// </summary>
    internal ICtrlSlipTC ShowViewSlipTC(Guid _windowOwner, string _creator, TimeCodeGlobalInfo _In, TimeCodeGlobalInfo _Out)
    {
      ICtrlSlipTC controlPredefinedLogs = null;
      try
      {
        IViewSlipTC _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewIPEditIViewSlipTC(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        // Clones are stored so that edits made in the dialog do not change the caller's timecode
        // objects. A null _In or _Out throws here, and the error is logged.
        controlPredefinedLogs.TcIn = (TimeCodeGlobalInfo)_In.Clone();
        controlPredefinedLogs.TcOut = (TimeCodeGlobalInfo)_Out.Clone();

        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }


    /// <summary>
    /// Locator dialog for modifying existing tags, with EditMode true.
    /// </summary>
    internal ICtrlLocator ShowViewLocator(Guid _windowOwner, string _creator, ICtrlTleTagSelection[] _modifyArray, int _totalTracks)
    {
      ICtrlLocator controlPredefinedLogs = null;
      try
      {
        IViewLocator viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewLocator(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.ModifyArray = _modifyArray;
        controlPredefinedLogs.TotalTracks = _totalTracks;
        controlPredefinedLogs.EditMode = true;

        controlPredefinedLogs.Init();
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return controlPredefinedLogs;
    }

  

    /// <summary>
    /// Locator dialog for adding a locator to the selected track, with EditMode false.
    /// </summary>
    internal ICtrlLocator ShowViewLocator(Guid _windowOwner, string _creator, ushort _selectedTracks, int _totalTracks)
    {
      ICtrlLocator controlPredefinedLogs = null;
      try
      {
        IViewLocator viewPredefinedLogs = ViewFactoryPublic.Instance.CreateViewIPEditIViewLocator(_creator);
        controlPredefinedLogs = viewPredefinedLogs.ControllerTyped;
        controlPredefinedLogs.SelectedTrack = _selectedTracks;

        controlPredefinedLogs.TotalTracks = _totalTracks;
        controlPredefinedLogs.EditMode = false;
        controlPredefinedLogs.Init();
        ShowDialogUserControl(_windowOwner, true, viewPredefinedLogs, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }

    /// <summary>
    /// Opens the predefined logs dialog filled with a copy of the caller's entries.
    /// </summary>
    internal ICtrlPredefinedLogs ShowViewPredefinedLogs(Guid _windowOwner, string _creator, IDictionary<string, ICtrlLog> _predefinedLogs)
    {
      ICtrlPredefinedLogs controlPredefinedLogs = null;
      try
      {
        IViewPredefinedLogs _predefinedLogsPage = ViewFactoryPublic.Instance.CreateViewClipLoggingIViewPredefinedLogs(_creator);
        controlPredefinedLogs = _predefinedLogsPage.ControllerTyped;
        // The controller's dictionary is cleared first so that entries left from earlier use do
        // not mix with the new ones. Because the source is itself a dictionary, its keys are
        // unique, and the copy cannot meet a duplicate.
        controlPredefinedLogs.PredefinedLogsDictionary.Clear();
        // A null _predefinedLogs throws here after the Clear. The caller then gets a controller
        // with an empty dictionary.
        foreach (KeyValuePair<string, ICtrlLog> _Log in _predefinedLogs)
          ((ICollection<KeyValuePair<string, ICtrlLog>>)controlPredefinedLogs.PredefinedLogsDictionary).Add(_Log);

        ShowDialogUserControl(_windowOwner, true, _predefinedLogsPage, false, "", null);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlPredefinedLogs;
    }


    #region ABRoll
    /// <summary>
    /// Show the ABRoll page
    /// </summary>
    /// <param name="_windowOwner"></param>
    /// <param name="_creator"></param>
    /// <returns></returns>
    internal ICtrlABRollPlaylist ShowViewABRollPlaylist(Guid _windowOwner, string _creator)
    {
      // Without a layout form the playlist opens outside any saved layout.
      return ShowViewABRollPlaylist(_windowOwner, _creator, null);
    }

    /// <summary>
    /// Show the ABRoll page with a specified owner window
    /// </summary>
    /// <param name="_windowOwner"></param>
    /// <param name="_creator"></param>
    /// <param name="_layoutForm"></param>
    /// <param name="_isCalledFromExecuteLayout"></param>
    private ICtrlABRollPlaylist ShowViewABRollPlaylist(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm,
      bool _isCalledFromExecuteLayout = false)
    {
      // Shows the A/B roll playlist, reusing a pooled view when one is available. It returns null
      // when the form may not be shown or when an error occurs.
      ICtrlABRollPlaylist controlABRollPlaylist = null;
      try
      {
        IViewABRollPlaylist _viewABRollPlaylist = null;
        // When CanShowForm refuses, nothing is created or registered, and null is returned without
        // any logging.
        if (CanShowForm(CIPRemoteConstants.LayOutFormType.FORM_ABROLL_PLAYLIST).ReturnValue)
        {
          ReturnCodeGeneric<IViewABRollPlaylist> _pooled = GetFromPool<IViewABRollPlaylist>();
          if (_pooled)
            _viewABRollPlaylist = _pooled.ReturnValue;
          else
            _viewABRollPlaylist = ViewFactoryPublic.Instance.CreateViewABRollPlaylist(_creator);
          // A pooled view can come back without a controller. WakeUp is expected to restore it
          // before the controller is read.
          if (_viewABRollPlaylist.ControllerTyped == null)
              _viewABRollPlaylist.WakeUp();
       
          controlABRollPlaylist = _viewABRollPlaylist.ControllerTyped;
          
          // The flag tells ShowWPFModule whether the call comes from running a saved layout.
          Boolean _IsCalledFromExecuteLayout = _isCalledFromExecuteLayout;

          ShowWPFModule(_windowOwner, false, _viewABRollPlaylist, _layoutForm, controlABRollPlaylist, true, null, null, null, false, false, _IsCalledFromExecuteLayout);

          // Input registration happens only after ShowWPFModule. ParentWindowGuid is used as the
          // key, so the registrations must follow the placement of the view in its window.
          CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_viewABRollPlaylist);
          CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeyHandler(_viewABRollPlaylist.ParentWindowGuid, controlABRollPlaylist);
          CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_ABROLL(_viewABRollPlaylist.ParentWindowGuid, _viewABRollPlaylist.ControllerTyped);
        }

      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return controlABRollPlaylist;
    }
    #endregion ABRoll

    #region Playlist Panel
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
    internal ICtrlPlaylistPanel ShowViewPlaylistPanel(Guid _windowOwner, string _creator)
    {
      // Delegates to the overload that takes a layout form, passing none.
      return ShowViewPlaylistPanel(_windowOwner, _creator, null);
    }
#endif
        #endregion

   
        #endregion

  }
}
