using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// A borderless, half-transparent form laid over a panel while it is locked: it covers the
    /// given region of the panel, except the controls that stay usable, and takes the mouse and
    /// drag-drop events meant for the covered part.
    /// </summary>
    public class LockForm : Form
    {
        private Form m_ParentForm;
        private Control m_Locked;
        private Region m_Region;
        private List<Control> m_Uncovered = new List<Control>();

        public LockForm(Form _ParentForm, Control _Locked, params Control[] _Uncovered)
        {
            m_ParentForm = _ParentForm;
            m_Locked = _Locked;
            if (_Uncovered != null)
                m_Uncovered.AddRange(_Uncovered);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.4;
        }

        /// <summary>Covers _region of _control (client coordinates) but the given controls.</summary>
        public void Lock(Control _control, Region _region, params Control[] _Uncovered)
        {
            m_Locked = _control;
            m_Region = _region;
            if (_Uncovered != null && _Uncovered.Length > 0)
            {
                m_Uncovered.Clear();
                m_Uncovered.AddRange(_Uncovered);
            }
            RefreshControlList();
            if (m_ParentForm != null && Owner == null && !ReferenceEquals(m_ParentForm, this))
                Owner = m_ParentForm;
            if (!Visible)
                Show();
        }

        /// <summary>Lock called by a control panel; _keepUncovered keeps the former list of usable controls.</summary>
        public void LockFromControlPanel(Control _control, Region _region, bool _keepUncovered, params Control[] _Uncovered)
        {
            if (_keepUncovered && _Uncovered != null)
                foreach (Control c in _Uncovered)
                    if (!m_Uncovered.Contains(c))
                        m_Uncovered.Add(c);
            Lock(_control, _region);
        }

        public void UnLock()
        {
            Hide();
        }

        /// <summary>Places the form over the locked control again and cuts out the usable controls.</summary>
        public void RefreshControlList()
        {
            if (m_Locked == null)
                return;
            Bounds = m_Locked.RectangleToScreen(m_Locked.ClientRectangle);
            Region covered = m_Region != null ? m_Region.Clone() : new Region(new Rectangle(Point.Empty, Size));
            foreach (Control c in m_Uncovered)
                if (c != null && !c.IsDisposed)
                    covered.Exclude(RectangleToClient(c.RectangleToScreen(c.ClientRectangle)));
            Region = covered;
        }
    }
}
