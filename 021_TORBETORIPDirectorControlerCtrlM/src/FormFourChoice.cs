/*
 * Backs a dialog with four buttons, each bound through a lazily created command whose CanExecute
 * reads that button's enabled flag. The button labels are ReturnCode values, and running a command
 * copies its label into DialogResult before closing the parent window, which is looked up by guid.
 * Every change to an enabled flag raises PropertyChanged, tells the command to re-query CanExecute
 * and recomputes FocusedButton as the first enabled button. All flags start false, so no command
 * can run and FocusedButton stays null until a caller enables a button.
 */
using System;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlMessageBox
{
    /// <summary>
    /// Relies on inherited members such as ParentWindowGuid and DialogResult, which the commands
    /// and CloseWindow use.
    /// </summary>
    internal class FormFourChoice : LogicActionView, ICtrlFormFourChoice
    {
        #region fields
        /// <summary>
        /// Each command field stays null until the matching ButtonNCommand getter first runs.
        /// </summary>
        private DelegateCommand m_Button1Command;
        private DelegateCommand m_Button2Command;
        private DelegateCommand m_Button3Command;
        private DelegateCommand m_Button4Command;

        /// <summary>
        /// Each label is the ReturnCode written to DialogResult when its button's command runs; it
        /// is also published through PropertyChanged.
        /// </summary>
        private ReturnCode m_Button1Label;
        private ReturnCode m_Button2Label;
        private ReturnCode m_Button3Label;
        private ReturnCode m_Button4Label;

        private bool m_Button1Enabled;
        private bool m_Button2Enabled;
        private bool m_Button3Enabled;
        private bool m_Button4Enabled;

        /// <summary>
        /// Holds one of "Button1" to "Button4", naming the button that should take focus; null
        /// until RecomputeFocusButton first runs.
        /// </summary>
        private string m_FocusedButton;

        /// <summary>
        /// Category passed to the log when CloseWindow cannot find the parent window.
        /// </summary>
        protected string m_LogType = "FormTwoChoice";
        #endregion

        #region constructor

        /// <summary>
        /// The guid identifies the hosting window that CloseWindow later looks up and closes.
        /// </summary>
        public FormFourChoice(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
        {
        }
        #endregion

        #region Button1Command
        public ICommand Button1Command
        {
            get
            {
                // Created on first access and cached, so bindings and RaiseCanExecuteChanged all
                // work with the same command object.
                if (m_Button1Command == null)
                {
                    m_Button1Command = new DelegateCommand(ExecuteButton1Command, CanExecuteButton1Command);
                }
                return this.m_Button1Command;
            }
        }

        private void ExecuteButton1Command()
        {
            // DialogResult is set before closing so the result is already in place when the window
            // goes away; if the window is not found it stays set but nothing closes.
            DialogResult = this.Button1Label;
            CloseWindow();
        }

        private bool CanExecuteButton1Command()
        {
            // Mirrors Button1Enabled; that flag's setter tells the command to re-evaluate this.
            return Button1Enabled;
        }
        #endregion
        #region Button2Command
        public ICommand Button2Command
        {
            get
            {
                if (m_Button2Command == null)
                {
                    m_Button2Command = new DelegateCommand(ExecuteButton2Command, CanExecuteButton2Command);
                }
                return this.m_Button2Command;
            }
        }

        private void ExecuteButton2Command()
        {
            DialogResult = this.Button2Label;
            CloseWindow();
        }

        private bool CanExecuteButton2Command()
        {
            return Button2Enabled;
        }
        #endregion

        #region Button3Command
        public ICommand Button3Command
        {
            get
            {
                if (m_Button3Command == null)
                {
                    m_Button3Command = new DelegateCommand(ExecuteButton3Command, CanExecuteButton3Command);
                }
                return this.m_Button3Command;
            }
        }

        private void ExecuteButton3Command()
        {
            DialogResult = this.Button3Label;
            CloseWindow();
        }

        private bool CanExecuteButton3Command()
        {
            return Button3Enabled;
        }
        #endregion

        #region Button4Command
        public ICommand Button4Command
        {
            get
            {
                if (m_Button4Command == null)
                {
                    m_Button4Command = new DelegateCommand(ExecuteButton4Command, CanExecuteButton4Command);
                }
                return this.m_Button4Command;
            }
        }

        private void ExecuteButton4Command()
        {
            DialogResult = this.Button4Label;
            CloseWindow();
        }

        private bool CanExecuteButton4Command()
        {
            return Button4Enabled;
        }
        #endregion

        #region Parameters and enabled status
        public ReturnCode Button1Label
        {
            get
            {
                return m_Button1Label;
            }
            set
            {
                // The equality check suppresses PropertyChanged when the same label is assigned
                // again.
                if (m_Button1Label != value)
                {
                    m_Button1Label = value;
                    OnPropertyChanged("Button1Label");
                }
            }
        }
        public ReturnCode Button2Label
        {
            get
            {
                return m_Button2Label;
            }
            set
            {
                if (m_Button2Label != value)
                {
                    m_Button2Label = value;
                    OnPropertyChanged("Button2Label");
                }
            }
        }
        public ReturnCode Button3Label
        {
            get
            {
                return m_Button3Label;
            }
            set
            {
                if (m_Button3Label != value)
                {
                    m_Button3Label = value;
                    OnPropertyChanged("Button3Label");
                }
            }
        }
        public ReturnCode Button4Label
        {
            get
            {
                return m_Button4Label;
            }
            set
            {
                if (m_Button4Label != value)
                {
                    m_Button4Label = value;
                    OnPropertyChanged("Button4Label");
                }
            }
        }
        public bool Button1Enabled
        {
            get
            {
                return m_Button1Enabled;
            }
            set
            {
                if (m_Button1Enabled != value)
                {
                    m_Button1Enabled = value;
                    OnPropertyChanged("Button1Enabled");
                    // Reading Button1Command here creates the command if no binding has done so
                    // yet, so the notification always has a target.
                    RaiseCanExecuteChanged(this.Button1Command);
                    // Focus is recomputed after every change because disabling the focused button
                    // must move focus to the next enabled one.
                    RecomputeFocusButton();
                }
            }
        }
        public bool Button2Enabled
        {
            get
            {
                return m_Button2Enabled;
            }
            set
            {
                if (m_Button2Enabled != value)
                {
                    m_Button2Enabled = value;
                    OnPropertyChanged("Button2Enabled");
                    RaiseCanExecuteChanged(this.Button2Command);
                    RecomputeFocusButton();
                }
            }
        }
        public bool Button3Enabled
        {
            get
            {
                return m_Button3Enabled;
            }
            set
            {
                if (m_Button3Enabled != value)
                {
                    m_Button3Enabled = value;
                    OnPropertyChanged("Button3Enabled");
                    RaiseCanExecuteChanged(this.Button3Command);
                    RecomputeFocusButton();
                }
            }
        }
        public bool Button4Enabled
        {
            get
            {
                return m_Button4Enabled;
            }
            set
            {
                if (m_Button4Enabled != value)
                {
                    m_Button4Enabled = value;
                    OnPropertyChanged("Button4Enabled");
                    RaiseCanExecuteChanged(this.Button4Command);
                    RecomputeFocusButton();
                }
            }
        }
        public string FocusedButton
        {
            get
            {
                return m_FocusedButton;
            }
            set
            {
                if (m_FocusedButton != value)
                {
                    m_FocusedButton = value;
                    OnPropertyChanged("FocusedButton");
                }
            }
        }

        /// <summary>
        /// Picks the first enabled button in order 1 to 4. Example: Button1 off with Button2 and
        /// Button3 on gives "Button2". When none of the first three is enabled the result is
        /// "Button4", whether or not Button4 is enabled.
        /// </summary>
        private void RecomputeFocusButton() 
        {
            if (this.Button1Enabled)
            {
                FocusedButton = "Button1";
                return;
            }
            else if (this.Button2Enabled)
            {
                FocusedButton = "Button2";
                return;
            }
            else if (this.Button3Enabled)
            {
                FocusedButton = "Button3";
                return;
            }
            FocusedButton = "Button4";
        }

        #endregion

        private void CloseWindow()
        {
            // Looks up the hosting window by the guid given to the constructor.
            GfxWPFWindow oWindow = GfxWPFWindowList.FindWindow(ParentWindowGuid);
            if (oWindow != null)
            {
                oWindow.Close();
            }
            else
            {
                // A missing window is logged as critical rather than thrown, so the command
                // returns normally with DialogResult already set.
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Could not find guid " + ParentWindowGuid);
            }
        }
        protected override void Dispose(bool _explicit)
        {

        }
    }
}
