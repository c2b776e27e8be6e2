using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlPlaylist;
using TORBETOR.IPDirector.Controler.CtrlMetaData;
using TORBETOR.IPDirector.Controler.CtrlTargetManager;
using TORBETOR.IPDirector.Controler.CtrlVtrControler;
using TORBETOR.IPDirector.Controler.CtrlFilters;
using TORBETOR.IPDirector.View.ViewControls;
using TORBETOR.IPDirector.View.ViewTargetManager;
using TORBETOR.IPDirector.View.ViewVtrControler;
using TORBETOR.IPDirector.View.ViewFilters;
using TORBETOR.IPDirector.Controler.CtrlControls;
using ICtrlDirectory = TORBETOR.IPDirector.Controler.CtrlTargetManager.ICtrlDirectory;
using ICtrlProfileName = TORBETOR.IPDirector.Controler.CtrlVtrControler.ICtrlProfileName;
using ICtrlAssetItem = TORBETOR.IPDirector.Controler.CtrlFilters.ICtrlAssetItem;

namespace TORBETOR.IPDirector.Controler
{
    /// <summary> View dispatcher. </summary>
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region ==> View/Controler Playlist

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>Show the tags</summary>
        internal ICtrlTagList ShowViewPlaylistTagList(Guid _windowOwner, string _creator, List<TORBETOR.IPDirector.Controler.CtrlData.ICtrlIpdBasedPlaylistTagInfo> _tagList)
        {
            ICtrlTagList control = null;

            try
            {
                IViewTagList view = ViewFactoryPublic.Instance.CreateViewPlaylistIViewTagList(_creator);
                control = view.ControllerTyped as ICtrlTagList;
                // Tags are appended to the controller's existing list after the view is created.
                // If _tagList is null, AddRange throws. The error is logged, nothing is shown, and
                // the controller is still returned.
                control.Tags.AddRange(_tagList);

                // The matrix size is compared directly with the Windows Forms cursor position, so
                // both are taken to be in the same screen coordinates. Only the horizontal edge is
                // checked; the vertical position is never clamped.
                Size sizeMatrice = ScreenManager.GetMatrixSize();

                // Keeps the tag window's right edge inside the screen matrix. With a window width
                // of 300, a matrix width of 1920 and the cursor at X 1800, the sum is 2100, which
                // exceeds 1920, so the window is placed at X 1620 instead of at the cursor.
                if ((control.WidthTagWindow + System.Windows.Forms.Cursor.Position.X) > sizeMatrice.Width)
                {
                    Double l_X = sizeMatrice.Width - control.WidthTagWindow;

                    System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
                    // Both branches place the window 5 pixels below the cursor. Only X differs
                    // between them: here it is the clamped value, and in the other branch it is
                    // the cursor X.
                    Point l_Point = new Point(l_X, p.Y + 5);

                    // This tag window is shown with the second argument false, while most other
                    // dialogs in this class pass true. It also gets an explicit position point.
                    ShowDialogUserControl(_windowOwner, false, view, false, "", null, null, null, null, true, l_Point);
                }
                else
                {
                    System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
                    Point l_Point = new Point(p.X, p.Y + 5);

                    ShowDialogUserControl(_windowOwner, false, view, false, "", null, null, null, null, true, l_Point);
                }

            }
            catch (Exception ex)
            {
                // On failure, the controller assigned so far is still returned. It can be non-null
                // even though its window was never shown, so callers cannot use a non-null result
                // as proof that the dialog appeared.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif

        #region ===> VA_Effect

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>Show a VA Effect</summary>
        internal ICtrlVA_Effect ShowViewPlaylistVA_Effect(Guid _windowOwner, string _creator, ICtrlPLTransitionParam _param, byte _videoFormat)
        {
            ICtrlVA_Effect control = null;

            try
            {
                IViewVA_Effect view = ViewFactoryPublic.Instance.CreateViewPlaylistIViewVA_Effect(_creator);
                control = view.ControllerTyped as ICtrlVA_Effect;
                // VideoFormat and Params are set before Init, so Init can read them. Calling Init
                // first would leave it working with unset values.
                control.VideoFormat = _videoFormat;
                control.Params = _param;
                control.Init();

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> Continuous TC Track

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> Show the continuous TC Track window </summary>
        internal ICtrlContinuousTcTrack ShowViewPlaylistContinuousTcTrack(Guid _windowOwner, string _creator, ICtrlIpdBasedPlaylistItem _pl, CIPRemoteConstants.LSM_Video _videoFormat,
                                                                            bool _isWarningVisible, CIPRemoteConstants.LsmClipVideoFormatStatus _fullFormatVideo, TimeCode _TCTrackSetting, byte _regenMode)
        {
            ICtrlContinuousTcTrack control = null;

            try
            {
                IViewContinuousTcTrack view = ViewFactoryPublic.Instance.CreateViewPlaylistIViewContinuousTcTrack(_creator);
                control = view.ControllerTyped as ICtrlContinuousTcTrack;
                // The playlist item, formats, timecode track setting and regen mode are passed to
                // the controller as given. None of them is validated here.
                control.CurPL = _pl;
                control.VideoFormat = _videoFormat;
                control.IsWarningVisible = _isWarningVisible;
                control.FullFormatVideo = _fullFormatVideo;
                control.TCTrackSetting = _TCTrackSetting;
                control.RegenMode = _regenMode;
                // Init runs only after all six properties are assigned. Keep any new property
                // assignment above this call.
                control.Init();

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #endregion

        #region ==> View/Controler Controls

        #region ===> InputData

        /// <summary> win controler :  ICtrlInputData </summary>
        internal ICtrlInputData ShowViewControlsInputData(Guid _windowOwner, string _creator, string _windowTitle, string _dataLabel = null, string _dataName = null)
        {
            ICtrlInputData control = null;

            try
            {
                IViewInputData view = ViewFactoryPublic.Instance.CreateViewControlsIViewInputData(_creator);
                control = view.ControllerTyped as ICtrlInputData;
                control.WindowTitle = _windowTitle;
                // The label and name are optional and default to null. They are forwarded
                // unchanged, so the controller receives null when the caller leaves them out.
                control.DataLabel = _dataLabel;
                control.DataName = _dataName;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }

        #endregion

        #endregion

        #region ==> View/Controler Metadata

        #region ===> AddNewComboValue

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlAddNewComboValue ShowViewMetadataAddNewComboValue(Guid _windowOwner, string _creator, List<string> _restrictedValues)
        {
            ICtrlAddNewComboValue control = null;

            try
            {
                // The restricted values go to the factory rather than to the controller, so they
                // are in place when the view is built.
                IViewAddNewComboValue view = ViewFactoryPublic.Instance.CreateViewMetadataIViewAddNewComboValue(_creator, _restrictedValues);
                control = view.ControllerTyped as ICtrlAddNewComboValue;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> ConfirmImportProfile

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlConfirmImportProfile ShowViewMetadataConfirmImportProfile(Guid _windowOwner, string _creator, string msg)
        {
            ICtrlConfirmImportProfile control = null;

            try
            {
                IViewConfirmImportProfile view = ViewFactoryPublic.Instance.CreateViewMetadataIViewConfirmImportProfile(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlConfirmImportProfile;
                control.Message = msg;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> DeleteOption

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlDeleteOption ShowViewMetadataDeleteOption(Guid _windowOwner, string _creator, string _profileName)
        {
            ICtrlDeleteOption control = null;

            try
            {
                IViewDeleteOption view = ViewFactoryPublic.Instance.CreateViewMetadataIViewDeleteOption(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlDeleteOption;
                control.ProfileName = _profileName;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> ImportResult

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlImportResult ShowViewMetadataImportResult(Guid _windowOwner, string _creator, string[] results)
        {
            ICtrlImportResult control = null;
            // This string is built up by repeated concatenation, so the cost grows with the number
            // of results.
            string resultsAsString = "";

            try
            {
                IViewImportResult view = ViewFactoryPublic.Instance.CreateViewMetadataIViewImportResult(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlImportResult;

                foreach (string result in results)
                {
                    // Each result is followed by CRLF. For example, {"a", "b"} becomes
                    // "a\r\nb\r\n" with a trailing line break. An empty array gives an empty
                    // string. A null array throws, and the error is logged before anything is
                    // shown.
                    resultsAsString += result + "\r\n";
                }
                control.Result = resultsAsString;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> MetadataValues

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlMetadataValues ShowViewMetadataMetadataValues(Guid _windowOwner, string _creator)
        {
            ICtrlMetadataValues control = null;

            try
            {
                IViewMetadataValues view = ViewFactoryPublic.Instance.CreateViewMetadataIViewMetadataValues(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlMetadataValues;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> NewName

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlNewName ShowViewMetadataNewName(Guid _windowOwner, string _creator)
        {
            ICtrlNewName control = null;

            try
            {
                IViewNewName view = ViewFactoryPublic.Instance.CreateViewMetadataIViewNewName(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlNewName;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> CtrlNewProfile

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlNewProfile ShowViewMetadataNewProfile(Guid _windowOwner, string _creator, ICtrlMetaDataProfile _profile, bool _newProfile)
        {
            ICtrlNewProfile control = null;

            try
            {
                IViewNewProfile view = ViewFactoryPublic.Instance.CreateViewMetadataIViewNewProfile(_creator, _profile, _newProfile);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlNewProfile;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> NewUF

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlNewUF ShowViewMetadataNewUF(Guid _windowOwner, string _creator, Controler.CtrlData.ICtrlMetaDataProfileUFs _uf, bool _newUF)
        {
            ICtrlNewUF control = null;

            try
            {
                IViewNewUF view = ViewFactoryPublic.Instance.CreateViewMetadataIViewNewUF(_creator, _uf, _newUF);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlNewUF;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> ProfileManagement

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlProfileManagement ShowViewMetadataProfileManagement(Guid _windowOwner, string _creator)
        {
            ICtrlProfileManagement control = null;
            // The layout form stays null on this path, so ShowWPFModule always receives null for
            // it.
            ILogicLayoutForm layoutForm = null;

            try
            {
                IViewProfileManagement view = null;
                // The module is shown only when CanShowForm allows the profile management form.
                // Otherwise nothing is created, and null is returned.
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.PROFILE_MANAGEMENT).ReturnValue)
                {
                    // A pooled view is reused when one is available. The factory creates a new
                    // view only when the pool returns failure.
                    ReturnCodeGeneric<IViewProfileManagement> ret = GetFromPool<IViewProfileManagement>();
                    if (ret)
                        view = ret.ReturnValue;
                    else
                        view = ViewFactoryPublic.Instance.CreateViewMetadataIViewProfileManagement(_creator);
                    control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlProfileManagement;

                    ShowWPFModule(_windowOwner, false, view, layoutForm, control, true, null, null, null, false, false, false);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #region ===> CtrlChooseProfile

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        public ICtrlChooseProfile ShowViewMetadataChooseProfile(Guid _windowOwner, string _creator, ICtrlObservableCollection<TORBETOR.IPDirector.Controler.CtrlData.ICtrlCSVProfile> _listProfile, CIPRemoteConstants.CsvProfileApplyToType _applyTo)
        {
            ICtrlChooseProfile control = null;

            try
            {
                IViewChooseProfile view = ViewFactoryPublic.Instance.CreateViewMetadataIViewChooseProfile(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlChooseProfile;
                // Profiles and ApplyTo are set before the dialog is shown, so the dialog opens
                // with them.
                control.Profiles = _listProfile;
                control.ApplyTo = _applyTo;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The finally block runs both after the dialog returns and after a logged
                // exception. Destroy receives the controller even when it is still null, and the
                // same reference is returned afterwards.
                CtrlFactory.Instance.Destroy(control, ControlerManagementItemOrigin.ControlerManagement);
            }

            return control;
        }
#endif
        #endregion

        #region ===> ChooseColumns

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary> win controler </summary>
        internal ICtrlChooseColumns ShowViewMetadataChooseColumns(Guid _windowOwner, string _creator, TORBETOR.IPDirector.Controler.CtrlData.ICtrlCSVColumnPosibilities _columnPosibilities)
        {
            ICtrlChooseColumns control = null;

            try
            {
                IViewChooseColumns view = ViewFactoryPublic.Instance.CreateViewMetadataIViewChooseColumns(_creator);
                control = view.ControllerTyped as Controler.CtrlMetaData.ICtrlChooseColumns;
                control.Columns = _columnPosibilities;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
#endif
        #endregion

        #endregion

        #region ==> View/Controler Targets Manager

        #region ===> ShowTargetsManagerDirectory

        /// <summary> View ctrl </summary>
        internal ICtrlDirectory ShowViewTargetManagerDirectory(Guid _windowOwner, string _creator)
        {
            ICtrlDirectory control = null;

            try
            {
                IViewDirectory view = ViewFactoryPublic.Instance.CreateViewTargetManagerIViewDirectory(_creator);
                control = view.ControllerTyped as Controler.CtrlTargetManager.ICtrlDirectory;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> ShowTargetsManagerNewTarget

        /// <summary> View ctrl  </summary>
        internal ICtrlNewTarget ShowViewTargetManagerNewTarget(Guid _windowOwner, string _creator)
        {
            ICtrlNewTarget control = null;

            try
            {
                IViewNewTarget view = ViewFactoryPublic.Instance.CreateViewTargetManagerIViewNewTarget(_creator);
                control = view.ControllerTyped as Controler.CtrlTargetManager.ICtrlNewTarget;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> ShowTargetsManagerRemoveTarget

        /// <summary>  View ctrl  </summary>
        internal ICtrlRemoveTarget ShowViewTargetManagerRemoveTarget(Guid _windowOwner, string _creator)
        {
            ICtrlRemoveTarget control = null;

            try
            {
                IViewRemoveTarget view = ViewFactoryPublic.Instance.CreateViewTargetManagerIViewRemoveTarget(_creator);
                control = view.ControllerTyped as Controler.CtrlTargetManager.ICtrlRemoveTarget;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        # region ===> ShowTargetsTransferMonitoring

        /// <summary>  ctrl win  </summary>
        internal Controler.CtrlTargetManager.ICtrlTransferMonitoring ShowViewTargetManagerTransferMonitoring(Guid _windowOwner, string _creator)
        {
            // This overload forwards with no layout form, and _isCalledFromExecuteLayout stays
            // false.
            return ShowViewTargetManagerTransferMonitoring(_windowOwner, _creator, null);
        }

        internal Controler.CtrlTargetManager.ICtrlTransferMonitoring ShowViewTargetManagerTransferMonitoring(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            Controler.CtrlTargetManager.ICtrlTransferMonitoring control = null;

            try
            {
                // When the transfer status form may be shown, a new view is always created here.
                // Unlike the profile management and VTR paths, no pool is consulted.
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.TransferStatus).ReturnValue)
                {
                    IViewTransferMonitoring view = ViewFactoryPublic.Instance.CreateViewTargetManagerIViewTransferMonitoring(_creator);
                    control = view.ControllerTyped as Controler.CtrlTargetManager.ICtrlTransferMonitoring;
                    // The module opens with a 500 by 300 size. The layout form and the
                    // execute-layout flag are passed through from the caller.
                    ShowWPFModule(_windowOwner, false, view, _layoutForm, control, true, null, new Size(500, 300), null, false, false, _isCalledFromExecuteLayout);

                    // Only newly shown monitors are registered with the input dispatcher. A
                    // monitor that is just focused in the else branch is not registered again.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(view);
                }
                else
                {
                    // When the form cannot be shown, the first existing transfer monitoring
                    // controller gets focus and is returned. If none exists, the result is null.
                    control = ControlerManagement.ControlerManagement.GetAllInstances<Controler.CtrlTargetManager.ICtrlTransferMonitoring>().FirstOrDefault();
                    if (control != null)
                        control.Focus();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return control;
        }
        #endregion

        #endregion

        #region ==> View/Controler Vtr Controler

        #region ===> ShowVtrControlerBatchList

        /// <summary> win controler </summary>
        internal ICtrlNewBatchList ShowViewVtrControlerBatchList(Guid _windowOwner, string _creator)
        {
            ICtrlNewBatchList control = null;

            try
            {
                IViewNewBatchList view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewBatchList(_creator);
                control = view.ControllerTyped as ICtrlNewBatchList;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }

        /// <summary> win controler </summary>
        internal ICtrlNewBatchList ShowViewVtrControlerBatchList(Guid _windowOwner, string _creator, string _name, string _description)
        {
            ICtrlNewBatchList control = null;

            try
            {
                IViewNewBatchList view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewBatchList(_creator, _name, _description);
                // This overload hands the name and description to the factory, which pre-fills the
                // new batch list. The other overload starts without them.
                control = view.ControllerTyped as ICtrlNewBatchList;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> ShowVtrControlerCustomVtrSpeed

        /// <summary>win controler</summary>
        internal ICtrlCustomVtrSpeed ShowViewVtrControlerCustomVtrSpeed(Guid _windowOwner, string _creator)
        {
            ICtrlCustomVtrSpeed control = null;

            try
            {
                IViewCustomVtrSpeed view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewCustomVtrSpeed(_creator);
                control = view.ControllerTyped as ICtrlCustomVtrSpeed;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> ShowVtrControlerHelpImportCsv

        /// <summary> win controler  </summary>
        internal ICtrlHelpImportCsv ShowViewVtrControlerHelpImportCsv(Guid _windowOwner, string _creator)
        {
            ICtrlHelpImportCsv control = null;

            try
            {
                IViewHelpImportCsv view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewHelpImportCsv(_creator);
                control = view.ControllerTyped as ICtrlHelpImportCsv;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> ShowVtrControlerOpenBatchList

        /// <summary> win controler </summary>
        internal ICtrlOpenBatchList ShowViewVtrControlerOpenBatchList(Guid _windowOwner, string _creator, bool _delete)
        {
            ICtrlOpenBatchList control = null;

            try
            {
                // The delete flag is given to the factory when the view is built, not set on the
                // controller afterwards.
                IViewOpenBatchList view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewOpenBatchList(_creator, _delete);
                control = view.ControllerTyped as ICtrlOpenBatchList;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> ShowVtrControlerProfileName

        /// <summary> win controler </summary>
        internal ICtrlProfileName ShowViewVtrControlerProfileName(Guid _windowOwner, string _creator)
        {
            ICtrlProfileName control = null;

            try
            {
                IViewProfileName view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewProfileName(_creator);
                control = view.ControllerTyped as ICtrlProfileName;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #region ===> CtrlVtrControler

        /// <summary>  ctrl win  </summary>
        internal ICtrlVtrControler ShowViewVtrControlerVtrControler(Guid _windowOwner, string _creator)
        {
            // This overload forwards with no layout form, and _isCalledFromExecuteLayout stays
            // false.
            return ShowViewVtrControlerVtrControler(_windowOwner, _creator, null);
        }

        private ICtrlVtrControler ShowViewVtrControlerVtrControler(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            ICtrlVtrControler control = null;

            try
            {
                IViewVtrControler view = null;
                // The VTR controller is shown only when CanShowForm allows it. Otherwise the
                // method falls through and returns null.
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.VTR_CONTROLLER).ReturnValue)
                {
                    // A pooled view is preferred. The factory runs only when the pool returns
                    // failure.
                    ReturnCodeGeneric<IViewVtrControler> ret = GetFromPool<IViewVtrControler>();
                    if (ret)
                    {
                        view = ret.ReturnValue;
                    }
                    else
                    {
                        view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewVtrControler(_creator);
                    }

                    // A view taken from the pool can come back without a controller. WakeUp is
                    // called so that ControllerTyped is set before it is read.
                    if (view.ControllerTyped == null)
                        (view as IGfxWPFModule).WakeUp();

                    // The controller is read only after the possible WakeUp. Reading it earlier
                    // could yield null for a pooled view.
                    control = view.ControllerTyped as ICtrlVtrControler;

                    // The view is shown before it is registered. The later calls read the module's
                    // ParentWindowGuid after ShowWPFModule has run.
                    ShowWPFModule(_windowOwner, false, view, _layoutForm, control, true, null, null, null, false, false, _isCalledFromExecuteLayout);

                    // --------------- Register the VTRController to the Input Dispatcher -------------------
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(view);
                    // Shortcuts, keyword exchange and activable exchange are all registered
                    // against the parent window guid, and all use the same
                    // CtrlLogicVTRControllerSF from the controller.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_VTRCONTROLLER((view as IGfxWPFModule).ParentWindowGuid, view.ControllerTyped.CtrlLogicVTRControllerSF);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener((view as IGfxWPFModule).ParentWindowGuid, view.ControllerTyped.CtrlLogicVTRControllerSF);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable((view as IGfxWPFModule).ParentWindowGuid, view.ControllerTyped.CtrlLogicVTRControllerSF);
                    // On success the method returns from inside the try. The final return is
                    // reached only when the form is not allowed or an exception was logged.
                    return control;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #endregion

        #region ==> View/Controler Filters

        #region ===> AssetItem

        /// <summary> win controler  </summary>
        internal ICtrlAssetItem ShowViewFiltersICtrlAssetItem(Guid _windowOwner, string _creator, Controler.CtrlData.ICtrlColumn _param)
        {
            ICtrlAssetItem control = null;

            try
            {
                IViewAssetItem view = ViewFactoryPublic.Instance.CreateViewFiltersIViewAssetItem(_creator);
                control = view.ControllerTyped as ICtrlAssetItem;
                // The column is set before the dialog is shown, so the dialog opens with it.
                control.Column = _param;

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return control;
        }
        #endregion

        #endregion
    }
}
