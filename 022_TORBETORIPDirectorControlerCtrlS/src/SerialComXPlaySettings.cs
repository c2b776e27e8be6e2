using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    /// <summary>
    /// Serial ComX: PlayCommand
    /// </summary>
    class SerialComXPlaySettings : LogicActionView, ICtrlSerialComXPlaySettings
    {
        #region Interface ICtrlSerialComXPlaySettings

        /// <summary>
        /// SerialComX: PlayCommand
        /// </summary>
        ICtrlRemoteConfig m_Config;

        /// <summary>
        /// SerialComX: PlayCommand
        /// </summary>
        public ICtrlRemoteConfig Config
        {
            get { return m_Config; }
            set 
            { 
                m_Config = value;
                // Both fields now refer to the same object, so edits made through WorkingConfig's
                // members also show in Config unless WorkingConfig is given a new object.
                m_WorkingConfig = value;
            }
        }

        /// <summary>
        /// SerialComX: PlayCommand
        /// </summary>
        ICtrlRemoteConfig m_WorkingConfig;

        /// <summary>
        /// SerialComX: PlayCommand
        /// </summary>
        public ICtrlRemoteConfig WorkingConfig
        {
            get { return m_WorkingConfig; }
            set 
            { 
                // Replacing the working object leaves Config unchanged until the close command
                // copies it across.
                m_WorkingConfig = value;
            }
        }

        /// <summary>
        /// Executes the close command.
        /// </summary>
        private DelegateCommand<object> m_CloseCommand;

        /// <summary>
        /// The CloseCommand property.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                if (m_CloseCommand == null)
                {
                    // Created on first access only; every later binding gets this same command
                    // instance.
                    m_CloseCommand = new DelegateCommand<object>(ExecuteCloseCommand, CanExecuteCloseCommand);
                }
                return m_CloseCommand;
            }
        }

        #endregion Interface ICtrlSerialComXPlaySettings

        /// <summary>
        /// Category name under which this dialog's exceptions are logged.
        /// </summary>
        string m_LogType = "SerialComXPlaySettings";

        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialComXPlaySettings"/> class.
        /// </summary>
        public SerialComXPlaySettings(Guid _ParentWindowGuid)
           : base(_ParentWindowGuid)
        {
        }

        /// <summary>
        /// Executes the close command.
        /// </summary>
        /// <param name="_obj">The obj.</param>
        private void ExecuteCloseCommand(Object _obj)
        {
            try
            {
                // Config takes whatever WorkingConfig holds before DialogResult is set, so a
                // caller reacting to the OK result reads the applied configuration.
                m_Config = m_WorkingConfig;
                this.DialogResult = ReturnCode.OK;
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and not rethrown, so a failed close leaves the dialog open
                // without an OK result.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Determines whether this instance [can execute close command] the specified _obj.
        /// </summary>
        /// <param name="_obj">The obj.</param>
        /// <returns>
        /// 	<c>true</c> if this instance [can execute close command] the specified _obj; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteCloseCommand(Object _obj)
        {
            // Closing is always allowed, whatever the state of the working configuration.
            return true;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="_explicit"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool _explicit)
        {
        }

        #endregion
    }
}
