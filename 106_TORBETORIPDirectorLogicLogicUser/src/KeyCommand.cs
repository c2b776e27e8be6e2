using System;
using System.Windows.Forms;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
	/// <summary>
    /// Small inner class used by shortcuts. It contains a callback to the appointed control and the action associated 
    /// to the type
	/// </summary>
	internal class KeyCommand
    {
        #region variables

        /// <summary>
        /// control userControl to invoke callback of ShortcutCommand to
        /// </summary>
        private Control m_UserControl;

        /// <summary>
        /// Action to invoke in the list
        /// </summary>
        private LogicShortcutCommand m_ShortcutListCommand;

        /// <summary>
        /// Application name used for logging
        /// </summary>
        private string m_LogApplication;

        #endregion

        #region Properties
        /// <summary>
        /// ShortcutListCommand
        /// </summary>
        public LogicShortcutCommand ShortcutListCommand
        {
            // Holds the action given to the constructor; nothing in this class ever replaces it.
            get { return m_ShortcutListCommand; }
        }

        /// <summary>
        /// UserControl
        /// </summary>
        public Control UserControl
        {
            // The control the shortcut's action is delivered to; it can be null if the constructor
            // was given null.
            get { return m_UserControl; }
        }

        /// <summary>
        /// LogApplication
        /// </summary>
        public string LogApplication
        {
            get { return m_LogApplication; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="_UserControl">provided _UserControl</param>
        /// <param name="_ShortcutListCommand">provided _ShortcutListCommand</param>
        /// <param name="_LogApplication">provided _LogApplication</param>
        public KeyCommand( Control _UserControl, LogicShortcutCommand _ShortcutListCommand, string _LogApplication)
        {
            // All three fields are set only here and have no setters, so a KeyCommand never
            // changes after it is built; values are stored as given, nulls included.
            m_UserControl = _UserControl;
            m_ShortcutListCommand = _ShortcutListCommand;
            m_LogApplication = _LogApplication;
        }

        #endregion
    }
}
