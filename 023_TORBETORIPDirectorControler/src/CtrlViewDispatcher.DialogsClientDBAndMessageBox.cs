using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlClientDB;
using TORBETOR.IPDirector.Controler.CtrlCheckDB;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.View.ViewCheckDB;
using TORBETOR.IPDirector.View.ViewClientDB;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.View.ViewMessageBox;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using Directory = System.IO.Directory;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region OpenFileDialog
        /// <summary>
        /// Open dialog file.
        /// </summary>
        /// <param name="_windowOwner">Guid gfxWPF Window parent </param>
        /// <param name="_translatedTitle">Header of window</param>
        /// <returns>
        /// List of path to the files or null if there is an error
        /// </returns>
        internal ReturnCodeGeneric<string[]> ShowOpenFileDialog(Guid _windowOwner, string _translatedTitle, string _lastDirectory, string _filter, ref int _FilterIndex, bool _multiselect = false, bool _addExtension = true)
        {
            ReturnCodeGeneric<string[]> l_rResult;

            try
            {
                if (System.Windows.Application.Current.Dispatcher.CheckAccess())
                {
                    Microsoft.Win32.OpenFileDialog l_dialog = new Microsoft.Win32.OpenFileDialog();

                    // A null or empty directory leaves InitialDirectory unset, and the dialog then
                    // picks its own start folder.
                    if (!string.IsNullOrEmpty(_lastDirectory))
                    {
                        l_dialog.InitialDirectory = _lastDirectory;
                    }

                    l_dialog.Filter = _filter;
                    l_dialog.FilterIndex = _FilterIndex;
                    l_dialog.AddExtension = _addExtension;
                    //IMS #514527 DBSync - Image selection gets stuck in thumbnails problem
                    l_dialog.Multiselect = _multiselect;
                    l_dialog.Title = _translatedTitle;

                    // The WPF owner keeps the dialog modal to that window. If no window matches
                    // the Guid, the owner passed is whatever FindWindow returns.
                    GfxWPFWindow l_wpfOwner = GfxWPFWindowList.FindWindow(_windowOwner);
                    // A null result, meaning closed without a choice, counts as false. An OK with
                    // no file names is still reported as CANCELLED, so OK always carries at least
                    // one path.
                    if (l_dialog.ShowDialog(l_wpfOwner).GetValueOrDefault(false) == true
                        && l_dialog.FileNames.Length > 0)
                    {
                        l_rResult = new ReturnCodeGeneric<string[]>(ReturnCode.OK, l_dialog.FileNames);
                        // The filter the user chose is written back only on OK, so the caller can
                        // reopen on the same filter next time. On cancel or error the caller's
                        // value is left as it was.
                        _FilterIndex = l_dialog.FilterIndex;
                    }
                    else
                    {
                        l_rResult = new ReturnCodeGeneric<string[]>(ReturnCode.CANCELLED, null);
                    }
                }
                else
                {
                    // From a background thread the call is marshalled to the UI thread and blocks
                    // until the dialog closes. The filter index set on the UI thread is read back
                    // from the argument array into this caller's ref argument.
                    object[] l_args = new object[] { _windowOwner, _translatedTitle, _lastDirectory, _filter, _FilterIndex, _multiselect, _addExtension };
                    l_rResult = (ReturnCodeGeneric<string[]>)System.Windows.Application.Current.Dispatcher.Invoke(new DelegateShowOpenFileDialog(this.ShowOpenFileDialog), l_args);
                    _FilterIndex = (int)l_args[4];
                 }
          }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                l_rResult = new ReturnCodeGeneric<string[]>(ReturnCode.NOT_OK, null);
            }

            return l_rResult;
        }
        #endregion

        #region ShowRootFolderBrowserDialog
        /// <summary>
        /// ShowRootFolderBrowserDialog
        /// </summary>
        /// <param name="_windowOwner">Parent window</param>
        /// <returns>Selected path</returns>
        internal ReturnCodeGeneric<string> ShowFolderBrowserDialog(Guid _windowOwner)
        {
            // An empty default path means no folder is preselected.
            return this.ShowFolderBrowserDialog(_windowOwner, String.Empty);
        }

        /// <summary>
        /// ShowRootFolderBrowserDialog
        /// </summary>
        /// <param name="_windowOwner">Parent window</param>
        /// <param name="_defaultPath">Default Path which appears at summon</param>
        /// <returns>Selected path</returns>
        internal ReturnCodeGeneric<string> ShowFolderBrowserDialog(Guid _windowOwner, string _defaultPath)
        {
            ReturnCodeGeneric<string> l_rResult;

            try
            {
                System.Windows.Forms.FolderBrowserDialog l_dialog = new System.Windows.Forms.FolderBrowserDialog();

                // The user may only pick existing folders, not create new ones.
                l_dialog.ShowNewFolderButton = false;

                // Existence is checked on the trimmed path, but the untrimmed string is what gets
                // assigned. A null path is not String.Empty, so it goes on to Trim and throws,
                // which the catch reports as NOT_OK.
                if (_defaultPath != String.Empty && Directory.Exists(_defaultPath.Trim()))
                {
                  l_dialog.SelectedPath = _defaultPath;
                }
                
                // Définition de l'owner
                GfxWPFWindow l_wpfOwner = GfxWPFWindowList.FindWindow(_windowOwner);
                // The Windows Forms dialog needs an IWin32Window owner, so the WPF window is
                // wrapped to give it a native handle.
                DialogResult l_rResultMessageBox = l_dialog.ShowDialog(new GraphicsLayer.GfxWPFControls.WPFWindow.GfxWPFWindowIWin32Wrapper(l_wpfOwner));

                if (l_rResultMessageBox == System.Windows.Forms.DialogResult.OK)
                {
                    l_rResult = new ReturnCodeGeneric<string>(ReturnCode.OK, l_dialog.SelectedPath);
                }
                else
                {
                    l_rResult = new ReturnCodeGeneric<string>(ReturnCode.CANCELLED, null);
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                l_rResult = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
            }

            return l_rResult;
        }
        #endregion

        #region ShowPrintDialog
        /// <summary>
        /// ShowPrintDialog
        /// </summary>
        /// <param name="_windowOwner">ID window owner</param>
        /// <returns>Printer settings choosed</returns>
        internal ReturnCodeGeneric<PrinterSettings> ShowPrintDialog(Guid _windowOwner, PrintDocument _DocumentToPrint)
        {
            // The result starts with a null value, so the exception path returns NOT_OK with no
            // settings.
            ReturnCodeGeneric<PrinterSettings> l_rResult = new ReturnCodeGeneric<PrinterSettings>(null);

            try
            {
                System.Windows.Forms.PrintDialog l_OptionPrint = new System.Windows.Forms.PrintDialog();
                l_OptionPrint.Document = _DocumentToPrint;

                // Définition de l'owner
                GfxWPFWindow l_wpfOwner = GfxWPFWindowList.FindWindow(_windowOwner);
                DialogResult l_rResult1 = l_OptionPrint.ShowDialog(new GraphicsLayer.GfxWPFControls.WPFWindow.GfxWPFWindowIWin32Wrapper(l_wpfOwner));

                if (l_rResult1 == System.Windows.Forms.DialogResult.OK)
                {
                    l_rResult.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    l_rResult.ReturnCode = ReturnCode.CANCELLED;
                }

                // The printer settings are returned even on CANCELLED, so callers must check
                // ReturnCode before using them. On an exception ReturnValue stays null.
                l_rResult.ReturnValue = l_OptionPrint.PrinterSettings;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                l_rResult.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_rResult;
        }
        #endregion

        #region ShowPreviewPrintDialog
        /// <summary>
        /// Shows a modal print preview and returns OK once it closes, whether or not anything was
        /// printed. The dialog is always disposed here, so callers must not keep it.
        /// </summary>
        internal ReturnCode ShowPreviewPrintDialog(Guid _windowOwner, PrintDocument _DocumentToPrint, bool _FormTopMost, System.Drawing.Size _FormSizePersonalized)
        { 
            ReturnCode l_rResult = ReturnCode.NOT_OK;

            PrintPreviewDialog l_prevDialog = null;

           
            try
            {
                l_prevDialog = new PrintPreviewDialog();

                l_prevDialog.Document = _DocumentToPrint;
                l_prevDialog.TopMost = _FormTopMost;

                // The size passed in sets the client area, excluding borders and title bar, and
                // replaces the default preview size.
                l_prevDialog.ClientSize = _FormSizePersonalized;

                //Définition de l'owner
                GfxWPFWindow l_wpfOwner = GfxWPFWindowList.FindWindow(_windowOwner);
                l_prevDialog.ShowDialog(new GraphicsLayer.GfxWPFControls.WPFWindow.GfxWPFWindowIWin32Wrapper(l_wpfOwner));
                l_rResult = ReturnCode.OK;

            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                l_rResult = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_prevDialog != null)
                {
                    // Dispose runs on success and on failure alike, releasing the form's window
                    // handle. The local is cleared so it cannot be used afterwards.
                    l_prevDialog.Dispose();
                    l_prevDialog = null;
                }
            }

           return l_rResult;
        }
        #endregion

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Display an message at in the high part of the screen during a limited time
        /// </summary>
        /// <param name="_Text">Text of the message</param>
        /// <param name="_Foreground">Color of the text</param>
        /// <param name="_FontSize">Font size of the message</param>
        /// <param name="_Milliseconds">Time out time before hidding the window</param>
        /// <param name="_Top">Position on Y of the message</param>
        /// <param name="_Left">Position on X of the message</param>
        /// <returns>Retrun Code of the function</returns>
        internal ReturnCode ShowOSD(string _Text, Color _Foreground, double _FontSize = 36, double _Milliseconds = 3000, int _Top = 0, int _Left = 0)
        {
            ReturnCode l_rResult = ReturnCode.OK;

            try
            {
                // Only one OSD window exists at a time. While it is open, each new notice replaces
                // the text, colour, position, size and timeout of the current one instead of
                // stacking a second window.
                if (s_OsdWindow != null)
                {
                    s_OsdWindow.UpdateInfo(_Text, new SolidColorBrush(_Foreground), new Thickness(_Left, _Top, 0, 0), _FontSize, TimeSpan.FromMilliseconds(_Milliseconds));
                }
                else
                {
                    // The Closing handler must be attached before Show, so the field is cleared
                    // whenever the window closes.
                    s_OsdWindow = new WPFOSD(_Text, new SolidColorBrush(_Foreground), new Thickness(_Left, _Top, 0, 0), _FontSize, TimeSpan.FromMilliseconds(_Milliseconds));
                    s_OsdWindow.Closing += new System.ComponentModel.CancelEventHandler(s_OsdWindow_Closing);
                    s_OsdWindow.Show();
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                l_rResult = ReturnCode.NOT_OK;
            }

            return l_rResult;
        }

        /// <summary>
        /// Handles the Closing event of the s_OsdWindow.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void s_OsdWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The handler is detached here so a later OSD window does not keep a reference to
                // this one. Clearing the field makes the next ShowOSD create and show a new window
                // instead of updating a closed one.
                s_OsdWindow.Closing -= new System.ComponentModel.CancelEventHandler(s_OsdWindow_Closing);
                s_OsdWindow = null;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
#endif

        #region CheckDB
        /// <summary>
        /// Ouvre la fenêtre de sélection du CheckDB.
        /// </summary>
        /// <param name="_windowOwner">Guid fenêtre parent</param>
        /// <param name="_creator">Creator</param>
        /// <returns>Interface de controler de la boite de dialogue</returns>
        internal ICtrlCheckDBSelection ShowCheckDBSelectionView(Guid _windowOwner, string _creator)
        {
            ICtrlCheckDBSelection l_result = null;

            try
            {
                // Création de l'item
                IViewSelection l_CheckDBSelection = ViewFactoryPublic.Instance.CreateViewCheckDBSelection(_creator);
                // The controller is taken before the dialog is shown, so a caller still gets it
                // back even if ShowDialog throws. If creating the view throws, null is returned.
                l_result = l_CheckDBSelection.ControllerTyped;

                GfxDialogBoxDispatcher.Instance.ShowDialog(_windowOwner, l_CheckDBSelection, false, "", null, null, null, null, null, true);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return l_result;
        }
        #endregion CheckDB

        #region ClientDB
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Opens with no column lists and false for the last argument of the longer overload.
        /// </summary>
        internal ICtrlClientDB ShowViewClientDB(Guid _windowOwner, string _creator)
        {
            return this.ShowViewClientDB(_windowOwner, _creator, null, false);
        }
#endif

        /// <summary>
        /// Ouvre la fenêtre de Organizer Columns.
        /// </summary>
        /// <param name="_windowOwner">Guid fenêtre parent</param>
        /// <param name="_creator">Creator</param>
        /// <param name="_BaseGlobalColumns">Liste globale des colonnes.</param>
        /// <param name="_DefaultColumns">Liste des colonnes existantes</param>
        /// <param name="_PluginType">Type de l'extension ou de l'élément particulier.</param>
        /// <param name="_elementType">Type de l'élément particulier.</param>
        ///  <param name="_GridContainerType">Type du container</param>
        ///   <param name="_Logsheet">Logsheet.</param>
        /// <returns>Interface de controler de la boite de dialogue</returns>
        internal ICtrlOrganizeCDBColumns ShowViewClientDBOrganizeColumn(Guid _windowOwner, string _creator, List<ICtrlColumn> _BaseGlobalColumns, List<ICtrlColumn> _DefaultColumns, CtrlFilterType _PluginType, CtrlElementType _elementType, CtrlGridContainerType _GridContainerType, ICtrlLogsheet _Logsheet)
        {
            ICtrlOrganizeCDBColumns l_result = null;
            try
            {
                // Création de l'item
                IViewOrganizeCDBColumns l_viewOrganizeCDBColumns = ViewFactoryPublic.Instance.CreateClientDBIViewOrganizeCDBColumns(_creator);
                // Every setting must be in place before GenerateWorkingList, which builds the
                // working list from them. Changing the order would build it from values left
                // unset.
                l_result = l_viewOrganizeCDBColumns.ControllerTyped;
                l_result.BaseColumns = _BaseGlobalColumns;
                l_result.DefaultColumns = _DefaultColumns;
                l_result.PluginType = _PluginType;
                l_result.ElementType = _elementType;
                l_result.GridContainerType = _GridContainerType;
                l_result.Logsheet = _Logsheet;

                l_result.GenerateWorkingList();

                this.ShowDialogUserControl(_windowOwner, true, l_viewOrganizeCDBColumns, false, "", null, null, null,null, true, null);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return l_result;
        }

        /// <summary>
        /// Ouvre la fenêtre de changement de l'ordre des colonnes.
        /// </summary>
        /// <param name="_windowOwner">Guid fenêtre parent</param>
        /// <param name="_creator">Creator</param>
        /// <param name="_BaseGlobalColumns">Liste globale des colonnes.</param>
        /// <param name="_DefaultColumns">Liste des colonnes existantes</param>
        /// <param name="_PluginType">Type de l'extension ou de l'élément particulier.</param>
        /// <returns>Interface de controler de la boite de dialogue</returns>
        internal ICtrlChangeCDBColumnsOrder ShowViewClientDBChangeColumnsOrder(Guid _windowOwner, string _creator, List<ICtrlColumn> _BaseGlobalColumns, List<ICtrlColumn> _DefaultColumns, CtrlFilterType _PluginType)
        {
            ICtrlChangeCDBColumnsOrder l_result = null;
            try
            {
                // Création de l'item
                IViewChangeCDBColumnsOrder l_viewChangeCDBColumnsOrder = ViewFactoryPublic.Instance.CreateClientDBIViewChangeCDBColumnsOrder(_creator);
                l_result = l_viewChangeCDBColumnsOrder.ControllerTyped;

                l_result.BaseColumns = _BaseGlobalColumns;
                l_result.DefaultColumns = _DefaultColumns;
                l_result.PluginType = _PluginType;

                // BaseColumns, DefaultColumns and PluginType must be set before the list is
                // generated.
                l_result.GenerateWorkingList();

                this.ShowDialogUserControl(_windowOwner, true, l_viewChangeCDBColumnsOrder, false, "", null, null, null, null, true, null);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return l_result;
        }

        /// <summary>
        /// Ouvre la fenêtre de BinRules de la CDB.
        /// </summary>
        /// <param name="_windowOwner">Guid fenêtre parent</param>
        /// <param name="_creator">Creator</param>
        /// <param name="_InfoBinRoles">Infos sur la liste des filtres.</param>
        /// <returns>Interface de controler de la boite de dialogue</returns>
        internal ICtrlBinRulesWindow ShowViewClientDBBinRules(Guid _windowOwner, string _creator, ICtrlBinRulesInfo _InfoBinRoles)
        {
            ICtrlBinRulesWindow l_result = null;
            try
            {
                // Création de l'item
                IViewBinRules l_viewBinRules = ViewFactoryPublic.Instance.CreateClientDBIViewBinRules(_creator);
                l_result = l_viewBinRules.ControllerTyped;
                l_result.BinRulesInfo = _InfoBinRoles;

                this.ShowDialogUserControl(_windowOwner, true, l_viewBinRules, false, "", null, null, null, null, true, null);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return l_result;
        }

        /// <summary>
        /// Ouvre la fenêtre de d'affichage des images de la CDB.
        /// </summary>
        /// <param name="_windowOwner">Guid fenêtre parent</param>
        /// <param name="_creator">Creator</param>
        /// <returns>Interface de controler de la boite de dialogue</returns>
        internal ICtrlDisplayBitmap ShowViewClientDBDisplayBitmap(Guid _windowOwner, string _creator)
        {
            ICtrlDisplayBitmap l_result = null;
            try
            {
                // Création de l'item
                IViewDisplayBitmap l_viewDisplayBitmap = ViewFactoryPublic.Instance.CreateClientDBIViewDisplayBitmap(_creator);
                l_result = l_viewDisplayBitmap.ControllerTyped;
                this.ShowDialogUserControl(_windowOwner, true, l_viewDisplayBitmap, false, "", null, null, null, null, true, null);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return l_result;
        }

        /// <summary>
        /// Ouvre la fenêtre d'aide de la recherche rapide de texte.
        /// </summary>
        /// <param name="_windowOwner">Guid fenêtre parent</param>
        /// <param name="_creator">Creator</param>
        /// <returns>Interface de controler de la boite de dialogue</returns>
        internal ICtrlQuickTextSearchHelp ShowViewQuickTextSearchHelp(Guid _windowOwner, string _creator)
        {
            ICtrlQuickTextSearchHelp l_result = null;
            try
            {
                // Création de l'item
                IViewQuickTextSearchHelp l_viewQuickTextSearchHelp = ViewFactoryPublic.Instance.CreateClientDBIViewQuickTextSearchHelp(_creator);
                l_result = l_viewQuickTextSearchHelp.ControllerTyped;
                this.ShowDialogUserControl(_windowOwner, true, l_viewQuickTextSearchHelp, false, "", null, null, null, null, true, null);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return l_result;
        }
        #endregion ClientDB

        #region MessageBox

        /// <summary>
        /// Affiche une boite de message.
        /// </summary>
        /// <param name="_windowOwner">Parent window GUID </param>
        /// <param name="_messageBoxText">text du message </param>
        /// <param name="_caption">Titre de la boite de message </param>
        /// <param name="_icon">Type d'icone </param>
        /// <param name="_answer">liste(rendue non modifiable) des réponses </param>
        /// <param name="_options">Option d'affichage</param>
        /// <returns>la réponse </returns>
        internal ReturnCode BeginShow(Guid _windowOwner, string _messageBoxText, string _caption, ICtrlAnswerItem _answer, CtrlMessageBoxOptions _options = CtrlMessageBoxOptions.None, MessageBoxImage _icon = MessageBoxImage.None)
        {
            IViewMessageBox l_view = null;
            ReturnCode l_result = ReturnCode.NOT_OK;
            try
            {
                // La MsgBox est ouverte dans le thread pricnipale.
                // Si ce n'est pas le cas, il faut faire uen demande d'execution de la méthode.
                if (System.Windows.Application.Current.Dispatcher.CheckAccess())
                {
                    // Wraps the single answer in a list, so the box offers exactly one choice,
                    // which is also the default.
                    List<ICtrlAnswerItem> l_answers = new List<ICtrlAnswerItem>();
                    l_answers.Add(_answer);

                    l_view = ViewFactoryPublic.Instance.CreateViewMessageBox("Show");
                    l_view.ControllerTyped.SetParameters(_messageBoxText, _caption, l_answers, _icon, _answer, _options);

                    //dialog box non modale, on ne peut donc pas récupérer de résultat
                    if (GfxDialogBoxDispatcher.Instance.ShowDialog(_windowOwner, l_view, true, "", null, null, null, null, null, true) == true)
                    {
                        l_result = ReturnCode.OK;
                    }
                }
                else
                {
                    // BeginInvoke queues the call and returns at once. OK here only means the
                    // request was queued, never that the box was shown or answered, and exceptions
                    // raised later on the UI thread are not caught here.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new DelegateBeginShowQuery(BeginShow), _windowOwner, _messageBoxText, _caption, _answer, _options, _icon);
                    l_result = ReturnCode.OK;
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // This cleanup runs as soon as ShowDialog returns. For the non-modal box that can
                // be while it is still on screen, so the controller and view are destroyed
                // underneath it.
                if (l_view != null)
                {
                    if (l_view.ControllerTyped != null)
                    {
                        CtrlFactory.Instance.Destroy(l_view.ControllerTyped, ControlerManagementItemOrigin.DEFAULT);
                    }

                    ViewFactoryPublic.Instance.Destroy(l_view);
                    l_view = null;
                }
            }

            return l_result;
        }

        /// <summary>
        /// Affiche une boite de message.
        /// </summary>
        /// <param name="_windowOwner">Parent window GUID </param>
        /// <param name="_messageBoxText">text du message </param>
        /// <param name="_caption">Titre de la boite de message </param>
        /// <param name="_icon">Type d'icone </param>
        /// <param name="_answers">liste(rendue non modifiable) des réponses </param>
        /// <param name="_defaultAnswers">valeur par défaut </param>
        /// <param name="_Options">Option d'affichage</param>
        /// <returns>la réponse </returns>
        internal ICtrlAnswerItem Show(Guid _windowOwner, string _messageBoxText, string _caption, List<ICtrlAnswerItem> _answers, ICtrlAnswerItem _defaultAnswers, CtrlMessageBoxOptions _options = CtrlMessageBoxOptions.None, MessageBoxImage _icon = MessageBoxImage.None)
        {
            // Keeps the older signature and always activates the owner when the box closes.
            return Show(_windowOwner, _messageBoxText, _caption, _answers, _defaultAnswers, _options, _icon, true);
        }

        internal ICtrlAnswerItem Show(Guid _windowOwner, string _messageBoxText, string _caption, List<ICtrlAnswerItem> _answers, ICtrlAnswerItem _defaultAnswers, CtrlMessageBoxOptions _options = CtrlMessageBoxOptions.None, MessageBoxImage _icon = MessageBoxImage.None, Boolean _ActivateOwner=true)
        {
            IViewMessageBox l_view = null;
            // The default answer is what comes back if anything throws or the call fails, so
            // callers always get an answer and never an exception.
            ICtrlAnswerItem l_result = _defaultAnswers;
            try
            {
                // La MsgBox est ouverte dans le thread pricnipale.
                // Si ce n'est pas le cas, il faut faire uen demande d'execution de la méthode.
                if (System.Windows.Application.Current.Dispatcher.CheckAccess())
                {
                    l_view = ViewFactoryPublic.Instance.CreateViewMessageBox("Show");
                    l_view.ControllerTyped.SetParameters(_messageBoxText, _caption, _answers, _icon, _defaultAnswers, _options);

                    //dialog box modale, on attend donc que le user réponde
                    GfxDialogBoxDispatcher.Instance.ShowDialog(_windowOwner, l_view, true, "", null, null, null, null, null, _ActivateOwner);

                    // This is read after the modal ShowDialog returns and before the finally block
                    // destroys the controller, so it holds the user's answer.
                    l_result = l_view.ControllerTyped.MessageBoxAnswerResult;
                }
                else
                {
                    // A call from a background thread runs this same overload on the UI thread,
                    // passing _ActivateOwner along.
                    l_result = (ICtrlAnswerItem)System.Windows.Application.Current.Dispatcher.Invoke(new Func<ICtrlAnswerItem>(() => Show(_windowOwner, _messageBoxText, _caption, _answers, _defaultAnswers, _options, _icon, _ActivateOwner)));
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                if (l_view != null)
                {
                    if (l_view.ControllerTyped != null)
                    {
                        CtrlFactory.Instance.Destroy(l_view.ControllerTyped, ControlerManagementItemOrigin.DEFAULT);
                    }

                    ViewFactoryPublic.Instance.Destroy(l_view);
                    l_view = null;
                }
            }

            return l_result;
        }

        /// <summary>
        /// Show a message box.
        /// </summary>
        /// <param name="_windowOwner">Owning window</param>
        /// <param name="_messageBoxText">Message box text</param>
        /// <param name="_caption">Message box caption</param>
        /// <param name="_icon">Icon id</param>
        /// <param name="_options">Some options</param>
        internal ReturnCode BeginShow(Guid _windowOwner, string _messageBoxText, string _caption, MessageBoxImage _icon, CtrlMessageBoxOptions _options = CtrlMessageBoxOptions.None)
        {
            ReturnCode l_result = ReturnCode.NOT_OK;
            try
            {
                // Builds a single OK answer so an information box can be shown without the caller
                // creating one.
                ICtrlAnswerItem l_Answers = CtrlFactory.Instance.CreateICtrlAnswerItem("Show", CtrlMessageBoxResult.OK, true);
                l_result = this.BeginShow(_windowOwner, _messageBoxText, _caption, l_Answers, _options, _icon);
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return l_result;
        }
        #endregion

    }
}
