using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Reflection;
using System.Windows.Forms;


using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls ;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib ;



using TORBETOR.IPDirector.Infrastructure.InfraLibrary ;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic.LogicData ;
using TORBETOR.IPDirector.Logic ;

using TORBETOR.IPDirector.Controler.ControlerManagement ;
using TORBETOR.IPDirector.Controler.CtrlChannelExplorer ;
using TORBETOR.IPDirector.Controler.CtrlClientDB;
using TORBETOR.IPDirector.Controler.CtrlData ;
using TORBETOR.IPDirector.Controler.CtrlIngest;
using TORBETOR.IPDirector.Controler.CtrlLogger;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;
using TORBETOR.IPDirector.Controler.CtrlMetaData;
using TORBETOR.IPDirector.Controler.CtrlTargetManager;
using TORBETOR.IPDirector.Controler.CtrlVideoPanel;
using Directory = System.IO.Directory;
using LogicLicenceManagement = TORBETOR.IPDirector.Logic.LogicLicenceManagement;

namespace TORBETOR.IPDirector.Controler {
    internal partial class CtrlViewDispatcher : IDisposable {

        #region Master Form

        /// <summary>
        /// This method opens the panel described by one saved layout form and returns its
        /// controller, or null. Any exception is logged and null is returned, so a broken form
        /// never stops the rest of a layout from loading.
        /// </summary>
        private IGfxWPFModuleController ExecuteSynchronousLayoutForm(ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false) {
            IGfxWPFModuleController lController = null;

            try {

                if (_layoutForm != null) {

                    // If the form type is valid
                    if (Enum.IsDefined(s_TypeOfLayOutFormType, _layoutForm.Type.Value)) {
                        CIPRemoteConstants.LayOutFormType lLayoutFormType = (CIPRemoteConstants.LayOutFormType)_layoutForm.Type.Value;

                        switch (lLayoutFormType) {
                            // These types open nothing through this method and return null.
                            case CIPRemoteConstants.LayOutFormType.NULL:
                            case CIPRemoteConstants.LayOutFormType.MASTER:
                            case CIPRemoteConstants.LayOutFormType.PROFILE_MANAGEMENT:
                            case CIPRemoteConstants.LayOutFormType.SERVER_MANAGER:
                            case CIPRemoteConstants.LayOutFormType.DIRECTORS_CUT_GRID:    
                                //Nothing to do
                                break;

                            case CIPRemoteConstants.LayOutFormType.CHANNEL_EXPLORER:
                                // Channel Explorer
                                lController = ShowViewChannelExplorerChannelExplorer(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.CLIENT_DB:
                                // Client DB
                                lController = ShowViewClientDB(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

                            case CIPRemoteConstants.LayOutFormType.CONTROL_PANEL:
                                // Control Panel
                                lController = ShowViewControlPanel(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

                            case CIPRemoteConstants.LayOutFormType.KEYWORD_DICTIONARY:
                                // Keyword Dictionary
                                lController = ShowViewKeywordDictionary(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.INGEST:
                                // Ingest
                                lController = ShowViewIngest(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.KEYWORD_GRID:
                                // Keyword Grid
                                lController = ShowViewKeywordGrid(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.KEYWORD_LIST:
                                // Keyword List
                                lController = ShowViewKeywordList(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.LOGGER:
                                // Logger
                                lController = ShowViewLogger(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

                            case CIPRemoteConstants.LayOutFormType.AB_ROLL_PLAYLIST:
                                // AB_ROLL_PLAYLIST
                                lController = ShowViewABRollPlaylist(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.PLAYLIST_PANEL:
                                // PLAYLIST_PANEL
                                lController = ShowViewPlaylistPanel(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            // The player status bar is not opened directly. A temporary controller
                            // first runs the layout tags so that IsPlayerStatusBarVisible reflects
                            // the saved layout. The view is shown only when that flag is set.
                            case CIPRemoteConstants.LayOutFormType.PLAYER_STATUSBAR: {
                                ICtrlPlayerStatusBarInternal lCtrlPlayerStatusBar = CtrlFactory.Instance.CreateICtrlPlayerStatusBar("CtrlViewDispatcher", Guid.Empty) as ICtrlPlayerStatusBarInternal;                                
                                lCtrlPlayerStatusBar.SynchronousExecuteLayoutBeforeDisplay(_layoutForm.Tag);
                                if (CtrlStatic.Instance.CtrlLogicLayoutSL.IsPlayerStatusBarVisible){
                                    lController = ShowViewPlayerStatusBar(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                }
                                // The temporary controller is destroyed with CONTROLLER origin
                                // whether or not the view was shown. Only the controller returned
                                // by ShowViewPlayerStatusBar can survive this case.
                                CtrlFactory.Instance.Destroy(lCtrlPlayerStatusBar, ControlerManagementItemOrigin.CONTROLLER); 
                                lCtrlPlayerStatusBar = null;
							}
                            break;
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            // This follows the same steps as the player status bar. Layout tags go
                            // to a temporary recorder status bar controller, and
                            // IsRecorderStatusBarVisible decides whether a view opens.
                            case CIPRemoteConstants.LayOutFormType.RECORDER_STATUSBAR: {
                                ICtrlRecorderStatusBarInternal lCtrlRecorderStatusBar = CtrlFactory.Instance.CreateICtrlRecorderStatusBar("CtrlViewDispatcher", Guid.Empty) as ICtrlRecorderStatusBarInternal;
                                lCtrlRecorderStatusBar.SynchronousExecuteLayoutBeforeDisplay(_layoutForm.Tag);
                                if (CtrlStatic.Instance.CtrlLogicLayoutSL.IsRecorderStatusBarVisible){
                                    lController = ShowViewRecorderStatusBar(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                }
                                CtrlFactory.Instance.Destroy(lCtrlRecorderStatusBar, ControlerManagementItemOrigin.CONTROLLER); 
                                lCtrlRecorderStatusBar = null;
							}
                            break;
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            case CIPRemoteConstants.LayOutFormType.RECORDER_PANEL:
                                // RECORDER_PANEL
                                lController = ShowViewRecorderPanel(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;
#endif

                            // Remotes have no view, so lController stays null. Each registered
                            // remote handler receives the layout tags after display, one after
                            // another, in list order.
                            case CIPRemoteConstants.LayOutFormType.REMOTES:
                                for (int lindex = 0; lindex < CtrlStatic.Instance.CtrlRemoteManager.RemoteBs.Count; lindex++) {
                                    ICtrlRemoteBHandlerInternal lCtrlRemoteBHandler = CtrlStatic.Instance.CtrlRemoteManager.RemoteBs[lindex] as ICtrlRemoteBHandlerInternal;
                                    lCtrlRemoteBHandler.ASynchronousExecuteLayoutAfterDisplay(_layoutForm.Tag);
                                } 
                                break;

                            // The ShuttlePro handler may be absent. In that case the tags are
                            // dropped and nothing is logged.
                            case CIPRemoteConstants.LayOutFormType.SHUTTLE_PRO: {
                                ICtrlShuttleProHandlerInternal lCtrlShuttleProHandler = CtrlStatic.Instance.CtrlRemoteManager.ShuttlePro as ICtrlShuttleProHandlerInternal;
                                if (lCtrlShuttleProHandler != null)
                                    lCtrlShuttleProHandler.ASynchronousExecuteLayoutAfterDisplay(_layoutForm.Tag);
							}
							break;

                            case CIPRemoteConstants.LayOutFormType.IP_EDIT:
                                // IP_EDIT
                                lController = ShowViewIPEdit(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

                            case CIPRemoteConstants.LayOutFormType.VIDEO_PANEL:
                                // VIDEO_PANEL
                                lController = ShowViewVideoPanelVideoPanel(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

                            case CIPRemoteConstants.LayOutFormType.VTR_CONTROLER:
                                // VTR_CONTROLER
                                lController = ShowViewVtrControlerVtrControler(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

                            case CIPRemoteConstants.LayOutFormType.TRANSFER_MANAGER:
                                // TRANSFER_MANAGER
                                lController = ShowViewTargetManagerTransferMonitoring(Guid.Empty, "CtrlViewDispatcher", _layoutForm, _isCalledFromExecuteLayout);
                                break;

                            // This is the only case that passes "CtrlViewDirectorsCut" as the
                            // caller name instead of "CtrlViewDispatcher".
                            case CIPRemoteConstants.LayOutFormType.DIRECTORS_CUT_TIMELINE:
                                // DIRECTORS_CUT_TIMELINE
                                lController = ShowViewDirectorsCut(Guid.Empty, "CtrlViewDirectorsCut", _layoutForm, _isCalledFromExecuteLayout);
                                break;

                            default:
                                break;
                        }
                    }
                    
                    // Every controller opened here is handed back to the factory with VIEW origin
                    // before it is returned, except an ingest scheduler, which stays registered.
                    // This keeps the single-instance check in CanShowForm able to count it.
                    if (lController != null && !(lController is ICtrlIngestScheduler)) {
                        CtrlFactory.Instance.Destroy(lController, ControlerManagementItemOrigin.VIEW);
                    }
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lController;
        }

        /// <summary>
        /// This runs the layout tags on the controller before its view is displayed. Controllers
        /// that do not implement ICtrlLogicLayout are skipped without logging.
        /// </summary>
        private void ExecuteSynchronousLayoutFormOnCtrl(ILogicLayoutForm _layoutForm, IGfxWPFModuleController _moduleController) {
            try {
                ICtrlLogicLayout lCtrlLogicLayout = _moduleController as ICtrlLogicLayout;

                if (lCtrlLogicLayout != null) {
                   lCtrlLogicLayout.SynchronousExecuteLayoutBeforeDisplay(_layoutForm.Tag);
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The argument arrives as an object and must be a boxed KeyValuePair of controller and
        /// layout form. Any other object is ignored without logging.
        /// </summary>
        private void ExecuteASynchronousLayoutFormOnCtrl(object _obj) {
            try {
                if (_obj is KeyValuePair<IGfxWPFModuleController, ILogicLayoutForm>) {

                    IGfxWPFModuleController lmoduleController  = ((KeyValuePair<IGfxWPFModuleController, ILogicLayoutForm>)_obj).Key ;
                    ILogicLayoutForm        llayoutForm        = ((KeyValuePair<IGfxWPFModuleController, ILogicLayoutForm>)_obj).Value ;

                    ICtrlLogicLayout lCtrlLogicLayout = lmoduleController as ICtrlLogicLayout;
                    if (lCtrlLogicLayout != null) {
                        // Only tags not yet marked IsHandle are passed on. Tags consumed before
                        // display are therefore not executed a second time.
                        List<ILogicLayoutTag> lTags = new List<ILogicLayoutTag>();
                        foreach (ILogicLayoutTag lItem in llayoutForm.Tag) {
                            if (lItem.IsHandle == false)
                                lTags.Add(lItem);
                        }
                        lCtrlLogicLayout.ASynchronousExecuteLayoutAfterDisplay(lTags);

                        // Get all tag not handled
                        foreach (ILogicLayoutTag lItem in llayoutForm.Tag) {
                            if (lItem.IsHandle == false)
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Tag " + lItem.Type + " never executed by " + lmoduleController.ToString());
                        }
                    }
                }                
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion Master Form


        // Check if form can be shown
        public ReturnCodeGeneric<bool /* CanShow */> CanShowForm(CIPRemoteConstants.LayOutFormType _FormType) {
            // This overload runs the full check, including instance limits and the "maximum
            // reached" user message.
            return this.CanShowForm(_FormType, false);
        }
        
        /// <summary>
        /// The result starts as true. If an exception is thrown, it is logged and the value reached
        /// so far is returned.
        /// </summary>
        public ReturnCodeGeneric<bool /* CanShow */> CanShowForm(CIPRemoteConstants.LayOutFormType _FormType, bool _OnlyLicenceAndRights) {
            ReturnCodeGeneric<bool /* CanShow */> retCode = new ReturnCodeGeneric<bool /* CanShow */>(true);
            try {
                switch (_FormType) {
                    case CIPRemoteConstants.LayOutFormType.CLIENT_DB:
                    case CIPRemoteConstants.LayOutFormType.RECORDER_PANEL:
                    case CIPRemoteConstants.LayOutFormType.CONTROL_PANEL:
                    case CIPRemoteConstants.LayOutFormType.KEYWORD_LIST:
                    case CIPRemoteConstants.LayOutFormType.KEYWORD_DICTIONARY:
                    case CIPRemoteConstants.LayOutFormType.VTR_CONTROLER:
                    case CIPRemoteConstants.LayOutFormType.KEYWORD_GRID:
                        {
                            // These panels need either the BROADCAST_ESSENTIAL or the BROADCAST
                            // licence; one of the two is enough. When both are missing, the method
                            // returns at once, so no instance limit is checked and no message is
                            // shown.
                            if (!LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.BROADCAST_ESSENTIAL) && !LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.BROADCAST)) {
                                retCode.ReturnValue = false;
                                return retCode;
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Ingest needs both the INGEST licence and the right to ingest on a source item.
                // Missing either one refuses the form.
                if (_FormType == CIPRemoteConstants.LayOutFormType.INGEST && (!LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.INGEST) || !LogicStatic.Instance.UserManagerStatic.CanIIngestOnSourceItem().ReturnValue))
                {
                    retCode.ReturnValue = false;
                }
           else if (_FormType == CIPRemoteConstants.LayOutFormType.LOGGER && !LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.LOGGER) ||
                    _FormType == CIPRemoteConstants.LayOutFormType.IP_EDIT && !LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.EDITOR) 
                            && LogicStatic.Instance.UserManagerStatic.ClipMode != CIPRemoteConstants.Mode.STANDARD) 
               {
                   retCode.ReturnValue = false;
                   }
            else if (_FormType == CIPRemoteConstants.LayOutFormType.INGEST &&!LogicStatic.Instance.UserManagerStatic.IsAdmin && (ReturnCode)LogicStatic.Instance.UserManagerStatic.CanIIngestOnSourceItem()!=true)
            {
                retCode.ReturnValue = false;
            }
                else if (!_OnlyLicenceAndRights) {
                    switch (_FormType) {
                        case CIPRemoteConstants.LayOutFormType.CLIENT_DB: {
                                List<ICtrlClientDB> lAll = CtrlStatic.Instance.CtrlInputDispatcher.GetAllRegisteredOfType<ICtrlClientDB>();
                                ReturnCodeGeneric<int> lMax = LogicStatic.Instance.LogicConfiguration.GetMaxClientDB();
                                // A null registration list counts as no instances. For example,
                                // with a maximum of 2 and 2 client DBs already registered, 2 >= 2
                                // refuses a third.
                                if (lAll != null && lAll.Count >= lMax.ReturnValue) {
                                    retCode.ReturnValue = false;
                                }
                            }
                            break;

                        case CIPRemoteConstants.LayOutFormType.LOGGER: {
                                List<ICtrlLogger> lAll = CtrlStatic.Instance.CtrlInputDispatcher.GetAllRegisteredOfType<ICtrlLogger>();
                                ReturnCodeGeneric<int> lMax = LogicStatic.Instance.LogicConfiguration.GetMaxIPLogger();
                                // The logger limit works the same way, using the configured IP
                                // logger maximum.
                                if (lAll != null && lAll.Count >= lMax.ReturnValue) {
                                    retCode.ReturnValue = false;
                                }
                            }
                            break;

                        case CIPRemoteConstants.LayOutFormType.PROFILE_MANAGEMENT: {
                                // Profile management, transfer monitoring and the ingest scheduler
                                // are each limited to one live instance.
                                if (ControlerManagement.ControlerManagement.GetAllInstances<ICtrlProfileManagement>().Count >= 1) {
                                    retCode.ReturnValue = false;
                                }
                            }
                            break;

                        case CIPRemoteConstants.LayOutFormType.TRANSFER_MANAGER: {
                                if (ControlerManagement.ControlerManagement.GetAllInstances<ICtrlTransferMonitoring>().Count >= 1) {
                                    retCode.ReturnValue = false;
                                }
                            }
                            break;

                        case CIPRemoteConstants.LayOutFormType.INGEST: {
                                if (ControlerManagement.ControlerManagement.GetAllInstances<ICtrlIngestScheduler>().Count >= 1) {
                                    retCode.ReturnValue = false;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    // The message is raised for any refusal reached in this branch, with the
                    // current local time.
                    if (!retCode.ReturnValue) {
                        LogicStatic.Instance.ErrorServer.AddUserErrorMessage(DateTime.Now, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDIRECTOR_MAXIMUMREACHED"), true, false);
                    }
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        #region Generics view

        // Show a simple input form
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IWPFInputFormVM ShowInputForm(Guid _windowOwner, string _title, string _label, string _text, bool _mandatory, byte _maxLength) {
            IWPFInputFormVM lInputForm= null;
            try {
                WPFInputForm lWPFInputForm = new WPFInputForm();
                lInputForm = lWPFInputForm.ViewModel;
                lInputForm.LabelA = _label;
                lInputForm.TextA = _text;
                lInputForm.MandatoryA = _mandatory;
                lInputForm.MaxLengthA = _maxLength;
                lInputForm.ShowB = false;
                ShowDialogUserControl(_windowOwner, true, lWPFInputForm, false, _title);
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return lInputForm;
        }
#endif

        // Show an complex input form
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IWPFInputFormVM ShowInputForm(Guid _windowOwner, string _title,
                                    string _labelA, string _textA, bool _mandatoryA, byte _maxLengthA,
                                    string _labelB, string _textB, bool _mandatoryB, byte _maxLengthB) {
            IWPFInputFormVM lInputForm = null;
            try {
                WPFInputForm lWPFInputForm = new WPFInputForm();
                lInputForm = lWPFInputForm.ViewModel;
                
                lInputForm.LabelA = _labelA;
                lInputForm.TextA = _textA;
                lInputForm.MandatoryA = _mandatoryA;
                lInputForm.MaxLengthA = _maxLengthA;
                lInputForm.ShowB = true;
                lInputForm.LabelB = _labelB;
                lInputForm.TextB = _textB;
                lInputForm.MandatoryB = _mandatoryB;
                lInputForm.MaxLengthB = _maxLengthB;
                ShowDialogUserControl(_windowOwner, true, lWPFInputForm, false, _title);
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return lInputForm;
        }
#endif

        /// <summary>
        /// This shows the Windows Forms colour dialog over the WPF window found for _windowOwner.
        /// It always returns a colour object. On OK it holds the picked colour and the dialog's
        /// custom colours. On cancel or error it holds the caller's default colour and its original
        /// custom colours, with NOT_OK.
        /// </summary>
        internal ReturnCodeGeneric<ICtrlColorDlg> ShowColorSelectorDialog(Guid _windowOwner, System.Windows.Media.Color _default_color, int[] _customColor) {
            ReturnCodeGeneric<ICtrlColorDlg> retCode;
            try {
                using (ColorDialog lDlg = new ColorDialog()) {
                    System.Drawing.Color lCol = System.Drawing.Color.FromArgb(_default_color.A, _default_color.R, _default_color.G, _default_color.B);

                    // Caller-supplied custom colours take priority. A null or empty array falls
                    // through to seeding from the default colour.
                    if (_customColor != null && _customColor.Length > 0) {
                        lDlg.CustomColors = _customColor;
                    }
                    else if (!lCol.IsKnownColor) {
                        // Custom colours use the Win32 0x00BBGGRR layout, and alpha is dropped.
                        // For example, R=0x12, G=0x34, B=0x56 gives 0x00563412.
                        int[] lArr = new int[1] { (int)((lCol.B << 16) | (lCol.G << 8) | lCol.R) };
                        lDlg.CustomColors = lArr;
                    } 

                    lDlg.Color = lCol;           

                    // Get the owner Windows form.
                    GfxWPFWindow lParent = GfxWPFWindowList.FindWindow(_windowOwner);

                    // Show the dialog at the right position.
                    System.Windows.Forms.DialogResult lForm = lDlg.ShowDialog(new GraphicsLayer.GfxWPFControls.WPFWindow.GfxWPFWindowIWin32Wrapper(lParent));
                    if (lForm == DialogResult.OK) { 
                        // The picked colour is converted back from System.Drawing to a WPF colour,
                        // channel by channel.
                        System.Windows.Media.Color lRetCol = System.Windows.Media.Color.FromArgb((byte) lDlg.Color.A, (byte)lDlg.Color.R, (byte)lDlg.Color.G, (byte)lDlg.Color.B);
                        ICtrlColorDlg lCtrlColorDlg = CtrlFactory.Instance.CreateICtrlColorDlg("shwoColorSelector", lRetCol, lDlg.CustomColors); 
                        retCode = new ReturnCodeGeneric<ICtrlColorDlg>(ReturnCode.OK, lCtrlColorDlg);
                    }
                    else {
                        ICtrlColorDlg lCtrlColorDlg = CtrlFactory.Instance.CreateICtrlColorDlg("shwoColorSelector", _default_color, _customColor);
                        retCode = new ReturnCodeGeneric<ICtrlColorDlg>(ReturnCode.NOT_OK, lCtrlColorDlg);
                    }
                }                
            }
            catch (Exception e) {
                ICtrlColorDlg lCtrlColorDlg = CtrlFactory.Instance.CreateICtrlColorDlg("shwoColorSelector", _default_color, _customColor);
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retCode= new ReturnCodeGeneric<ICtrlColorDlg>(ReturnCode.NOT_OK, lCtrlColorDlg);
            }

            return retCode;
        }

        /// <summary>
        /// The filter index is passed by value here, so the index the user ends on is not returned
        /// to the caller.
        /// </summary>
        internal ReturnCodeGeneric<string /* FileName */> ShowSaveFileDialog(Guid _windowOwner, string _translatedTitle, string _lastDirectory, string _proposedFileName, string _filter, int _filterIndex = 0, bool _addExtension = true, bool _CheckFileExists= false, bool _CheckPathExists =false) {
             return ShowSaveFileDialog( _windowOwner,  _translatedTitle,  _lastDirectory,  _proposedFileName, _filter, ref  _filterIndex,  _addExtension,  _CheckFileExists,  _CheckPathExists);                
        }

        internal ReturnCodeGeneric<string /* FileName */> ShowSaveFileDialog(Guid _windowOwner, string _translatedTitle, string _lastDirectory, string _proposedFileName, string _filter, ref int _filterIndex, bool _addExtension = true, bool _CheckFileExists = false, bool _CheckPathExists = false) {
            ReturnCodeGeneric<string> retCode;
            try {
                Microsoft.Win32.SaveFileDialog lDlg = new Microsoft.Win32.SaveFileDialog();

                // An initial directory is set only when it is non-empty and exists. Otherwise the
                // dialog uses its own default.
                if (!_lastDirectory.IPD_IsNullOrEmpty() && Directory.Exists(_lastDirectory)) {
                    lDlg.InitialDirectory = _lastDirectory;
                }
                // A null proposed name throws here and ends in NOT_OK through the catch.
                string lProposedFileName = _proposedFileName.Trim();
                // Characters that are invalid in file names are removed, not replaced. For
                // example, " a:b?.txt " becomes "ab.txt".
                foreach (char lIt in Path.GetInvalidFileNameChars())
                {
                    lProposedFileName = lProposedFileName.Replace(lIt.ToString(), string.Empty);
                }

                lDlg.FileName = lProposedFileName;
                lDlg.Title = _translatedTitle;
                lDlg.Filter = _filter;
                lDlg.FilterIndex = _filterIndex;
                lDlg.AddExtension = _addExtension;
                lDlg.CheckFileExists = _CheckFileExists;
                lDlg.CheckPathExists = _CheckPathExists;
                // Get the owner Windows form

                GfxWPFWindow lowner = GfxWPFWindowList.FindWindow(_windowOwner);
                // ShowDialog returns a nullable bool, and only true counts as OK. A null result is
                // treated as cancel.
                if (lDlg.ShowDialog(lowner) == true) {
                    // The filter index is written back only on OK. A cancel leaves the caller's
                    // value unchanged.
                    _filterIndex = lDlg.FilterIndex;
                    retCode = new ReturnCodeGeneric<string>(ReturnCode.OK, lDlg.FileName);
                }
                else {
                    // Cancel yields CANCELLED with a null name, which a caller can tell apart from
                    // NOT_OK on an exception.
                    retCode = new ReturnCodeGeneric<string>(ReturnCode.CANCELLED, default(string));
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retCode = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, default(string));
            }
            return retCode;
        }
        /// <summary>
        /// The filter index is passed by value here as well, so the index chosen in the dialog is
        /// not returned.
        /// </summary>
        internal ReturnCodeGeneric<string[] /* FileName */> ShowOpenFileDialog(Guid _windowOwner, string _translatedTitle, string _lastDirectory, string _filter, bool _multiselect = false,  int _FilterIndex =0, bool _addExtension=true)
        {
            return ShowOpenFileDialog(_windowOwner, _translatedTitle, _lastDirectory, _filter, ref _FilterIndex, _multiselect, _addExtension);
        }
        #endregion Generics view
    }
}
