/*
 * Combo box whose focus links are held by a FocusControl created on the box itself; the three
 * focus properties only forward to that helper, which both constructors create first.
 */
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// ComboBox of the LorviDor dialogs: focus moves to NextControlToFocus / PreviousControlToFocus
    /// on Tab, Shift+Tab and Enter (FocusControl).
    /// </summary>
    public class ipdComboBox : ComboBox, IFocusControl
    {
        private FocusControl m_focusControl;

        public ipdComboBox()
        {
            m_focusControl = new FocusControl(this);
        }

        /// <summary>
        /// Chains to the default constructor so the helper exists before the box is added to the
        /// container.
        /// </summary>
        public ipdComboBox(System.ComponentModel.IContainer container) : this()
        {
            container.Add(this);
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
    }
}
