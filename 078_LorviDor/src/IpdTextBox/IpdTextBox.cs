using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorviDor.IpdTextBox
{
    /// <summary>
    /// TextBox of the LorviDor dialogs: focus moves to NextControlToFocus / PreviousControlToFocus
    /// on Tab, Shift+Tab and Enter (FocusControl); with SelectAllWhenFocused the whole text is
    /// selected when the box gets the focus, also by a click; with AutoPaint the box takes the
    /// text box colours of the theme (TORBETORColors) when it is created.
    /// </summary>
    public class IpdTextBox : TextBox, IFocusControl
    {
        private int m_LogType = 78;
        private FocusControl m_focusControl;
        private bool m_AutoPaint = false;
        private bool m_SelectAllWhenFocused = true;
        private bool m_SelectAllOnMouseUp = false;

        public IpdTextBox()
        {
            m_focusControl = new FocusControl(this);
        }

        public IpdTextBox(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        [Category("IpDirector Style"), DefaultValue(false)]
        public bool AutoPaint
        {
            get { return m_AutoPaint; }
            set { m_AutoPaint = value; ApplyThemeColors(); }
        }

        [Category("Behavior"), DefaultValue(true)]
        public bool SelectAllWhenFocused
        {
            get { return m_SelectAllWhenFocused; }
            set { m_SelectAllWhenFocused = value; }
        }

        public Control NextControlToFocus
        {
            get { return m_focusControl.NextControlToFocus; }
            set { m_focusControl.NextControlToFocus = value; }
        }

        public Control PreviousControlToFocus
        {
            get { return m_focusControl.PreviousControlToFocus; }
            set { m_focusControl.PreviousControlToFocus = value; }
        }

        public bool ActiveNextControlOnEnter
        {
            get { return m_focusControl.ActiveNextControlOnEnter; }
            set { m_focusControl.ActiveNextControlOnEnter = value; }
        }

        private void ApplyThemeColors()
        {
            if (m_AutoPaint)
            {
                BackColor = TORBETORColors.TextBoxBackColor;
                ForeColor = TORBETORColors.TextBoxForeColor;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            try
            {
                if (m_SelectAllWhenFocused)
                {
                    SelectAll();
                    // a click that gives the focus would put the caret at the pointer: select again after it
                    m_SelectAllOnMouseUp = MouseButtons != MouseButtons.None;
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_SelectAllOnMouseUp && SelectionLength == 0)
            {
                SelectAll();
            }
            m_SelectAllOnMouseUp = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_focusControl != null)
            {
                m_focusControl.Dispose(disposing);
                m_focusControl = null;
            }
            base.Dispose(disposing);
        }
    }
}

namespace LorviDor.QuatatraTextBox
{
    /// <summary>Older name of IpdTextBox that some designers still create.</summary>
    public class QuatatraTextBox : IpdTextBox.IpdTextBox
    {
        public QuatatraTextBox() { }
        public QuatatraTextBox(IContainer container) : base(container) { }
    }
}
