/*
 * Hosts the transfer-monitoring grid for XFileManager jobs, with a per-user clip quota panel above
 * it and a button bar below. The host drives it through the IChildForm calls. The constructor
 * builds the grid; WakeUp opens the remote database, configures the grid, decides which panels
 * show, subscribes to three static AVSP notify events and applies the filter; Sleep removes those
 * subscriptions and destroys the database object. The "My/All transfers" combo and the Current
 * toggle feed SetGridParam, which turns them into a where-table for the grid, and GetLayout and
 * InitLayout save and restore those two choices as layout tags. AVSP notifications about the
 * current user's jobs, clips or profile, and the Refresh button, recompute the clip count bar and
 * the duration boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Log.CLog;
using static JallaDex.JallaDex;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;

using IpdDataGridControl;
using CAVSP;
using LorviDor;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using Timeline = IpdDataObject.Timeline;

namespace XFileManager
{
    /// <summary>
    /// Class use to display and manage XFileManager's job (copy, delete)
    /// </summary>
    public partial class frmTransferMonitoring : UserControl, IpdInterfaces.IChildForm
    {
        /// <summary>
        /// In order to simplify our event handling strategy, we declare every method call delegate.
        /// Thus, we don't pass a delegate to BeginInvoke every time this class is instanciated.
        /// </summary>
        private delegate void delegateRefresh();

        /// <summary>
        /// In order to simplify our event handling strategy, we declare every method call delegate.
        /// Thus, we don't pass a delegate to BeginInvoke every time this class is instanciated.
        /// </summary>
        private delegate void delegateUpdateClipsCreated();

        /// <summary>
        /// In order to simplify our event handling strategy, we declare every method call delegate.
        /// Thus, we don't pass a delegate to BeginInvoke every time this class is instanciated.
        /// </summary>
        private delegate void delegateUpdateProgressBar();

        #region Private members

        /// <summary>
        /// Log Type
        /// </summary>
        private int m_LogType = 35;

        /// <summary>
        /// Client commands of the first notification generation that the current AVSP families
        /// (IpClientAssetItemNotify, IpClientUserNotify) no longer carry; their values lie outside
        /// the seven-bit command range that those families use.
        /// </summary>
        private enum enumAVSPCmdClt
        {
            /// <summary>
            /// These three values are cast to int and compared against CEventData.intCommande in
            /// the clip and user notify handlers below.
            /// </summary>
            IPCMDCLT_ASSET_VIEW_SHARE_USER = 0x80,
            IPCMDCLT_USER_CHANGE = 0x81,
            IPCMDCLT_USER_PROFIL_SAVE = 0x82
        }

        #region DataSource

        /// <summary>
        /// Foreing key key value object
        /// </summary>
        private class ForeingKeyObject<T>
        {
            /// <summary>
            /// Value of object
            /// </summary>
            private T m_Value;
            /// <summary>
            /// Member of ForeingKeyObject
            /// </summary>
            private string m_Text;

            public string Text
            {
                get { return m_Text; }
                set { m_Text = value; }
            }

            public T Value
            {
                get { return m_Value; }
                set { m_Value = value; }
            }

            /// <summary>
            /// Returns the instance itself, so a data-binding member path of "Self" resolves to the
            /// whole object rather than to one of its fields.
            /// </summary>
            public ForeingKeyObject<T> Self
            {
                get { return this; }
            }

            /// <summary>
            /// Returning Text means a list control with no DisplayMember shows the label rather
            /// than the type name.
            /// </summary>
            public override string ToString()
            {
                return m_Text;
            }

            /// <summary>
            /// Log Type
            /// </summary>
            private int m_LogType = 35;
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="_value"></param>
            /// <param name="_text"></param>
            public ForeingKeyObject(T _value, string _text)
            {
                try
                {
                    m_Value = _value;
                    m_Text = _text;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #endregion

        #region Modification

        /// <summary>
        /// Member of    frmTransferMonitoring
        /// </summary> 
        private enum DisplayTypeEnum
        {
            /// <summary>
            /// MyTransfers is also the fallback that the DisplayType getter returns when the combo
            /// is hidden or holds no enum value, so it is the filter the grid uses for users who
            /// cannot see the combo.
            /// </summary>
            MyTransfers,
            AllTransfers
        };

        #endregion

        /// <summary>
        /// flag to know if the tool bar is activated or not.
        /// </summary>
        private bool m_IsActivated = false;

        /// <summary>
        /// Remote database
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;

        /// <summary>
        /// AVSP
        /// </summary>
        private CAVSP.CAVSP m_AVSP;

        /// <summary>
        /// Version of app
        /// </summary>
        private IpdDataObject.Version m_Version;

        /// <summary>
        /// Grid displaying the transfers
        /// </summary>
        private IpdDataGridControl.IpdGridView ipdGridView1;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmTransferMonitoring()
        {
            try
            {
                InitializeComponent();

                // In the designer the grid stays null. Members that null-check it then do nothing,
                // while GetLayout, InitLayout, WakeUp and SetGridParam use it directly and end in
                // their catch blocks.
                if (!CUtilities.IsDesignMode())
                {
                    this.ipdGridView1 = new IpdDataGridControl.IpdGridView();
                    panel11.Controls.Add(this.ipdGridView1);

                    // Runs after the grid exists, so the grid receives its colours in the same
                    // pass.
                    this.ChangeColors();

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion

        #region Property

        #region Private DataSource Property

        private DisplayTypeEnum DisplayType
        {
            get
            {
                DisplayTypeEnum displayTypeEnum = DisplayTypeEnum.MyTransfers;
                try
                {
                    if (this.ipdComboBox1.Visible)
                    {
                        // SelectedValue yields the enum because ChangeLanguage binds the combo
                        // with ValueMember "Key" over KeyValuePair items; before that binding it
                        // is null and the default stays.
                        object objectType = this.ipdComboBox1.SelectedValue;
                        if (objectType != null && objectType is DisplayTypeEnum)
                        {
                            displayTypeEnum = (DisplayTypeEnum)objectType;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                return displayTypeEnum;


            }
            set
            {
                try
                {
                    // Setting the value while the combo is hidden does nothing, so InitLayout
                    // cannot restore a saved AllTransfers choice for a user who cannot see the
                    // combo.
                    if (this.ipdComboBox1.Visible)
                    {
                        // Assigning SelectedValue can raise SelectedValueChanged, which re-runs
                        // SetGridParam unless InitLayout has unhooked that handler.
                        this.ipdComboBox1.SelectedValue = value;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Indicates if form is activated
        /// </summary>
        public bool IsActivated
        {
            get { return m_IsActivated; }
        }

        /// <summary>
        /// Get Player Control
        /// </summary>
        public PlayerControler.CPlayerControler PlayerControler
        {
            get
            {
                PlayerControler.CPlayerControler newPlayerControler = null;
                // Stays null when the grid was never created, that is, in design mode.
                if (this.ipdGridView1 != null)
                {
                    newPlayerControler = this.ipdGridView1.PlayerControler;
                }
                return newPlayerControler;
            }
        }

        #endregion

        #region CAVSP

        /// <summary>
        /// Initialize de avsp connection
        /// </summary>
        private void setAVSPConnection()
        {
            try
            {
                this.m_Version = new IpdDataObject.Version((byte)1, (byte)1, (byte)1);
                this.m_AVSP = new CAVSP.CAVSP(this.m_Version, false,
                    (byte)3, // same socket types as CXFileManager
                    new int[] { 4,  // listen item
                                3}); // listen item
                // The name reads computer name, two backslash characters (the literal is escaped
                // once), product name, then the static socket in parentheses.
                this.m_AVSP.ApplicationName = SystemInformation.ComputerName + "\\\\" + Application.ProductName + " (" + this.m_AVSP.MyCurrentSocketStatic.ToString() + ")";
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Create Events for AVSP
        /// </summary>
        private void setAVSPEvents()
        {
            try
            {
                // These are static events, so the handlers keep this control referenced until
                // Sleep removes them. Calling this twice without a Sleep in between registers each
                // handler twice.
                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientClipNotify);
                CAVSP.IpClientUserNotify.Event_DataReceived += new EventHandler(Event_IpClientUserNotify);
                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived += new EventHandler(Event_IpClientTargetHistoryJobNotify);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Treat Notify on TargetHistoryJob
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_IpClientTargetHistoryJobNotify(object sender, EventArgs e)
        {
            RenlaNix.CEventData eventData = null;
            List<IpdDataObject.TargetHistoryJob> selectList = null;
            object data = -1;

            bool hasTransfer = false;

            try
            {
                eventData = (RenlaNix.CEventData)e;

                // Convert.ToByte throws OverflowException for command values outside 0 to 255;
                // that ends in the catch, so such commands are ignored.
                switch (Convert.ToByte(eventData.intCommande))
                {
                    case IpClientTargetHistoryJobNotify.CMD_TARGETHISTORYJOB_CREATED_V1:
                    case IpClientTargetHistoryJobNotify.CMD_TARGETHISTORYJOB_UPDATED_V1:
                    case IpClientTargetHistoryJobNotify.CMD_TARGETHISTORYJOBS_CREATED_V1:
                    case IpClientTargetHistoryJobNotify.CMD_TARGETHISTORYJOBS_UPDATED_V1:


                        // objParameters is an object[] whose element 1 is the payload array. Its
                        // first item is either a single TargetHistoryJob or a list of them, and
                        // both shapes are normalised to a list below.
                        data = ((object[])((object[])eventData.objParameters)[1])[0];
                        if (data is List<IpdDataObject.TargetHistoryJob>)
                        {
                            selectList = (List<IpdDataObject.TargetHistoryJob>)data;
                        }

                        else
                        {
                            selectList = new List<IpdDataObject.TargetHistoryJob>();
                            selectList.Add((IpdDataObject.TargetHistoryJob)data);
                        }

                        foreach (TargetHistoryJob job in selectList)
                        {
                            // A single job of the current user is enough to trigger a refresh, so
                            // the scan stops at the first match.
                            if (job.UserID.Value == UserManager.CUserManager.UserManager.UserID)
                            {
                                hasTransfer = true;
                                break;
                            }
                        }

                        // Without the quota panel there is nothing to recompute, so these
                        // notifications are dropped.
                        if (pnlClipLimit.Visible)
                        {
                            if (hasTransfer)
                            {
                                doDelegateRefresh();
                            }
                        }

                        break;

                }

            }

            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Treat Notify on clips
        /// </summary>
        private void Event_IpClientClipNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                int userID;

                switch (eventData.intCommande)
                {
                    case IpClientAssetItemNotify.CMD_ASSETITEM_CREATED_V1:
                        // For a created asset the owner's user ID sits at index 3 of the payload
                        // array; for a share notification it sits at index 2.
                        userID = (int)((Object[])((Object[])eventData.objParameters)[1])[3];
                        if (userID == UserManager.CUserManager.UserManager.UserID)
                        {
                            if (this.pnlClipLimit.Visible)
                            {
                                this.doDelegateRefresh();
                            }
                        }
                        break;

                    case (int)enumAVSPCmdClt.IPCMDCLT_ASSET_VIEW_SHARE_USER:
                        userID = (int)((Object[])((Object[])eventData.objParameters)[1])[2];
                        if (userID == UserManager.CUserManager.UserManager.UserID)
                        {
                            if (this.pnlClipLimit.Visible)
                            {
                                this.doDelegateRefresh();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Treat Notify on users
        /// </summary>
        private void Event_IpClientUserNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                int userID;

                switch (eventData.intCommande)
                {
                    case (int)enumAVSPCmdClt.IPCMDCLT_USER_CHANGE:
                    case (int)enumAVSPCmdClt.IPCMDCLT_USER_PROFIL_SAVE:
                        // Both user commands carry the affected user ID as the first payload item.
                        userID = (int)((Object[])((Object[])eventData.objParameters)[1])[0];
                        if (userID == UserManager.CUserManager.UserManager.UserID)
                        {
                            if (this.pnlClipLimit.Visible)
                            {
                                this.doDelegateRefresh();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Method to activate the component
        /// </summary>
        public void Activate()
        {
            try
            {
                // IsActivated reports this flag and DeActivate clears it; the grid keeps its own
                // activation state.
                this.m_IsActivated = true;

                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.Activate();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method to auto connect the grid
        /// </summary>
        public void AutoConnect()
        {
            try
            {
                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.AutoConnect();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Allow to change Color
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.ChangeColors();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This method is called whenever the language if changed.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // ParentForm is null until the control is hosted, so the title is set only then.
                // The parent must implement IParentForm, or the cast throws and the rest of the
                // method is skipped.
                if (this.ParentForm != null)
                {
                    ((IParentForm)ParentForm).SetParentLabel(this, JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_TITLE"));
                }

                this.btnCurrent.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_CURRENT");



                //
                // COMBOBOX DisplayType
                //
                if (ipdComboBox1.Visible)
                {
                    // DataSource must be cleared before Items is touched, because a WinForms combo
                    // refuses Items changes while it is data-bound.
                    this.ipdComboBox1.DataSource = null;
                    this.ipdComboBox1.Items.Clear();

                    // The items are rebuilt on every language change so that the display texts
                    // follow the new language.
                    this.ipdComboBox1.Items.Add(new KeyValuePair<DisplayTypeEnum, string>(DisplayTypeEnum.MyTransfers, JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_MYTRANSFERS")));
                    this.ipdComboBox1.Items.Add(new KeyValuePair<DisplayTypeEnum, string>(DisplayTypeEnum.AllTransfers, JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_ALLTRANSFERS")));

                    this.ipdComboBox1.DisplayMember = "Value";
                    this.ipdComboBox1.ValueMember = "Key";

                    // The combo is bound to a copy of its item list, so DisplayMember "Value" shows the
                    // localized text and ValueMember "Key" returns the enum.
                    this.ipdComboBox1.DataSource = new ArrayList(this.ipdComboBox1.Items);
                }

                if (this.pnlClipLimit.Visible)
                {
                    // Only the clip count is refreshed here. The duration boxes are updated by
                    // WakeUp, Refresh and notifications through UpdateClipDurationLimit.
                    this.UpdateClipsCreated();

                    this.lblClipCreated.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_CLIPSCREATED");
                    this.lblRemainingClipDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_REMAININGDURATION");
                    this.lblTotalClipDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_TOTALDURATION");
                }

                this.btnClearHistory.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_CLEARHISTORY");
                this.btnJobCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_CANCELJOB");
                this.btnRefresh.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_REFRESH");
                this.btnClearSelected.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_CLEARSELECTED");

                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.ChangeLanguage();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Prepare the component to be closed
        /// Every thing that should be saved is made here.
        /// </summary>
        public void Close()
        {
            try
            {
                if (this.ipdGridView1 != null)
                {
                    // Only the grid needs closing here; the remote database and the AVSP
                    // subscriptions are released in Sleep.
                    this.ipdGridView1.Close();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method to deactivate the component
        /// </summary>
        public void DeActivate()
        {
            try
            {
                this.m_IsActivated = false;

                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.DeActivate();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method called when the TracManager executes an action relative to the pressed button
        /// </summary>
        /// <param name="_ShortcutListCommand"></param>
        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {
                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.DoShortcut(_ShortcutListCommand);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Return fomr's layout
        /// </summary>
        public LayOutForm GetLayout()
        {
            #region local members
            LayOutForm layOutForm;
            #endregion

            try
            {
                // Throws when the grid is null; the catch then logs, and the method returns an
                // empty LayOutForm without the tags.
                layOutForm = this.ipdGridView1.GetLayout();
                if (layOutForm == null)
                {
                    layOutForm = new LayOutForm();
                };
                layOutForm.Type.Value = 18;

                // Tags are stored as Convert.ToString(bool), that is "True" or "False", which is
                // the form Boolean.TryParse in InitLayout reads back. DISPLAY_TYPE is True for
                // MyTransfers.
                layOutForm.Tag.Add(new LayOutTag((int)layOutForm.ID, (int)CIPRemoteConstants.MyGridTagType.DISPLAY_TYPE, Convert.ToString(DisplayType == DisplayTypeEnum.MyTransfers)));

                // ACTUAL_ONLY records whether the Current toggle is checked.
                layOutForm.Tag.Add(new LayOutTag((int)layOutForm.ID, (int)CIPRemoteConstants.MyGridTagType.ACTUAL_ONLY, Convert.ToString(this.btnCurrent.CheckedState == IpdButton.enumCheckState.Checked)));


                return layOutForm;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return new LayOutForm();
        }

        /// <summary>
        /// Init grid form's size and position from the LayOutForm
        /// </summary>
        public void InitLayout(LayOutForm _layOutForm)
        {
            #region local members
            string tag;
            bool result;
            #endregion

            try
            {

                this.ipdGridView1.InitLayout(_layOutForm);

                // The handlers are detached while the saved state is applied, so each CheckedState
                // or DisplayType assignment does not fire its own SetGridParam. Removing before
                // re-adding keeps repeated calls from stacking extra subscriptions.
                this.btnCurrent.CheckedChanged -= new EventHandler(btnCurrent_CheckedChanged);
                this.ipdComboBox1.SelectedValueChanged -= new EventHandler(ipdComboBox1_SelectedValueChanged);

                // A layout with no tags, such as one never saved by GetLayout, defaults to Current
                // checked and MyTransfers.
                if (_layOutForm.Tag.Count == 0)
                {
                    this.btnCurrent.CheckedState = IpdButton.enumCheckState.Checked;
                    this.DisplayType = DisplayTypeEnum.MyTransfers;
                }
                else
                {
                    for (int i = 0; i < _layOutForm.Tag.Count; i++)  // for all user tags
                    {
                        // Each tag object is cast to string. A non-string object throws, and the
                        // remaining tags, the handler re-hooking and SetGridParam are then
                        // skipped.
                        tag = (string)_layOutForm.Tag[i].Object;
                        // Tags of other types are ignored; if the same type appears twice, the
                        // later one wins.
                        if (_layOutForm.Tag[i].Type == (int)CIPRemoteConstants.MyGridTagType.ACTUAL_ONLY)
                        {
                            result = false;
                            // Anything other than a parsable true, including null or unreadable
                            // text, unchecks Current.
                            if (Boolean.TryParse(tag, out result) && result == true)
                            {
                                this.btnCurrent.CheckedState = IpdButton.enumCheckState.Checked;
                            }
                            else
                            {
                                this.btnCurrent.CheckedState = IpdButton.enumCheckState.Unchecked;
                            }



                        }
                        else if (_layOutForm.Tag[i].Type == (int)CIPRemoteConstants.MyGridTagType.DISPLAY_TYPE)
                        {
                            result = false;
                            // True selects MyTransfers; false or unparsable text selects
                            // AllTransfers, which only takes effect when the combo is visible.
                            if (Boolean.TryParse(tag, out result) && result == true)
                            {
                                this.DisplayType = DisplayTypeEnum.MyTransfers;
                            }
                            else
                            {
                                this.DisplayType = DisplayTypeEnum.AllTransfers;
                            }



                        }

                    }
                }

                this.btnCurrent.CheckedChanged += new EventHandler(btnCurrent_CheckedChanged);
                this.ipdComboBox1.SelectedValueChanged += new EventHandler(ipdComboBox1_SelectedValueChanged);

                // A single SetGridParam call applies the restored filters once the handlers are
                // back.
                this.SetGridParam();

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method called when the settings have been updated.
        /// </summary>
        public void SettingsUpdated()
        {
            try
            {
                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.SettingsUpdated();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method to deactivate the component
        /// </summary>
        public void Sleep()
        {
            try
            {
                if (this.ipdGridView1 != null)
                {
                    // Sleep undoes what WakeUp set up: the selection handler, the three static
                    // notify handlers and the remote database.
                    this.ipdGridView1.SelectionChanged -= new PluginGrid.SelectionChangedEventHandler(ipdGridView1_SelectionChanged);
                    this.ipdGridView1.Sleep();
                }

                // Removal works because a newly built delegate for the same method on the same
                // instance compares equal to the one that was added.
                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived -= new EventHandler(Event_IpClientTargetHistoryJobNotify);
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientClipNotify);
                CAVSP.IpClientUserNotify.Event_DataReceived -= new EventHandler(Event_IpClientUserNotify);

                if (this.m_IpRemoteDb != null)
                {
                    // WakeUp creates a fresh instance each time, so this Destroy pairs with that
                    // creation.
                    this.m_IpRemoteDb.Destroy();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method to prepare the component to be ready for use
        /// </summary>
        public void WakeUp()
        {
            try
            {
                // The database object must exist before the SelectionChanged handler is attached,
                // because that handler's IsJobCancellable queries through it.
                this.m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("XFileManager", m_LogType);
                this.ipdGridView1.CurrentPlugin = RenlaNix.CIPRemoteConstants.PluginGridType.TRANSFERMONITORING;
                this.ipdGridView1.InstanceType = InstanceGridType.Other;
                this.ipdGridView1.AutoRefresh = true;
                this.ipdGridView1.DisplayMode = RenlaNix.CIPRemoteConstants.PluginDisplayMode.CronologicalOnly;
                this.ipdGridView1.Dock = DockStyle.Fill;
                this.ipdGridView1.InsertMode = IpdDataGridControl.InsertMode.Last;
                this.ipdGridView1.IsActivated = false;
                this.ipdGridView1.LimitResult = 1000;
                this.ipdGridView1.Location = new System.Drawing.Point(0, 0);
                this.ipdGridView1.Name = "ipdGridView1";
                this.ipdGridView1.PlayMode = IpdDataGridControl.PlayMode.None;
                this.ipdGridView1.Size = new System.Drawing.Size(1601, 371);
                this.ipdGridView1.DisplayFilterBar = false;
                this.ipdGridView1.ShowFilters = true;
                this.ipdGridView1.TabIndex = 3;
                panel11.Controls.Add(this.ipdGridView1);

                // Creates m_AVSP, which btnJobCancel_Click uses to cancel Sdnet and YouCut jobs.
                this.setAVSPConnection();

                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.WakeUp();
                    this.ipdGridView1.SelectionChanged += new PluginGrid.SelectionChangedEventHandler(ipdGridView1_SelectionChanged);


                }

                // int.MaxValue marks an unlimited value. The quota panel hides only when both the
                // transfer time and the clip count are unlimited; for example, a 20-clip limit
                // with unlimited time still shows it.
                if (UserManager.CUserManager.UserManager.RemainingTimeInSecondToTransfert == int.MaxValue
                    && UserManager.CUserManager.UserManager.NbMaxClip == int.MaxValue)
                {
                    this.pnlClipLimit.Visible = false;
                }
                else
                {
                    this.pnlClipLimit.Visible = true;
                }

                if (UserManager.CUserManager.UserManager.IsUserAdmin)
                {
                    this.btnClearSelected.Visible = true;
                    this.ipdComboBox1.Visible = true;
                }
                else
                {
                    this.ipdComboBox1.Visible = true;
                }

                // Whatever the branch above chose, the combo's visibility ends up as
                // CanIViewMediaMgmtViews. This must precede ChangeLanguage and SetGridParam, since
                // both read ipdComboBox1.Visible.
                this.ipdComboBox1.Visible = UserManager.CUserManager.UserManager.CanIViewMediaMgmtViews();

                if (this.pnlClipLimit.Visible)
                {
                    UpdateClipDurationLimit();
                    UpdateClipsCreated();
                }




                // prepare language
                this.ChangeLanguage();

                // Prepare the graphical apparence
                this.ChangeColors();

                // Notifications are subscribed only after the panel visibility is settled, since
                // each handler checks pnlClipLimit.Visible.
                this.setAVSPEvents();

                this.Load += new EventHandler(frmTransferMonitoring_Load);
                this.Resize += new EventHandler(frmTransferMonitoring_Resize);

                // Comes last, so the filter reflects the combo and Current state as ChangeLanguage
                // left them.
                this.SetGridParam();


            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Forward the focus leave to the grid.
        /// </summary>
        /// <param name="_newFocus"></param>
        public void Leave(Control _newFocus)
        {
            try
            {
                if (this.ipdGridView1 != null)
                {
                    this.ipdGridView1.Leave(_newFocus);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Set the parent label and size when the control is loaded.
        /// </summary>
        public void frmTransferMonitoring_Load(object sender, EventArgs args)
        {

            try
            {
                // The host must implement IParentForm; otherwise the cast throws and is logged.
                if (!CUtilities.IsDesignMode())
                {
                    ((IParentForm)ParentForm).SetParentLabel(this, JallaDex.JallaDex.RsxMgr.GetString("TRANSFERINFORMATION_TITLE"));
                    ((IParentForm)ParentForm).SetParentSize(this, Size);
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Resize handler.
        /// </summary>
        private void frmTransferMonitoring_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// change label menu select dependency of toogle mode.
        /// </summary>
        private void ipdComboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // There is no try/catch here because SetGridParam catches its own exceptions.
            SetGridParam();
        }

        /// <summary>
        /// Release Event when list change
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ids"></param>
        private void ipdGridView1_SelectionChanged(object sender, RenlaNix.CIPRemoteConstants.GridElementType type, List<int> ids)
        {
            try
            {
                // Cancel is enabled only when every selected ID passes IsJobCancellable, while
                // Clear Selected needs just one selected row.
                this.btnJobCancel.Enabled = this.IsJobCancellable(ids);
                this.btnClearSelected.Enabled = ids.Count > 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes whether the MyTransfers filter is active, so the scope follows the combo;
                // with the combo hidden this is always true.
                CXFileManager.XFileManager.DeleteHistory(DisplayType == DisplayTypeEnum.MyTransfers);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIds are read from the grid at click time and passed with the same
                // MyTransfers flag as Clear History.
                CXFileManager.XFileManager.DeleteSelected(DisplayType == DisplayTypeEnum.MyTransfers, this.ipdGridView1.SelectedIds);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnJobCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // One job object is reused for every ID, and Reset at the end of each pass clears
                // it so the next LoadFromDB starts from a blank job.
                TargetHistoryJob currentJob = new TargetHistoryJob();
               
                List<int> idList = ipdGridView1.SelectedIds;
                if (idList.Count > 0)
                {
                    Timeline timeline;
                    foreach (int currentID in idList)
                    {
                        currentJob.ID.Value = currentID;
                        // IDs whose row cannot be loaded are skipped, but the job is still reset.
                        if (currentJob.LoadFromDB(false))
                        {
                            // BroadcastSite jobs are stopped only while in progress, with or
                            // without warnings, by looking up the timeline from the job's
                            // ElementID and stopping its copy with the timeline's LsmSerialNum.
                            if (currentJob.TransfertType.Value == (CIPRemoteConstants.TargetJobHistoryType.BroadcastSite))
                            {
                                if (currentJob.Status.Value == (CIPRemoteConstants.TargetJobHistoryStatus.InProgressWithWarnings) ||
                                    currentJob.Status.Value == (CIPRemoteConstants.TargetJobHistoryStatus.InProgress))
                                {
                                    timeline = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.getTimeLineInfo(currentJob.ElementID.Value);
                                    TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.stopCopyTimeline(timeline, timeline.LsmSerialNum.Value);
                                }
                            }
                            else if (currentJob.TransfertType.Value == (CIPRemoteConstants.TargetJobHistoryType.Sdnet)
                                || currentJob.TransfertType.Value == (CIPRemoteConstants.TargetJobHistoryType.YouCut))
                            {
                                // Sdnet and YouCut jobs are cancelled by ID through the AVSP file
                                // command, which relies on m_AVSP having been created in WakeUp.
                                m_AVSP.IpClientFileCommand.Cancel(currentJob.ID.Value);
                            }
                            else if (!currentJob.XFileJobType.IsNull)
                            {
                                CXFileManager.XFileManager.CancelJob(currentJob);

                            }

                        }
                        currentJob.Reset(false);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCurrent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetGridParam();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The quota figures are recomputed only when their panel is visible; the grid is
                // always fully refreshed.
                if (pnlClipLimit.Visible)
                {
                    UpdateClipsCreated();
                    UpdateClipDurationLimit();
                }

                ipdGridView1.RefreshAll(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Method to set grid paraam base on actual settings.
        /// </summary>
        private void SetGridParam()
        {

            #region Local members
            Hashtable hashTable = new Hashtable();
            #endregion
            try
            {
                // DisplayType falls back to MyTransfers when the combo is hidden, so such users
                // always get the UserID filter.
                if (DisplayType == DisplayTypeEnum.MyTransfers)
                {
                    hashTable.Add("UserID", UserManager.CUserManager.UserManager.UserID);
                }

                // The button gradient mirrors the toggle: blue to white when checked, and the
                // designer's white to gray when not.
                if (btnCurrent.Checked)
                {
                    this.btnCurrent.ButtonColorFrom = System.Drawing.Color.CornflowerBlue;
                    this.btnCurrent.ButtonColorTo = System.Drawing.Color.White;
                    hashTable.Add("Current", "-");
                }
                else
                {
                    this.btnCurrent.ButtonColorFrom = System.Drawing.Color.White;
                    this.btnCurrent.ButtonColorTo = System.Drawing.Color.Gray;
                }
                // With AllTransfers and Current off the table is empty, so no filter is passed;
                // default(...) supplies the enum's zero value as the node type.
                ipdGridView1.SetDataWhere(hashTable, default(CIPRemoteConstants.ClientDBTreeNodeType));




            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private bool IsJobCancellable(List<int> _jobIds)
        {
            bool returnValue = false;
            String query = string.Empty;
            object result = null;

            try
            {
                // An empty selection returns false without querying.
                if (_jobIds.Count > 0)
                {
                    // Counts the selected rows that are cancellable, meaning rows with one of
                    // three transfer types or an XML unit, and in one of three statuses; the six
                    // values in the array fill the placeholders.
                    query = "SELECT COUNT(0) " +
                            "FROM TargetHistoryJob " +
                            "WHERE " +
                            "(TransfertType IN (@4,@5,@6) OR XMLUnitID IS NOT NULL) " +
                            "AND Status IN (@1,@2,@3) AND ID IN (";



                    // IDs are appended as integer literals, so [12, 15] gives "... ID IN (12,15,"
                    // and the trailing comma is then replaced by the closing parenthesis.
                    for (int i = 0; (i < _jobIds.Count); i++)
                    {
                        query += String.Format("{0},", _jobIds[i]);
                    }

                    query = query.Substring(0, query.Length - 1) + ")";
                    // The result only counts when ExecScalar returns OK and an int; null, DBNull
                    // or another numeric type leaves the answer false.
                    if (m_IpRemoteDb.ExecScalar(ref result, query, false,
                        new object[] { (byte)CIPRemoteConstants.TargetJobHistoryStatus.Error,
                                       (byte)CIPRemoteConstants.TargetJobHistoryStatus.InProgressWithWarnings,
                                       (byte)CIPRemoteConstants.TargetJobHistoryStatus.InProgress,
                                       (byte)CIPRemoteConstants.TargetJobHistoryType.Sdnet,
                                       (byte)CIPRemoteConstants.TargetJobHistoryType.YouCut,
                                       (byte)CIPRemoteConstants.TargetJobHistoryType.BroadcastSite
                        }) == (TorvoLinCode)Default.OK
                        && result != null && result != DBNull.Value && result is int)
                    {
                        int rowCount = (int)result;
                        // A duplicated ID in the list matches only one row, so [12, 12] counts 1
                        // against 2 and returns false.
                        if (rowCount == _jobIds.Count) // All jobs are cancellable
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                returnValue = false;
            }

            return returnValue;
        }

        public void doDelegateRefresh()
        {
            try
            {
                // The AVSP notify handlers call this, and the refresh itself is handed to
                // DoBeginInvoke rather than run inline.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new delegateRefresh(doRefresh));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void doRefresh()
        {
            try
            {
                // UpdateClipsCreated schedules its own work through DoBeginInvoke, while
                // UpdateClipDurationLimit runs directly here.
                UpdateClipsCreated();
                UpdateClipDurationLimit();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }


        /// <summary>
        /// Method used to update Clip s created
        /// </summary>
        public void UpdateClipsCreated()
        {
            try
            {
                // Every caller (ChangeLanguage, WakeUp, Refresh, doRefresh) reaches
                // doUpdateClipsCreated only through this call.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new delegateUpdateClipsCreated(doUpdateClipsCreated));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Method use to update progressbar status and count
        /// </summary>
        private void doUpdateClipsCreated()
        {
            try
            {
                int totalClips = UserManager.CUserManager.UserManager.NbMaxClip;
                int clipsCreated = UserManager.CUserManager.UserManager.NbClips;

                // A limit of 0 or int.MaxValue gives no meaningful bar, and the zero check also
                // keeps decimal.Divide from throwing. Counts above the limit are clamped so the
                // bar stops at 100.
                if (totalClips == 0) // Protection against division by zero
                { this.pgrClipCreated.Value = 0; }
                else if (totalClips == int.MaxValue) // Infinite nbMaxClip.
                { this.pgrClipCreated.Value = 0; }
                else if (clipsCreated > totalClips)
                {
                    clipsCreated = totalClips;
                }

                // For example, 7 of 20 gives 0.35, times 100 is 35. decimal.ToInt16 truncates, so
                // 2 of 3 shows 66. With the infinite limit the ratio is tiny and truncates to 0.
                decimal percentage = totalClips == 0 ? 0 : decimal.Divide(clipsCreated, totalClips);
                percentage = decimal.Multiply(percentage, 100);



                this.pgrClipCreated.Value = decimal.ToInt16(percentage);
                // The designer starts with the value hidden; it is switched on after the first
                // computed update.
                this.pgrClipCreated.DisplayCurrentValue = true;


                // The label reads, for example, "7/20". After clamping, 25 of 20 shows "20/20"; a
                // zero limit shows "n/0"; the unlimited case prints the localized infinite text in
                // place of the maximum.
                this.lblNbClip.Text = string.Format("{0}/{1}", clipsCreated, totalClips == int.MaxValue ? JallaDex.JallaDex.RsxMgr.GetString("TRANSFERMONITORING_INFINITE") : totalClips.ToString());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void UpdateClipDurationLimit()
        {
            try
            {
                // int.MaxValue here again means no limit.
                int remainingTime = UserManager.CUserManager.UserManager.RemainingTimeInSecondToTransfert;

                if (remainingTime == int.MaxValue)
                {
                    this.tbRemainingClipDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("TRANSFERINFORMATION_INFINITE");
                }
                else
                {
                    // Example: 3725 seconds gives 1 hour (1.03 truncated) with 125 left, then 2
                    // minutes with 5 left, so "01h02m05s". Hours above 99 print with more digits.
                    int hour = (int)decimal.Divide(remainingTime, 3600);
                    remainingTime -= (hour * 3600);
                    int minute = (int)decimal.Divide(remainingTime, 60);
                    remainingTime -= (minute * 60);
                    this.tbRemainingClipDuration.Text = hour.ToString("00") + "h" + minute.ToString("00") + "m" + remainingTime.ToString("00") + "s";
                }

                // The total is treated as seconds, split the same way, and formatted with D2 so
                // each part has at least two digits.
                uint totalTime = CXFileManager.XFileManager.GetTotalTransferDurationRunning(true);
                int hour2 = (int)decimal.Divide(totalTime, 3600);
                totalTime -= (uint)(hour2 * 3600);
                int minute2 = (int)decimal.Divide(totalTime, 60);
                totalTime -= (uint)(minute2 * 60);

                this.tbTotalClipDuration.Text = string.Format("{0:D2}h{1:D2}m{2:D2}s", hour2, minute2, totalTime);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
