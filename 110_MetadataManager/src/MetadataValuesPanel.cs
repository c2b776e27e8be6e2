/*
 * Shows and edits the user-field values of one session and of one profile whose type is set by
 * ProfileType, with one UFRowSimple row per field. SetSession and SetProfile store clones of what
 * they receive and rebuild the rows. SetSession can also pick the matching profile out of the
 * session's profile list, while DoSetSession and DoSetProfile pass the same calls to
 * DoBeginInvoke. The combo box lists the profiles returned by MetadataMgr.Manager and is refilled
 * whenever MetadataMgr raises ProfileListChanged. Row edits and new combo choices raise
 * MetadataChanged with the current copies, but the m_DisplayingSession and m_DisplayingProfile
 * flags hold that back while the panel fills itself.
 */
using IpdDataObject;
using LorviDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MetadataManager
{
    public class MetadataValuesPanel : UserControl
    {
        /// <summary>
        /// Subscribers receive the panel's own session and profile copies, not the objects first
        /// passed in.
        /// </summary>
        public delegate void MetadataChangedEventHandler(Session _session, Profile _profile);
        /// <summary>
        /// Delegate types that let SetProfile and SetSession be handed to DoBeginInvoke.
        /// </summary>
        private delegate void SetProfileDelegate(Profile _profile);
        private delegate void SetSessionDelegate(Session _session, bool _withProfile);
        /// <summary>
        /// Vertical offset of the first value row inside each panel when that panel's name label
        /// and box are shown, leaving room for them above the rows. The Show properties drop it to
        /// 0 when they are hidden.
        /// </summary>
        private readonly static int INDEX_PROFILESESSION_VISIBLE = 40;

        /// <summary>
        /// Taken by SetSession, SetProfile and ufRow_ValueChanged. Monitor locks are re-entrant, so
        /// SetSession can call SetProfile while it already holds this lock.
        /// </summary>
        private object m_lock = new object();

        /// <summary>
        /// Category passed with every exception this panel writes to the log.
        /// </summary>
        private readonly int m_LogType = 101;

        /// <summary>
        /// True while the panel fills the combo or the profile rows itself.
        /// cbCurrentProfile_SelectedIndexChanged and ufRow_ValueChanged ignore events while it is
        /// set, so programmatic changes are not taken for user edits.
        /// </summary>
        private bool m_DisplayingProfile = false;
        /// <summary>
        /// Session counterpart of m_DisplayingProfile; only ufRow_ValueChanged checks it.
        /// </summary>
        private bool m_DisplayingSession = false;

        /// <summary>
        /// Copies held by the panel, which the rows write into. A profile picked in the combo is
        /// that combo item's own object rather than a clone.
        /// </summary>
        private Session m_CurrentSession = new Session();
        private Profile m_CurrentProfile = new Profile();
        private PROFILETYPE m_ProfileType = PROFILETYPE.ASSET;

        /// <summary>
        /// Rows currently shown in panelProfile and panelSession. Each Display method disposes the
        /// old rows and builds new ones.
        /// </summary>
        private List<UFRowSimple> m_ProfileUFRows = new List<UFRowSimple>();
        private List<UFRowSimple> m_SessionUFRows = new List<UFRowSimple>();

        /// <summary>
        /// Top offsets for the rows. These are either INDEX_PROFILESESSION_VISIBLE or 0, depending
        /// on the Show properties.
        /// </summary>
        private int m_StartIndexProfile = INDEX_PROFILESESSION_VISIBLE;
        private int m_StartIndexSession = INDEX_PROFILESESSION_VISIBLE;
        private bool m_ShowSessionInfo = true;
        private bool m_ShowProfileInfo = true;
        private MetadataChangedEventHandler m_MetadataChanged;
        private EventHandler m_MetadataChanging;
        /// <summary>
        /// Passed to the constructor of each new profile row; session rows are built without it.
        /// </summary>
        private bool m_DisplayCurrentValue = true;
        /// <summary>
        /// Copied onto profile rows only when they are rebuilt, so setting it does not change rows
        /// already on screen.
        /// </summary>
        private bool m_IsMultiEdit = false;

        [Browsable(true)]
        public PROFILETYPE ProfileType 
        { 
            get { return m_ProfileType; }
            // Refills the combo at once. Set it before SetSession, because SetSession matches
            // session profiles against this type.
            set
            {
                m_ProfileType = value;
                InitProfileCombo();
            }
        }

        [Browsable(false)]
        public Session CurrentSession
        {
            get { return m_CurrentSession; }

        }

        [Browsable(false)]
        public Profile CurrentProfile
        {
            get { return m_CurrentProfile; }
        }     
       
        [Browsable(true)]
        public bool ShowSessionInfo
        {
            get { return m_ShowSessionInfo; }
            set
            {
                m_ShowSessionInfo = value;
                lblCurrentSession.Visible = value;
                txtSessionName.Visible = value;
                // The button appears only when session info is shown and the displayed session's
                // ID differs from the ID of MetadataMgr.CurrentSession.
                btnUseCurrentSession.Visible = value && (m_CurrentSession.ID.Value != MetadataMgr.CurrentSession.ID.Value);
                // Affects only rows built after this point; existing rows keep their positions
                // until the session is set again.
                m_StartIndexSession = value ? INDEX_PROFILESESSION_VISIBLE : 0;
            }
        }
        [Browsable(true)]
        public bool ShowProfileInfo
        {
            get { return m_ShowProfileInfo; }
            set
            {
                m_ShowProfileInfo = value;
                lblCurrentProfile.Visible = value;
                cbCurrentProfile.Visible = value;
                // As with sessions, only rows built later use the new offset.
                m_StartIndexProfile = value ? INDEX_PROFILESESSION_VISIBLE : 0;
            }
        }

        /// <summary>
        /// Read when profile rows are created, so a change applies from the next profile display.
        /// </summary>
        public bool DisplayCurrentValue
        {
            get { return m_DisplayCurrentValue; }
            set
            {
                m_DisplayCurrentValue = value;
            }
        }

        [Browsable(false)]
        public bool IsMultiEdit
        {
            get { return m_IsMultiEdit; }
            set
            {
                m_IsMultiEdit = value;
            }
        }

        public event MetadataChangedEventHandler MetadataChanged
        {
            // Synchronized locks the panel instance around add and remove, so concurrent
            // subscriptions do not overwrite each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_MetadataChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_MetadataChanged -= value;
            }
        }
        public event EventHandler MetadataChanging
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_MetadataChanging += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_MetadataChanging -= value;
            }
        }
        /// <summary>
        /// Sizes the two boxes to the panel width minus 120, as the SizeChanged handler does. It
        /// also subscribes to the static profile-list event, which Dispose removes again.
        /// </summary>
        public MetadataValuesPanel()
        {
            InitializeComponent();
            txtSessionName.Width = this.Width - 120;
            cbCurrentProfile.Width = this.Width - 120;
            MetadataMgr.ProfileListChanged += new EventHandler(MetadataMgr_ProfileListChanged);
        }

        /// <summary>
        /// The refill selects the item by the ID of the saved m_CurrentProfile. SetProfile then
        /// reapplies that profile so the rows and the selection survive the refresh, and the flag
        /// keeps the refill from counting as a user choice.
        /// </summary>
        private void MetadataMgr_ProfileListChanged(object sender, EventArgs e)
        {
            try
            {
                m_DisplayingProfile = true;
                Profile tmpprof = m_CurrentProfile;
                InitProfileCombo();
                SetProfile(tmpprof);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_DisplayingProfile = false;
            }
        }

        /// <summary>
        /// Queues SetSession through DoBeginInvoke instead of running it here. Only queueing errors
        /// are logged here; SetSession logs its own.
        /// </summary>
        public void DoSetSession(Session _session, bool _withProfile)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new SetSessionDelegate(SetSession), _session, _withProfile);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// A null session becomes an empty Session. With _withProfile, each session profile whose
        /// Type equals ProfileType goes to SetProfile in turn, so when several match the last one
        /// stays shown. Without it, the shown profile is left unchanged.
        /// </summary>
        public void SetSession(Session _session, bool _withProfile)
        {
            try
            {
                lock (m_lock)
                {
                    m_CurrentSession = _session == null ? new Session() : (Session)_session.CloneEx();
                    DisplayUFSessionValues();
                    // The name box shows the clone's name; it is read-only in the designer.
                    txtSessionName.Text = m_CurrentSession.Name.Value;
                    btnUseCurrentSession.Visible = m_ShowSessionInfo && m_CurrentSession.ID.Value != MetadataMgr.CurrentSession.ID.Value;
                    if (_withProfile && m_CurrentSession.SessionProfiles != null)
                    {
                        foreach (SessionProfile prof in m_CurrentSession.SessionProfiles)
                        {
                            if (prof.Profile != null && prof.Profile.Type == (byte)m_ProfileType)
                            {
                                SetProfile(prof.Profile);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queues SetProfile through DoBeginInvoke; SetProfile logs its own errors.
        /// </summary>
        public void DoSetProfile(Profile _profile)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new SetProfileDelegate(SetProfile), _profile);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Shows a clone of _profile, or the profile of the combo's none entry when _profile is
        /// null or has ID 0. It then selects the combo item with the same ID; if there is none, it
        /// appends and selects a new item wrapping _profile. The flag stays set throughout so that
        /// selection does not start the default-value reload.
        /// </summary>
        public void SetProfile(Profile _profile)
        {
            try
            {
                lock (m_lock)
                {
                    m_DisplayingProfile = true;
                    m_CurrentProfile = _profile == null || _profile.ID.Value == 0 ? CBProfile.CBProfileNone(1).Profile : (Profile)_profile.CloneEx();
                    // An empty list keeps later code that walks ProfileUFs from meeting null.
                    if (m_CurrentProfile.ProfileUFs == null)
                    {
                        m_CurrentProfile.ProfileUFs = new List<ProfileUFs>();
                    }

                    DisplayUFProfileValues();
                    bool find = false;
                    // Every item is checked and no break is taken, so if two items share the ID,
                    // the later one ends up selected.
                    foreach (CBProfile prof in cbCurrentProfile.Items)
                    {
                        if (prof.Profile != null && prof.Profile.ID.Value == m_CurrentProfile.ID.Value)
                        {
                            cbCurrentProfile.SelectedItem = prof;
                            find = true;
                        }
                    }
                    if (!find)
                    {
                        CBProfile prof = new CBProfile(_profile);
                        cbCurrentProfile.Items.Add(prof);
                        cbCurrentProfile.SelectedItem = prof;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_DisplayingProfile = false;
            }
        }

        /// <summary>
        /// Same effect as the use-current-session button: shows MetadataMgr.CurrentSession together
        /// with its profile of this panel's type.
        /// </summary>
        public void LoadCurrentSession()
        {
            try
            {
                SetSession(MetadataMgr.CurrentSession, true);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Sets the session first without its profiles, then the given profile, so _profile is what
        /// stays shown.
        /// </summary>
        public void InitControl(Session _session, Profile _profile)
        {
            try
            {

                SetSession(_session, false);
                SetProfile(_profile);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stacks rows at x 37 from m_StartIndexProfile: a non-list field advances the next row by
        /// 30 pixels and a list field by 70. Example: a start of 40 with text, list and text fields
        /// places rows at y 40, 70 and 140.
        /// </summary>
        private void DisplayUFProfileValues()
        {
            try
            {
                Int32 iCounter = 0;
                // Walks backward so that removing items from m_ProfileUFRows does not shift the
                // ones still to be visited. Handlers are detached before each row is disposed.
                for (int i = m_ProfileUFRows.Count - 1; i >= 0; i--)
                {
                    UFRowSimple ctrl = m_ProfileUFRows[i];
                    ctrl.ValueChanged -= ufRow_ValueChanged;
                    ctrl.ValueChanging -= ufRow_ValueChanging;
                    panelProfile.Controls.Remove(ctrl);
                    m_ProfileUFRows.Remove(ctrl);
                    ctrl.Dispose();
                }

                if (m_CurrentProfile.ProfileUFs != null)
                {
                    foreach (ProfileUFs ufP in m_CurrentProfile.ProfileUFs)
                    {
                        // Links each field back to the clone so the row edits the panel's copy.
                        ufP.Profile = m_CurrentProfile;
                        UFRowSimple ctrl = new UFRowSimple(ufP, m_DisplayCurrentValue);
                        // Each row is 60 pixels narrower than the panel and 5 pixels taller than
                        // its own default height.
                        ctrl.Size = new System.Drawing.Size(this.Width - 60, ctrl.Height + 5);

                        ctrl.Location = new Point(37, m_StartIndexProfile + iCounter);
                        ctrl.IsMultiEdit = IsMultiEdit;
                        panelProfile.Controls.Add(ctrl);
                        m_ProfileUFRows.Add(ctrl);

                        ctrl.Show();
                        if (ufP.UFProfileDefinition.Description != null)
                        {
                            toolTip1.SetToolTip(ctrl, ufP.UFProfileDefinition.Description.Value);
                        }
                        if ((byte)ufP.UFProfileDefinition.FieldType.Value != (byte)UFFIELDTYPE.LIST)
                        {
                            iCounter = iCounter + 30;
                        }
                        else
                        {
                            iCounter = iCounter + 70;
                        }
                    }
                }
                // Handlers are attached only after every row has been created, added and shown.
                for (int i = m_ProfileUFRows.Count - 1; i >= 0; i--)
                {
                    m_ProfileUFRows[i].IsMultiEdit = IsMultiEdit;
                    m_ProfileUFRows[i].ValueChanged += ufRow_ValueChanged;
                    m_ProfileUFRows[i].ValueChanging += ufRow_ValueChanging;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Uses the same 30 and 70 pixel spacing from m_StartIndexSession, but each row is fixed at
        /// 20 pixels high. Only ValueChanged is hooked, so session rows never raise
        /// MetadataChanging.
        /// </summary>
        private void DisplayUFSessionValues()
        {
            try
            {
                // Holds back MetadataChanged while rows are replaced.
                m_DisplayingSession = true;
                Int32 iCounter = 0;
                for (int i = m_SessionUFRows.Count - 1; i >= 0; i--)
                {
                    UFRowSimple ctrl = m_SessionUFRows[i];
                    panelSession.Controls.Remove(ctrl);
                    m_SessionUFRows.Remove(ctrl);
                    ctrl.Dispose();
                }
                if (m_CurrentSession.SessionUFs != null)
                {
                    foreach (SessionUFs ufP in m_CurrentSession.SessionUFs)
                    {
                        ufP.Session = m_CurrentSession;
                        UFRowSimple ctrl = new UFRowSimple(ufP);
                        ctrl.Size = new System.Drawing.Size(this.Width - 60, 20);

                        ctrl.Location = new Point(37, m_StartIndexSession + iCounter);
                        ctrl.ValueChanged += ufRow_ValueChanged;
                        panelSession.Controls.Add(ctrl);
                        m_SessionUFRows.Add(ctrl);

                        ctrl.Show();
                        if (ufP.UFSessionDefinition.FieldType.Value != (byte)UFFIELDTYPE.LIST)
                        {
                            iCounter = iCounter + 30;
                        }
                        else
                        {
                            iCounter = iCounter + 70;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_DisplayingSession = false;
            }

            PlaceProfilePanel();
        }

        /// <summary>
        /// Initialise la comboBox des profils
        /// </summary>
        private void InitProfileCombo()
        {
            try
            {
                m_DisplayingProfile = true;
                // The result is filtered on Type again, so only profiles of ProfileType reach the
                // combo.
                List<Profile> lstProfil = MetadataMgr.Manager.GetProfiles((byte)m_ProfileType, true);
                lstProfil = lstProfil.FindAll(_p => _p.Type.Value == (byte)m_ProfileType);
                cbCurrentProfile.Items.Clear();
                // The none entry is always item 0; SetProfile falls back to its profile when given
                // null or ID 0.
                cbCurrentProfile.Items.Add(CBProfile.CBProfileNone(1));
                if (m_CurrentProfile == null)
                {
                    cbCurrentProfile.SelectedIndex = 0;
                }
                foreach (Profile prof in lstProfil)
                {
                    CBProfile cbP = new CBProfile(prof);
                    cbCurrentProfile.Items.Add(cbP);
                    // Items are matched by ID, and the selected profile's description becomes the
                    // combo tooltip.
                    if (m_CurrentProfile != null && prof.ID == m_CurrentProfile.ID.Value)
                    {
                        cbCurrentProfile.SelectedItem = cbP;
                        toolTip1.SetToolTip(cbCurrentProfile, cbP.Profile.Description.Value);
                    }
                }

                // Only users allowed to change profiles can use the combo; the enabled state is
                // recomputed on every refill.
                if (!UserManager.CUserManager.UserManager.CanIChangeProfile())
                {
                    cbCurrentProfile.Enabled = false;
                }
                else
                {
                    cbCurrentProfile.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_DisplayingProfile = false;
            }
        }

        private void PlaceProfilePanel()
        {
        }

        /// <summary>
        /// Reloads the four label texts from the resource manager, for calling after a language
        /// switch.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                lblCurrentProfile.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.CURRENT_PROFILE);
                lblCurrentSession.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.CURRENT_SESSION);
                lblSessionMetadata.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.SESSION_METADATA);
                lblProfileMetadata.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.PROFILE_METADATA);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared by profile and session rows. It passes the panel's current copies to
        /// MetadataChanged and stays silent while either Display method is rebuilding rows.
        /// </summary>
        private void ufRow_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lock (m_lock)
                {
                    if (!m_DisplayingSession && !m_DisplayingProfile)
                    {
                        if (m_MetadataChanged != null)
                        {
                            m_MetadataChanged(CurrentSession, CurrentProfile);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toggles panelSession, showing "-" on the button while the panel is open and "+" while it
        /// is closed.
        /// </summary>
        private void btnSession_Click(object sender, EventArgs e)
        {
            try
            {
                if (!panelSession.Visible)
                {
                    panelSession.Visible = true;
                    btnSession.Text = "-";
                }
                else
                {
                    panelSession.Visible = false;
                    btnSession.Text = "+";
                }

                PlaceProfilePanel();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same toggle as btnSession_Click, applied to panelProfile.
        /// </summary>
        private void btnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                if (!panelProfile.Visible)
                {
                    panelProfile.Visible = true;
                    btnProfile.Text = "-";
                }
                else
                {
                    panelProfile.Visible = false;
                    btnProfile.Text = "+";
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void MetadataValuesPanel_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                PlaceProfilePanel();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a user's choice only, since programmatic selections happen while
        /// m_DisplayingProfile is set. It takes the chosen item's profile, has the manager load its
        /// defaults and rebuilds the rows. MetadataChanged is raised first, then MetadataChanging.
        /// </summary>
        private void cbCurrentProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_DisplayingProfile)
                {
                    CBProfile prof = (CBProfile)cbCurrentProfile.SelectedItem;
                    m_CurrentProfile = prof.Profile;
                    MetadataMgr.Manager.LoadProfileWithDefaultValues(m_CurrentProfile);
                    // Each field's current value becomes the profile's own default, or the
                    // definition's default when the profile's is null. Example: a profile default
                    // of null and a definition default of 5 give a current value of 5.
                    m_CurrentProfile.ProfileUFs.ForEach(_p => _p.UFProfileDefinition.CurrentValue.Value = _p.DefaultValue.IsNull ? _p.UFProfileDefinition.DefaultValue.Value : _p.DefaultValue.Value);
                    DisplayUFProfileValues();
                    toolTip1.SetToolTip(cbCurrentProfile, prof.Profile.Description.Value);
                    if (m_MetadataChanged != null)
                    {
                        m_MetadataChanged(m_CurrentSession, m_CurrentProfile);
                    }
                    if (m_MetadataChanging != null)
                    {
                        m_MetadataChanging(this, new EventArgs());
                    }
                    // In multi-edit mode, the combo is tinted to mark that the value was changed.
                    if (m_IsMultiEdit)
                    {
                        cbCurrentProfile.BackColor = RenlaNix.IpdColors.Grid_MultiEdit;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes _profile into MetadataMgr.CurrentSession. Every session profile with the same
        /// Type is replaced; if none matches, or the list is null or empty, a new SessionProfile
        /// linked to the panel's session copy is appended.
        /// </summary>
        private void replaceCurrentProfile(Profile _profile)
        {
            try
            {
                bool find = false;
                if (MetadataMgr.CurrentSession.SessionProfiles != null && MetadataMgr.CurrentSession.SessionProfiles.Count > 0)
                {

                    foreach (SessionProfile sprof in MetadataMgr.CurrentSession.SessionProfiles)
                    {
                        if (sprof.Profile.Type.Value == _profile.Type.Value)
                        {
                            sprof.Profile = _profile;
                            find = true;
                        }
                    }
                }
                if (!find)
                {
                    SessionProfile sp = new SessionProfile();
                    sp.Session = m_CurrentSession;
                    sp.Profile = _profile;
                    if (MetadataMgr.CurrentSession.SessionProfiles == null)
                    {
                        MetadataMgr.CurrentSession.SessionProfiles = new List<SessionProfile>();
                    }
                    MetadataMgr.CurrentSession.SessionProfiles.Add(sp);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The button takes half the panel width, starting 20 pixels left of the middle, and uses
        /// the shorter text when it is under 160 pixels wide, that is, when the panel is under 320.
        /// Example: a 459-pixel panel gives a 229-pixel button at x 209 with the longer text,
        /// 339-pixel boxes and 434-pixel panels.
        /// </summary>
        private void MetadataValuesPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                btnUseCurrentSession.Width = this.Width / 2;
                btnUseCurrentSession.Location = new Point(this.Width / 2 - 20, btnUseCurrentSession.Location.Y);
                if (btnUseCurrentSession.Width < 160)
                {
                    btnUseCurrentSession.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.USE_CURRENT_SESSION);
                }
                else
                {
                    btnUseCurrentSession.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.USE_CURRENT_SESSION_METADATA);
                }
                cbCurrentProfile.Width = this.Width - 120;
                txtSessionName.Width = this.Width - 120;
                panelProfile.Width = this.Width - 25;
                panelSession.Width = this.Width - 25;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Forwarded even while the display flags are set, because it does not check them.
        /// </summary>
        private void ufRow_ValueChanging(object sender, EventArgs e)
        {
            try
            {
                if (m_MetadataChanging != null)
                {
                    m_MetadataChanging(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reloads the global current session and its matching profile into the panel. The button
        /// then hides, because the IDs now match.
        /// </summary>
        private void btnUseCurrentSession_Click(object sender, EventArgs e)
        {
            try
            {
                SetSession(MetadataMgr.CurrentSession, true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region "Dispose"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the constructor's subscription. Without it, the static event would keep a
                // reference to the panel.
                MetadataMgr.ProfileListChanged -= new EventHandler(MetadataMgr_ProfileListChanged);

                // Only the lists are emptied here; the rows are child controls of the panels and
                // are disposed along with them by base.Dispose.
                if (m_ProfileUFRows != null)
                {
                    m_ProfileUFRows.Clear();
                    m_ProfileUFRows = null;
                }

                if (m_SessionUFRows != null)
                {
                    m_SessionUFRows.Clear();
                    m_SessionUFRows = null;
                }
            }
            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
            

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCurrentSession = new System.Windows.Forms.Label();
            this.btnSession = new LorviDor.IpdButton();
            this.lblSessionMetadata = new System.Windows.Forms.Label();
            this.panelSession = new System.Windows.Forms.Panel();
            this.txtSessionName = new System.Windows.Forms.TextBox();
            this.btnUseCurrentSession = new LorviDor.IpdButton();
            this.btnProfile = new LorviDor.IpdButton();
            this.panelProfile = new System.Windows.Forms.Panel();
            this.cbCurrentProfile = new System.Windows.Forms.ComboBox();
            this.lblCurrentProfile = new System.Windows.Forms.Label();
            this.lblProfileMetadata = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelSession.SuspendLayout();
            this.panelProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCurrentSession
            // 
            this.lblCurrentSession.AutoSize = true;
            this.lblCurrentSession.Location = new System.Drawing.Point(3, 12);
            this.lblCurrentSession.Name = "lblCurrentSession";
            this.lblCurrentSession.Size = new System.Drawing.Size(87, 13);
            this.lblCurrentSession.TabIndex = 0;
            this.lblCurrentSession.Text = "Current Session :";
            // 
            // btnSession
            // 
            this.btnSession.AutoCheck = false;
            this.btnSession.AutoPaintButton = true;
            this.btnSession.BackColor = System.Drawing.Color.Transparent;
            this.btnSession.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSession.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSession.Checked = false;
            this.btnSession.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledBtn;
            this.btnSession.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSession.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnSession.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSession.EnabledColorTo = System.Drawing.Color.White;
            this.btnSession.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSession.ForeColorButton = System.Drawing.Color.Black;
            this.btnSession.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnSession.IndexImageChecked = -1;
            this.btnSession.IndexImageDisable = -1;
            this.btnSession.IndexImageEnable = -1;
            this.btnSession.IndexImageMouseHover = -1;
            this.btnSession.LinkSurroundToAutoCheck = false;
            this.btnSession.Location = new System.Drawing.Point(0, 312);
            this.btnSession.MyImageList = null;
            this.btnSession.Name = "btnSession";
            this.btnSession.NextControlToFocus = null;
            this.btnSession.PreviousControlToFocus = null;
            this.btnSession.RadiusButton = 2F;
            this.btnSession.ResizeSurroundedButton = 4;
            this.btnSession.ShowFocus = true;
            this.btnSession.Size = new System.Drawing.Size(22, 20);
            this.btnSession.SpaceSeparator = false;
            this.btnSession.Surround = false;
            this.btnSession.SurroundAllow = false;
            this.btnSession.SurroundColor = System.Drawing.Color.Empty;
            this.btnSession.SurroundType = LorviDor.IpdButton.enumSurroundType.SqareSurround;
            this.btnSession.TabIndex = 12;
            this.btnSession.TabStop = false;
            this.btnSession.Text = "-";
            this.btnSession.TextAjust = LorviDor.IpdButton.enumTextAjust.RightUp;
            this.btnSession.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnSession.TextButton = "-";
            this.btnSession.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSession.Visible = false;
            this.btnSession.Click += new System.EventHandler(this.btnSession_Click);
            // 
            // lblSessionMetadata
            // 
            this.lblSessionMetadata.AutoSize = true;
            this.lblSessionMetadata.Location = new System.Drawing.Point(28, 319);
            this.lblSessionMetadata.Name = "lblSessionMetadata";
            this.lblSessionMetadata.Size = new System.Drawing.Size(92, 13);
            this.lblSessionMetadata.TabIndex = 13;
            this.lblSessionMetadata.Text = "Session Metadata";
            this.lblSessionMetadata.Visible = false;
            // 
            // panelSession
            // 
            this.panelSession.AutoSize = true;
            this.panelSession.Controls.Add(this.txtSessionName);
            this.panelSession.Controls.Add(this.lblCurrentSession);
            this.panelSession.Location = new System.Drawing.Point(0, 341);
            this.panelSession.Name = "panelSession";
            this.panelSession.Size = new System.Drawing.Size(445, 42);
            this.panelSession.TabIndex = 14;
            this.panelSession.Visible = false;
            // 
            // txtSessionName
            // 
            this.txtSessionName.Location = new System.Drawing.Point(95, 12);
            this.txtSessionName.Name = "txtSessionName";
            this.txtSessionName.ReadOnly = true;
            this.txtSessionName.Size = new System.Drawing.Size(346, 20);
            this.txtSessionName.TabIndex = 0;
            this.txtSessionName.TabStop = false;
            // 
            // btnUseCurrentSession
            // 
            this.btnUseCurrentSession.AutoCheck = false;
            this.btnUseCurrentSession.AutoPaintButton = true;
            this.btnUseCurrentSession.BackColor = System.Drawing.Color.Transparent;
            this.btnUseCurrentSession.ButtonColorFrom = System.Drawing.Color.White;
            this.btnUseCurrentSession.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnUseCurrentSession.Checked = false;
            this.btnUseCurrentSession.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledBtn;
            this.btnUseCurrentSession.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUseCurrentSession.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnUseCurrentSession.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnUseCurrentSession.EnabledColorTo = System.Drawing.Color.White;
            this.btnUseCurrentSession.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUseCurrentSession.ForeColorButton = System.Drawing.Color.Black;
            this.btnUseCurrentSession.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnUseCurrentSession.IndexImageChecked = -1;
            this.btnUseCurrentSession.IndexImageDisable = -1;
            this.btnUseCurrentSession.IndexImageEnable = -1;
            this.btnUseCurrentSession.IndexImageMouseHover = -1;
            this.btnUseCurrentSession.LinkSurroundToAutoCheck = false;
            this.btnUseCurrentSession.Location = new System.Drawing.Point(191, 309);
            this.btnUseCurrentSession.MyImageList = null;
            this.btnUseCurrentSession.Name = "btnUseCurrentSession";
            this.btnUseCurrentSession.NextControlToFocus = null;
            this.btnUseCurrentSession.PreviousControlToFocus = null;
            this.btnUseCurrentSession.RadiusButton = 2F;
            this.btnUseCurrentSession.ResizeSurroundedButton = 4;
            this.btnUseCurrentSession.ShowFocus = true;
            this.btnUseCurrentSession.Size = new System.Drawing.Size(225, 23);
            this.btnUseCurrentSession.SpaceSeparator = false;
            this.btnUseCurrentSession.Surround = false;
            this.btnUseCurrentSession.SurroundAllow = false;
            this.btnUseCurrentSession.SurroundColor = System.Drawing.Color.Empty;
            this.btnUseCurrentSession.SurroundType = LorviDor.IpdButton.enumSurroundType.SqareSurround;
            this.btnUseCurrentSession.TabIndex = 15;
            this.btnUseCurrentSession.TabStop = false;
            this.btnUseCurrentSession.Text = "Use current Session metadata";
            this.btnUseCurrentSession.TextAjust = LorviDor.IpdButton.enumTextAjust.RightUp;
            this.btnUseCurrentSession.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnUseCurrentSession.TextButton = "Use current Session metadata";
            this.btnUseCurrentSession.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnUseCurrentSession.Visible = false;
            this.btnUseCurrentSession.Click += new System.EventHandler(this.btnUseCurrentSession_Click);
            // 
            // btnProfile
            // 
            this.btnProfile.AutoCheck = false;
            this.btnProfile.AutoPaintButton = true;
            this.btnProfile.BackColor = System.Drawing.Color.Transparent;
            this.btnProfile.ButtonColorFrom = System.Drawing.Color.White;
            this.btnProfile.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnProfile.Checked = false;
            this.btnProfile.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledBtn;
            this.btnProfile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProfile.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnProfile.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnProfile.EnabledColorTo = System.Drawing.Color.White;
            this.btnProfile.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile.ForeColorButton = System.Drawing.Color.Black;
            this.btnProfile.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnProfile.IndexImageChecked = -1;
            this.btnProfile.IndexImageDisable = -1;
            this.btnProfile.IndexImageEnable = -1;
            this.btnProfile.IndexImageMouseHover = -1;
            this.btnProfile.LinkSurroundToAutoCheck = false;
            this.btnProfile.Location = new System.Drawing.Point(2, 4);
            this.btnProfile.MyImageList = null;
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.NextControlToFocus = null;
            this.btnProfile.PreviousControlToFocus = null;
            this.btnProfile.RadiusButton = 2F;
            this.btnProfile.ResizeSurroundedButton = 4;
            this.btnProfile.ShowFocus = true;
            this.btnProfile.Size = new System.Drawing.Size(20, 20);
            this.btnProfile.SpaceSeparator = false;
            this.btnProfile.Surround = false;
            this.btnProfile.SurroundAllow = false;
            this.btnProfile.SurroundColor = System.Drawing.Color.Empty;
            this.btnProfile.SurroundType = LorviDor.IpdButton.enumSurroundType.SqareSurround;
            this.btnProfile.TabIndex = 16;
            this.btnProfile.TabStop = false;
            this.btnProfile.Text = "+";
            this.btnProfile.TextAjust = LorviDor.IpdButton.enumTextAjust.RightUp;
            this.btnProfile.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnProfile.TextButton = "+";
            this.btnProfile.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnProfile.Visible = false;
            this.btnProfile.Click += new System.EventHandler(this.btnProfile_Click);
            // 
            // panelProfile
            // 
            this.panelProfile.AutoSize = true;
            this.panelProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelProfile.Controls.Add(this.cbCurrentProfile);
            this.panelProfile.Controls.Add(this.lblCurrentProfile);
            this.panelProfile.Location = new System.Drawing.Point(3, 9);
            this.panelProfile.Name = "panelProfile";
            this.panelProfile.Size = new System.Drawing.Size(444, 32);
            this.panelProfile.TabIndex = 18;
            // 
            // cbCurrentProfile
            // 
            this.cbCurrentProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentProfile.FormattingEnabled = true;
            this.cbCurrentProfile.Location = new System.Drawing.Point(95, 8);
            this.cbCurrentProfile.Name = "cbCurrentProfile";
            this.cbCurrentProfile.Size = new System.Drawing.Size(346, 21);
            this.cbCurrentProfile.TabIndex = 1;
            this.cbCurrentProfile.SelectedIndexChanged += new System.EventHandler(this.cbCurrentProfile_SelectedIndexChanged);
            // 
            // lblCurrentProfile
            // 
            this.lblCurrentProfile.AutoSize = true;
            this.lblCurrentProfile.Location = new System.Drawing.Point(3, 12);
            this.lblCurrentProfile.Name = "lblCurrentProfile";
            this.lblCurrentProfile.Size = new System.Drawing.Size(79, 13);
            this.lblCurrentProfile.TabIndex = 0;
            this.lblCurrentProfile.Text = "Current Profile :";
            // 
            // lblProfileMetadata
            // 
            this.lblProfileMetadata.AutoSize = true;
            this.lblProfileMetadata.Location = new System.Drawing.Point(28, 9);
            this.lblProfileMetadata.Name = "lblProfileMetadata";
            this.lblProfileMetadata.Size = new System.Drawing.Size(84, 13);
            this.lblProfileMetadata.TabIndex = 17;
            this.lblProfileMetadata.Text = "Profile Metadata";
            this.lblProfileMetadata.Visible = false;
            // 
            // MetadataValuesPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.btnProfile);
            this.Controls.Add(this.panelProfile);
            this.Controls.Add(this.lblProfileMetadata);
            this.Controls.Add(this.btnUseCurrentSession);
            this.Controls.Add(this.btnSession);
            this.Controls.Add(this.lblSessionMetadata);
            this.Controls.Add(this.panelSession);
            this.Name = "MetadataValuesPanel";
            this.Size = new System.Drawing.Size(459, 498);
            this.VisibleChanged += new System.EventHandler(this.MetadataValuesPanel_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.MetadataValuesPanel_SizeChanged);
            this.panelSession.ResumeLayout(false);
            this.panelSession.PerformLayout();
            this.panelProfile.ResumeLayout(false);
            this.panelProfile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblCurrentSession;
        private LorviDor.IpdButton btnSession;
        private System.Windows.Forms.Label lblSessionMetadata;
        private System.Windows.Forms.Panel panelSession;
        private LorviDor.IpdButton btnProfile;
        private System.Windows.Forms.Panel panelProfile;
        private System.Windows.Forms.Label lblCurrentProfile;
        private System.Windows.Forms.Label lblProfileMetadata;
        /// <summary>
        /// These three controls are public, unlike the other designer fields, so code outside the
        /// panel can reach them directly.
        /// </summary>
        public LorviDor.IpdButton btnUseCurrentSession;
        public System.Windows.Forms.ComboBox cbCurrentProfile;
        public System.Windows.Forms.TextBox txtSessionName;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
    }
}
