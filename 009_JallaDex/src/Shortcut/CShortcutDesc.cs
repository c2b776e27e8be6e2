/*
 * Defines three plain data types for keyboard shortcuts: a command record, a binding of a control
 * to a shortcut-list constant and a log application, and a key-combination description. The first
 * two are read-only after construction, so their values can only come through their constructors.
 * CShortcutDesc is mutable through its properties and carries the same kind of integer
 * CommandNumber that CShortcutCommand holds, the only field the two share. None of the types holds
 * logic beyond storing and returning its fields.
 */
using System;
using CLog = Log.CLog;
using System.Windows.Forms;

namespace Shortcut
{
    /// <summary>
    /// The fields are set only in the constructor and exposed through getters, so changing a
    /// command means creating a new instance.
    /// </summary>
    [Serializable()]
    public class CShortcutCommand
    {
        private int m_CommandNumber;
        private string m_CommandText;
        private string m_CommandDescrition;

        public int CommandNumber
        {
            get { return m_CommandNumber; }
        }

        public string CommandText
        {
            get { return m_CommandText; }
        }

        public string CommandDescrition
        {
            get { return m_CommandDescrition; }
        }

        public CShortcutCommand(int _CommandNumber, string _CommandText, string _CommandDescrition)
        {
            m_CommandNumber = _CommandNumber;
            m_CommandText = _CommandText;
            m_CommandDescrition = _CommandDescrition;
        }
    }

    [Serializable()]
    public class KeyCommand
    {
        CShortcutList.CONST m_ShortcutListCommand;
        CLog.APPLICATIONS m_LogApplication;
        System.Windows.Forms.Control m_UserControl;

        public CShortcutList.CONST ShortcutListCommand
        {
            get { return m_ShortcutListCommand; }
        }

        public System.Windows.Forms.Control UserControl
        {
            get { return m_UserControl; }
        }

        public CLog.APPLICATIONS LogApplication
        {
            get { return m_LogApplication; }
        }

        /// <summary>
        /// Stores the three arguments as given, with no null check on the control, so UserControl
        /// returns null if null was passed.
        /// </summary>
        public KeyCommand(System.Windows.Forms.Control _UserControl, CShortcutList.CONST _ShortcutListCommand, CLog.APPLICATIONS _LogApplication)
        {
            m_UserControl = _UserControl;
            m_ShortcutListCommand = _ShortcutListCommand;
            m_LogApplication = _LogApplication;
        }
    }

    [Serializable()]
    public class CShortcutDesc
    {
        private bool m_WIN;
        private bool m_ALT;
        private bool m_CTRL;
        private bool m_SHIFT;
        private Keys m_Key;
        private int m_CommandNumber;

        public bool CTRL
        {
            get { return m_CTRL; }
            set { m_CTRL = value; }
        }
        public bool SHIFT
        {
            get { return m_SHIFT; }
            set { m_SHIFT = value; }
        }
        public Keys Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }
        public int CommandNumber
        {
            get { return m_CommandNumber; }
            set { m_CommandNumber = value; }
        }

        public bool ALT
        {
            get { return m_ALT; }
            set { m_ALT = value; }
        }
        public bool WIN
        {
            get { return m_WIN; }
            set { m_WIN = value; }
        }

        /// <summary>
        /// Default description: no modifiers, Keys.A and command number -1; any other values must
        /// then come through the setters.
        /// </summary>
        public CShortcutDesc()
        {
            m_CTRL = false;
            m_SHIFT = false;
            m_ALT = false;
            m_WIN = false;
            m_Key = Keys.A;
            m_CommandNumber = -1;
        }

        /// <summary>
        /// Shorter form for CTRL/SHIFT combinations, where ALT and WIN are always false; for
        /// example, (true, false, Keys.S, 3) gives CTRL+S for command 3.
        /// </summary>
        public CShortcutDesc(bool _CTRL, bool _SHIFT, Keys _Key, int _CommandNumber)
        {
            m_CTRL = _CTRL;
            m_SHIFT = _SHIFT;
            m_Key = _Key;
            m_ALT = false;
            m_WIN = false;
            m_CommandNumber = _CommandNumber;
        }

        public CShortcutDesc(bool _CTRL, bool _SHIFT, bool _ALT, bool _WIN, Keys _Key, int _CommandNumber)
        {
            m_CTRL = _CTRL;
            m_SHIFT = _SHIFT;
            m_Key = _Key;
            m_ALT = _ALT;
            m_WIN = _WIN;
            m_CommandNumber = _CommandNumber;
        }
    }
}
