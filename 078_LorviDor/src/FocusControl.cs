/*
 * Lets a parent control move focus to chosen next and previous controls on Tab, Shift+Tab and, if
 * enabled, Return. The owning control creates it in its constructor, which hooks the parent's
 * PreviewKeyDown and KeyDown events, and calls Dispose(bool) from its own Dispose to unhook them.
 * The key handlers post ActivateNextControl or ActivatePreviousControl through BeginInvoke, and
 * those methods do the actual focus move. Setting the next or previous control takes the parent
 * out of the normal tab order. It also writes the reverse link into the other control when that
 * control implements IFocusControl.
 */
using System;
using System.Windows.Forms;
using RenlaNix;
using CLog = Log.CLog;

namespace LorviDor
{
    /// <summary>
    /// Classe de gestion du focus sur les contrôles parents
    /// </summary>
    public class FocusControl
    {

        #region variables
        /// <summary>
        /// Log category number passed to every CLog.Log.AddException call in this class.
        /// </summary>
        private int m_LogType = 78;
        /// <summary>
        /// When true, Return pressed in the parent moves focus forward the same way Tab does; Shift
        /// is not checked for Return.
        /// </summary>
        private bool m_ActiveNextControlOnEnter = true;
        private Control m_NextControlToFocus;
        private Control m_PreviousControlToFocus;
        private Control m_Parent;
        public Control NextControlToFocus
        {
            get
            {
                return m_NextControlToFocus;
            }
            set
            {
                m_NextControlToFocus = value;
                if (m_NextControlToFocus != null)
                {
                    // Once a target is set, the parent gets TabIndex 0 and TabStop false, so the
                    // form's own tab order skips it and Tab movement comes from this class's
                    // PreviewKeyDown handler.
                    m_Parent.TabIndex = 0;
                    m_Parent.TabStop = false;

                    if (m_NextControlToFocus is IFocusControl)
                    {
                        // The guard stops the two setters from calling each other forever. The
                        // field above is already stored, so when the other control's
                        // PreviousControlToFocus setter checks its NextControlToFocus link back to
                        // us, it finds it in place and goes no further.
                        if (((IFocusControl)m_NextControlToFocus).PreviousControlToFocus != m_Parent)
                        {
                            ((IFocusControl)m_NextControlToFocus).PreviousControlToFocus = m_Parent;
                        }
                    }
                }
            }
        }
        public Control PreviousControlToFocus
        {
            get
            {
                return m_PreviousControlToFocus;
            }
            set
            {
                m_PreviousControlToFocus = value;
                if (m_PreviousControlToFocus != null)
                {
                    // Mirror of the NextControlToFocus setter: the parent leaves the tab order,
                    // and a linked IFocusControl gets this parent as its next control.
                    m_Parent.TabIndex = 0;
                    m_Parent.TabStop = false;

                    if (m_PreviousControlToFocus is IFocusControl)
                    {
                        if (((IFocusControl)m_PreviousControlToFocus).NextControlToFocus != m_Parent)
                        {
                            ((IFocusControl)m_PreviousControlToFocus).NextControlToFocus = m_Parent;
                        }
                    }
                }
            }
        }
        public bool ActiveNextControlOnEnter
        {
            get
            {
                return m_ActiveNextControlOnEnter;
            }
            set
            {
                m_ActiveNextControlOnEnter = value;
            }
        }
        #endregion

        #region constructeur/destructeur
        /// <summary>
        /// A appeler dans le constructeur d'un control
        /// </summary>
        /// <param name="Parent">Controle porteur</param>
        public FocusControl(Control Parent)
        {
            // Both handlers stay attached until Dispose(bool) removes them. Until then the
            // parent's events keep a reference to this object.
            try
            {
                m_Parent = Parent;
                m_Parent.PreviewKeyDown += new PreviewKeyDownEventHandler(m_Parent_PreviewKeyDown);
                m_Parent.KeyDown += new KeyEventHandler(m_Parent_KeyDown);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// à appeler dans le Dispose d'un control
        /// </summary>
        /// <param name="disposing"></param>
        public void Dispose(bool disposing)
        {
            try
            {
                // A new delegate over the same method and target compares equal to the one added
                // in the constructor, so these lines remove those handlers.
                m_Parent.PreviewKeyDown -= new PreviewKeyDownEventHandler(m_Parent_PreviewKeyDown);
                m_Parent.KeyDown -= new KeyEventHandler(m_Parent_KeyDown);
                m_Parent = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Events
        void m_Parent_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // BeginInvoke needs a created window handle. It posts the focus change so that it
                // runs after the current KeyDown event has finished.
                if (m_ActiveNextControlOnEnter && e.KeyCode == Keys.Return && m_Parent != null && m_Parent.IsHandleCreated)
                {
                    m_Parent.BeginInvoke(new CCShowDelegate.DelegateDo(ActivateNextControl));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Parent_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Shift+Tab goes to the previous control and plain Tab to the next. Other keys
                // pass through untouched, and nothing is posted before the handle exists.
                if (e.KeyCode == Keys.Tab)
                {
                    if (m_Parent.IsHandleCreated)
                    {
                        if (e.Shift)
                        {
                            m_Parent.BeginInvoke(new CCShowDelegate.DelegateDo(ActivatePreviousControl));
                        }
                        else
                        {
                            m_Parent.BeginInvoke(new CCShowDelegate.DelegateDo(ActivateNextControl));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Methodes
        /// <summary>
        /// Activation du TabStop sur le contrôle suivant
        /// </summary>
        public void ActivateNextControl()
        {
            try
            {
                if (m_NextControlToFocus != null)
                {
                    // The target's previous control is pointed back at this parent just before
                    // focusing. Shift+Tab from there then returns here, even when several controls
                    // name the same next control.
                    if (m_NextControlToFocus is IFocusControl)
                    {
                        ((IFocusControl)m_NextControlToFocus).PreviousControlToFocus = m_Parent;
                    }
                    // With no next control set, Tab or Return in the parent does nothing here.
                    m_NextControlToFocus.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Activation du TabStop sur le control précédent
        /// </summary>
        public void ActivatePreviousControl()
        {
            try
            {
                if (m_PreviousControlToFocus != null)
                {
                    m_PreviousControlToFocus.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }

}
