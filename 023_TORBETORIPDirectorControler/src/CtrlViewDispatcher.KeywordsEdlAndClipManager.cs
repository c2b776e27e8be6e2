using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.View.ViewEdl;
using TORBETOR.IPDirector.View.ViewKeywordDictionary;
using TORBETOR.IPDirector.View.ViewKeywordGrid;
using TORBETOR.IPDirector.View.ViewClipManager;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;
using TORBETOR.IPDirector.Controler.CtrlKeywordDictionary;
using TORBETOR.IPDirector.Controler.CtrlEdl;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Controler.CtrlClipManager;
using ICtrlKeywordGrid = TORBETOR.IPDirector.Controler.CtrlKeywordGrid.ICtrlKeywordGrid;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.View;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher:IDisposable
    {
        #region KeywordDictionary
        private ICtrlKeywordDictionary ShowViewKeywordDictionary(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm,
            Nullable<Point> _location, Nullable<Size> _size, bool _isCalledFromExecuteLayout = false)
        {
            ICtrlKeywordDictionary returnValue = null;

            try
            {
                IViewKeywordDictionary keywordDictionary = null;
                // The pooled keyword dictionary is only opened when CanShowForm allows this form
                // type; otherwise nothing is created or registered and null is returned.
                if (this.CanShowForm(CIPRemoteConstants.LayOutFormType.CatKeywordEditor).ReturnValue)
                {
                    // A pooled view is reused when one is available, and a new one is created
                    // through the factory only when the pool returns a failing code.
                    ReturnCodeGeneric<IViewKeywordDictionary> returnCode = this.GetFromPool<IViewKeywordDictionary>();
                    if (returnCode)
                        keywordDictionary = returnCode.ReturnValue;
                    else
                        keywordDictionary = ViewFactoryPublic.Instance.CreateViewKeywordDictionaryIViewKeywordDictionary(_creator);
                    // A view taken from the pool can lack its controller, so WakeUp runs before
                    // ControllerTyped is read; skipping it would leave returnValue null and fail
                    // at the first member access below.
                    if (keywordDictionary.ControllerTyped == null)
                        keywordDictionary.WakeUp();

                    returnValue = keywordDictionary.ControllerTyped;

                    // The view is shown before registration because the registrations use
                    // ParentWindowGuid, which is read after ShowWPFModule has placed the view in
                    // its window.
                    this.ShowWPFModule(_windowOwner, false, keywordDictionary, _layoutForm, returnValue, true, _location, _size, null, false, false, _isCalledFromExecuteLayout);
                    // The default dictionary is opened only when no layout form is given, so a
                    // view restored from a layout does not have its contents replaced.
                    if (_layoutForm == null)
                        returnValue.CtrlLogicDictionarySF.OpenDefaultDictionary();
                    // The view is registered with the input dispatcher, then its dictionary logic
                    // is registered for activation and keyword exchange under the same parent
                    // window.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(keywordDictionary);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(keywordDictionary.ParentWindowGuid, returnValue.CtrlLogicDictionarySF);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordControler(keywordDictionary.ParentWindowGuid, returnValue.CtrlLogicDictionarySF);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// The tree chooser is always created fresh rather than taken from the pool; IsDelete is
        /// set before the dialog is shown so the view opens in the requested mode.
        /// </summary>
        internal ICtrlChooseDBTree ShowViewKeywordDictionaryChoose(Guid _windowOwner, string _creator, bool _isDelete = false)
        {
            ICtrlChooseDBTree returnValue = null;

            try
            {
                IViewChooseDBTree keywordDictionary = ViewFactoryPublic.Instance.CreateViewKeywordDictionaryIViewChooseDBTree(_creator);
                returnValue = keywordDictionary.ControllerTyped;
                returnValue.IsDelete = _isDelete;
                this.ShowDialogUserControl(_windowOwner, true, keywordDictionary);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return returnValue;
        }

        internal ICtrlNewDictionary ShowViewKeywordDictionaryNew(Guid _windowOwner, string _creator)
        {
            ICtrlNewDictionary returnValue = null;

            try
            {
                // The second factory argument is true for a new dictionary and false for a rename,
                // so it selects the mode of the same dialog.
                IViewNewDictionary keywordDictionary = ViewFactoryPublic.Instance.CreateViewKeywordDictionaryIViewNewDictionary(_creator, true);
                returnValue = keywordDictionary.ControllerTyped;

                // Current and old name and description all start empty, so a new dictionary has no
                // previous values to compare against.
                returnValue.KWTreeName = string.Empty;
                returnValue.KWTreeDescription = string.Empty;

                returnValue.OldKWTreeName = string.Empty;
                returnValue.OldKWTreeDescription = string.Empty;

                this.ShowDialogUserControl(_windowOwner, true, keywordDictionary);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return returnValue;
        }

        internal ICtrlNewDictionary ShowViewKeywordDictionaryRename(Guid _windowOwner, string _creator, string _name, string _description)
        {
            ICtrlNewDictionary returnValue = null;

            try
            {
                IViewNewDictionary keywordDictionary = ViewFactoryPublic.Instance.CreateViewKeywordDictionaryIViewNewDictionary(_creator, false);
                returnValue = keywordDictionary.ControllerTyped;

                // Current and old values begin equal, so the controller can tell whether the user
                // changed the name or description.
                returnValue.KWTreeName = _name;
                returnValue.KWTreeDescription = _description;

                returnValue.OldKWTreeName = _name;
                returnValue.OldKWTreeDescription = _description;

                this.ShowDialogUserControl(_windowOwner, true, keywordDictionary);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return returnValue;
        }

        

        internal ICtrlRenameKeyword ShowViewKeywordDictionaryRenameKeyword(Guid _windowOwner, string _creator, string _value, int _maxLength)
        {
            ICtrlRenameKeyword returnValue = null;
            try
            {
                IViewRenameKeyword keywordDictionary = ViewFactoryPublic.Instance.CreateViewKeywordDictionaryIViewRenameKeyword(_creator);
                returnValue = keywordDictionary.ControllerTyped;

                // Value and MaxLength are set before the dialog is shown, so the view opens with
                // the current keyword and its length limit.
                returnValue.Value = _value;
                returnValue.MaxLength = _maxLength;

                this.ShowDialogUserControl(_windowOwner, true, keywordDictionary);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return returnValue;
        }
        #endregion

        #region Edl
        internal ICtrlNewEdit ShowViewEdlNewEdit(Guid _windowOwner, string _creator, ICtrlEdit _edit, CtrlEdl.NewEditWindowAction _action, int _sourceEditId = 0, object _param = null, IPDelegate.DelegateDoWithObject _callback = null)
        {
            ICtrlNewEdit ctrl = null;

            try
            {
                // The controller enum is mapped to the view enum by name; any value not listed
                // stays None.
#if IPDIRECTOR_FULL_VIEWS // the newer EDL actions
                View.ViewEdl.NewEditWindowAction newAction = View.ViewEdl.NewEditWindowAction.None;
                switch (_action)
                {
                    case CtrlEdl.NewEditWindowAction.AddEdl: newAction = View.ViewEdl.NewEditWindowAction.AddEdl; break;
                    case CtrlEdl.NewEditWindowAction.RemoveEdl: newAction = View.ViewEdl.NewEditWindowAction.RemoveEdl; break;
                    case CtrlEdl.NewEditWindowAction.AddSubClip: newAction = View.ViewEdl.NewEditWindowAction.AddSubClip; break;
                }
#else
                // Both enums hold the same names: the action is passed on by name.
                View.ViewEdl.NewEditWindowAction newAction = (View.ViewEdl.NewEditWindowAction)Enum.Parse(typeof(View.ViewEdl.NewEditWindowAction), _action.ToString());
#endif
                IViewNewEdit viewDialog = ViewFactoryPublic.Instance.CreateViewEdlIViewNewEdit(_creator, _edit, newAction, _sourceEditId, _param, _callback);
                ctrl = viewDialog.ControllerTyped;

                // These callbacks run when the module opens and closes, so the non-modal dialog is
                // registered with the input dispatcher only while it is open and unregistered when
                // it closes.
                ModuleCreatedDelegate callbackOpened = delegate(IGfxWPFModule _module)
                {
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);
                    // The keyword panel is registered as keyword listener and activable under the
                    // dialog's parent window; ParentWindowGuid is read inside the callback, once
                    // the module has been created.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(viewDialog.ParentWindowGuid, ctrl.CtrlKeywordPanel);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(viewDialog.ParentWindowGuid, ctrl.CtrlKeywordPanel);
                };
                ModuleClosedDelegate callbackClosed = delegate(IGfxWPFModule _module)
                {
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
                };

                // This dialog is shown non-modal, unlike the other dialogs in this file, so ctrl
                // is returned while the window is still open.
                this.ShowDialogUserControl(_windowOwner, false, viewDialog, false, "", null, callbackOpened, callbackClosed);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ctrl;
        }

        internal ICtrlAudioTrackConversion ShowViewEdlAudioTrackConversion(Guid _windowOwner, string _creator, List<CIPRemoteConstants.AudioLayout> _possibleAudioOutputTypes, CIPRemoteConstants.AudioLayout _defaultAudioType)
        {
            ICtrlAudioTrackConversion returnGui = null;
            
            try
            {
                IViewAudioTrackConversion gui =  ViewFactoryPublic.Instance.CreateViewEdlIViewAudioTrackConversion(_creator, _possibleAudioOutputTypes, _defaultAudioType);
                returnGui = gui.ControllerTyped;
                this.ShowDialogUserControl(_windowOwner, true, gui);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnGui;
        }
        #endregion

        #region KeywordGrid
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlKeywordGrid ShowViewKeywordGrid(Guid _windowOwner, string _creator, Point _location, Size _size)
        {
            // Without a location and size the view's position comes from the called overload or
            // the layout.
            return ShowViewKeywordGrid(_windowOwner, _creator, null, _location, _size, false);
        }
        internal ICtrlKeywordGrid ShowViewKeywordGrid(Guid _windowOwner, string _creator)
        {
            return ShowViewKeywordGrid(_windowOwner, _creator, null, null, null, false);
        }
        private ICtrlKeywordGrid ShowViewKeywordGrid(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            return ShowViewKeywordGrid(_windowOwner, _creator, _layoutForm, null, null, _isCalledFromExecuteLayout);
        }
#endif

        internal ICtrlAppendPage ShowViewKeywordGridAppendPage(Guid _windowOwner, string _creator)
        {
            ICtrlAppendPage returnValue = null;

            try
            {
                IViewAppendPage keywordGrid = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewAppendPage(_creator);
                returnValue = keywordGrid.ControllerTyped;
                this.ShowDialogUserControl(_windowOwner, true, keywordGrid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlRenamePage ShowViewKeywordGridRenamePage(Guid _windowOwner, string _creator, string _pageName)
        {
            ICtrlRenamePage returnValue = null;

            try
            {
                IViewRenamePage keywordGrid = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewRenamePage(_creator);
                returnValue = keywordGrid.ControllerTyped;
                returnValue.OldPageName = _pageName;
                this.ShowDialogUserControl(_windowOwner, true, keywordGrid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        internal ICtrlRenameGrid ShowViewKeywordGridRenameGrid(Guid _windowOwner, string _creator, string _gridName, string _gridDescription)
        {
            ICtrlRenameGrid returnValue = null;

            try
            {
                IViewRenameGrid keywordGrid = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewRenameGrid(_creator);
                returnValue = keywordGrid.ControllerTyped;
                returnValue.OldGridName = _gridName;
                returnValue.OldGridDescription = _gridDescription;
                returnValue.GridName = _gridName;
                returnValue.GridDescription = _gridDescription;
                this.ShowDialogUserControl(_windowOwner, true, keywordGrid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
#endif

        internal ICtrlChooseDBGrid ShowViewKeywordChooseDBGrid(Guid _windowOwner, string _creator, bool _isDelete)
        {
            ICtrlChooseDBGrid returnValue = null;

            try
            {
                IViewChooseDBGrid dialog = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewChooseDBGrid(_creator);
                returnValue = dialog.ControllerTyped;
                returnValue.IsDelete = _isDelete;
                this.ShowDialogUserControl(_windowOwner, true, dialog);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        internal ICtrlCustomDisplay ShowViewKeywordGridCustomDisplay(Guid _windowOwner, string _creator, int _RowCount, int _ColCount)
        {
            ICtrlCustomDisplay returnValue = null;

            try
            {
                IViewCustomDisplay dialog = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewCustomDisplay(_creator);
                returnValue = dialog.ControllerTyped;
                returnValue.RowNumber = _RowCount;
                returnValue.ColNumber = _ColCount;
                this.ShowDialogUserControl(_windowOwner, true, dialog);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        internal ICtrlInsertPage ShowViewKeywordGridInsertPage(Guid _windowOwner, string _creator, byte _CurrentPageNum)
        {
            ICtrlInsertPage returnValue = null;

            try
            {
                IViewInsertPage keywordGrid = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewInsertPage(_creator);
                returnValue = keywordGrid.ControllerTyped;
                returnValue.InsertAt = _CurrentPageNum;
                this.ShowDialogUserControl(_windowOwner, true, keywordGrid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlKWColors ShowViewKeywordGridKWColors(Guid _windowOwner, string _creator, Color _backColor, Color _foreColor)
        {
            ICtrlKWColors returnValue = null;

            try
            {
                IViewKWColors keywordGrid = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewKWColors(_creator);
                returnValue = keywordGrid.ControllerTyped;
                returnValue.BackColor = new SolidColorBrush(_backColor);
                returnValue.ForeColor = new SolidColorBrush(_foreColor);
                this.ShowDialogUserControl(_windowOwner, true, keywordGrid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        internal ICtrlNewKWGrid ShowViewKeywordGridNew(Guid _windowOwner, string _creator, string _defaultKeywordGridName = null)
        {
            ICtrlNewKWGrid returnValue = null;

            try
            {
                IViewNewKWGrid keywordGrid = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewNewKWGrid(_creator);
                returnValue = keywordGrid.ControllerTyped;

                // The grid name is set only when a default is given, so a null argument keeps
                // whatever name the controller starts with.
                if (_defaultKeywordGridName != null)
                    returnValue.KWGridName = _defaultKeywordGridName;

                this.ShowDialogUserControl(_windowOwner, true, keywordGrid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
#endif
        #endregion

        #region KeywordList
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlKeywordList ShowViewKeywordList(Guid _windowOwner, string _creator, Point _location, Size _size)
        {
            // The location and size are passed through to the overload that also takes a layout
            // form; no layout form is used.
            return ShowViewKeywordList(_windowOwner, _creator, null, _location, _size);
        }
        internal ICtrlKeywordList ShowViewKeywordList(Guid _windowOwner, string _creator)
        {
            return ShowViewKeywordList(_windowOwner, _creator, null, null, null, false);
        }
        private ICtrlKeywordList ShowViewKeywordList(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            return ShowViewKeywordList(_windowOwner, _creator, _layoutForm, null, null, _isCalledFromExecuteLayout);
        }
#endif
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        private ICtrlKeywordList ShowViewKeywordList(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm,
            Nullable<Point> _location, Nullable<Size> _size, bool _isCalledFromExecuteLayout = false)
        {
            ICtrlKeywordList returnValue = null;

            try
            {
                IViewKeywordList keywordList = null;
                // The keyword list follows the same pool, WakeUp, show and register order as the
                // keyword dictionary above; it registers only its keyword-list exchange.
                if (this.CanShowForm(CIPRemoteConstants.LayOutFormType.CatKeywordsListEditor).ReturnValue)
                {
                    ReturnCodeGeneric<IViewKeywordList> returnCode = this.GetFromPool<IViewKeywordList>();
                    if (returnCode)
                        keywordList = returnCode.ReturnValue;
                    else
                        keywordList = ViewFactoryPublic.Instance.CreateViewKeywordListIViewKeywordList(_creator);
                    if (keywordList.ControllerTyped == null)
                        keywordList.WakeUp();
                    returnValue = keywordList.ControllerTyped;

                    this.ShowWPFModule(_windowOwner, false, keywordList, _layoutForm, returnValue, true, _location, _size, null, false, false, _isCalledFromExecuteLayout);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(keywordList);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordList(keywordList.ParentWindowGuid, returnValue.CtrlLogicKeywordListSF);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
#endif
        #endregion

        #region ClipManager
        internal ICtrlClipGrouping ShowViewClipManagerClipGrouping(Guid _windowOwner, string _creator)
        {
            ICtrlClipGrouping returnValue = null;
            try
            {
                IViewClipGrouping dialog = ViewFactoryPublic.Instance.CreateViewClipManagerClipGrouping(_creator);
                returnValue = dialog.ControllerTyped;
                // Clip grouping is shown as a non-modal WPF module with no layout form and no
                // controller, and it is never registered with the input dispatcher.
                this.ShowWPFModule(_windowOwner, false, dialog, null, null, true);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// _dateTimeInfo is read here but never assigned, so the ref argument comes back unchanged;
        /// the edited values stay on the returned controller.
        /// </summary>
        internal ICtrlDate ShowViewClipManagerDate(Guid _windowOwner, string _creator, ref TimeCodeGlobalInfo _dateTimeInfo, bool _isMultiEdit)
        {
            ICtrlDate returnValue = null;

            try
            {
                IViewDate dialog = ViewFactoryPublic.Instance.CreateViewClipManagerDate(_creator);
                returnValue = dialog.ControllerTyped;

                returnValue.DateInLTC = _dateTimeInfo.TOD.ToDateTime();
                returnValue.DateInUSER = _dateTimeInfo.USR.ToDateTime();

                // Both LTC and user time codes are wrapped with an empty second time code and TOD
                // as their primary type.
                returnValue.TimeCodeInLTC = new TimeCodeGlobalInfo(_dateTimeInfo.TOD, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TOD);
                returnValue.TimeCodeInUSER = new TimeCodeGlobalInfo(_dateTimeInfo.USR, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TOD);

                // With several clips edited at once there is no single primary time code, so the
                // primary type is left NOT_DEFINED.
                if (!_isMultiEdit)
                {
                    returnValue.PrimaryTc = _dateTimeInfo.PrimaryTcType;
                }
                else
                {
                    returnValue.PrimaryTc = CIPRemoteConstants.TC_PRIMARY.NOT_DEFINED;
                }

                returnValue.IsMultiEdit = _isMultiEdit;

                this.ShowDialogUserControl(_windowOwner, true, dialog);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        internal ICtrlDeleteClip ShowViewClipManagerDeleteClip(Guid _windowOwner, string _creator, string _message, string _windowTitle, bool _canForce)
        {
            ICtrlDeleteClip returnValue = null;

            try
            {
                IViewDeleteClip dialog = ViewFactoryPublic.Instance.CreateViewClipManagerDeleteClip(_creator);
                returnValue = dialog.ControllerTyped;

                returnValue.Message = _message;
                returnValue.WindowTitle = _windowTitle;
                // ForceDeleteEnabled follows _canForce, so forcing a delete is only offered when
                // the caller allows it.
                returnValue.ForceDeleteEnabled = _canForce;

                this.ShowDialogUserControl(_windowOwner, true, dialog);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
        #endregion



    }
}
