namespace TORBETOR.IPDirector.Controler
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using GraphicsLayer.GfxWPFControls;
	using Infrastructure;
	using Infrastructure.InfraLibrary;
	using Logic;
	using Logic.LogicData;
	using View;
	using View.ViewClipManager;
	using View.ViewIPBrowse;
	using View.ViewControlPanel;
	using View.ViewIPEdit;
	using TORBETOR.IPDirector.Controler.CtrlClipManager;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Controler.CtrlControlPanel;
	using TORBETOR.IPDirector.Controler.CtrlIPEdit;

	internal partial class CtrlViewDispatcher : IDisposable
	{
		#region USINGS

		#endregion

		#region CONSTRUCTOR/DESTRUCTOR
		#endregion CONSTRUCTOR/DESTRUCTOR

		#region PUBLIC METHODS

		#region CTRLVIEWMANAGER
		/// <summary>
		/// Show clip manager dialog EditClip module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_clipsToEdit">Clips to edit</param>
		/// <param name="_delegateOnCloseWindow">Mandatory delegate to call at window close</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal ICtrlEditClip ShowViewClipManagerEditClip(Guid _windowOwner, string _creator, List<ICtrlClip> _clipsToEdit, Action<ICtrlEditClip> _delegateOnCloseWindow, Point? _location = null)
		{
			// Declared outside the try so the method can still return it after a failure. It is
			// null if the factory throws, or a partly set controller if a later step throws.
			ICtrlEditClip ctrl = null;
		    
            try
			{
				TORBETOR.IPDirector.View.ViewClipManager.IViewEditClip view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewClipManagerEditClip(_creator);
				ctrl = view.ControllerTyped;
				ctrl.EditClips = _clipsToEdit;

				// The first delegate runs the caller's close callback. The second and third pair
				// input registration with unregistration, so the dispatcher tracks the module only
				// while its window is open.
				ShowDialogUserControl(_windowOwner, false, view, false, "", delegate(IGfxDialogUserControl _module)
				{
					// The close callback runs only when the closed module really is an
					// IViewEditClip. Any other module type skips _delegateOnCloseWindow without an
					// error.
					IViewEditClip viewEditClip = _module as IViewEditClip;
					if (viewEditClip != null)
						_delegateOnCloseWindow(viewEditClip.ControllerTyped);

				}, delegate(IGfxWPFModule _module)
				{
					// Registering the module comes before the per-window exchanges, which are
					// keyed by the same window.
					CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);

					// ParentWindowGuid is read when this delegate runs, not when the method is
					// entered. That is why the keyword panel is registered here and not before
					// ShowDialogUserControl.
					CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);
					CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);
				}, delegate(IGfxWPFModule _module)
				{
					// Undoes RegisterMe for this module. The exchanges registered above are keyed
					// by window guid.
					CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
				}, null, true, _location);
                
			}
			catch (Exception ex)
			{
				// Failures are logged, not rethrown. Callers must expect a null or incomplete
				// controller.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog MakeClip module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_sourceAssetItem">Asset to use to make clips</param>
		/// <param name="_clip">Default clip to edit, can be null for non IN/Out category style</param>
		/// <param name="_makeClipInfo">Additional make clip infos</param>
		/// <param name="_delegateOnCloseWindow">Mandatory delegate to call at window close</param>
		/// <param name="_ForTimeline">If this MakeClip form is opened from Timeline</param>
		/// <returns>The G-WPF-Controler module</returns>
        internal ICtrlMakeClip ShowViewClipManagerMakeClip(Guid _windowOwner, string _creator, ICtrlAssetItem _sourceAssetItem, ICtrlClip _clip, ICtrlMakeClipInfo _makeClipInfo, Action<ICtrlMakeClip> _delegateOnCloseWindow, bool _ForTimeline = false, string _overrideStyle = null, bool _canChangeCreateOnAllGanged = false, Point? _location = null)
		{
			ICtrlMakeClip ctrl = null;

            try
			{
                // The make-clip view is created fresh on each call, never taken from the pool.
                IViewMakeClip view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewClipManagerMakeClip(_creator);
				ctrl = view.ControllerTyped;
				ctrl.SourceAssetItem = _sourceAssetItem;
				// _makeClipInfo is dereferenced here with no null check. A null value throws, the
				// exception is logged, and the caller gets a controller with only SourceAssetItem
				// set.
				ctrl.ReplaceInTL = _makeClipInfo.ReplaceInTimeline;
                ctrl.FromTimeline = _ForTimeline;
                ctrl.Clip = _clip;  
				ctrl.MakeClipInfo = _makeClipInfo;
				// A blank or whitespace override keeps whatever style the controller already
				// holds.
				if (!string.IsNullOrWhiteSpace(_overrideStyle))
				{
					ctrl.CurrentStyle = _overrideStyle;
				}

                ctrl.CanChangeCreateOnAllGanged = _canChangeCreateOnAllGanged;

                // FindWindow may return null when no window matches the owner guid. In that case
                // the caller's _location is kept.
                GfxWPFWindow win = GfxWPFWindowList.FindWindow(_windowOwner);
				// When the owner window hosts the browse module, the requested position is
				// dropped, so the dialog opens wherever ShowDialogUserControl places it by
				// default.
				if (win != null && win.Module is IViewIPBrowse)
				{
					_location = null;
				}

			    // Unlike the edit-clip dialog, the fourth argument is true here.
			    ShowDialogUserControl(_windowOwner, false, view, true, string.Empty, delegate(IGfxDialogUserControl _module)
				{
					IViewMakeClip viewMakeClip = _module as IViewMakeClip;
					if (viewMakeClip != null)
						_delegateOnCloseWindow(viewMakeClip.ControllerTyped);

				},
					delegate(IGfxWPFModule _module)
					{
						CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);

						// Make-clip is the only dialog here that also registers its controller as
						// a make-clip exchange target. It sits alongside the keyword listener and
						// activable registrations.
						CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForMakeClip(view.ParentWindowGuid, ctrl);
						CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);
						// This goes through view.ControllerTyped, while the line above uses ctrl,
						// which was taken from the same property.
						CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, view.ControllerTyped.CtrlKeywordPanel);
					},
								  delegate(IGfxWPFModule _module)
								  {
									  CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
								  }, null, true, _location);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog MoveClip module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_lsmSourceID">Index of source clips LSM</param>
		/// <param name="_lsmTargetID">Index of target clips LSM</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal ICtrlMoveClip ShowViewClipManagerMoveClip(Guid _windowOwner, string _creator, ICtrlIDLSMEx _lsmSourceID, ICtrlIDLSMEx _lsmTargetID)
		{
			ICtrlMoveClip ctrl = null;

            try
			{
				IViewMoveClip view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewClipManagerMoveClip(_creator);
				ctrl = view.ControllerTyped;
				ctrl.LsmSourceID = _lsmSourceID;
				ctrl.LsmTargetID = _lsmTargetID;

				// No close, open or closing delegates are passed. No input is registered for this
				// dialog, and the caller learns the result only through the returned controller.
				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog CopyClip module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_lsmSourceID">Index of source clips LSM</param>
		/// <param name="_lsmTargetID">Index of target clips LSM</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal ICtrlCopyClip ShowViewClipManagerCopyClip(Guid _windowOwner, string _creator, ICtrlIDLSMEx _lsmSourceID, ICtrlIDLSMEx _lsmTargetID)
    	{
			ICtrlCopyClip ctrl = null;

            try
			{
				IViewCopyClip view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewClipManagerCopyClip(_creator);
				ctrl = view.ControllerTyped;
				ctrl.LsmSourceID = _lsmSourceID;
				ctrl.LsmTargetID = _lsmTargetID;

				// Same call shape as the move-clip dialog: no callbacks and no input registration.
				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show select asset items dialog
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_choice">Select assets choice</param>
		/// <param name="_canForce">Tells if force delete option is enabled</param>
        internal ICtrlSelectAssetItems ShowViewClipManagerSelectAssetItems(Guid _windowOwner, string _creator, ICtrlSelectedAssetItemsChoice _choice, bool _canForce)
		{
			ICtrlSelectAssetItems ctrl = null;

            try
			{
				IViewSelectAssetItems view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewClipManagerSelectAssetItems(_creator);
				ctrl = view.ControllerTyped;
				ctrl.Choice = _choice;
				// Only the flag is passed. The dialog decides how to present the force-delete
				// option.
				ctrl.ForceDeleteEnabled = _canForce;

				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog Status module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal ICtrlStatus ShowViewClipManagerStatus(Guid _windowOwner, string _creator)
    	{
			ICtrlStatus ctrl = null;

            try
			{
				IViewStatus view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewClipManagerStatus(_creator);
				ctrl = view.ControllerTyped;

                // The status view goes through ShowWPFModule rather than ShowDialogUserControl,
                // and no input handling is registered for it.
                ShowWPFModule(_windowOwner, false, view, null, null, true, null, null, null, false, false, false);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}
		#endregion CTRLVIEWMANAGER

		#region CTRLCONTROLPANEL

		/// <summary>
		/// Entry point without a layout form. Layout execution uses the private overload to pass a
		/// form and the _isCalledFromExecuteLayout flag.
		/// </summary>
		internal ICtrlControlPanel ShowViewControlPanel(Guid _windowOwner, string _creator)
		{
			return ShowViewControlPanel(_windowOwner, _creator, null);
		}

		private ICtrlControlPanel ShowViewControlPanel(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
		{
			ICtrlControlPanel ctrl = null;

		    try
			{
				IViewControlPanel view = null;

				// If the form type may not be shown, nothing is created or registered and null is
				// returned.
				if (CanShowForm(TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LayOutFormType.ControlPanel).ReturnValue)
				{
					// A pooled control panel is reused when one is available. Otherwise a new one
					// is built through the factory.
					ReturnCodeGeneric<IViewControlPanel> rcg = GetFromPool<IViewControlPanel>();

					if (rcg)
					{
						view = rcg.ReturnValue;
					}
					else
					{
						view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewControlPanelIViewControlPanel(_creator);
					}

					// A view can lack a controller, for example one taken from the pool. WakeUp is
					// called so that ControllerTyped is set before it is used below.
					if (view.ControllerTyped == null)
					{
						view.WakeUp();
					}

					ctrl = view.ControllerTyped;
					// The controller is passed along with the layout form so ShowWPFModule can
					// associate the two.
					ShowWPFModule(_windowOwner, false, view, _layoutForm, ctrl, true, null, null, null, false, false, _isCalledFromExecuteLayout);

				    // Registration runs after ShowWPFModule and reads view.ParentWindowGuid at
				    // that point. No matching UnRegisterMe is set up in this method.
				    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(view);

				    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeyHandler(view.ParentWindowGuid,
				                                                                          ctrl);
				    // Shortcuts are registered twice against the same window: once for the panel
				    // itself and once for its CtrlLogicPlayerSF channel manager.
				    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_CONTROLPANEL(view.ParentWindowGuid,
				                                                                          view.ControllerTyped);
				    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_CHANNELMANAGER(view.ParentWindowGuid,
				                                                                            view.ControllerTyped.
				                                                                                CtrlLogicPlayerSF);

				    // The keyword panel belongs to CtrlLogicPlayerSF, not directly to the
				    // control-panel controller.
				    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid,
				                                                                               view.ControllerTyped
				                                                                                   .
				                                                                                   CtrlLogicPlayerSF.
				                                                                                   CtrlKeywordPanel);
				    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid,
				                                                                         view.ControllerTyped
				                                                                             .
				                                                                             CtrlLogicPlayerSF.
				                                                                             CtrlKeywordPanel);
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog ClipName module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_clipName">Existing clip name</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal TORBETOR.IPDirector.Controler.CtrlControlPanel.ICtrlClipName ShowViewControlPanelClipName(Guid _windowOwner, string _creator, string _clipName)
		{
			TORBETOR.IPDirector.Controler.CtrlControlPanel.ICtrlClipName ctrl = null;

            try
			{
				// The existing name is given to the factory here. The IPEdit clip-name dialog
				// instead receives it through IPClipName.
				TORBETOR.IPDirector.View.ViewControlPanel.IViewClipName view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewControlPanelIViewClipName(_creator, _clipName);
				ctrl = view.ControllerTyped;
                
				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}
		#endregion CTRLCONTROLPANEL

		#region CTRLIPEDIT

		internal ICtrlIPEdit ShowViewIPEdit(Guid _windowOwner, string _creator)
		{
			return ShowViewIPEdit(_windowOwner, _creator, null);
		}

		private ICtrlIPEdit ShowViewIPEdit(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
		{
			ICtrlIPEdit ctrl = null;

            try
			{
				// Same gate as the control panel. When it fails, null is returned and nothing is
				// shown.
				if (CanShowForm(TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LayOutFormType.IPEdit).ReturnValue)
				{
					// IPEdit views are always created fresh and never taken from the pool.
					IViewIPEdit view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEdit(_creator);
					ctrl = view.ControllerTyped;
					ShowWPFModule(_windowOwner, false, view, _layoutForm, ctrl, true, null, null, null, false, false, _isCalledFromExecuteLayout);

					CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(view);
					// view.Controller is cast explicitly. If it is not an ICtrlIPEdit, the cast
					// throws and the exception is logged, after the view is shown and RegisterMe
					// has already run.
					CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_IPEDIT(view.ParentWindowGuid, (ICtrlIPEdit)view.Controller);
					// IPEdit is the only view here registered for remote exchange.
					CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForRemote(view.ParentWindowGuid, ctrl);
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog AddBlank module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal ICtrlAddBlank ShowViewIPEditAddBlank(Guid _windowOwner, string _creator)
		{
			ICtrlAddBlank ctrl = null;

            try
			{
				IViewAddBlank view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewAddBlank(_creator);
				ctrl = view.ControllerTyped;
                
				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog AudioMatrix module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_param">AudioMatrix data buffer</param>
		/// <param name="_sources">Number of audio sources</param>
		/// <param name="_outputs">Number of audio channels</param>
		/// <param name="_offset">Start audio channel number</param>
		/// <param name="_global">Global or local application</param>
		/// <param name="_marksDefined">Apply/2&1-8 operations are active</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal ICtrlAudioMatrix ShowViewIPEditAudioMatrix(Guid _windowOwner, string _creator, byte[] _param, int _sources, int _outputs, int _offset, bool _global, bool _marksDefined, bool _transDefined)
		{
			ICtrlAudioMatrix ctrl = null;

            try
			{
				IViewAudioMatrix view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewAudioMatrix(_creator);
				ctrl = view.ControllerTyped;
				// Track -1 marks the buffer-driven variant. The track overloads set a real track
				// number instead.
				ctrl.Track = -1;
                // The buffer is handed over as is, without validation against _sources, _outputs
                // or _offset.
                ctrl.ParamArray = _param;
				ctrl.Overwrite = false;
                // The panel is shown only for a local, non-global application.
                ctrl.PanelVisible = !_global;
                ctrl.ApplyEnabled = _marksDefined;
                // In this overload, between-marks and overwrite depend on _transDefined. In the
                // track overloads both follow _marksDefined.
                ctrl.BetweenMarks = _transDefined;
		        ctrl.OverwriteEnabled = _transDefined;
		        ctrl.Sources = _sources;
                ctrl.Offset = _offset;
                ctrl.Outputs = _outputs;
                ctrl.Global = _global;

				// Init runs only after every property is set. The first argument is true for the
				// buffer variant and false for the track variant, and swap-audio reinitialisation
				// is never requested here.
				ctrl.Init(true, false);
				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Show clip manager dialog AudioMatrix module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_track">Track number</param>
		/// <param name="_sources">Number of audio sources</param>
		/// <param name="_outputs">Number of audio channels</param>
		/// <param name="_offset">Start audio channel number</param>
		/// <param name="_global">Global or local application</param>
		/// <param name="_marksDefined">Apply/2&1-8 operations are active</param>
		/// <returns>The G-WPF-Controler module</returns>
        internal ICtrlAudioMatrix ShowViewIPEditAudioMatrix(Guid _windowOwner, string _creator, int _track, int _sources, int _outputs, int _offset, bool _global, bool _marksDefined, bool _transDefinedAtInOut, bool _transDefinedAtNL, bool _reinitSwapAudio = false)
        {
            ICtrlAudioMatrix ctrl = null;

            try
            {
                IViewAudioMatrix view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewAudioMatrix(_creator);
                ctrl = view.ControllerTyped;
                // The track number replaces the buffer used by the other overload, and ParamArray
                // is left unset.
                ctrl.Track = _track;
                ctrl.Overwrite = false;
                ctrl.PanelVisible = !_global;
                ctrl.TransDefinedAtInOut = _transDefinedAtInOut;
                ctrl.TransDefinedAtNL = _transDefinedAtNL;
                ctrl.ApplyEnabled = _marksDefined;
                // Between-marks and overwrite both follow _marksDefined here. The transition flags
                // only feed TransDefinedAtInOut and TransDefinedAtNL.
                ctrl.BetweenMarks = _marksDefined;
                ctrl.OverwriteEnabled = _marksDefined;
                ctrl.Sources = _sources;
                ctrl.Offset = _offset;
                ctrl.Outputs = _outputs;
                ctrl.Global = _global;

                // _reinitSwapAudio defaults to false, so swap audio is reset only when the caller
                // asks for it.
                ctrl.Init(false, _reinitSwapAudio);
                ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ctrl;
        }

		/// <summary>
		/// Show clip manager dialog AudioMatrix module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_track">Track number</param>
		/// <param name="_sources">Number of audio sources</param>
		/// <param name="_outputs">Number of audio channels</param>
		/// <param name="_offset">Start audio channel number</param>
		/// <param name="_global">Global or local application</param>
		/// <param name="_marksDefined">Apply/2&1-8 operations are active</param>
        /// <param name="_transDefined">Between/Overwrite and Incr/Decr operations are active (related for the transitions operations)</param>
		/// <param name="_reinitSwapAudio">Reset swap audio matrix if defined</param>
		/// <returns>The G-WPF-Controler module</returns>
        internal ICtrlAudioMatrix ShowViewIPEditAudioMatrix(Guid _windowOwner, string _creator, int _track, int _sources, int _outputs, int _offset, bool _global, bool _marksDefined, bool _transDefined, bool _reinitSwapAudio = false)
        {
            // A single transition flag is used for both the In/Out and the NL case. For example,
            // true enables both TransDefinedAtInOut and TransDefinedAtNL.
            return ShowViewIPEditAudioMatrix(_windowOwner, _creator, _track, _sources, _outputs, _offset, _global,
                                      _marksDefined, _transDefined, _transDefined, _reinitSwapAudio);
        }

		/// <summary>
		/// Show clip manager dialog ClipName module in a new window
		/// </summary>
		/// <param name="_windowOwner">Wpf window owner</param>
		/// <param name="_creator">String to identify the caller of the method. Preffered to use [Class]_[Method]</param>
		/// <param name="_ClipName">Existing clip name</param>
		/// <returns>The G-WPF-Controler module</returns>
		internal TORBETOR.IPDirector.Controler.CtrlIPEdit.ICtrlClipName ShowViewIPEditClipName(Guid _windowOwner, string _creator, string _ClipName)
    	{
			TORBETOR.IPDirector.Controler.CtrlIPEdit.ICtrlClipName ctrl = null;

            try
			{
				TORBETOR.IPDirector.View.ViewIPEdit.IViewClipName view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewClipName(_creator);
				ctrl = view.ControllerTyped;
                // The name is set after the view is created but before the dialog is shown, so the
                // dialog opens with it.
                ctrl.IPClipName = _ClipName;

				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		internal ICtrlCloseTimeline ShowViewIPEDitCloseClearTimeline(Guid _windowOwner, string _creator, string _TimelineName, bool _clear)
		{
			ICtrlCloseTimeline ctrl = null;

            try
			{
				IViewCloseTimeline view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewCloseTimeline(_creator);
				ctrl = view.ControllerTyped;
				ctrl.TimelineName = _TimelineName;
				// One dialog serves both actions. Clear selects clearing instead of closing the
				// timeline.
				ctrl.Clear = _clear;

				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		internal ICtrlConvertPlaylist ShowViewIPEditConvertPlaylist(Guid _windowOwner, string _creator, byte _NumUser, string _Name, string _VarId, bool _DeletePlaylist, bool _EnableXTList, bool _E2AMode, int _PlaylistId, byte _AudioType)
		{
			// Serial number 0 is used when the caller gives none.
			return ShowViewIPEditConvertPlaylist(_windowOwner, _creator, _NumUser, _Name, _VarId, _DeletePlaylist, _EnableXTList, _E2AMode, _PlaylistId, _AudioType, 0);
		}

		internal ICtrlConvertPlaylist ShowViewIPEditConvertPlaylist(Guid _windowOwner, string _creator, byte _NumUser, string _Name, string _VarId, bool _DeletePlaylist, bool _EnableXTList, bool _E2AMode, int _PlaylistId, byte _AudioType, uint _serialNum)
		{
			// A null forced serial leaves ForcedXTSerialNumber at the controller's own value.
			return ShowViewIPEditConvertPlaylist(_windowOwner, _creator, _NumUser, _Name, _VarId, _DeletePlaylist, _EnableXTList, _E2AMode, _PlaylistId, _AudioType, _serialNum, null);
		}

		/// <summary>
		/// Displays a view to convert playlist to XT timeline
		/// </summary>
		/// <param name="_windowOwner">Window that owns this form</param>
		/// <param name="_NumUser">"I.D." number of the owner of the timeline</param>
		/// <param name="_Name">Name of the xt timeline to be created. Actual name will be suffixed by date or incremental number</param>
		/// <param name="_DeletePlaylist">If true, the original playlist will be erased after its translation has completed</param>
		/// <param name="_EnableXTList">If true, activate the copy of list tracks present in XT Timeline.</param>
		/// <param name="_E2AMode">If true, play the XT Timeline in X Speed mode.</param>
		/// <param name="_PlaylistId">Origin playlist number in the MCS. </param>
		/// <param name="_AudioType">Audio to copy ("normal" audio/timecode, "list" audio, planes)</param>
		/// <returns>Returns the conversion controler.</returns>
		internal ICtrlConvertPlaylist ShowViewIPEditConvertPlaylist(Guid _windowOwner, string _creator, byte _NumUser, string _Name, string _VarId, bool _DeletePlaylist, bool _EnableXTList, bool _E2AMode, int _PlaylistId, byte _AudioType, uint _serialNum, uint? _forcedSerialNum)
		{
			ICtrlConvertPlaylist ctrl = null;

            try
			{
				IViewConvertPlaylist view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewConvertPlaylist(_creator);
				ctrl = view.ControllerTyped;
				ctrl.TimelineName = _Name;
				ctrl.VarId = _VarId;
				ctrl.DeletePlaylist = _DeletePlaylist;
				ctrl.EnableXTList = _EnableXTList;
				ctrl.E2AMode = _E2AMode;
				ctrl.PlaylistId = _PlaylistId;
				ctrl.AudioType = _AudioType;
				ctrl.SerialNumber = _serialNum;
				// The uint is cast to int in an unchecked context. Values up to int.MaxValue are
				// kept; for example 3000000000 becomes -1294967296.
				if (_forcedSerialNum != null)
					ctrl.ForcedXTSerialNumber = (int)_forcedSerialNum;

				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		/// <summary>
		/// Shares the convert-playlist view. ConvertEdit set to true switches it to edit
		/// conversion, and VarId, PlaylistId and DeletePlaylist are not set.
		/// </summary>
		internal ICtrlConvertPlaylist ShowViewIPEditConvertEdit(Guid _windowOwner, string _creator, byte _NumUser, string _Name, byte _AudioType, uint _serialNum, List<CIPRemoteConstants.AudioConfiguration> _audioConfigs)
		{
			ICtrlConvertPlaylist ctrl = null;

            try
			{
				IViewConvertPlaylist view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewConvertPlaylist(_creator);
				ctrl = view.ControllerTyped;
				ctrl.TimelineName = _Name;
				// XT list copy and X Speed mode are always off when converting an edit.
				ctrl.EnableXTList = false;
				ctrl.E2AMode = false;
				ctrl.AudioType = _AudioType;
				ctrl.SerialNumber = _serialNum;
				ctrl.ConvertEdit = true;
				// The list is passed as given. An empty list is forwarded unchanged.
				ctrl.AudioConfigsAllowed = _audioConfigs;

				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		internal ICtrlCustomSpeed ShowViewCustomSpeed(Guid _windowOwner, string _creator, short _Speed = 0)
		{
			ICtrlCustomSpeed ctrl = null;

            try
			{
				// The initial speed goes to the factory rather than to the controller. It defaults
				// to 0 when omitted.
				IViewCustomSpeed view = TORBETOR.IPDirector.View.ViewFactoryPublic.Instance.CreateViewIPEditIViewCustomSpeed(_creator, _Speed);
				ctrl = view.ControllerTyped;

				ShowDialogUserControl(_windowOwner, true, view, false, "", null, null, null, null, true, null);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return ctrl;
		}

		#endregion CTRLIPEDIT


		#endregion PUBLIC METHODS

		#region PRIVATE & INTERNAL METHODS
		#endregion PRIVATE & INTERNAL METHODS
	}
}
