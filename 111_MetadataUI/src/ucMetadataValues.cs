/*
 * A WinForms user control that shows a profile picker above a table of value rows and keeps both
 * in step with a MetadataController it creates itself. Events from the ListUFAbstractRow rows are
 * forwarded to the controller. The controller's ProfileChanged event refills the rows, re-selects
 * the matching profile in the combo box and re-lays out the table. Picking a profile in the combo
 * box asks the controller to load it, and a counter separates selections made by code from those
 * made by the user. A static notification event, subscribed on Load and dropped on Dispose,
 * refreshes row combos on the form thread.
 */
using RenlaNix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using MetadataII;

namespace MetadataUI
{
    using MetadataManager = MetadataII.MetadataManager; // the class, not the older namespace MetadataManager (110)
    /// <summary>
    /// Besides its own ValueChanging, ValueChanged and ValueValidated events, the control exposes
    /// its controller, so outside code can listen at either level.
    /// </summary>
    public class ucMetadataValues : System.Windows.Forms.UserControl, IMetadataControllerProvider
    {
        
        #region events 
        /// <summary>
        /// Handlers receive the control itself as sender and no event arguments.
        /// </summary>
        public delegate void UFEventHandler(ucMetadataValues _Sender);

        private event UFEventHandler privateValueChanging;
        /// <summary>
        /// The public event only adds and removes handlers on the private backing event, so only
        /// this class can raise it.
        /// </summary>
        public event UFEventHandler ValueChanging
        {
            add
            {
                privateValueChanging += value;
            }
            remove
            {
                privateValueChanging -= value;
            }
        }
        /// <summary>
        /// Raises the control's own ValueChanging first, then the controller's values-changing
        /// path. Both calls share one try block, so a subscriber that throws stops the controller
        /// call and the exception is only logged.
        /// </summary>
        protected void PerformValueChanging()
        {
            try
            {
                if (this.privateValueChanging != null)
                    this.privateValueChanging(this);

                if (m_MyController != null)
                {
                    m_MyController.PerformValuesChanging();
                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        private event UFEventHandler privateValueChanged;
        public event UFEventHandler ValueChanged
        {
            add
            {
                privateValueChanged += value;
            }
            remove
            {
                privateValueChanged -= value;
            }
        }
        /// <summary>
        /// Same order as PerformValueChanging: local subscribers first, then the controller. An
        /// exception in a subscriber skips the controller notification and is logged.
        /// </summary>
        protected void PerformValueChanged()
        {
            try
            {
                if (this.privateValueChanged != null)
                    this.privateValueChanged(this);

                if (m_MyController != null)
                {
                    m_MyController.PerformValuesChanged();
                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        private event UFEventHandler privateValueValidated;
        public event UFEventHandler ValueValidated
        {
            add
            {
                privateValueValidated += value;
            }
            remove
            {
                privateValueValidated -= value;
            }
        }
        /// <summary>
        /// Unlike the two methods above, this raises only local subscribers. The controller learns
        /// of validation through m_ListUFAbstractRow_ValueValidated instead.
        /// </summary>
        protected void PerformValueValidated()
        {
            try
            {
                if (this.privateValueValidated != null)
                    this.privateValueValidated(this);
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        #endregion

        #region Propriétés

        public MetadataController Controller
        {
            get
            {
                return m_MyController;
            }
        }

        /// <summary>
        /// Read by cbProfile_SelectedIndexChanged: while it is UNDEFINED, choosing a profile in the
        /// combo box never loads anything into the controller.
        /// </summary>
        public CIPRemoteConstants.ProfileType CurrentType
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// Shows or hides the whole panel holding the label and combo box. SetColumnCount also
        /// overwrites this whenever the column count is set.
        /// </summary>
        public bool CBProfileVisible
        {
            get
            {
                return pnlProfile.Visible;
            }
            set
            {
                pnlProfile.Visible = value;
            }
        }

        public bool CBProfileEnable
        {
            get
            {
                return cbProfile.Enabled;
            }
            set
            {
                cbProfile.Enabled = value;
            }
        }

        /// <summary>
        /// Setting this goes through SetColumnCount, which rebuilds the table only when the count
        /// actually changes.
        /// </summary>
        public int NbColumn
        {
            get
            {
                return tableLayoutPanel1.ColumnCount;
            }
            set
            {
                this.SetColumnCount(value);
            }
        }

        /// <summary>
        /// Read only by DisplayUF, so a change takes effect the next time the rows are displayed.
        /// </summary>
        public bool IsMultiEdit
        {
            get { return m_IsMultiEdit; }
            set { m_IsMultiEdit = value; }
        }
        #endregion

        #region Variables Françaises

        /// <summary>
        /// Held by m_MyController_ProfileChanged while it rebuilds the rows and combo selection.
        /// </summary>
        private Object m_LockObject = new object();
        private int m_CurrentProfile = -1;
        private bool m_IsMultiEdit;
        private MetadataController m_MyController;
        private ListUFAbstractRow m_ListUFAbstractRow;
        /// <summary>
        /// A counter rather than a flag, so nested code paths can each add and remove their own
        /// hold. While it is above zero, cbProfile_SelectedIndexChanged does not report the
        /// selection as a user operation.
        /// </summary>
        private int m_WhoDoesNtWantToRaiseProfileChandedFromUserOperation;
        /// <summary>
        /// Category passed with every log entry and exception this control writes.
        /// </summary>
        private int m_LogType = 101;
        private CIPRemoteConstants.ProfileType m_Type = CIPRemoteConstants.ProfileType.UNDEFINED;

        #endregion

        #region Constructeur

        /// <summary>
        /// In design mode nothing is created after InitializeComponent, so the controller and row
        /// list stay null. The Perform methods check the controller for null before using it.
        /// </summary>
        public ucMetadataValues()
        {
            try
            {
                InitializeComponent();

                if (!CUtilities.IsDesignMode())
                {
                    m_MyController = new MetadataController();
                    // ProfileChanged drives the full rebuild of rows and combo selection;
                    // ValuesChanged only redisplays the existing rows.
                    m_MyController.ProfileChanged += new MetadataController.ProfileChangedEventHandler(m_MyController_ProfileChanged);
                    m_MyController.ValuesChanged += new MetadataController.ValuesChangedEventHandler(m_MyController_ValuesChanged);

                    m_ListUFAbstractRow = new ListUFAbstractRow();
                    // Each row-list event is forwarded to the matching Perform method on the
                    // controller.
                    m_ListUFAbstractRow.ValueChanged += new ListUFAbstractRow.UFListEventHandler(m_ListUFAbstractRow_ValueChanged);
                    m_ListUFAbstractRow.ValueChanging += new ListUFAbstractRow.UFListEventHandler(m_ListUFAbstractRow_ValueChanging);
                    m_ListUFAbstractRow.ValueValidated += new ListUFAbstractRow.UFListEventHandler(m_ListUFAbstractRow_ValueValidated);
                    m_ListUFAbstractRow.ValuesChangedFromUserOperation += new ListUFAbstractRow.UFListEventHandler(m_ListUFAbstractRow_ValuesChangedFromUserOperation);

                    // The same permission check runs again in the Load handler, so the combo box
                    // state is set both at construction and at load.
                    if (!UserManager.CUserManager.UserManager.CanIChangeProfile())
                    {
                        this.cbProfile.Enabled = false;
                    }
                    else
                    {
                        this.cbProfile.Enabled = true;
                    }
                    this.ChangeColors();
                    this.ChangeLanguage();
                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        #endregion

        #region Fonctions Françaises

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                // Takes the label text from the resource key and appends " :", replacing the
                // designer's default text.
                lblProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_CURRENT_PROFILE") + " :";
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        #endregion

        #region Gestion des events

        /// <summary>
        /// These four handlers forward row-list events one-to-one to the controller and do not
        /// raise this control's own events.
        /// </summary>
        void m_ListUFAbstractRow_ValueValidated()
        {
            try
            {
                m_MyController.PerformValuesValidated();
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        void m_ListUFAbstractRow_ValueChanging()
        {
            try
            {
                m_MyController.PerformValuesChanging();
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        void m_ListUFAbstractRow_ValueChanged()
        {
            try
            {
                m_MyController.PerformValuesChanged();
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        void m_ListUFAbstractRow_ValuesChangedFromUserOperation()
        {
            try
            {
                m_MyController.PerformValuesUserOperationChanged();
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        /// <summary>
        /// Runs on the thread that owns StaticMatrixFunction.FormMatrix. When called from another
        /// thread, it re-posts itself there with BeginInvoke and returns at once, and the posted
        /// call takes the else branch.
        /// </summary>
        void m_MyController_ProfileChanged(MetadataController _Sender)
        {
            try
            {
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    StaticMatrixFunction.FormMatrix.BeginInvoke(new MetadataController.ProfileChangedEventHandler(m_MyController_ProfileChanged), _Sender);
                }
                else
                {
                    lock (m_LockObject)
                    {
                        // Raising the counter keeps the SelectedItem changes below from being
                        // reported to the controller as user profile changes. The finally block
                        // lowers it again even if the rebuild fails.
                        this.m_WhoDoesNtWantToRaiseProfileChandedFromUserOperation++;
                        try
                        {
                            // The rows are cleared before anything else, so a profile with no
                            // ListUFs leaves the table empty.
                            m_ListUFAbstractRow.Clear();
                            if (_Sender.CurrentProfile != null)
                            {
                                this.profilToolType.SetToolTip(this.cbProfile, _Sender.CurrentProfile.Description.Value);
                            }
                            if (_Sender.ListUFs != null)
                            {

                                m_ListUFAbstractRow.Fill(_Sender.ListUFs);


                                // Sélection du bon profil
                                bool __found = false;
                                // Selects the combo entry whose profile ID equals the controller's
                                // current profile. If there is none, the loop at 344 appends a new
                                // entry for that profile and searches again, so the combo always
                                // gains a selectable match.
                                foreach (CBProfile _cbp in cbProfile.Items)
                                {
                                    if (_cbp.Profile.ID.Value == _Sender.CurrentProfile.ID.Value)
                                    {
                                        cbProfile.SelectedItem = _cbp;
                                        __found = true;
                                        break;
                                    }
                                }

                                if (!__found)
                                {
                                    cbProfile.Items.Add(new CBProfile(_Sender.CurrentProfile));
                                    foreach (CBProfile _cbp in cbProfile.Items)
                                    {
                                        if (_cbp.Profile.ID.Value == _Sender.CurrentProfile.ID.Value)
                                        {
                                            cbProfile.SelectedItem = _cbp;
                                            __found = true;
                                            break;
                                        }
                                    }

                                }
                                // The rows are laid out only when the controller supplied a
                                // ListUFs list.
                                DisplayUF();
                            }
                            else
                            {
                                // With no row list, a missing profile or one with a null ID
                                // selects the first combo entry whose ID is null. If there is
                                // none, one is appended, built from the current profile or from a
                                // new Profile.
                                if (_Sender.CurrentProfile == null || _Sender.CurrentProfile.ID.IsNull)
                                {
                                    bool __found = false;
                                    foreach (CBProfile _cbp in cbProfile.Items)
                                    {
                                        if (_cbp.Profile.ID.IsNull)
                                        {
                                            cbProfile.SelectedItem = _cbp;
                                            __found = true;
                                            break;
                                        }
                                    }
                                    if (!__found)
                                    {
                                        cbProfile.Items.Add(new CBProfile(_Sender.CurrentProfile ?? new IpdDataObject.Profile()));
                                        foreach (CBProfile _cbp in cbProfile.Items)
                                        {
                                            if (_cbp.Profile.ID.IsNull)
                                            {
                                                cbProfile.SelectedItem = _cbp;
                                                __found = true;
                                                break;
                                            }
                                        }

                                    }
                                }
                            }


                            // Rows are 45 pixels high. For example, 4 controls in the table give
                            // RowCount 5 and a height of 225. Undocking before resizing lets the
                            // Height assignment take effect, and docking to Fill again afterwards
                            // restores normal layout.
                            try
                            {
                                this.SuspendLayout();
                                this.tableLayoutPanel1.Dock = DockStyle.None;
                                this.tableLayoutPanel1.RowCount = this.tableLayoutPanel1.Controls.Count + 1;
                                this.tableLayoutPanel1.Height = this.tableLayoutPanel1.RowCount * 45;
                                this.tableLayoutPanel1.Dock = DockStyle.Fill;
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                            finally
                            {
                                this.ResumeLayout();
                            }



                        }
                        catch (Exception __exception)
                        {
                            Log.CLog.Log.AddException(m_LogType, __exception);
                        }
                        finally
                        {
                            this.m_WhoDoesNtWantToRaiseProfileChandedFromUserOperation--;
                        }
                    }
                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        /// <summary>
        /// Fires for user and code selections alike. A null wrapped profile resets the controller.
        /// Otherwise the profile is loaded only when CurrentType is defined and its ID differs from
        /// the controller's current profile, so re-selecting the same profile does not reload it.
        /// </summary>
        private void cbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            IpdDataObject.Profile __profile = null;
            try
            {
                if (cbProfile.SelectedItem != null && cbProfile.SelectedItem is CBProfile)
                {
                    __profile = ((CBProfile)cbProfile.SelectedItem).Profile;
                    if (__profile == null)
                    {
                        m_MyController.ResetProfile();
                    }
                    else
                    {
                        if (m_Type != CIPRemoteConstants.ProfileType.UNDEFINED)
                        {
                            if ((m_MyController.CurrentProfile == null)
                                || (m_MyController.CurrentProfile != null && m_MyController.CurrentProfile.ID.Value != __profile.ID.Value))
                            {
                                // A refused load is only logged, and the combo box keeps the
                                // selection it was refused for.
                                if (!m_MyController.LoadProfile(__profile.ID.Value, m_Type))
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "cbProfile_SelectedIndexChanged> Chargement du profile refusé.");
                                }
                            }
                        }
                    }
                    // Raises only this control's ValueChanged subscribers directly, without the
                    // controller call that PerformValueChanged would add.
                    if (this.privateValueChanged != null)
                        this.privateValueChanged(this);
                    // The user-operation notice goes out only when no code path currently holds
                    // the counter, that is, when the selection did not come from
                    // RefreshProfileList or m_MyController_ProfileChanged.
                    if (this.m_WhoDoesNtWantToRaiseProfileChandedFromUserOperation == 0)
                    {
                        m_MyController.PerformProfileChangedFromUserOperation();
                    }

                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        private void MetadataValuesPanel_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer sets two columns, so the profile list is loaded on Load only if
                // NbColumn was set to 1 beforehand. In multi-column mode the combo box is hidden
                // anyway.
                if (this.tableLayoutPanel1.ColumnCount == 1)
                {
                    this.RefreshProfileList();

                }
                if (!UserManager.CUserManager.UserManager.CanIChangeProfile())
                {
                    this.cbProfile.Enabled = false;
                }
                else
                {
                    this.cbProfile.Enabled = true;
                }

                // Subscribes to a static event. Destroy removes the handler on Dispose; without
                // that, the static event would keep this control referenced and keep calling it.
                CAVSP.IpClientMetadataNotify.Event_DataReceived += new System.EventHandler(Event_IpClientMetadataNotify);
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        /// <summary>
        /// Only asks the existing rows to redisplay their values; the table layout is left as it
        /// is.
        /// </summary>
        public void m_MyController_ValuesChanged(MetadataController _Sender)
        {
            try
            {
                m_ListUFAbstractRow.DisplayValue();
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }
        
        #endregion

        #region Gestion d'events

        /// <summary>
        /// The EventArgs is cast to CEventData through object, and any other type throws and is
        /// logged. Only command code 4 is handled: it reads two integers from element 1 of
        /// objParameters, itself an object array, and posts RefreshCombo with them to the form
        /// thread.
        /// </summary>
        internal virtual void Event_IpClientMetadataNotify(object sender, EventArgs e)
        {
            CEventData __cedata = null;
            try
            {
                __cedata = (CEventData)(object)e;
                byte __Commande = (byte)System.Convert.ToByte(__cedata.intCommande);
                switch (__Commande)
                {
                    case 4:
                        {
                            StaticMatrixFunction.FormMatrix.BeginInvoke(new DelegateDoWithIntInt(m_ListUFAbstractRow.RefreshCombo),
                                System.Convert.ToInt32(((object[])((object[])__cedata.objParameters)[1])[0]),
                                System.Convert.ToInt32(((object[])((object[])__cedata.objParameters)[1])[1]));
                        }
                        break;
                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }
        #endregion

        #region Fonctions Publiques

        /// <summary>
        /// Rebuilds the combo box while holding the counter, so the programmatic selection is not
        /// reported as a user choice.
        /// </summary>
        public void RefreshProfileList()
        {

            List<IpdDataObject.Profile> __profileCxn = null;
            try
            {
                this.m_WhoDoesNtWantToRaiseProfileChandedFromUserOperation++;
                cbProfile.Items.Clear();

                __profileCxn = MetadataManager.GetProfiles();
                if (__profileCxn != null && __profileCxn.Count > 0)
                {
                    // A non-empty list always starts with an entry wrapping a new Profile, then
                    // one entry per profile in the order GetProfiles returns. An empty or null
                    // result leaves the combo box empty.
                    cbProfile.Items.Add(new CBProfile(new IpdDataObject.Profile()));
                    for (int i = 0, j = __profileCxn.Count; i < j; i++)
                    {
                        cbProfile.Items.Add(new CBProfile(__profileCxn[i]));
                    }
                }
                // Only a current profile with an ID above zero is re-selected. The loop has no
                // break, so if two entries share that ID, the last one is selected.
                if (m_MyController.CurrentProfile != null &&
                    m_MyController.CurrentProfile.ID.Value > 0)
                {
                    foreach (CBProfile _item in cbProfile.Items)
                    {
                        if (_item.Profile.ID.Value == m_MyController.CurrentProfile.ID.Value)
                            cbProfile.SelectedItem = _item;
                    }

                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
            finally
            {
                this.m_WhoDoesNtWantToRaiseProfileChandedFromUserOperation--;
            }
        }

        #endregion

        #region Fonctions Privées

        /// <summary>
        /// Row count is elements / columns + 1 in integer division. For example, 5 rows in 2
        /// columns give 3 table rows, and 4 rows in 2 columns also give 3. The controls are added
        /// after the mode flags are set, so IsMultiEdit and the column count must be set before
        /// this call.
        /// </summary>
        protected void DisplayUF()
        {
            int __nbElement = 0;
            int __nbLigne = 0;
            try
            {

                m_ListUFAbstractRow.SetModeIPLogger(this.tableLayoutPanel1.ColumnCount > 1);
                m_ListUFAbstractRow.SetMultiEditMode(m_IsMultiEdit);

                __nbElement = m_ListUFAbstractRow.Count;
                __nbLigne = (__nbElement / this.tableLayoutPanel1.ColumnCount) + 1;

                tableLayoutPanel1.RowCount = __nbLigne;
                if (this.tableLayoutPanel1.ColumnCount > 1)
                {
                    // In multi-column mode each row control is fixed at 45 pixels, the same height
                    // m_MyController_ProfileChanged uses per table row.
                    m_ListUFAbstractRow.GetArray().ToList<Control>().ForEach(c => { c.Height = 45; });
                }

                tableLayoutPanel1.Controls.AddRange(m_ListUFAbstractRow.GetArray());
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }

        /// <summary>
        /// A different column count clears the table and re-adds the rows under the new count. The
        /// visibility part runs on every call: more than one column hides the label, the combo box
        /// and their panel, and one column shows them.
        /// </summary>
        protected void SetColumnCount(int _Value)
        {
            try
            {
                if (_Value != tableLayoutPanel1.ColumnCount)
                {
                    tableLayoutPanel1.Controls.Clear();

                    tableLayoutPanel1.ColumnCount = _Value;

                    DisplayUF();
                }
                if (_Value > 1)
                {
                    lblProfile.Visible = false;
                    cbProfile.Visible = false;
                    pnlProfile.Visible = false;
                }
                else
                {
                    lblProfile.Visible = true;
                    cbProfile.Visible = true;
                    pnlProfile.Visible = true;
                }
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }
        
        /// <summary>
        /// Called from Dispose to remove the static notification handler added in
        /// MetadataValuesPanel_Load.
        /// </summary>
        private void Destroy()
        {
            try
            {
                CAVSP.IpClientMetadataNotify.Event_DataReceived -= new System.EventHandler(Event_IpClientMetadataNotify);
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(m_LogType, __exception);
            }
        }


        #endregion

        /// <summary>
        /// Returns the same controller as the Controller property, typed as the IMetadataController
        /// interface.
        /// </summary>
        public IpdDataObject.IMetadataController MetadataController
        {
            get { return m_MyController; }
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Destroy runs whether disposing is true or false, so the static handler is removed on
        /// either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Destroy();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the table to two 50% columns with auto-sized rows, docked under the 38-pixel
        /// profile panel. Only the combo box's SelectedIndexChanged and the control's Load are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.pnlProfile = new System.Windows.Forms.Panel();
            this.lblProfile = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.profilToolType = new System.Windows.Forms.ToolTip();
            this.pnlProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbProfile
            // 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Location = new System.Drawing.Point(98, 7);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(231, 21);
            this.cbProfile.TabIndex = 0;
            this.cbProfile.SelectedIndexChanged += new System.EventHandler(this.cbProfile_SelectedIndexChanged);
            // 
            // pnlProfile
            // 
            this.pnlProfile.Controls.Add(this.lblProfile);
            this.pnlProfile.Controls.Add(this.cbProfile);
            this.pnlProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProfile.Location = new System.Drawing.Point(0, 0);
            this.pnlProfile.Name = "pnlProfile";
            this.pnlProfile.Size = new System.Drawing.Size(501, 38);
            this.pnlProfile.TabIndex = 1;
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(13, 10);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(79, 13);
            this.lblProfile.TabIndex = 2;
            this.lblProfile.Text = "Current Profile :";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 38);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(501, 382);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // ucMetadataValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlProfile);
            this.Name = "ucMetadataValues";
            this.Size = new System.Drawing.Size(501, 420);
            this.Load += new System.EventHandler(this.MetadataValuesPanel_Load);
            this.pnlProfile.ResumeLayout(false);
            this.pnlProfile.PerformLayout();
            this.ResumeLayout(false);

        }

        #region DelegateDoWithIntInt

        /// <summary>
        /// Delégat d'appel de fonction
        /// </summary>
        public delegate void DelegateDoWithIntInt(int _Int1, int _int2);

        #endregion

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.Panel pnlProfile;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ToolTip profilToolType;
    }
    /// <summary>
    /// Exposes a profile's Name and ID as plain values by reading and writing their Value
    /// properties.
    /// </summary>
    class ProfileWrapper
    {
        private IpdDataObject.Profile m_Profile;
        public string Name { get { return m_Profile.Name.Value; } set { m_Profile.Name.Value = value; } }
        public Int32 ID { get { return m_Profile.ID.Value; } set { m_Profile.ID.Value = value; } }
        private int m_LogType = 101;
        /// <summary>
        /// The wrapped profile is stored as given. A null profile is accepted here, and the Name
        /// and ID accessors are where it would fail.
        /// </summary>
        public  ProfileWrapper(IpdDataObject.Profile _profile)
        {
            try
            {
                m_Profile = _profile;
            }
            catch (Exception __exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, __exception);
            }
        }
    }
    
}
