/*
 * Backs a two-button yes/no dialog: each button is bound to a lazily created command that can run
 * only while its enabled flag is true, and running it writes a fixed ReturnCode to DialogResult
 * and closes the parent window found by guid. The labels are plain strings that are only published
 * through PropertyChanged and never feed the result, so Button1 always yields ReturnCode.YES and
 * Button2 ReturnCode.NO whatever text they carry. Changing an enabled flag raises PropertyChanged
 * and makes the command re-query CanExecute; there is no focus tracking.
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
    internal class FormTwoChoice : LogicActionView, ICtrlFormTwoChoice
    {
        #region fields
        /// <summary>
        /// Null until the matching getter first runs; both commands start disabled because the
        /// enabled flags default to false.
        /// </summary>
        private DelegateCommand m_Button1Command;
        private DelegateCommand m_Button2Command;

        private string m_Button1Label;
        private string m_Button2Label;

        private bool m_Button1Enabled;
        private bool m_Button2Enabled;

        /// <summary>
        /// Category used for the critical log entry when the parent window cannot be found.
        /// </summary>
        protected string m_LogType = "FormTwoChoice";
        #endregion

        #region constructor
        public FormTwoChoice(Guid _ParentWindowGuid) 
            : base(_ParentWindowGuid)
        {
        }
        #endregion

        #region Button1Command
        public ICommand Button1Command
        {
            get
            {
                if (m_Button1Command == null)
                {
                    m_Button1Command = new DelegateCommand(ExecuteButton1Command, CanExecuteButton1Command);
                }
                return this.m_Button1Command;
            }
        }

        private void ExecuteButton1Command()
        {
            // The result is fixed to YES, independent of Button1Label; it is stored before
            // CloseWindow, so it is set even if the window lookup fails.
            DialogResult = ReturnCode.YES;
            CloseWindow();
        }

        private bool CanExecuteButton1Command()
        {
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
            // Fixed to NO regardless of Button2Label.
            DialogResult = ReturnCode.NO;
            CloseWindow();
        }

        private bool CanExecuteButton2Command()
        {
            return Button2Enabled;
        }
        #endregion

        #region Parameters and enabled status
        public string Button1Label
        {
            get
            {
                return m_Button1Label;
            }
            set
            {
                // Equal strings skip the notification, so reassigning the same text raises
                // nothing.
                if (m_Button1Label != value)
                {
                    m_Button1Label = value;
                    OnPropertyChanged("Button1Label");
                }
            }
        }
        public string Button2Label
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
                    // Passing the property rather than the field creates the command first if
                    // needed, so the change notice never goes to null.
                    RaiseCanExecuteChanged(this.Button1Command);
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
                }
            }
        }
        #endregion

        private void CloseWindow()
        {
            GfxWPFWindow oWindow = GfxWPFWindowList.FindWindow(ParentWindowGuid);
            if (oWindow != null)
            {
                oWindow.Close();
            }
            else
            {
                // Logged as critical instead of thrown; the dialog stays open.
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Could not find guid " + ParentWindowGuid);
            }
        }

        protected override void Dispose(bool _explicit)
        {
            
        }
    }
}
