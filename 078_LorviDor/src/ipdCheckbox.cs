/*
 * Check box whose focus links are held by a FocusControl built on the box itself; the three focus
 * properties only forward to that helper, which both constructors create first.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>Check box of the LorviDor dialogs: focus moves to NextControlToFocus / PreviousControlToFocus like ipdRadioButton.</summary>
    public class ipdCheckbox : CheckBox, IFocusControl
    {
        private FocusControl m_focusControl;

        public ipdCheckbox()
        {
            m_focusControl = new FocusControl(this);
        }

        /// <summary>
        /// Chains to the default constructor so the helper exists before the box joins the
        /// container, which then disposes it along with its other components.
        /// </summary>
        public ipdCheckbox(IContainer container) : this()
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

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The null check and reset make a second Dispose call skip the helper instead of
            // disposing it again.
            if (m_focusControl != null)
            {
                m_focusControl.Dispose(true);
                m_focusControl = null;
            }
        }
    }
}
