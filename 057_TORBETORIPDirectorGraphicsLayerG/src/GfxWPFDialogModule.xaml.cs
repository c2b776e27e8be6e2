/*
 * Hosts a dialog user control in a WPF module window, builds its button row from the control's
 * DialogButtons descriptions, and maps Enter, Escape and window closing onto those buttons'
 * commands. The constructor sizes the window from the control, adds the control to containerGrid
 * and creates one ButtonCommand per description, remembering the default one. OnPreviewKeyDown and
 * the close-on-click handler run a command and then close the parent window found through
 * ParentWindowGuid, first setting m_IsUserClose to false. Closed reads that flag, so the cancel
 * command runs only when the window was closed by other means. SetParentWindowGuid passes the guid
 * on to the control and its view model, and Dispose detaches the title handler and disposes the
 * control.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Logique d'interaction pour GfxWPFDialogModule.xaml
    /// </summary>
    internal partial class GfxWPFDialogModule : GfxWPFModule, IGfxWPFModule
    {
        #region Variables
        /// <summary>
        /// Set only by the constructor when its argument is non-null, and cleared by Dispose, which
        /// is why the other members test it for null.
        /// </summary>
        private IGfxDialogUserControl m_IGfxDialogUserControl;
        /// <summary>
        /// Stays true until this module closes the window itself; Closed uses it to decide whether
        /// the cancel button's command still has to run.
        /// </summary>
        private bool m_IsUserClose = true;
        /// <summary>
        /// Last generated button whose description has IsDefault; it is handed to
        /// PreviewKeyDownSpecific and receives focus when Enter is set to focus the default button.
        /// </summary>
        private ButtonCommand m_defaultButton;
        /// <summary>
        /// Category passed with every logged exception from this class.
        /// </summary>
        private string m_LogType = "GfxWPFDialogModule";
        #endregion

        #region Public Members

        /// <summary>
        /// Always false, whatever the hosted control.
        /// </summary>
        public bool Resizable
        {
            get { return false; }
        }

        /// <summary>
        /// Accès à la control DialogBox
        /// </summary>
        public IGfxDialogUserControl DialogUserControl
        {
            get { return m_IGfxDialogUserControl; }
        }

        /// <summary>
        /// if true, the command of the button with the property IsCancel=true is executed when the window is closed
        /// </summary>
        public bool IsUserClose
        {
            set { m_IsUserClose = value; }
            get { return m_IsUserClose; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="_DialogBoxUserControl">the usercontrol to show in the window</param>
        public GfxWPFDialogModule(IGfxDialogUserControl _DialogBoxUserControl)
        {
            // Every exception here, including the null-argument one thrown below, is logged and
            // swallowed, so a failed construction still returns an object instead of propagating
            // the error.
            try
            {
                if (_DialogBoxUserControl != null)
                {
                    InitializeComponent();
                    // The DataContext must be an IGfxViewModelSL; otherwise the cast throws, the
                    // catch logs it and the remaining setup is skipped.
                    Controller = new GfxWPFDialogModuleController((IGfxViewModelSL)_DialogBoxUserControl.DataContext);                    
                    m_IGfxDialogUserControl = _DialogBoxUserControl;
                    Title = m_IGfxDialogUserControl.WindowTitle;
                    // Keeps Title following the control's WindowTitle; Dispose removes this same
                    // handler.
                    m_IGfxDialogUserControl.eWindowTitleChanged += new IPEvent<IGfxDialogUserControl, string>.IPEventEventHandler(m_IGfxDialogUserControl_eWindowTitleChanged);

                    WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    if (_DialogBoxUserControl is FrameworkElement)
                    {
                        Width = ((FrameworkElement)_DialogBoxUserControl).Width;
                        // Adds the button row height plus 10 to the control's height, e.g. a
                        // 300-high control and a 40-high row give a 350-high window.
                        Height = ((FrameworkElement)_DialogBoxUserControl).Height + rowSpButton.Height.Value+10;
                        containerGrid.Children.Add((FrameworkElement)_DialogBoxUserControl);
                        // Gives the hosted control logical focus within this window's focus scope
                        // when the dialog opens.
                        FocusManager.SetFocusedElement(this, (FrameworkElement)_DialogBoxUserControl);
                    }

                    #region Dialog Buttons
                    if (_DialogBoxUserControl.DialogButtons != null && _DialogBoxUserControl.DialogButtons.Count > 0)
                    {
                        GfxWPFMultilingueConverter converter;
                        // Removes whatever spButtons already contains, so it ends up holding only
                        // the generated buttons.
                        spButtons.Children.Clear();
                        converter = new GfxWPFMultilingueConverter();
                        for (int i = 0; i < _DialogBoxUserControl.DialogButtons.Count; i++)
                        {
                            ButtonCommand newButton = new ButtonCommand();
                            // The description's text is run through the multilingual converter
                            // with the invariant culture, and the returned object becomes the
                            // button content.
                            object transltedText = converter.Convert(_DialogBoxUserControl.DialogButtons[i].Text, typeof(string), null, CultureInfo.InvariantCulture);
                            newButton.Content = transltedText;
                            // Names follow list order: btnDialogModule0, btnDialogModule1, and so
                            // on.
                            newButton.Name = "btnDialogModule" + i;
                            newButton.Command = _DialogBoxUserControl.DialogButtons[i].Command;
                            newButton.CommandParameter = _DialogBoxUserControl.DialogButtons[i].CommandParameter;
                            newButton.IsDefault = _DialogBoxUserControl.DialogButtons[i].IsDefault;
                            newButton.Focusable = _DialogBoxUserControl.DialogButtons[i].Focusable;
                            // If several descriptions are default, the last one ends up stored.
                            if (newButton.IsDefault)
                                m_defaultButton = newButton;
                            newButton.IsCancel = _DialogBoxUserControl.DialogButtons[i].IsCancel;
                            if(_DialogBoxUserControl.DialogButtons[i].TabIndex.HasValue)
                            {
                                KeyboardNavigation.SetTabIndex(newButton, _DialogBoxUserControl.DialogButtons[i].TabIndex.Value);
                            }
                            KeyboardNavigation.SetIsTabStop(newButton, _DialogBoxUserControl.DialogButtons[i].IsTabStop);

                            // Only buttons flagged CloseFormOnClick get the handler that closes
                            // the parent window; the others just run their command.
                            if (_DialogBoxUserControl.DialogButtons[i].CloseFormOnClick)
                            {
                                //on dit que lors du clique du bouton , la fenetre peut se fermer
                                newButton.Click += new RoutedEventHandler(newButton_CloseFormOnClick_Click);
                            }

                            // FindResource throws if DialogButtonStyle cannot be found, which ends
                            // construction through the catch below.
                            newButton.Style = (Style)this.FindResource("DialogButtonStyle");
                            // Bind IsEnabled
                            if (!string.IsNullOrEmpty(_DialogBoxUserControl.DialogButtons[i].IsEnabledBinding))
                            {
                                // The path is resolved against the user control's DataContext, so
                                // the button's IsEnabled follows that view model property.
                                var _Binding = new System.Windows.Data.Binding(_DialogBoxUserControl.DialogButtons[i].IsEnabledBinding);
                                _Binding.Source = _DialogBoxUserControl.DataContext;
                                newButton.SetBinding(IsEnabledProperty, _Binding);
                            }

                            spButtons.Children.Add(newButton);
                        }
                    }
                    else
                    {
                        // With a null or empty button list the panel is hidden, although the
                        // window height above still includes the button row.
                        spButtons.Visibility = Visibility.Collapsed;
                    }
                    #endregion
                }
                else
                {
                    throw new Exception("GfxWPFDialogModule>_DialogBoxUserControl is null");
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region Private Functions

        //---------------------------------------------------------------
        private void m_IGfxDialogUserControl_eWindowTitleChanged(IGfxDialogUserControl _sender, string _data)
        {
            try
            {
                // Mirrors the new title reported by the hosted control.
                Title = _data;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region IGfxWPFModule Members

        //---------------------------------------------------------------
        protected override void SetParentWindowGuid(Guid _guid)
        {
            // After the base call, the guid is pushed down so the control and its view model refer
            // to the same parent window as this module.
            base.SetParentWindowGuid(_guid);
            if (m_IGfxDialogUserControl != null)
            {
                // Only the concrete GfxDialogUserControl has a ParentWindowGuid to set; other
                // implementations are left untouched.
                GfxDialogUserControl ctrl = m_IGfxDialogUserControl as GfxDialogUserControl;
                if (ctrl != null)
                {
                    ctrl.ParentWindowGuid = _guid;
                    // The view model must implement IGfxViewModelView to be reached, and is then
                    // cast to IGfxViewModelSF to receive the guid.
                    IGfxViewModelView viewModel = ctrl.DataContext as IGfxViewModelView;
                    if (viewModel != null)
                        ((IGfxViewModelSF)viewModel).ParentWindowGuid = _guid;

                }
            }
        }

        /// <summary>
        /// WakeUp and Sleep do nothing for a dialog module.
        /// </summary>
        public override void WakeUp()
        {
        }

        //---------------------------------------------------------------
        public override void Sleep()
        {
        }

        //---------------------------------------------------------------
        protected override void Dispose(bool _explicit)
        {
            try
            {
                m_defaultButton = null;
                if (m_IGfxDialogUserControl != null)
                {
                    // The handler is detached before the control is disposed, so no title change
                    // reaches this module afterwards.
                    m_IGfxDialogUserControl.eWindowTitleChanged -= new IPEvent<IGfxDialogUserControl, string>.IPEventEventHandler(m_IGfxDialogUserControl_eWindowTitleChanged);
                    m_IGfxDialogUserControl.Dispose();
                    m_IGfxDialogUserControl = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public override void Closed(EventArgs _e)
        {
            // Reached with the flag still true when the window closed without going through this
            // module's own close paths; the first cancel description's command is then executed
            // without a CanExecute check.
            if (m_IsUserClose == true && m_IGfxDialogUserControl != null && m_IGfxDialogUserControl.DialogButtons != null)
            {
                for (int i = 0; i < m_IGfxDialogUserControl.DialogButtons.Count; i++)
                {
                    if (m_IGfxDialogUserControl.DialogButtons[i].IsCancel)
                    {
                        if (m_IGfxDialogUserControl.DialogButtons[i].Command != null)
                            m_IGfxDialogUserControl.DialogButtons[i].Command.Execute(m_IGfxDialogUserControl.DialogButtons[i].CommandParameter);
                        // Only the first IsCancel description is considered.
                        break;
                    }
                }
            }
            // RaiseClosed is called on every close path, whether or not a cancel command ran.
            if (m_IGfxDialogUserControl != null)
                m_IGfxDialogUserControl.RaiseClosed();

        }

        #endregion

        #region Protected Member
        //---------------------------------------------------------------
        private bool IsDontCloseWindowOnEnter(System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Enter on any button is left to that button, so it never also triggers the
                // default command.
                if (e.OriginalSource is ButtonBase)
                {
                    return true;
                }
                else if (e.OriginalSource is DependencyObject)
                {
                    DependencyObject obj = e.OriginalSource as DependencyObject;

                    // The DontCloseWindowOnEnter attached value is read from the key's source and,
                    // failing that, from its nearest ListBox ancestor.
                    if (ControlExtension.GetDontCloseWindowOnEnter(obj))
                    {
                        return true;
                    }
                    else
                    {
                        DependencyObject objList = obj.GetVisualAncestor(typeof(ListBox));
                        if (objList != null && ControlExtension.GetDontCloseWindowOnEnter(objList))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // On error the key is treated as not claimed, so the default command may still
                // run.
                return false;
            }
        }

        //---------------------------------------------------------------
        /// <summary>
        /// return true if the focused control want to handle the Escape key
        /// </summary>
        private bool IsDontCloseWindowOnEscape(KeyEventArgs e)
        {
            try
            {
                // Unlike Enter, a focused button does not block Escape unless it or its ListBox
                // ancestor sets DontCloseWindowOnEscape.
                if (e.OriginalSource is DependencyObject)
                {
                    DependencyObject obj = e.OriginalSource as DependencyObject;

                    if (ControlExtension.GetDontCloseWindowOnEscape(obj))
                    {
                        return true;
                    }
                    else
                    {
                        DependencyObject objList = obj.GetVisualAncestor(typeof(ListBox));
                        if (objList != null && ControlExtension.GetDontCloseWindowOnEscape(objList))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            try
            {
                // The hosted control gets the first chance at the key; when PreviewKeyDownSpecific
                // returns true, none of the Enter or Escape handling below runs.
                base.OnPreviewKeyDown(e);
                if (m_IGfxDialogUserControl != null)
                {
                    if (m_IGfxDialogUserControl.PreviewKeyDownSpecific(e, m_defaultButton))
                        return;
                }

                // Keys coming from a WPFTimecodeTextBox bypass both the Enter and Escape handling.
                if (!(e.OriginalSource is WPFTimecodeTextBox))
                {
                    if (e.Key == Key.Enter || e.Key == Key.Return)
                    {
                        if (!IsDontCloseWindowOnEnter(e))
                        {
                            // In a TextBox with AcceptsReturn, plain Enter is left to insert a
                            // newline, while Ctrl+Enter falls through to the default command.
                            bool isASmallTextBoxUserControl = (e.OriginalSource is TextBox && (e.OriginalSource as TextBox).AcceptsReturn
                                && (Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control);
                            
                            if (isASmallTextBoxUserControl == false && m_IGfxDialogUserControl != null)
                            {
                                // Only the first IsDefault description is acted on; the break
                                // below stops the search either way.
                                foreach (GfxDialogButton btn in m_IGfxDialogUserControl.DialogButtons)
                                {
                                    if (btn.IsDefault)
                                    {
                                        // In this mode the first Enter only moves focus to the
                                        // default button; once it has focus, Enter comes from a
                                        // button and is left to it.
                                        if (m_IGfxDialogUserControl.EnterGiveFocusToDefaultButton == true)
                                        {
                                            if (m_defaultButton.IsFocused == false)
                                            {
                                                m_defaultButton.Focus();
                                                e.Handled = true;
                                            }
                                            break;
                                        }

                                        // The command runs only if CanExecute allows it; the
                                        // window closes afterwards, and the flag is cleared first
                                        // so Closed does not also run the cancel command.
                                        if (btn.Command != null && btn.Command.CanExecute(btn.CommandParameter))
                                        {
                                            btn.Command.Execute(btn.CommandParameter);
                                            if (btn.CloseFormOnClick)
                                            {
                                                // If no window matches ParentWindowGuid the command
                                                // has already run but the window stays open and the
                                                // key is not marked handled.
                                                GfxWPFWindow window = GfxWPFWindowList.FindWindow(ParentWindowGuid);
                                                if (window != null)
                                                {
                                                    m_IsUserClose = false;
                                                    window.Close();
                                                    e.Handled = true;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (e.Key == Key.Escape)
                    {
                        if (!IsDontCloseWindowOnEscape(e))
                        {
                            if (m_IGfxDialogUserControl != null)
                            {
                                foreach (GfxDialogButton btn in m_IGfxDialogUserControl.DialogButtons)
                                {
                                    // Escape runs the first IsCancel description, mirroring the
                                    // Enter path including the close and the flag reset.
                                    if (btn.IsCancel)
                                    {
                                        if (btn.Command != null && btn.Command.CanExecute(btn.CommandParameter))
                                        {
                                            btn.Command.Execute(btn.CommandParameter);
                                            if (btn.CloseFormOnClick)
                                            {
                                                GfxWPFWindow window = GfxWPFWindowList.FindWindow(ParentWindowGuid);
                                                if (window != null)
                                                {
                                                    m_IsUserClose = false;
                                                    window.Close();
                                                    e.Handled = true;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region Private members
        //---------------------------------------------------------------
        /// <summary>
        /// close the parent window
        /// </summary>
        private void newButton_CloseFormOnClick_Click(object sender, RoutedEventArgs e)
        {
            // The flag is cleared before the lookup, so even when the window is not found Closed
            // will later skip the cancel command.
            m_IsUserClose = false;
            GfxWPFWindow window = GfxWPFWindowList.FindWindow(ParentWindowGuid);
            if (window != null)
                window.Close();
            else
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Could not find guid " + ParentWindowGuid);
        }
        #endregion
    }
}
