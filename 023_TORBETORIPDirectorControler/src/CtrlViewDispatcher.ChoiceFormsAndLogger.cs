using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogger;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.View.ViewMessageBox;
using TORBETOR.IPDirector.View;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region Thread of MessageBox

        /// <summary>
        /// Builds the button list for a standard button set, marks the button matching
        /// _defaultResult as default and shows the box. It returns the pressed button, or
        /// _defaultResult if the box is disabled or fails.
        /// </summary>
        internal CtrlMessageBoxResult Show(Guid _windowOwner, string _messageBoxText, string _caption
            , CtrlMessageBoxButton _buttons, MessageBoxImage _icon, CtrlMessageBoxResult _defaultResult,
             CtrlMessageBoxOptions _options = CtrlMessageBoxOptions.None)
        {
            IViewMessageBox viedXMessageBox = null;
            // The caller's default answer is returned unchanged when message boxes are disabled or
            // when showing the box throws. Callers therefore get a normal-looking answer without
            // any user interaction.
            CtrlMessageBoxResult returnValue = _defaultResult;
            try
            {
                // When message boxes are globally disabled, no dialog is built and the method
                // returns _defaultResult silently.
                if (CtrlStatic.Instance.CtrlLogicLayoutSL.MessageBoxsEnabled)
                {
                    List<ICtrlAnswerItem> lItemsButtons = new List<ICtrlAnswerItem>();

                    switch (_buttons)
                    {
                        case CtrlMessageBoxButton.Ok:
                            {
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.OK, true));
                                break;
                            }
                        case CtrlMessageBoxButton.OkCancel:
                            {
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.OK));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.Cancel, true));
                                break;
                            }
                        case CtrlMessageBoxButton.YesNo:
                            {
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.Yes));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.No, true));
                                break;
                            }
                        case CtrlMessageBoxButton.YesNoCancel:
                            {
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.Yes));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.No));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.Cancel, true));
                                break;
                            }
                        case CtrlMessageBoxButton.YesAllNoCancel:
                            {
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.Yes));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.YesForAll));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.No, true));
                                lItemsButtons.Add(CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.NoForAll));
                                break;
                            }
                    }

                    // Falls back to the first button so that a default result that does not belong
                    // to the chosen button set, such as Cancel with YesNo, still yields a focused
                    // button.
                    ICtrlAnswerItem defaultItem = lItemsButtons.FirstOrDefault();
                    foreach (ICtrlAnswerItem item in lItemsButtons)
                    {
                        // This loop overrides the IsDefault flags set when the items were created.
                        // In YesNo, for example, the factory marks No as default, but passing Yes
                        // as _defaultResult moves the default to Yes.
                        if (item.ButtonType == _defaultResult)
                        {
                            item.IsDefault = true;
                            defaultItem = item;
                        }
                        else
                        {
                            item.IsDefault = false;
                        }
                    }
                    {
                        // Only the item whose ButtonType equals the requested default is marked
                        // default, and it becomes the initial focus; if no button matches, the
                        // first button in the list is used instead. When the switch added no
                        // buttons, defaultItem stays null and the list is empty.
                        ICtrlAnswerItem result = Show(_windowOwner, _messageBoxText, _caption, lItemsButtons, defaultItem, _options, _icon);
                        // The chosen button's ButtonType becomes the result, so the dialog answer
                        // can only be one of the results added in the switch above.
                        returnValue = result.ButtonType;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // viedXMessageBox is never assigned in this method, so this cleanup only runs if
                // an assignment is added. The box itself is shown and destroyed by the list-based
                // Show overload.
                if (viedXMessageBox != null)
                {
                    if (viedXMessageBox.ControllerTyped != null)
                    {
                        CtrlFactory.Instance.Destroy(viedXMessageBox.ControllerTyped);
                    }
                    ViewFactoryPublic.Instance.Destroy(viedXMessageBox);
                    viedXMessageBox = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// A Guid.Empty owner means the box is shown without a specific owner window.
        /// </summary>
        internal CtrlMessageBoxResult Show(string _messageBoxText, string _caption, CtrlMessageBoxButton _button, MessageBoxImage _icon, CtrlMessageBoxResult _defaultResult,
            CtrlMessageBoxOptions _options = CtrlMessageBoxOptions.None)
        {
            return Show(Guid.Empty, _messageBoxText, _caption, _button, _icon, _defaultResult, _options);
        }

        /// <summary>
        /// Picks an implicit default answer from the button set: OK for Ok and OkCancel, and Yes
        /// for any Yes/No variant. With YesAllNoCancel, the default is therefore Yes rather than
        /// the No that the factory marks.
        /// </summary>
        internal CtrlMessageBoxResult Show(Guid _windowOwner, string _messageBoxText, string _caption, CtrlMessageBoxButton _button,
            MessageBoxImage _icon = MessageBoxImage.None)
        {
            CtrlMessageBoxResult result = CtrlMessageBoxResult.OK;
            switch (_button)
            {
                case CtrlMessageBoxButton.Ok:
                case CtrlMessageBoxButton.OkCancel:
                    {
                        result = CtrlMessageBoxResult.OK;
                        break;
                    }

                case CtrlMessageBoxButton.YesNo:
                case CtrlMessageBoxButton.YesNoCancel:
                case CtrlMessageBoxButton.YesAllNoCancel:
                    {
                        result = CtrlMessageBoxResult.Yes;
                        break;
                    }
            }
            return Show(_windowOwner, _messageBoxText, _caption, _button, _icon, result);
        }

        internal CtrlMessageBoxResult Show(string _messageBoxText, string _caption, CtrlMessageBoxButton _button = CtrlMessageBoxButton.Ok, MessageBoxImage _icon = MessageBoxImage.None)
        {
            return Show(Guid.Empty, _messageBoxText, _caption, _button, _icon);
        }

         /// <summary>
         /// A plain information box with a single OK button, no icon and OK as the default.
         /// </summary>
         internal CtrlMessageBoxResult Show(Guid _windowOwner, string _messageBoxText, string _caption)
        {
            return Show(_windowOwner, _messageBoxText, _caption, CtrlMessageBoxButton.Ok, MessageBoxImage.None , CtrlMessageBoxResult.OK, CtrlMessageBoxOptions.None);
        }

        #endregion

        #region View Form
        /// <summary>
        /// Shows the form 2 choice.
        /// </summary>
        /// <param name="_windowOwner">The _window owner.</param>
        /// <param name="_labelButton1">The _label button1.</param>
        /// <param name="_labelButton2">The _label button2.</param>
        /// <param name="_button1Enabled">if set to <c>true</c> [_button1 enabled].</param>
        /// <param name="_button2Enabled">if set to <c>true</c> [_button2 enabled].</param>
        internal ReturnCode ShowFormTwoChoice(Guid _windowOwner, string _labelButton1, string _labelButton2, bool _button1Enabled, bool _button2Enabled)
        {
            IViewFormTwoChoice lDlgTwoItem = null;
            ReturnCode lResult = ReturnCode.NOT_OK;
            try
            {
                lDlgTwoItem = ViewFactoryPublic.Instance.CreateViewFormTwoChoice("Show");
                lDlgTwoItem.ControllerTyped.Button1Label = _labelButton1;
                lDlgTwoItem.ControllerTyped.Button1Enabled = _button1Enabled;
                lDlgTwoItem.ControllerTyped.Button2Label = _labelButton2;
                lDlgTwoItem.ControllerTyped.Button2Enabled = _button2Enabled;

                // Modal display blocks until the user closes the dialog, so DialogResult is only
                // read after a choice has been made.
                GfxDialogBoxDispatcher.Instance.ShowDialog(_windowOwner, lDlgTwoItem);
                // If creation or display throws, lResult stays NOT_OK, which callers cannot tell
                // apart from a dialog that returned NOT_OK.
                lResult = ((IGfxViewModelBase)(lDlgTwoItem.ControllerTyped)).DialogResult;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The controller is destroyed before its view on every path, including after an
                // exception. The dialog is never reused across calls.
                if (lDlgTwoItem != null)
                {
                    if (lDlgTwoItem.ControllerTyped != null)
                    {
                        CtrlFactory.Instance.Destroy(lDlgTwoItem.ControllerTyped);
                    }
                    ViewFactoryPublic.Instance.Destroy(lDlgTwoItem);
                    lDlgTwoItem = null;
                }
            }
            return lResult;
        }
        /// <summary>
        /// Shows the form four choice.
        /// </summary>
        /// <param name="_windowOwner">The _window owner.</param>
        /// <param name="_labelButton1">The _label button1.</param>
        /// <param name="_labelButton2">The _label button2.</param>
        /// <param name="_labelButton3">The _label button3.</param>
        /// <param name="_labelButton4">The _label button4.</param>
        /// <param name="_button1Enabled">if set to <c>true</c> [_button1 enabled].</param>
        /// <param name="_button2Enabled">if set to <c>true</c> [_button2 enabled].</param>
        /// <param name="_button3Enabled">if set to <c>true</c> [_button3 enabled].</param>
        /// <param name="_button4Enabled">if set to <c>true</c> [_button4 enabled].</param>
        internal ReturnCode ShowFormFourChoice(Guid _windowOwner, ReturnCode _labelButton1, ReturnCode _labelButton2, ReturnCode _labelButton3, ReturnCode _labelButton4, bool _button1Enabled, bool _button2Enabled, bool _button3Enabled, bool _button4Enabled)
        {
            IViewFormFourChoice lDlgFourItem = null;
            ReturnCode lResult = ReturnCode.NOT_OK;
            try
            {
                lDlgFourItem = ViewFactoryPublic.Instance.CreateViewFormFourChoice("Show");
                lDlgFourItem.ControllerTyped.Button1Label = _labelButton1;
                lDlgFourItem.ControllerTyped.Button1Enabled = _button1Enabled;
                lDlgFourItem.ControllerTyped.Button2Label = _labelButton2;
                lDlgFourItem.ControllerTyped.Button2Enabled = _button2Enabled;
                lDlgFourItem.ControllerTyped.Button3Label = _labelButton3;
                lDlgFourItem.ControllerTyped.Button3Enabled = _button3Enabled;
                lDlgFourItem.ControllerTyped.Button4Label = _labelButton4;
                lDlgFourItem.ControllerTyped.Button4Enabled = _button4Enabled;


                GfxDialogBoxDispatcher.Instance.ShowDialog(_windowOwner, lDlgFourItem);
                lResult = ((IGfxViewModelBase)(lDlgFourItem.ControllerTyped)).DialogResult;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (lDlgFourItem != null)
                {
                    if (lDlgFourItem.ControllerTyped != null)
                    {
                        CtrlFactory.Instance.Destroy(lDlgFourItem.ControllerTyped);
                    }
                    ViewFactoryPublic.Instance.Destroy(lDlgFourItem);
                    lDlgFourItem = null;
                }
            }
            return lResult;
        }
#endregion View Form

#region Thread of Form

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlLogger ShowViewLogger(Guid _windowOwner,string _creator)
        {
            return ShowViewLogger(_windowOwner,_creator,null);
        }
#endif
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Opens the logger form, reusing a pooled view when one exists. It returns null if the
        /// form may not be shown or an exception occurs.
        /// </summary>
        private ICtrlLogger ShowViewLogger(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout=false)
        {
            ICtrlLogger returnValue = null;
            try
            {
                IViewLogger lViewLogger = null;
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.CLayOutLogger).ReturnValue == true)
                {
                    // A pooled view may have released its controller, so it is woken up below
                    // before use.
                    ReturnCodeGeneric<IViewLogger> rtGetFromPool = GetFromPool<IViewLogger>();
                    if(rtGetFromPool)
                    {
                        lViewLogger = rtGetFromPool.ReturnValue ;
                    }
                    else
                    {
                        lViewLogger = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogger(_creator);
                    }

                    // WakeUp has to run before ControllerTyped is read. Otherwise returnValue and
                    // the shortcut registrations would receive a null controller.
                    if(lViewLogger.ControllerTyped==null)
                    {
                        lViewLogger.WakeUp();
                    }

                    returnValue = lViewLogger.ControllerTyped;

                    // When opened from layout execution, simple views must not be unloaded while
                    // the layout is being built.
                    bool flagNoUnloadingSimpleViews = _isCalledFromExecuteLayout;

                    ShowWPFModule(_windowOwner, 
                        false, lViewLogger, _layoutForm, returnValue, true,
                        _noUnloadingSimpleViews: flagNoUnloadingSimpleViews
                        );
                    // Input registration happens after ShowWPFModule, so the shortcuts use the
                    // ParentWindowGuid assigned when the view is placed in its window.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(lViewLogger);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_LOGGER(lViewLogger.ParentWindowGuid, lViewLogger.ControllerTyped.CtrlLogicLoggingSF);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_CHANNELMANAGER(lViewLogger.ParentWindowGuid, lViewLogger.ControllerTyped.CtrlLogicLoggingSF.CtrlLogicPlayerSF);
                 }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the controller even after the dialog has closed, so callers can read the chosen
        /// logsheet from it. It returns null only if the view cannot be created. A null
        /// _sortDirection leaves the list unsorted by direction.
        /// </summary>
        internal ICtrlLogSheetOpen ShowViewLoggerLogSheetOpen(Guid _windowOwner, string _creator, string _lastSearch = null, int _sortOnColIndex = 0, ListSortDirection? _sortDirection = ListSortDirection.Ascending)
        {
            ICtrlLogSheetOpen returnValue = null;
            try
            {
                IViewLogSheetOpen viewLogSheetOpen = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetOpen(_creator);
                returnValue = viewLogSheetOpen.ControllerTyped;

                // The search and sort state is applied before showing, so the dialog opens with
                // the previous query and order already in place.
                returnValue.SearchQuery = _lastSearch;
                returnValue.SortOnColIndex = _sortOnColIndex;
                returnValue.SortDirection = _sortDirection;

                ShowDialogUserControl(_windowOwner, true, viewLogSheetOpen);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Both logsheets are assigned before the dialog is shown. A null _Logsheet is passed
        /// through as is.
        /// </summary>
        internal ICtrlLogSheetWizard ShowViewLoggerLogSheetWizard(Guid _windowOwner, ICtrlLogsheet _Logsheet, ICtrlLogsheet _ParentLogsheet, string _creator)
        {
            ICtrlLogSheetWizard returnValue = null;
            try
            {
                IViewLogSheetWizard viewLogSheetWizard = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetWizard(_creator);
                returnValue = viewLogSheetWizard.ControllerTyped;

                returnValue.Logsheet = _Logsheet;
                returnValue.ParentLogsheet = _ParentLogsheet;

                ShowDialogUserControl(_windowOwner, true, viewLogSheetWizard);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Opens the wizard with no logsheet or parent set, for creating a new logsheet.
        /// </summary>
        internal ICtrlLogSheetWizard ShowViewLoggerLogSheetWizard(Guid _windowOwner, string _creator)
        {
            ICtrlLogSheetWizard returnValue = null;
            try
            {
                IViewLogSheetWizard viewLogSheetWizard = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetWizard(_creator);
                returnValue = viewLogSheetWizard.ControllerTyped;

                ShowDialogUserControl(_windowOwner, true, viewLogSheetWizard);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// The selected profile is set before the profile collection. Reordering these two
        /// assignments may change which profile the controller ends up holding if it reacts to the
        /// collection change.
        /// </summary>
        internal ICtrlLogSheetCharacteristics ShowViewLoggerLogSheetCharacteristics(Guid _windowOwner, ICtrlLogsheet _Logsheet, ICtrlObservableCollection<ICtrlMetaDataLogsheetMetaProfile> _LogsheetMetaDataProfiles,
            ICtrlMetaDataLogsheetMetaProfile _SelectedLogsheetMetaDataProfile, string _creator)
        {
            ICtrlLogSheetCharacteristics returnValue = null;
            try
            {
                IViewLogSheetCharacteristics viewLogSheetCharacteristics = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetCharacteristics(_creator);
                returnValue = viewLogSheetCharacteristics.ControllerTyped;

                returnValue.Logsheet = _Logsheet;
                returnValue.SelectedLogsheetMetaDataProfile = _SelectedLogsheetMetaDataProfile;
                returnValue.LogsheetMetaDataProfiles = _LogsheetMetaDataProfiles;

                ShowDialogUserControl(_windowOwner, true, viewLogSheetCharacteristics);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// _allowChange controls whether the selection can be edited. The two collections are
        /// passed by reference, so edits go directly into the caller's lists.
        /// </summary>
        internal ICtrlLogSheetKeywords ShowViewLoggerLogSheetKeywords(Guid _windowOwner, string _creator,
                    ICtrlObservableCollection<ICtrlKeyword> _KeywordList, ICtrlObservableCollection<ICtrlKeyword> _SelectedKeywordList, bool _allowChange)
        {
            ICtrlLogSheetKeywords returnValue = null;
            try
            {
                IViewLogSheetKeywords viewLogSheetKeywords = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetKeywords(_creator);
                returnValue = viewLogSheetKeywords.ControllerTyped;

                returnValue.KeywordList = _KeywordList;
                returnValue.SelectedKeywords = _SelectedKeywordList;
                returnValue.AllowChange = _allowChange;

                ShowDialogUserControl(_windowOwner, true, viewLogSheetKeywords);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// The logsheet is passed as read-only context, while the profile is the object that gets
        /// edited.
        /// </summary>
        internal ICtrlLogsheetMetadatas ShowViewLoggerLogSheetMetadatas(Guid _windowOwner, ICtrlLogsheet _readOnlyLogsheet, ICtrlMetaDataProfile _editProfileUF, string _creator)
        {
            ICtrlLogsheetMetadatas returnValue = null;
            try
            {
                IViewLogSheetMetadatas viewLogSheetMetadatas = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetMetadatas(_creator);
                returnValue = viewLogSheetMetadatas.ControllerTyped;

                returnValue.Logsheet = _readOnlyLogsheet;
                returnValue.ProfileUF = _editProfileUF;

                ShowDialogUserControl(_windowOwner, true, viewLogSheetMetadatas);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// The controller receives references to the caller's collections and dictionary. Any
        /// changes made in the dialog show up in the caller's data once the dialog returns.
        /// </summary>
        internal ICtrlRelevantRecorders ShowViewLoggerRelevantRecorders(Guid _windowOwner, string _creator,ICtrlLogsheet _Logsheet,
                                                                        ObservableCollection<ICtrlLoggerNetworkElem> _LoggerNetworkTree, 
                                                                        ObservableCollection<KeyValuePair<ICtrlLogsheetRelevantMedia, ICtrlObservableCollection<ICtrlLogsheetAssetInfo>>> _RelevantRecorders,
                                                                        Dictionary<ICtrlMedia, CIPRemoteConstants.AssociationType> _mediaTCType, bool _allowChange)
        {
            ICtrlRelevantRecorders returnValue = null;
            try
            {
                IViewRelevantRecorders viewRelevantRecorders = ViewFactoryPublic.Instance.CreateViewLoggerIViewRelevantRecorders(_creator);
                returnValue = viewRelevantRecorders.ControllerTyped;

                returnValue.LoggerNetworkTree = _LoggerNetworkTree;
                returnValue.RevelantRecorder = _RelevantRecorders;
                returnValue.AllowChange = _allowChange;
                returnValue.MediaTCType = _mediaTCType;
                returnValue.Logsheet = _Logsheet;
                ShowDialogUserControl(_windowOwner, true, viewRelevantRecorders);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// The tree is positioned on the given parent before the dialog opens, so it starts with
        /// that logsheet selected.
        /// </summary>
        internal ICtrlSelectParent ShowViewLoggerSelectParent(Guid _windowOwner, string _creator, ICtrlLogsheet _ParentLogsheet)
        {
            ICtrlSelectParent returnValue = null;
            try
            {
                IViewSelectParent viewSelectParent = ViewFactoryPublic.Instance.CreateViewLoggerIViewSelectParent(_creator);
                returnValue = viewSelectParent.ControllerTyped;

                returnValue.SetLogDirectoryInTree(_ParentLogsheet);
                ShowDialogUserControl(_windowOwner, true, viewSelectParent);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// The same dialog serves both deactivation and its reverse, depending on _isDesactivation.
        /// </summary>
        internal ICtrlDesactivateWarning ShowViewLoggerDesactivateWarning(Guid _windowOwner, string _creator, bool _isDesactivation)
        {
            ICtrlDesactivateWarning returnValue = null;
            try
            {
                IViewDesactivateWarning viewDesactivateWarning = ViewFactoryPublic.Instance.CreateViewLoggerIViewDesactivateWarning(_creator);
                returnValue = viewDesactivateWarning.ControllerTyped;
                returnValue.IsDesactivation = _isDesactivation;

                ShowDialogUserControl(_windowOwner, true, viewDesactivateWarning);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        internal ICtrlVideoFormat ShowViewLoggerVideoFormat(Guid _windowOwner, string _creator)
        {
            ICtrlVideoFormat returnValue = null;
            try
            {
                IViewVideoFormat viewVideoFormat = ViewFactoryPublic.Instance.CreateViewLoggerIViewVideoFormat(_creator);
                returnValue = viewVideoFormat.ControllerTyped;

                ShowDialogUserControl(_windowOwner, true, viewVideoFormat);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        internal ICtrlProfileName ShowViewLoggerProfileName(Guid _windowOwner, string _creator)
        {
            ICtrlProfileName returnValue = null;
            try
            {
                IViewProfileName viewProfileName = ViewFactoryPublic.Instance.CreateViewLoggerIViewProfileName(_creator);
                returnValue = viewProfileName.ControllerTyped;

                ShowDialogUserControl(_windowOwner, true, viewProfileName);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        internal ICtrlCoverage ShowViewLoggerCoverage(Guid _windowOwner, string _creator, ICtrlLogsheet _logsheet)
        {
            ICtrlCoverage returnValue = null;
            try
            {
                IViewCoverage viewCoverage = ViewFactoryPublic.Instance.CreateViewLoggerIViewCoverage(_creator);
                returnValue = viewCoverage.ControllerTyped;

                returnValue.Logsheet = _logsheet;

                ShowDialogUserControl(_windowOwner, true, viewCoverage);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }
#endif
        #endregion

    }
}
