/*
 * Lays out one editing row for each user field of the current profile and the current session, in
 * a two-column grid. InitControl stores the session and profile and then queues RefreshDisplay.
 * RefreshDisplay matches the existing rows to the current field lists by definition ID: matched
 * rows are reloaded, unmatched rows are removed and disposed, and missing rows are created.
 * Profile rows come first, in the order of the profile's field list, and session rows follow them.
 * Only profile rows get their value events wired; this control re-raises them as its own Metadata
 * events. Most methods catch exceptions and log them instead of throwing.
 */
using IpdDataObject;

namespace MetadataManager
{
    /// <summary>
    /// User-Field panel.
    /// </summary>
    public class MetadataValuesTab : System.Windows.Forms.UserControl
    {
        /// <summary>Row height</summary>
        private readonly int ROW_SIZE = 52;
        /// <summary>Type of logging</summary>
        private readonly int m_LogType = 101;
        /// <summary>Current session</summary>
        private Session m_CurrentSession = new Session();
        /// <summary>Current profile</summary>
        private Profile m_CurrentProfile = new Profile();
        /// <summary>Profile type</summary>
        private PROFILETYPE m_ProfileType = PROFILETYPE.ASSET;
        /// <summary>List of uf profiles</summary>
        private System.Collections.Generic.List<UFRowSimple> m_ProfileUFRows = new System.Collections.Generic.List<UFRowSimple>();
        /// <summary>List of uf sessions</summary>
        private System.Collections.Generic.List<UFRowSimple> m_SessionUFRows = new System.Collections.Generic.List<UFRowSimple>();
        /// <summary>Variable of type bool</summary>
        private bool m_DisplayCurrentValue = true;
        /// <summary>
        /// Passed to the constructor of every new profile row. Only the constructor sets it, so it
        /// cannot change after the control is built.
        /// </summary>
        private bool m_ShowAddButton = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Browsable(true) lets the designer set this value. SetSession compares it against each
        /// profile's Type byte.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public PROFILETYPE ProfileType
        {
            get
            {
                return m_ProfileType;
            }
            set
            {
                m_ProfileType = value;
            }
        }

        /// <summary>
        /// Getter current session
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Session CurrentSession
        {
            get
            {
                return m_CurrentSession;
            }
        }

        /// <summary>
        /// Getter current profile
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Profile CurrentProfile
        {
            get
            {
                return m_CurrentProfile;
            }
        }

        /// <summary>
        /// Getter/Setter display of current value
        /// </summary>
        public bool DisplayCurrentValue
        {
            get
            {
                return m_DisplayCurrentValue;
            }
            set
            {
                m_DisplayCurrentValue = value;
            }
        }

        /// <summary>
        /// Getter/Setter of type bool (IsMultiEdit)
        /// </summary>
        private bool m_IsMultiEdit = false;

        /// <summary>
        /// Copied onto every profile row, whether new or already present, on each RefreshDisplay.
        /// Changing it has no effect on the rows until the next refresh.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsMultiEdit
        {
            get
            {
                return m_IsMultiEdit;
            }
            set
            {
                m_IsMultiEdit = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MetadataValuesTab()
            : this(true)
        {

        }

        /// <summary>
        /// The parameterless constructor passes true. The flag must be stored before any refresh,
        /// because RefreshDisplay reads it when it creates rows.
        /// </summary>
        public MetadataValuesTab(bool _ShowAddButton)
            : base()
        {
            m_ShowAddButton = _ShowAddButton;
            InitializeComponent();
        }

        /// <summary>
        /// Subscribers receive the session and profile that this control currently holds, not the
        /// row that changed.
        /// </summary>
        public delegate void MetadataChangedEventHandler(Session _session, Profile _profile);
        public event MetadataChangedEventHandler MetadataChanged;

        public event System.EventHandler MetadataChanging;

        public event System.EventHandler MetadataValueValidating;

        public event System.EventHandler MetadataComboValueChanged;

        /// <summary>
        /// Set the current session and, if requested, its profile of the current type.
        /// </summary>
        private void SetSession(Session _session, bool _withProfile)
        {
            try
            {
                m_CurrentSession = _session;
                if (_withProfile)
                {
                    foreach (SessionProfile SPIt in MetadataMgr.CurrentSession.SessionProfiles)
                    {
                        if (SPIt.Profile != null && SPIt.Profile.Type == (byte)m_ProfileType)
                        {
                            m_CurrentProfile = SPIt.Profile;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only swaps the reference. The rows are not rebuilt until RefreshDisplay runs.
        /// </summary>
        private void SetProfile(Profile _profile)
        {
            try
            {
                m_CurrentProfile = _profile;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clear profile controls.
        /// </summary>
        public void ClearControl()
        {
            try
            {
                // Iterates from the end, so removing the row at i never shifts rows that are still
                // to be visited. Session rows are left in place.
                for (int i = m_ProfileUFRows.Count - 1; i >= 0; i--)
                {
                    UFRowSimple ufRow = m_ProfileUFRows[i];
                    tableLayoutPanel1.Controls.Remove(ufRow);
                    m_ProfileUFRows.Remove(ufRow);
                    // The -= with a newly built delegate works because delegates with the same
                    // target and method compare equal.
                    ufRow.ValueChanged -= new System.EventHandler(ufRow_ValueChanged);
                    ufRow.ValueChanging -= new System.EventHandler(ufRow_ValueChanging);
                    ufRow.ValueValidated -= new System.EventHandler(ufRow_ValueValidated);
                    ufRow.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set session value and refresh UF panel.
        /// </summary>
        public void InitControl(Session _session, Profile _profile)
        {
            try
            {
                SetSession(_session, false);
                SetProfile(_profile);

                // BeginInvoke posts RefreshDisplay to run later instead of inline, so the session
                // and profile above must be set first. Exceptions thrown by the refresh are logged
                // inside RefreshDisplay, not by this catch.
                RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(RefreshDisplay));
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Refresh the display by session changed.
        /// </summary>
        public void RefreshDisplay()
        {
            try
            {
                // Two fields fit in each grid row, so the row count rounds the combined field
                // count up to a multiple of two before halving. Example: 3 session fields and 2
                // profile fields give (5 + 1) / 2 = 3 rows. A null list counts as zero fields.
                tableLayoutPanel1.RowCount = ((m_CurrentSession.SessionUFs == null ? 0 : m_CurrentSession.SessionUFs.Count) + (m_CurrentProfile.ProfileUFs == null ? 0 : m_CurrentProfile.ProfileUFs.Count) + 1) / 2;
                // Only adds the styles that are missing, each with a fixed height of ROW_SIZE.
                // Existing styles are never removed, so the style list only grows.
                for (int i = tableLayoutPanel1.RowStyles.Count; i < tableLayoutPanel1.RowCount; ++i)
                {
                    tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, ROW_SIZE));
                }

                bool FindAndSet = false;

                // remove profile control deleted
                for (int i = 0; i < m_ProfileUFRows.Count; i++)
                {
                    FindAndSet = false;
                    if (m_CurrentProfile.ProfileUFs != null)
                    {
                        foreach (ProfileUFs ProfUFIt in m_CurrentProfile.ProfileUFs)
                        {
                            // Rows and fields are matched by the ID of their profile definition. A
                            // matched row takes the fresh ProfileUFs object and reloads its
                            // controls.
                            if (ProfUFIt.UFProfileDefinition.ID.Value == m_ProfileUFRows[i].ProfUF.UFProfileDefinition.ID.Value)
                            {
                                m_ProfileUFRows[i].ProfUF = ProfUFIt;
                                //Change current value display
                                m_ProfileUFRows[i].DisplayCurrentValue = m_DisplayCurrentValue;
                                m_ProfileUFRows[i].loadControls();
                                FindAndSet = true;
                                break;
                            }
                        }
                    }

                    // When the row has no matching field in the current profile, it is detached
                    // and disposed. The i-- makes the loop re-check index i, which now holds the
                    // row that followed.
                    if (!FindAndSet)
                    {
                        tableLayoutPanel1.Controls.Remove(m_ProfileUFRows[i]);
                        m_ProfileUFRows[i].ValueChanged -= new System.EventHandler(ufRow_ValueChanged);
                        m_ProfileUFRows[i].ValueChanging -= new System.EventHandler(ufRow_ValueChanging);
                        m_ProfileUFRows[i].ValueValidated -= new System.EventHandler(ufRow_ValueValidated);
                        m_ProfileUFRows[i].ComboValueChanged -= new System.EventHandler(ufRow_ComboValueChanged);
                        m_ProfileUFRows[i].Dispose();
                        m_ProfileUFRows.RemoveAt(i);
                        i--;
                    }
                }

                // add new profile control
                int j = 0;
                if (m_CurrentProfile.ProfileUFs != null)
                {
                    // Creates rows only for fields that have no row yet. Here j counts only the
                    // new rows, so their cells are provisional; the ordering pass below assigns
                    // the final cells.
                    foreach (ProfileUFs ProfUFIt in m_CurrentProfile.ProfileUFs)
                    {
                        FindAndSet = false;
                        for (int i = 0; i < m_ProfileUFRows.Count; i++)
                        {
                            if (ProfUFIt.UFProfileDefinition.ID.Value == m_ProfileUFRows[i].ProfUF.UFProfileDefinition.ID.Value)
                            {
                                m_ProfileUFRows[i].IsMultiEdit = m_IsMultiEdit;

                                FindAndSet = true;
                                break;
                            }
                        }

                        if (!FindAndSet)
                        {
                            // The field is pointed back at the current profile before the row is
                            // built around it.
                            ProfUFIt.Profile = m_CurrentProfile;
                            UFRowSimple ufProfRow = new UFRowSimple(ProfUFIt, DisplayCurrentValue, m_ShowAddButton);
                            ufProfRow.Dock = System.Windows.Forms.DockStyle.Fill;
                            ufProfRow.ValueChanged              += new System.EventHandler(ufRow_ValueChanged);
                            ufProfRow.ValueChanging             += new System.EventHandler(ufRow_ValueChanging);
                            ufProfRow.ValueValidated            += new System.EventHandler(ufRow_ValueValidated);
                            ufProfRow.ComboValueChanged         += new System.EventHandler(ufRow_ComboValueChanged);

                            ufProfRow.IsMultiEdit = m_IsMultiEdit;

                            tableLayoutPanel1.Controls.Add(ufProfRow, j % 2, (int)j / 2);
                            m_ProfileUFRows.Add(ufProfRow);
                            ufProfRow.Show();
                            j++;
                        }
                    }
                }
                //Self Organisation

                // order List position
                j = 0;
                System.Windows.Forms.TableLayoutPanelCellPosition position;
                if (m_CurrentProfile.ProfileUFs != null)
                {
                    // Places the row of the j-th field of the profile list at column j % 2 and row
                    // j / 2. Example: j = 3 goes to column 1, row 1. Cells are changed only when
                    // they differ, so rows already in place are not moved.
                    foreach (ProfileUFs ProfUFIt in m_CurrentProfile.ProfileUFs)
                    {
                        for (int i = 0; i < m_ProfileUFRows.Count; i++)
                        {
                            if (ProfUFIt.UFProfileDefinition.ID.Value == m_ProfileUFRows[i].ProfUF.UFProfileDefinition.ID.Value)
                            {
                                position = tableLayoutPanel1.GetCellPosition(m_ProfileUFRows[i]);
                                if (position.Column != j % 2 || position.Row != (int)j / 2)
                                {
                                    tableLayoutPanel1.SetCellPosition(m_ProfileUFRows[i], new System.Windows.Forms.TableLayoutPanelCellPosition(j % 2, (int)j / 2));
                                }

                                j++;
                            }
                        }
                    }
                }
                FindAndSet = false;
                // add new/remove session control
                for (int i = 0; i < m_SessionUFRows.Count; i++)
                {
                    FindAndSet = false;

                    // Same matching as for profile rows, but by session definition ID. Removed
                    // session rows are only disposed, because no handlers were ever attached to
                    // them.
                    if (m_CurrentSession.SessionUFs != null)
                    {
                        foreach (SessionUFs SessUFIt in m_CurrentSession.SessionUFs)
                        {
                            if (SessUFIt.UFSessionDefinition.ID.Value == m_SessionUFRows[i].SessUF.UFSessionDefinition.ID.Value)
                            {
                                m_SessionUFRows[i].SessUF = SessUFIt;
                                //Change current value display
                                m_SessionUFRows[i].DisplayCurrentValue = m_DisplayCurrentValue;
                                m_SessionUFRows[i].loadControls();
                                FindAndSet = true;
                                break;
                            }
                        }
                    }

                    if (!FindAndSet)
                    {
                        tableLayoutPanel1.Controls.Remove(m_SessionUFRows[i]);
                        m_SessionUFRows[i].Dispose();
                        m_SessionUFRows.RemoveAt(i);
                        i--;
                    }
                }

                // New session rows continue after every profile row and every surviving session
                // row. Example: 3 profile rows and 1 kept session row give j = 4, so the first new
                // session row lands at column 0, row 2. Kept session rows are not repositioned.
                j = m_ProfileUFRows.Count + m_SessionUFRows.Count;
                if (m_CurrentSession.SessionUFs != null)
                {
                    foreach (SessionUFs SessUFIt in m_CurrentSession.SessionUFs)
                    {
                        FindAndSet = false;
                        for (int i = 0; i < m_SessionUFRows.Count; i++)
                        {
                            if (SessUFIt.UFSessionDefinition.ID.Value == m_SessionUFRows[i].SessUF.UFSessionDefinition.ID.Value)
                            {
                                FindAndSet = true;
                                break;
                            }
                        }

                        if (!FindAndSet)
                        {
                            SessUFIt.Session = m_CurrentSession;
                            // Built with the one-argument constructor and with no event handlers,
                            // so edits in session rows never reach this control's Metadata events.
                            UFRowSimple ufSessRow = new UFRowSimple(SessUFIt);
                            ufSessRow.Dock = System.Windows.Forms.DockStyle.Fill;

                            tableLayoutPanel1.Controls.Add(ufSessRow, j % 2, (int)j / 2);
                            m_SessionUFRows.Add(ufSessRow);
                            ufSessRow.Show();
                            j++;
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each relay raises its event with this control as the sender and an empty EventArgs, so
        /// subscribers cannot tell which row fired.
        /// </summary>
        private void ufRow_ComboValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (MetadataComboValueChanged != null)
                {
                    MetadataComboValueChanged(this, new System.EventArgs());
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ufRow_ValueValidated(object sender, System.EventArgs e)
        {
            try
            {
                if (MetadataValueValidating != null)
                {
                    MetadataValueValidating(this, new System.EventArgs());
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ufRow_ValueChanging(object sender, System.EventArgs e)
        {
            try
            {
                if (MetadataChanging != null)
                {
                    MetadataChanging(this, new System.EventArgs());
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change language UF panel.
        /// </summary>
        public void ChangeLanguage()
        {
        }

        /// <summary>
        /// Unlike the other relays, this one hands subscribers the current session and profile and
        /// drops the sender.
        /// </summary>
        private void ufRow_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (MetadataChanged != null)
                {
                    MetadataChanged(m_CurrentSession, m_CurrentProfile);
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clean the object before destroy it from memory.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class dispose
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(459, 498);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // MetadataValuesTab
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MetadataValuesTab";
            this.Size = new System.Drawing.Size(459, 498);
            this.ResumeLayout(false);

        }
    }
}
