/*
 * Backs a general message box whose caption, text, icon and buttons are filled in by one of two
 * SetParameters overloads. One overload takes a standard button set and builds labelled buttons
 * bound to ClickOnButtonCommand; the other takes caller-supplied answer items and binds each to
 * ClickOnAnswerButtonCommand. Both store their inputs, convert the icon into ImageSource, build
 * DialogButtons and then raise eParameterChanged, so listeners read the finished state. Clicking a
 * button only records the choice in MessageBoxResult, and for answer items also in
 * MessageBoxAnswerResult; nothing in this class closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure;
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace TORBETOR.IPDirector.Controler.CtrlMessageBox
{
    internal class MessageBox : LogicActionView, ICtrlMessageBox
    {
        #region Event
        /// <summary>
        /// Forwards subscriptions to the private IPEvent, which SetParameters raises with this
        /// instance and Empty.Instance once all fields are set.
        /// </summary>
        public event IPEvent<ICtrlMessageBox, IEmpty>.IPEventEventHandler eParameterChanged
        {
            add { m_ParameterChanged.eEvent += value; }
            remove { m_ParameterChanged.eEvent -= value; }
        }
        #endregion

        #region fields
        /// <summary>
        /// Read by CreateDialogButton to decide which No button acts as cancel, so it must be set
        /// before buttons are built.
        /// </summary>
        protected CtrlMessageBoxButton m_Button;
        protected System.Windows.MessageBoxImage m_Icon;
        /// <summary>
        /// Compared with each button type to mark the default button.
        /// </summary>
        protected CtrlMessageBoxResult m_DefaultResult;
        protected CtrlMessageBoxOptions m_Options;
        protected DelegateCommand<ICtrlAnswerItem> m_ClickOnAnswerButtonCommand;
        protected string m_Text = string.Empty;
        protected string m_Caption = string.Empty;

        private IPEvent<ICtrlMessageBox, IEmpty> m_ParameterChanged = new IPEvent<ICtrlMessageBox, IEmpty>(false);
        /// <summary>
        /// Filled by SetButtons; the list object itself is exposed through DialogButtons.
        /// </summary>
        protected List<GfxDialogButton> m_DialogButtons = new List<GfxDialogButton>();
        protected string m_LogType = "ViewMessageBoxWindowVM";
        #endregion

        #region constructor
        public MessageBox(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
        {

            // Created eagerly, unlike ClickOnAnswerButtonCommand; its parameter is the
            // CtrlMessageBoxResult stored on each standard button.
            ClickOnButtonCommand = new DelegateCommand<CtrlMessageBoxResult>(ExecuteClickOnButtonCommand, CanExecuteClickOnButtonCommand);



        }
        #endregion

        #region properties

        public ICommand ClickOnButtonCommand
        {
            get;
            protected set;
        }

        #region ClickOnAnswerButtonCommand
        public ICommand ClickOnAnswerButtonCommand
        {
            get
            {
                // Created on first use and shared by every answer button, each telling itself
                // apart by its CommandParameter.
                if (m_ClickOnAnswerButtonCommand == null)
                {
                    this.m_ClickOnAnswerButtonCommand = new DelegateCommand<ICtrlAnswerItem>(
                        this.ExecuteClickOnAnswerButtonCommand, this.CanExecuteClickOnAnswerButtonCommand);
                }

                return this.m_ClickOnAnswerButtonCommand;
            }
        }

        private void ExecuteClickOnAnswerButtonCommand(ICtrlAnswerItem _Param)
        {
            try
            {
                // Both results come from the same item; a null item would set
                // MessageBoxAnswerResult to null and then throw on ButtonType, which the catch
                // logs.
                MessageBoxAnswerResult = _Param;
                MessageBoxResult = _Param.ButtonType;
            }
            catch (Exception _eError)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _eError);
            }
        }

        private bool CanExecuteClickOnAnswerButtonCommand(ICtrlAnswerItem _Param)
        {
            return _Param != null;
        }
        #endregion


        public System.Windows.Media.ImageSource ImageSource
        {
            get;
            private set;
        }
        /// <summary>
        /// Starts as the default result given to SetParameters and is overwritten by whichever
        /// button command runs last.
        /// </summary>
        public CtrlMessageBoxResult MessageBoxResult
        {
            get;
            set;
        }

        public ICtrlAnswerItem MessageBoxAnswerResult
        {
            get;
            set;
        }

        public string Caption
        {
            get
            {
                return m_Caption;
            }
        }
        public string Text
        {
            get
            {
                return m_Text;
            }
        }

        public List<GfxDialogButton> DialogButtons
        {
            get
            {
                return m_DialogButtons;
            }
        }
        #endregion 

        #region methods

        public void SetParameters(string _messageBoxText, string _caption, List<ICtrlAnswerItem> _answerButtons, MessageBoxImage _icon, ICtrlAnswerItem _defaultResult, CtrlMessageBoxOptions _options)
        {
            m_Caption = _caption;
            m_Text = _messageBoxText;
            m_Icon = _icon;
            m_Options = _options;
            // The default answer item is the result until a button is clicked; this overload does
            // not touch MessageBoxResult.
            MessageBoxAnswerResult = _defaultResult;

            SetIcon();
            // Adds one button per answer item to DialogButtons.
            SetButtons(_answerButtons);

            // Raised last so subscribers see caption, text, icon and buttons already set.
            m_ParameterChanged.RaiseEvent(this, Empty.Instance);
        }

        #region MessageBoxResult

        private void ExecuteClickOnButtonCommand(CtrlMessageBoxResult _CtrlMessageBoxResult)
        {
            MessageBoxResult = _CtrlMessageBoxResult;
        }

        private bool CanExecuteClickOnButtonCommand(CtrlMessageBoxResult _CtrlMessageBoxResult)
        {
            // Always true, so every standard button stays clickable.
            return true;
        }
        #endregion

        public void SetParameters(string _messageBoxText, string _caption, CtrlMessageBoxButton _button, MessageBoxImage _icon, CtrlMessageBoxResult _defaultResult, CtrlMessageBoxOptions _options)
        {
            m_Caption = _caption;
            m_Text = _messageBoxText;
            // m_Button and m_DefaultResult are assigned before SetButtons because
            // CreateDialogButton reads both.
            m_Button = _button;
            m_Icon = _icon;
            m_DefaultResult = _defaultResult;
            m_Options = _options;
            MessageBoxResult = m_DefaultResult;
            SetIcon();
            SetButtons();

            m_ParameterChanged.RaiseEvent(this, Empty.Instance);
        }

        private void SetIcon()
        {
            try
            {
                // With None the method leaves ImageSource unchanged, which is null unless an
                // earlier call set it.
                if (m_Icon != MessageBoxImage.None)
                {
                    // In WPF, Error and Stop share Hand's value, Warning shares Exclamation's and
                    // Information shares Asterisk's, so those names take the matching branches;
                    // any unmatched value keeps WinLogo.
                    Icon icon = SystemIcons.WinLogo;
                    if (m_Icon == MessageBoxImage.Asterisk)
                    {
                        icon = SystemIcons.Asterisk;
                    }
                    else if (m_Icon == MessageBoxImage.Hand)
                    {
                        icon = SystemIcons.Hand;
                    }
                    else if (m_Icon == MessageBoxImage.Exclamation)
                    {
                        icon = SystemIcons.Exclamation;
                    }
                    else if (m_Icon == MessageBoxImage.Question)
                    {
                        icon = SystemIcons.Question;
                    }

                    // Converts the GDI icon handle into a WPF bitmap; Int32Rect.Empty takes the
                    // whole icon.
                    BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    this.ImageSource = bitmapSource;

                }
            }
            catch (Exception _eError)
            {
                // Failures are logged and swallowed, leaving the box without an image.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _eError);
            }
        }

        private void SetButtons(List<ICtrlAnswerItem> _answerButtons)
        {
            try
            {

                GfxDialogButton button = null;
                // A null list throws here; the exception is logged and no buttons are added.
                foreach (ICtrlAnswerItem answer in _answerButtons)
                {

                    button = new GfxDialogButton();
                    button.Command = this.ClickOnAnswerButtonCommand;
                    button.CommandParameter = answer;
                    // Text and the cancel and default flags come straight from the answer item.
                    button.Text = answer.Description;
                    button.IsCancel = answer.IsCancel;
                    button.IsDefault = answer.IsDefault;
                    this.m_DialogButtons.Add(button);
                }
            }
            catch (Exception _eError)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _eError);
            }
        }


        private void SetButtons()
        {
            try
            {
                // Buttons are added in display order, and a value not listed adds none. Example:
                // YesNoCancel adds Yes, No, Cancel.
                switch (m_Button)
                {
                    case CtrlMessageBoxButton.Ok:
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.OK));
                        break;

                    case CtrlMessageBoxButton.OkCancel:
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.OK));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.Cancel));
                        break;

                    case CtrlMessageBoxButton.YesNo:
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.Yes));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.No));
                        break;

                    case CtrlMessageBoxButton.YesNoCancel:
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.Yes));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.No));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.Cancel));
                        break;

                    case CtrlMessageBoxButton.YesNoYesToAllNoToAll:
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.YesToAll));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.Yes));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.No));
                        m_DialogButtons.Add(this.CreateDialogButton(CtrlMessageBoxResult.NoToAsk));
                        break;
                }
            }
            catch (Exception _eError)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _eError);
            }
        }

        /// <summary>
        /// Binds the button to ClickOnButtonCommand with its type as parameter, then sets its text
        /// and flags. Example: with YesNo and default No, Yes gets no flags while No gets IsCancel
        /// and IsDefault. If setup throws, the partly set button is still returned after logging.
        /// </summary>
        private GfxDialogButton CreateDialogButton(CtrlMessageBoxResult _buttonType)
        {
            GfxDialogButton button = new GfxDialogButton();
            try
            {
                button.Command = this.ClickOnButtonCommand;
                button.CommandParameter = _buttonType;

                switch (_buttonType)
                {
                    case CtrlMessageBoxResult.Cancel:
                        button.Text = "Cancel";
                        button.IsCancel = true;
                        break;

                    case CtrlMessageBoxResult.No:
                        button.Text = "No";
                        // No acts as cancel only in YesNo, which has no Cancel button; in
                        // YesNoCancel the Cancel button holds that role.
                        if (this.m_Button == CtrlMessageBoxButton.YesNo)
                        {
                            button.IsCancel = true;
                        }
                        break;

                    case CtrlMessageBoxResult.NoToAsk:
                        button.Text = "No to all";
                        // Likewise, the NoToAsk button acts as cancel in the four-choice set,
                        // which has no Cancel button.
                        if (this.m_Button == CtrlMessageBoxButton.YesNoYesToAllNoToAll)
                        {
                            button.IsCancel = true;
                        }
                        break;

                    case CtrlMessageBoxResult.OK:
                        button.Text = "Ok";
                        break;

                    case CtrlMessageBoxResult.Yes:
                        button.Text = "Yes";
                        break;

                    case CtrlMessageBoxResult.YesToAll:
                        button.Text = "Yes to all";
                        break;
                }
                // The default is matched by type, and no button set repeats a type, so at most one
                // standard button is marked default.
                if (_buttonType == m_DefaultResult)
                {
                    button.IsDefault = true;
                }
            }
            catch (Exception _eError)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _eError);
            }
            return button;
        }
        #endregion

        #region IDisposable Members
        protected override void Dispose(bool _explicit)
        {
        }
        #endregion
    }
}
