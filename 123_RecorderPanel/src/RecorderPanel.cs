/*
 * A Windows Forms panel that drives one recorder channel through a CRecorderControler, which is
 * created in the constructor and handed this panel as its view. A channel is chosen from the name
 * label's context menu, by drag and drop, or from a saved layout, and every path ends in
 * LinkRecorder; the static RecorderControllerLinkChanged event then refreshes the caption and the
 * stored channel identity. The record, stop, mark and save buttons and the in, out and duration
 * editors forward to the controller. Public callbacks such as TcInChanged, StateChanged and
 * LockChanged update the marks, enable states and lock overlay. GetLayout and InitLayout save and
 * restore the channel, view mode and timecode display mode as string tags.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Log;
using UserManager;
using IpdDataObject;
using RecorderControler;
using RenlaNix;
using Settings;
using System.Threading;
using IpdInterfaces;
using Shortcut;
using LorviDor;
using PlayerControler;
using JallaDex;
namespace RecorderPanel
{
    /////////////////////////////////////////////////////////////////////////////////
    /// Control to record files to a recorder,
    /// Should be associated with RecorderControler
    /// 
    /////////////////////////////////////////////////////////////////////////////////

    public class RecorderPanel : System.Windows.Forms.UserControl, IChildForm, IRecView
    {
        /////////////////////////////////////////////////////////////////////////////////
        /// constants
        /////////////////////////////////////////////////////////////////////////////////
        const int BackgroungThreadTimeout = 100;

        #region private variables
        /////////////////////////////////////////////////////////////////////////////////
        /// private variables
        /////////////////////////////////////////////////////////////////////////////////
        private int m_LogType = 113;
        /// <summary>
        /// Created only outside the designer, so it stays null in design mode; MachineID and
        /// CheckLockState test for null, while most handlers assume it exists.
        /// </summary>
        private CRecorderControler m_RecorderControler;
        /// <summary>
        /// Latest recording position received through TimeCodeChanged; tcDuration_GotoTC uses it as
        /// the upper limit for a derived mark-out.
        /// </summary>
        private IpdDataObject.TimeCodeGlobalInfo m_CurrentTc = IpdDataObject.TimeCodeGlobalInfo.Empty;
        /// <summary>
        /// Panel-side copy of the mark-in, where Empty means no mark. It is set by TcInChanged and
        /// tcDuration_GotoTC, cleared by ResetTCs, and must be non-empty, like m_MarkOutTc, before
        /// Save does anything.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_MarkInTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
        /// <summary>
        /// Panel-side copy of the mark-out, with the same rules as m_MarkInTc; it is set through
        /// TcOutChanged or derived from in plus duration in tcDuration_GotoTC.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_MarkOutTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
        /// <summary>
        /// The view mode last applied by SetViewMode; GetLayout saves it as the enum name so that
        /// InitLayout can restore it with Enum.Parse.
        /// </summary>
        private ViewMode m_ViewMode = ViewMode.Minimum;
        /// <summary>
        /// Channel identity copied from the controller when a link change for this panel arrives;
        /// GetLayout writes these three values as tags only while linked.
        /// </summary>
        private string m_CurrentChannelName = string.Empty;
        private int m_CurrentLsmSerialNum = -1;
        /// <summary>
        /// Tag of the menu item last clicked; tsi_Click compares against it by reference so that
        /// clicking the same item object twice does not relink.
        /// </summary>
        private CChannelSummaryInfos m_CurrentSourceItem;
        /// <summary>
        /// Tracks whether the lock overlay was last shown or hidden; it is set by DisplayLockForm
        /// and cleared by HideLockForm.
        /// </summary>
        private bool m_FormLockDisplayed = false;
        /// <summary>
        /// Overlay created lazily by DisplayLockForm and dropped in CloseInternal; it stays null
        /// when the parent form has no owner.
        /// </summary>
        private LockForm m_LockForm;
        private System.ComponentModel.IContainer components;
        #endregion

        #region public variables
        /////////////////////////////////////////////////////////////////////////////////
        /// public variables
        /////////////////////////////////////////////////////////////////////////////////
        private uint m_MachineID = 0;
        /// <summary>
        /// Reads the id from the controller rather than the m_MachineID field, and returns 0 when
        /// no controller exists, as in design mode.
        /// </summary>
        public uint MachineID
        {
            get
            {
                if (m_RecorderControler == null) return 0;
                else return m_RecorderControler.MachineID;
            }
        }

        /// <summary>
        /// Only Activate and DeActivate change this flag; IsActivated reports it.
        /// </summary>
        private bool m_IsActivated = false;
        private byte m_Recorder = 0;
        /// <summary>
        /// Plain storage; the shown methods neither read nor write it, and GetLayout saves a fixed
        /// "0" for the Recorder tag instead.
        /// </summary>
        public byte Recorder
        {
            get { return m_Recorder; }
            set { m_Recorder = value; }
        }

        private byte m_RecorderIndex = 0;
        public byte RecorderIndex
        {
            get { return m_RecorderIndex; }
            set { m_RecorderIndex = value; }
        }

        private byte m_CurrentChannelNum = 0;
        /// <summary>
        /// These three properties expose the identity captured in
        /// CRecorderControler_RecorderControllerLinkChanged, and GetLayout reads them through the
        /// properties.
        /// </summary>
        public string CurrentChannelName { get => m_CurrentChannelName; set => m_CurrentChannelName = value; }
        public byte CurrentChannelNum { get => m_CurrentChannelNum; set => m_CurrentChannelNum = value; }
        public int CurrentLsmSerialNum { get => m_CurrentLsmSerialNum; set => m_CurrentLsmSerialNum = value; }

        #endregion

        #region declarations

        /// <summary>
        /// Tracks the active mode alongside m_ViewMode; SetViewMode keeps both equal to the
        /// requested mode for the two modes it handles.
        /// </summary>
        private ViewMode m_Mode = ViewMode.CreateClip;
        #endregion

        #region Constructor
        /// <summary>
        /// The designer check keeps theming, images and controller creation out of design mode, and
        /// the link-changed subscription is made in both cases. The subscription is on a static
        /// event, so it outlives the panel until CloseInternal removes it. Any failure is logged
        /// and swallowed, which can leave m_RecorderControler null.
        /// </summary>
        public RecorderPanel()
        {
            try
            {
                InitializeComponent();
                if (!DesignMode)
                {
                    // Colors and language are applied before the image lists are set, so label and
                    // button texts exist when the images are laid out around them.
                    ChangeColors();
                    ChangeLanguage();

                    ipdLabelRecorderName.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    ipdLabelRecorderName.IndexImage = 22;

                    ipdButtonRecorder.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    ipdButtonRecorder.IndexImageChecked = 20;
                    ipdButtonRecorder.IndexImageDisable = 21;
                    ipdButtonRecorder.IndexImageEnable = 22;
                    ipdButtonRecorder.IndexImageMouseHover = 23;

                    ipdButtonStop.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    ipdButtonStop.IndexImageChecked = 30;
                    ipdButtonStop.IndexImageDisable = 31;
                    ipdButtonStop.IndexImageEnable = 32;
                    ipdButtonStop.IndexImageMouseHover = 33;

                    // The controller receives this panel as its view, so it must exist before any
                    // handler that calls m_RecorderControler runs.
                    m_RecorderControler = new CRecorderControler(this);

                    ipdLabelRecorderName.TextAlign = IpdLabel.enumTextAlign.TopCenter;

                    this.tcCapacityDisplay.ForeColor = Color.Red;

                    ipdLabelRecorderName.BackGroundColorFrom = Color.SlateGray;
                    ipdLabelRecorderName.BackGroundColorTo = System.Drawing.Color.Azure;
                    ipdLabelRecorderName.ForeColor = Color.Black;

                    ipdButtonRecorder.ImageAlign = IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
                    ipdButtonStop.ImageAlign = IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;

                    ipdButtonRecorder.TextImageRelation = IpdButton.enumTextImageRelation.TextCenterImageAtLeft;
                    ipdButtonStop.TextImageRelation = IpdButton.enumTextImageRelation.TextCenterImageAtLeft;

                    // A display-type change typed into the current-timecode editor is passed to
                    // the controller by tcCurrent_DisplayTCTypeChanged.
                    tcCurrent.DisplayTCTypeChanged +=
                        new LorviDor.TimeCodeEdit.IpdTimeCode.DisplayTCTypeChangedHandler(tcCurrent_DisplayTCTypeChanged);
                }
                // The handler is removed again in CloseInternal with an equal delegate, since a
                // static event would otherwise keep this panel reachable.
                CRecorderControler.RecorderControllerLinkChanged += new CRecorderControler.RecorderControllerLinkChangedHandler(CRecorderControler_RecorderControllerLinkChanged);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Interface

        /// <summary>
        /// Lets the shared color helper theme this control tree, and logs any exception instead of
        /// throwing.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Loads localized texts from the resource manager by key; it runs in the constructor and
        /// again in WakeUp, so a language switch takes effect on wake-up.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                groupBoxCreateClip.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_CREATE_CLIP");
                ipdButtonSave.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_SAVECLIP");
                ipdButtonMarkOut.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_MARKOUT");
                ipdButtonMarkIn.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_MARKIN");
                labelOut.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_LABEL_OUT");
                labelDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_DURATION");
                labelIn.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_LABEL_IN");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// CloseInternal runs on every Dispose, including from the finalizer path, so unlinking and
        /// the event unsubscribe happen even when Close was never called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CloseInternal();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Starts in the compact view with the placeholder name and runs CheckLockState so the
        /// overlay covers an unlinked panel from the first display.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                SetViewMode(ViewMode.Minimum);
                this.ipdLabelRecorderName.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_NO_RECORDER");
                this.ParentForm.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_CAPTION");
                CheckLockState();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Rebuilds the channel menu from scratch each time it opens, so it always reflects the
        /// current GetRecorderChannels list. With the Machine view setting, each machine gets a
        /// parent item holding its channels; otherwise all channels sit in one flat list. Each
        /// channel item carries its CChannelSummaryInfos in Tag for tsi_Click.
        /// </summary>
        private void SetRecordersList()
        {
            try
            {
                contextMenuStripRecorderName.Items.Clear();
                CSettingList.ViewXTStructure vxts = new CSettingList.ViewXTStructure();
                // The user setting is read by reference into vxts, which keeps its default value
                // if the call does not set it.
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.ViewXT, ref vxts);
                CLsmInfo[] lsminfos = CRecorderControler.GetRecorderChannels();
                ToolStripMenuItem tsi = null;
                for (int i = 0; i < lsminfos.Length; i++)
                {
                    ToolStripMenuItem tsiMachine = null;
                    // The machine item is created only in Machine view, so tsiMachine is non-null
                    // exactly when the inner loop adds to its DropDownItems.
                    if (vxts == CSettingList.ViewXTStructure.Machine)
                    {
                        tsiMachine = new ToolStripMenuItem(lsminfos[i].Name);
                        contextMenuStripRecorderName.Items.Add(tsiMachine);
                    }
                    for (int j = 0; j < lsminfos[i].Channels.Length; j++)
                    {
                        tsi = new ToolStripMenuItem(lsminfos[i].Channels[j].ChannelName);
                        tsi.Tag = lsminfos[i].Channels[j];
                        tsi.Click += new System.EventHandler(tsi_Click);
                        if (vxts == CSettingList.ViewXTStructure.Machine)
                        {
                            tsiMachine.DropDownItems.Add(tsi);
                        }
                        else
                        {
                            contextMenuStripRecorderName.Items.Add(tsi);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Returns the editor's current value, not m_CurrentTc; the two match after TimeCodeChanged
        /// but can differ while the user edits the field.
        /// </summary>
        public TimeCodeGlobalInfo GetCurrentTc()
        {
            return tcCurrent.Value;
        }

        private void ipdButtonViewMode1_Click(object sender, System.EventArgs e)
        {
            SetViewMode(ViewMode.Minimum);
        }

        private void ipdButtonViewMode2_Click(object sender, System.EventArgs e)
        {
            SetViewMode(ViewMode.CreateClip);
        }

        /// <summary>
        /// Shows or hides the clip area and resizes the host form, taller for CreateClip and
        /// shorter for Minimum; the view-mode buttons are recolored to reflect the mode. Any other
        /// mode value skips the switch but is still stored in m_ViewMode. CheckLockState runs
        /// afterwards because the overlay region is built from the panel's current bounds.
        /// </summary>
        private void SetViewMode(ViewMode  mode)
        {
            try
            {
                switch (mode)
                {
                    case ViewMode.Minimum:

                        if (m_Mode == ViewMode.CreateClip)
                            m_Mode = ViewMode.Minimum;

                        this.ipdButtonViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                        this.ipdButtonViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                        this.ipdButtonViewMode2.ButtonColorFrom = Color.DimGray;
                        this.ipdButtonViewMode2.ButtonColorTo = Color.RoyalBlue;
                        this.panelCreateClip.Visible = false;
                        // ParentForm is null before the control is hosted, such as during
                        // InitLayout on a detached panel, so the resize is skipped then.
                        if (this.ParentForm != null)
                            this.ParentForm.Size = new Size(370, 126);

                        break;

                    case ViewMode.CreateClip:
                        if (m_Mode != ViewMode.CreateClip)
                            m_Mode = ViewMode.CreateClip;

                        this.ipdButtonViewMode1.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                        this.ipdButtonViewMode1.ButtonColorTo = Color.FromArgb(175, 175, 175);
                        this.ipdButtonViewMode2.ButtonColorFrom = Color.FromArgb(220, 220, 220);
                        this.ipdButtonViewMode2.ButtonColorTo = Color.FromArgb(175, 175, 175);
                        this.panelCreateClip.Visible = true;
                        if (this.ParentForm != null)
                            this.ParentForm.Size = new Size(370, 256);

                        break;
                }

                m_ViewMode = mode;
                CheckLockState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Asks the controller to link to the given serial number and channel index and logs any
        /// result other than OK. The caption and stored identity are not updated here; that happens
        /// in the link-changed handler.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkRecorder(string channelName, int serialNum, byte recorderIndex)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = m_RecorderControler.LinkToRec(serialNum, recorderIndex);
            if (result != TorvoLinReturnCode.General.Default.OK)
            {
                CLog.Log.AddError(m_LogType, String.Format("LinkRecorder: LinkToRec {0} {1} failed {2}", serialNum.ToString(), recorderIndex.ToString(), result.Message));
            }
            return result;
        }
        /// <summary>
        /// Refills the menu just before it shows, so recorders added or removed since the last
        /// opening appear.
        /// </summary>
        private void contextMenuStripRecorderName_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetRecordersList();
        }

        /// <summary>
        /// Reached from every channel item built in SetRecordersList. The sender and its Tag are
        /// checked with "as", so a missing item or tag is logged instead of throwing.
        /// </summary>
        private void tsi_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tsi = sender as ToolStripMenuItem;
                if (tsi != null)
                {
                    CChannelSummaryInfos tag = tsi.Tag as CChannelSummaryInfos;
                    if (tag != null)
                    {
                        if (m_CurrentSourceItem == tag)
                            return;
                        m_CurrentSourceItem = tag;
                        LinkRecorder(tag.ChannelName, tag.LsmSerialNum, tag.Num);
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "tsi_Click: cannot get selected recorder tag");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "tsi_Click: cannot get selected recorder");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Recorder functions

        /// <summary>
        /// Starting a recording needs a linked controller; a click while unlinked does nothing.
        /// </summary>
        private void ipdButtonRecorder_Click(object sender, EventArgs e)
        {
          
            try
            {
                if (m_RecorderControler.IsLinkedToRec)
                {
                    m_RecorderControler.StartRec();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Recolors the record button for its three looks: checked (recording), enabled but idle,
        /// and disabled.
        /// </summary>
        private void ipdButtonRecorder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ipdButtonRecorder.Checked)
                {
                    ipdButtonRecorder.ButtonColorFrom = IpdColors.Red;
                    ipdButtonRecorder.ButtonColorTo = Color.White;
                }
                else if (ipdButtonRecorder.Enabled)
                {
                    ipdButtonRecorder.ButtonColorFrom = Color.White;
                    ipdButtonRecorder.ButtonColorTo = Color.WhiteSmoke;
                }
                else
                {
                    ipdButtonRecorder.ButtonColorFrom = Color.Gray;
                    ipdButtonRecorder.ButtonColorTo = Color.White;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Like the record button, Stop is ignored unless the controller is linked.
        /// </summary>
        private void ipdButtonStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_RecorderControler.IsLinkedToRec)
                {
                    m_RecorderControler.StopRec();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Sends the typed in-point to the controller. m_MarkInTc is not changed here; it changes
        /// through TcInChanged.
        /// </summary>
        private void tcIn_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            m_RecorderControler.SetIn(e.TimeCodeGlobalInfo.PrimaryTc.Value);
            SetSaveButton();
        }

        /// <summary>
        /// Forwards the display type chosen in the current-timecode editor to the controller;
        /// DisplayTCTypeChanged then applies a new type to the editors.
        /// </summary>
        void tcCurrent_DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            try
            {
                m_RecorderControler.ChangeDisplayTCType(_NewDisplayTCType);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Marks at the controller's current position; the field and editor are updated later by
        /// TcInChanged, and SetSaveButton here reflects the editors as they stand.
        /// </summary>
        private void ipdButtonMarkIn_Click(object sender, EventArgs e)
        {
            try
            {
                m_RecorderControler.MarkIn();
                SetSaveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void ipdButtonMarkOut_Click(object sender, EventArgs e)
        {
            try
            {
                m_RecorderControler.MarkOut();
                SetSaveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Saves only when both panel-side marks are set and the controller is linked. After saving
        /// it clears both marks at the controller and locally, which also disables Save through
        /// ResetTCs.
        /// </summary>
        private void ipdButtonSave_Click(object sender, EventArgs e)
        {
            
            try
            {
                if ((m_MarkInTc == TimeCode.Empty) || (m_MarkOutTc == TimeCode.Empty))
                {
                    return;
                }
                
                if (m_RecorderControler.IsLinkedToRec)
                {
                    m_RecorderControler.SaveClip();
                    m_RecorderControler.ClearIn();
                    m_RecorderControler.ClearOut();
                    ResetTCs();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sends the typed out-point to the controller; m_MarkOutTc itself changes through
        /// TcOutChanged.
        /// </summary>
        private void tcOut_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            m_RecorderControler.SetOut(e.TimeCodeGlobalInfo.PrimaryTc.Value);
            SetSaveButton();
        }

        /// <summary>
        /// Turns a typed duration into the missing mark. With mark-in 10:00:00:00, no mark-out and
        /// duration 00:00:05:00, AddTimeCode gives the mark-out that is sent with SetOut
        /// (10:00:05:00 when it sums). With only a mark-out, SubTimeCode derives the mark-in. With
        /// both marks, the out-point is recomputed only when the current mark-out is not past the
        /// current position.
        /// </summary>
        private void tcDuration_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            // An empty duration is shown as typed and neither mark changes.
            if (e.TimeCodeGlobalInfo.PrimaryTc.Value == TimeCode.Empty)
            {
                tcDuration.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                return;
            }

            if (m_MarkInTc != TimeCode.Empty)
            {
                if (m_MarkOutTc != TimeCode.Empty)
                {
                    if (m_MarkOutTc <= m_CurrentTc.PrimaryTc.Value)
                    {
                        m_MarkOutTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.AddTimeCode(m_MarkInTc, e.TimeCodeGlobalInfo.PrimaryTc.Value);
                        m_RecorderControler.SetOut(m_MarkOutTc);
                    }
                }
                else
                {
                    m_MarkOutTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.AddTimeCode(m_MarkInTc, e.TimeCodeGlobalInfo.PrimaryTc.Value);
                    m_RecorderControler.SetOut(m_MarkOutTc);
                }

                // A derived out-point beyond the current recording position is rejected: the
                // out-point is cleared at the controller and in the editor, the duration is
                // blanked and focus returns to the duration field for another entry.
                if (m_MarkOutTc > m_CurrentTc.PrimaryTc.Value)
                {
                    m_MarkOutTc = TimeCode.Empty;
                    m_RecorderControler.ClearOut();
                    tcOut.SetValue(m_MarkOutTc);
                    tcDuration.SetValue(TimeCode.Empty);
                    tcDuration.Focus();
                }
            }
            else if (m_MarkOutTc != TimeCode.Empty)
            {
                m_MarkInTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.SubTimeCode(m_MarkOutTc, e.TimeCodeGlobalInfo.PrimaryTc.Value);
                m_RecorderControler.SetIn(m_MarkInTc);
            }

            SetSaveButton();
        }

        #region listener
        /////////////////////////////////////////////////////////////////////////////////
        /// Listeners
        /////////////////////////////////////////////////////////////////////////////////
        public void TcInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        {
            try
            {
                m_MarkInTc = _TimeCode;
                this.tcIn.SetValue(m_MarkInTc);
                CheckDuration();
                SetSaveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of TcInChanged for the out-point, keeping m_MarkOutTc and the tcOut display in
        /// step.
        /// </summary>
        public void TcOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        {
            try
            {
                m_MarkOutTc = _TimeCode;
                this.tcOut.SetValue(m_MarkOutTc);
                CheckDuration();
                SetSaveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion listener

        /////////////////////////////////////////////////////////////////////////////////
        /// Drag and Drop management
        /////////////////////////////////////////////////////////////////////////////////
        private void RecorderPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Drag starts from the compact area: this handler is attached to panelMinimum's
            // MouseMove, and any move with the left button held asks the controller to begin a
            // drag.
            try
            {
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        m_RecorderControler.DragDropAsked();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region public function
        /// <summary>
        /// Updates the display and stores the value in m_CurrentTc, which bounds derived out-points
        /// in tcDuration_GotoTC.
        /// </summary>
        public void TimeCodeChanged(TimeCodeGlobalInfo _TimeCodeGlobalInfo)
        {
        
            try
            {
                this.tcCurrent.SetValue(_TimeCodeGlobalInfo);
                m_CurrentTc = _TimeCodeGlobalInfo;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Ctrl+Alt+D on the name label opens the controller's debug screen; other keys are
        /// ignored.
        /// </summary>
        private void ipdLabelRecorderName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                    {
                        // debug mode
                        if (e.KeyCode == Keys.D)
                        {
                            // show debug screen
                            m_RecorderControler.ShowDebugScreen();
                        }
                    }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears both local marks and the three clip editors, then refreshes Save, which ends
        /// disabled because every editor is empty. The controller's marks are not touched here.
        /// </summary>
        private void ResetTCs()
        {
            try
            {
                m_MarkInTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
                m_MarkOutTc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;

                tcDuration.SetValue(IpdDataObject.TimeCodeGlobalInfo.Empty);
                tcIn.SetValue(m_MarkInTc);
                tcOut.SetValue(m_MarkOutTc);
                SetSaveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the editors, not the mark fields, so Save is enabled only when the in, out and
        /// duration editors all hold a non-empty primary timecode.
        /// </summary>
        private void SetSaveButton()
        {
            ipdButtonSave.Enabled = (tcIn.Value.PrimaryTc.Value != TimeCode.Empty) && (tcOut.Value.PrimaryTc.Value != TimeCode.Empty) &&
                                    (tcDuration.Value.PrimaryTc.Value != TimeCode.Empty);
        }

        /// <summary>
        /// The duration editor is enabled as soon as either mark exists, so a typed duration can
        /// derive the other mark in tcDuration_GotoTC. A duration value is shown only when both
        /// marks exist, from GetDuration of out and in; otherwise the editor is blanked.
        /// </summary>
        private void CheckDuration()
        {
            if ((m_MarkOutTc != TimeCode.Empty) || (m_MarkInTc != TimeCode.Empty))
            {
                tcDuration.Enabled = true;
            }
            else
            {
                tcDuration.Enabled = false;
            }

            if ((m_MarkOutTc != TimeCode.Empty) && (m_MarkInTc != TimeCode.Empty))
            {
                tcDuration.SetValue(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.GetDuration(m_MarkOutTc, m_MarkInTc));
            }
            else
            {
                tcDuration.SetValue(TimeCode.Empty);
            }
        }
        /// <summary>
        /// Common entry for opening a channel from a drop or a restored layout; the result of
        /// LinkRecorder is only logged there, and exceptions are logged here.
        /// </summary>
        public void DoOpenChannel(string channelName, int serialNumber, byte channelNum)
        {
            try
            {
                LinkRecorder(channelName, serialNumber , channelNum);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only sets the flag read by IsActivated.
        /// </summary>
        public void Activate()
        {
            try
            {
                m_IsActivated = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Empty here; channels are linked only through the menu, a drop or a layout.
        /// </summary>
        public void AutoConnect()
        {
        }

        public void Close()
        {
            CloseInternal();
        }

        /// <summary>
        /// Shared by Close and Dispose, so it can run more than once. It drops the overlay
        /// reference, unlinks when linked, destroys the controller and unsubscribes from the static
        /// link event, which by the language's rules does nothing if the handler is already
        /// removed.
        /// </summary>
        private void CloseInternal()
        {
            try
            {
                m_LockForm = null;

                if (m_RecorderControler != null)
                {
                    if (m_RecorderControler.IsLinkedToRec) m_RecorderControler.UnLink();
                    m_RecorderControler.Destroy();
                }
                CRecorderControler.RecorderControllerLinkChanged -= new CRecorderControler.RecorderControllerLinkChangedHandler(CRecorderControler_RecorderControllerLinkChanged);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DeActivate()
        {
            try
            {
                m_IsActivated = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keyboard shortcuts go through PerformClick only when the button is visible and enabled,
        /// so they follow the same enable rules that StateChanged applies to the mouse.
        /// </summary>
        public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {

                switch (_ShortcutListCommand)
                {
                    case CShortcutList.CONST.VIRTUALPLAYER_RECORDPLAY:
                        if (this.ipdButtonRecorder.Visible && this.ipdButtonRecorder.Enabled)
                        {
                            this.ipdButtonRecorder.PerformClick();
                        }
                        break;
                    case CShortcutList.CONST.VIRTUALPLAYER_RECORDSTOP:
                        if (this.ipdButtonStop.Visible && this.ipdButtonStop.Enabled)
                        {
                            this.ipdButtonStop.PerformClick();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes the window type and, only while linked, the serial number, channel number,
        /// channel name and a fixed Recorder value of "0". ViewMode is saved as the enum name and
        /// TCDisplayMode as its integer value. If an exception occurs after the form is created,
        /// the partly filled form is still returned; if creation itself fails, null is returned.
        /// </summary>
        public LayOutForm GetLayout()
        {
            LayOutForm layoutForm = null;
            try
            {
                layoutForm = new LayOutForm();
                layoutForm.Type.Value = (int)CWindow.EWindow.RecorderPanel;

                if (m_RecorderControler.IsLinkedToRec)
                {
                    layoutForm.Tag.Add(new LayOutTag((int)layoutForm.ID, (int)LayOutTag.Tags.RecorderSerialNum, CurrentLsmSerialNum.ToString()));
                    layoutForm.Tag.Add(new LayOutTag((int)layoutForm.ID, (int)LayOutTag.Tags.ChannelNum, CurrentChannelNum.ToString()));
                    layoutForm.Tag.Add(new LayOutTag((int)layoutForm.ID, (int)LayOutTag.Tags.ChannelName, CurrentChannelName));
                    layoutForm.Tag.Add(new LayOutTag((int)layoutForm.ID, (int)LayOutTag.Tags.Recorder, "0"));
                }
                layoutForm.Tag.Add(new LayOutTag((int)layoutForm.ID, (int)LayOutTag.Tags.ViewMode, m_ViewMode.ToString()));
                layoutForm.Tag.Add(new LayOutTag((int)layoutForm.ID, (int)LayOutTag.Tags.TCDisplayMode, ((int)this.tcCurrent.DisplayMode).ToString()));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return layoutForm;
        }

        /// <summary>
        /// Reads the tags written by GetLayout and counts each one that parses. Example: serial
        /// "42", channel "1", name "Rec A", recorder "0" and view "CreateClip" give a count of 5
        /// and no parse error, so the channel is opened. A layout saved while unlinked holds only
        /// ViewMode (count 1), so "InitLayout failed" is logged but the view mode is still applied.
        /// Any four counted tags pass the test, and tags that are absent keep their defaults (0 or
        /// empty).
        /// </summary>
        public void InitLayout(LayOutForm _layOutForm)
        {
            int tmpInt = 0;
            byte tmpByte = 0;
            ViewMode tmpViewMode = ViewMode.Minimum;
            int iMachineId = 0;
            byte iChannelNum = 0;
            ViewMode iViewMode = ViewMode.Minimum;
            bool isI = false;
            uint numberOfTagInitialized = 0;
            byte recorderNum = 0;
            LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode timeCodeDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Empty;
            try
            {
                if (_layOutForm != null)
                {
                    isI = false;
                    iMachineId = 0;
                    iChannelNum = 0;
                    iViewMode = ViewMode.Minimum;

                    var chName = "";

                    foreach (LayOutTag lot in _layOutForm.Tag)
                    {
                        switch ((int)lot.Type)
                        {
                            case (int)LayOutTag.Tags.RecorderSerialNum:
                                if (Int32.TryParse((string)lot.Object, out tmpInt))
                                {
                                    iMachineId = tmpInt;
                                    numberOfTagInitialized++;
                                }
                                else
                                    isI = true;
                                break;
                            case (int)LayOutTag.Tags.ChannelNum:
                                if (byte.TryParse((string)lot.Object, out tmpByte))
                                {
                                    iChannelNum = tmpByte;
                                    numberOfTagInitialized++;
                                }
                                else
                                    isI = true;
                                break;
                            case (int)LayOutTag.Tags.ChannelName:
                                chName = (string)lot.Object;
                               
                                 numberOfTagInitialized++;
                              
                                break;
                            case (int)LayOutTag.Tags.ViewMode:
                                try
                                {
                                    tmpViewMode = (ViewMode)Enum.Parse(typeof(ViewMode), (string)lot.Object);
                                    iViewMode = tmpViewMode;
                                    numberOfTagInitialized++;
                                }
                                catch (Exception)
                                {
                                    isI = true;
                                }
                                break;
                            case (int)LayOutTag.Tags.Recorder:
                                if (byte.TryParse((string)lot.Object, out recorderNum))
                                    numberOfTagInitialized++;
                                else
                                    isI = true;
                                break;

                            // The display mode is applied at once and is not counted, so it is
                            // restored even when the channel is not reopened.
                            case (int)LayOutTag.Tags.TCDisplayMode:
                                int iTimeCodeDisplayMode;
                                if(int.TryParse((string)lot.Object, out iTimeCodeDisplayMode))
                                {
                                    timeCodeDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(byte)iTimeCodeDisplayMode;
                                    this.tcCurrent.DisplayMode = timeCodeDisplayMode;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // Any parse failure sets isI and blocks reopening, even when four or more tags
                    // did parse.
                    if (!isI && (numberOfTagInitialized >= 4))
                    {
                        DoOpenChannel(chName, iMachineId, iChannelNum);
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "InitLayout failed");
                    }

                    // Runs whether or not the channel opened; without a ViewMode tag the default
                    // Minimum view is applied.
                    SetViewMode(iViewMode);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the flag set by Activate and cleared by DeActivate.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                try
                {
                    return m_IsActivated;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Focus changes need no handling here.
        /// </summary>
        public void Leave(Control _newFocus)
        {
        }

        /// <summary>
        /// This panel has no player, so it returns null.
        /// </summary>
        public CPlayerControler PlayerControler
        {
            get { return null; }
        }

        public void SettingsUpdated()
        {
        }


        /// <summary>
        /// Unlinks and blanks the current, capacity and clip displays; the static link subscription
        /// stays, so WakeUp can relink and refresh without rebuilding the panel.
        /// </summary>
        public void Sleep()
        {
          
            try
            {
                m_RecorderControler.UnLink();
                tcCurrent.SetValue(TimeCode.Empty);
                tcCapacityDisplay.SetValue(TimeCode.Empty);
                ResetTCs();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Restores the placeholder caption and name only when unlinked, then reapplies language,
        /// rebuilds the channel menu and re-evaluates the lock overlay. ParentForm must be set at
        /// this point.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                if (!m_RecorderControler.IsLinkedToRec)
                {
                    this.ParentForm.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_CAPTION");
                    this.ipdLabelRecorderName.Text = JallaDex.JallaDex.RsxMgr.GetString("RECORDERPANEL_NO_RECORDER");
                }
                ChangeLanguage();
                SetRecordersList();
                CheckLockState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows the remaining capacity reported for the linked recorder.
        /// </summary>
        public void CapacityChanged(TimeCode _TimeCode)
        {
           try
            {
                tcCapacityDisplay.SetValue(_TimeCode,true);
           }
           catch (Exception ex)
           {
               CLog.Log.AddException(m_LogType, ex);
           }
        }

        /// <summary>
        /// Maps the reported lock state straight to the overlay: Locked shows it, any other state
        /// hides it.
        /// </summary>
        public void LockChanged(LockState _LockState)
        {
            try
            {
                if (_LockState == LockState.Locked)
                    DisplayLockForm();
                else
                    HideLockForm();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The overlay is needed when the channel is locked, unlinked or not ready; a recording can
        /// only be controlled when all three conditions are clear. With no controller, as in design
        /// mode, nothing changes.
        /// </summary>
        private void CheckLockState()
        {
            try
            {
                if (m_RecorderControler != null)
                {
                    if (m_RecorderControler.LockState==LockState.Locked || !m_RecorderControler.IsLinkedToRec || !m_RecorderControler.IsRecorderReady)
                        DisplayLockForm();
                    else
                        HideLockForm();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }




        /// <summary>
        /// Every state change first clears the marks with ResetTCs, then sets the buttons and
        /// editors. Record becomes enabled in Connected only with multicam control and the view
        /// right on this recorder channel. Recording checks the buttons and enables marking;
        /// Capacity blanks and disables the timecode displays.
        /// </summary>
        public void StateChanged(StateRecorder _State)
        {
            ResetTCs();
            switch (_State)
            {
                case StateRecorder.Closed:
                case StateRecorder.Connected:
                case StateRecorder.MarkIn:
                case StateRecorder.MarkOut:
                case StateRecorder.ErrorSaving:
                    {
                        if (_State == StateRecorder.Connected)
                        {
                            // The channel number passed to CanViewRessource is ChannelIndex plus
                            // one, so index 0 is checked as channel 1.
                            if ((m_RecorderControler.HasControlInMulticamConfig()
                                ) && (CUserManager.UserManager.CanViewRessource((int)m_RecorderControler.MachineID, CIPRemoteConstants.LsmChannelType.Recorder, (byte)(m_RecorderControler.ChannelIndex + 1), true)))
                            {
                                this.ipdButtonStop.Enabled = false;
                                this.ipdButtonRecorder.Enabled = true;
                            }
                            else
                            {
                                this.ipdButtonStop.Enabled = false;
                                this.ipdButtonRecorder.Enabled = false;
                            }
                        }
                        else
                        {
                            this.ipdButtonStop.Enabled = false;
                            this.ipdButtonRecorder.Enabled = false;
                        }
                        this.ipdButtonStop.Checked = false;
                        this.ipdButtonRecorder.Checked = false;
                        tcDuration.Enabled = false;
                        tcIn.Enabled = false;
                        tcOut.Enabled = false;
                        ipdButtonMarkIn.Enabled = false;
                        ipdButtonMarkOut.Enabled = false;
                        break;
                    }
                case StateRecorder.Recording:
                    {
                        // This first test sets Stop from the lock and the view right; the multicam
                        // test below then sets both buttons, so after this block both are enabled
                        // only when that second test passes.
                        if ((!m_RecorderControler.Locked) && (CUserManager.UserManager.CanViewRessource((int)m_RecorderControler.MachineID, CIPRemoteConstants.LsmChannelType.Recorder, (byte)(m_RecorderControler.ChannelIndex + 1), true)))
                        {
                            this.ipdButtonStop.Enabled = true;
                        }
                        else
                        {
                            this.ipdButtonStop.Enabled = false;
                        }
                        if ((m_RecorderControler.HasControlInMulticamConfig()
                            ) && (CUserManager.UserManager.CanViewRessource((int)m_RecorderControler.MachineID, CIPRemoteConstants.LsmChannelType.Recorder, (byte)(m_RecorderControler.ChannelIndex + 1), true)))
                        {
                            this.ipdButtonStop.Enabled = true;
                            this.ipdButtonRecorder.Enabled = true;
                        }
                        else
                        {
                            this.ipdButtonStop.Enabled = false;
                            this.ipdButtonRecorder.Enabled = false;
                        }
                        this.ipdButtonRecorder.Checked = true;
                        this.ipdButtonStop.Checked = false;
                        tcIn.Enabled = true;
                        tcOut.Enabled = true;
                        ipdButtonMarkIn.Enabled = true;
                        ipdButtonMarkOut.Enabled = true;
                        break;
                    }
                // Zeroed displays are written before they are disabled, so the disabled editors
                // show no stale position or capacity.
                case StateRecorder.Capacity:
                    {
                        this.ipdButtonStop.Enabled = false;
                        this.ipdButtonStop.Checked = false;
                        this.ipdButtonRecorder.Checked = false;
                        tcCurrent.SetValue(new TimeCodeGlobalInfo());
                        tcCapacityDisplay.SetValue(new TimeCode());
                        tcCurrent.Enabled = false;
                        tcCapacityDisplay.Enabled = false;

                        tcDuration.Enabled = false;
                        tcIn.Enabled = false;
                        tcOut.Enabled = false;
                        ipdButtonMarkIn.Enabled = false;
                        ipdButtonMarkOut.Enabled = false;
                        break;
                    }
                default:
                    {
                        this.ipdButtonStop.Enabled = false;
                        this.ipdButtonStop.Checked = false;
                        this.ipdButtonRecorder.Checked = false;
                        this.ipdButtonRecorder.Enabled = false;
                        ipdButtonMarkIn.Enabled = false;
                        ipdButtonMarkOut.Enabled = false;
                        break;
                    }
            }
        }

        private void CRecorderControler_RecorderControllerLinkChanged(uint _machineId, int _Num)
        {
            try
            {
                // Every panel receives every link change. A linked panel ignores changes for other
                // channels and copies its own channel identity, which GetLayout later saves.
                if (m_RecorderControler.IsLinkedToRec && (_machineId != m_RecorderControler.MachineID || _Num != m_RecorderControler.ChannelNum))
                    return;
                // ParentForm.Text is set from the channel name before the null check, while the
                // name label keeps its previous text if the channel name is null.
                if (m_RecorderControler.IsLinkedToRec)
                {
                    ParentForm.Text = m_RecorderControler.ChannelInfo.ChannelName;
                    if (m_RecorderControler.ChannelInfo.ChannelName != null)
                    {
                        ipdLabelRecorderName.Text = m_RecorderControler.ChannelInfo.ChannelName;   
                    }

                    m_CurrentChannelName = m_RecorderControler.ChannelInfo.ChannelName;
                    m_CurrentLsmSerialNum = m_RecorderControler.ChannelInfo.LsmSerialNumber;
                    m_CurrentChannelNum = (byte)(m_RecorderControler.ChannelInfo.ChannelNum);
                   
                    // A newly linked channel starts without marks, and the overlay is re-evaluated
                    // because the link state took part in CheckLockState.
                    ResetTCs();
                    CheckLockState();
                }
                else {
                    // When the controller reports it is unlinked, only the position and capacity
                    // displays are cleared; the caption and stored identity keep their last
                    // values.
                    tcCurrent.SetValue(TimeCode.Empty);
                    tcCapacityDisplay.SetValue(TimeCode.Empty);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Readiness is one of the three overlay conditions, so a change re-runs CheckLockState;
        /// the flag is read again from the controller there.
        /// </summary>
        public void RecorderReadyStateChanged(bool _RecReady)
        {
            try
            {
                CheckLockState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Control rights feed the enable rules in StateChanged, so the controller's current state
        /// is replayed; as a result the marks are cleared as well.
        /// </summary>
        public void HasControlChanged(bool _HasControl)
        {
            try
            {
                this.StateChanged(m_RecorderControler.RecState);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Applies the new timecode type to the current, in and out editors; duration and capacity
        /// keep their own settings.
        /// </summary>
        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            try
            {
                tcCurrent.DisplayTCType = _NewDisplayTCType;
                tcIn.DisplayTCType = _NewDisplayTCType;
                tcOut.DisplayTCType = _NewDisplayTCType;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region lock form

        /// <summary>
        /// Creates the overlay only when the previous one is missing or disposed and the parent
        /// form has an owner; without an owner it returns without locking. The overlay gets the
        /// same drag handlers as the panel, so a channel can still be dropped onto a locked or
        /// unlinked panel. Lock covers the panel's bounds and is passed the name label and the two
        /// view-mode buttons.
        /// </summary>
        private void DisplayLockForm()
        {
            try
            {
                if (m_LockForm == null || m_LockForm.IsDisposed)
                {

                    if (this.ParentForm.Owner != null)
                    {
                        m_LockForm = new LockForm(this.ParentForm, this, new Control[0]);

                        m_LockForm.AllowDrop = true;
                        m_LockForm.DragOver += new DragEventHandler(Form_DragOver);
                        m_LockForm.DragDrop += new DragEventHandler(Form_DragDrop);
                    }
                }
             
                if (m_LockForm == null)
                    return;
                m_LockForm.Lock(this, new Region(this.Bounds), new Control[] {
                                                                            ipdLabelRecorderName,
                                                                            ipdButtonViewMode1, 
                                                                            ipdButtonViewMode2
                                                                        }
                                );
                m_FormLockDisplayed = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Accepts only a single exchange object of the channel type. It refuses the drop when the
        /// matrix reports the recorder channel already open, and allows a move when the user may
        /// view that recorder; otherwise the effect stays as the drag system set it.
        /// </summary>
        void Form_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                    CExchangeObjects cex = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    if ((cex.Count == 1) && (cex[0].Type == ExchangeObjectType.bin01_serveur_channel))
                    {
                        IMatrix matrix = StaticMatrixFunction.matrix;
                        if ((matrix != null) && (matrix.IsChannelOpen(cex[0].Channel_RoutageMachineNum, CIPRemoteConstants.LsmChannelType.Recorder, cex[0].Channel_Num)))
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else if (CUserManager.UserManager.CanViewRessource((int)cex[0].Channel_SerialNumber , CIPRemoteConstants.LsmChannelType.Recorder, cex[0].Channel_Num, false))
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Opens the dropped channel through DoOpenChannel, using its name, serial number and
        /// channel number; only the count and type are checked here, while the open-channel and
        /// rights checks run in Form_DragOver.
        /// </summary>
        void Form_DragDrop(object sender, DragEventArgs e)
        {
           
            try
            {
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                     CExchangeObjects cex = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    if ((cex.Count == 1) && (cex[0].Type == ExchangeObjectType.bin01_serveur_channel))
                    {
                      DoOpenChannel(cex[0].Channel_Name , (int)cex[0].Channel_SerialNumber, cex[0].Channel_Num);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlocks an existing overlay and repaints the panel and its children so nothing of the
        /// overlay remains on screen; when no overlay exists it does nothing.
        /// </summary>
        private void HideLockForm()
        {
            try
            {
                if (m_LockForm != null)
                {
                    m_LockForm.UnLock();
                    m_FormLockDisplayed = false;
                    this.Invalidate(true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            
        }

        #endregion

        #endregion public function

        /// <summary>
        /// Builds the child controls and wires their events. panelMinimum docks to Fill and
        /// panelCreateClip to Bottom, so hiding the clip panel in SetViewMode leaves the compact
        /// area filling the control. The in, out and duration editors raise GotoTC when they lose
        /// focus, and MouseMove is attached to panelMinimum rather than the panel itself. DragOver
        /// and DragDrop are attached to the panel and, in DisplayLockForm, to the overlay.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ipdLabelRecorderName = new LorviDor.IpdLabel();
            this.contextMenuStripRecorderName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ipdButtonRecorder = new LorviDor.IpdButton();
            this.ipdButtonStop = new LorviDor.IpdButton();
            this.ipdButtonViewMode1 = new LorviDor.IpdButton();
            this.ipdButtonViewMode2 = new LorviDor.IpdButton();
            this.tcCurrent = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.groupBoxCreateClip = new System.Windows.Forms.GroupBox();
            this.ipdButtonSave = new LorviDor.IpdButton();
            this.ipdButtonMarkOut = new LorviDor.IpdButton();
            this.ipdButtonMarkIn = new LorviDor.IpdButton();
            this.labelOut = new System.Windows.Forms.Label();
            this.tcOut = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.labelDuration = new System.Windows.Forms.Label();
            this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.labelIn = new System.Windows.Forms.Label();
            this.tcIn = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.panelCreateClip = new System.Windows.Forms.Panel();
            this.panelMinimum = new System.Windows.Forms.Panel();
            this.tcCapacityDisplay = new LorviDor.TimeCodeEdit.IpdTimeCodeCapacity();
            this.groupBoxCreateClip.SuspendLayout();
            this.panelCreateClip.SuspendLayout();
            this.panelMinimum.SuspendLayout();
            this.SuspendLayout();
            // 
            // ipdLabelRecorderName
            // 
            this.ipdLabelRecorderName.AutoPaintButton = true;
            this.ipdLabelRecorderName.BackColor = System.Drawing.Color.Transparent;
            this.ipdLabelRecorderName.BackGroundColorFrom = System.Drawing.Color.SlateGray;
            this.ipdLabelRecorderName.BackGroundColorTo = System.Drawing.Color.Azure;
            this.ipdLabelRecorderName.ContextMenuStrip = this.contextMenuStripRecorderName;
            this.ipdLabelRecorderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ipdLabelRecorderName.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ipdLabelRecorderName.ImageAlign = LorviDor.IpdLabel.enumImageAlign.ImageAtRight;
            this.ipdLabelRecorderName.IndexImage = 0;
            this.ipdLabelRecorderName.LabelForeColor = System.Drawing.Color.White;
            this.ipdLabelRecorderName.Location = new System.Drawing.Point(69, 6);
            this.ipdLabelRecorderName.MyImageList = null;
            this.ipdLabelRecorderName.Name = "ipdLabelRecorderName";
            this.ipdLabelRecorderName.Radius = 10F;
            this.ipdLabelRecorderName.Size = new System.Drawing.Size(233, 23);
            this.ipdLabelRecorderName.TabIndex = 0;
            this.ipdLabelRecorderName.Text = "<No Recorder>";
            this.ipdLabelRecorderName.TextAlign = LorviDor.IpdLabel.enumTextAlign.TopCenter;
            this.ipdLabelRecorderName.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.CenterCenterImageAtTopLeft;
            this.ipdLabelRecorderName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipdLabelRecorderName_KeyDown);
            // 
            // contextMenuStripRecorderName
            // 
            this.contextMenuStripRecorderName.Name = "contextMenuStripRecorderName";
            this.contextMenuStripRecorderName.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripRecorderName.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRecorderName_Opening);
            // 
            // ipdButtonRecorder
            // 
            this.ipdButtonRecorder.AutoCheck = false;
            this.ipdButtonRecorder.AutoPaintButton = true;
            this.ipdButtonRecorder.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonRecorder.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonRecorder.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonRecorder.Checked = false;
            this.ipdButtonRecorder.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonRecorder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButtonRecorder.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonRecorder.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonRecorder.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonRecorder.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonRecorder.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonRecorder.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonRecorder.IndexImageChecked = 2;
            this.ipdButtonRecorder.IndexImageDisable = 3;
            this.ipdButtonRecorder.IndexImageEnable = 1;
            this.ipdButtonRecorder.IndexImageMouseHover = 0;
            this.ipdButtonRecorder.LinkSurroundToAutoCheck = false;
            this.ipdButtonRecorder.Location = new System.Drawing.Point(96, 84);
            this.ipdButtonRecorder.MyImageList = null;
            this.ipdButtonRecorder.Name = "ipdButtonRecorder";
            this.ipdButtonRecorder.NextControlToFocus = null;
            this.ipdButtonRecorder.PreviousControlToFocus = null;
            this.ipdButtonRecorder.RadiusButton = 10F;
            this.ipdButtonRecorder.ResizeSurroundedButton = 4;
            this.ipdButtonRecorder.ShowFocus = true;
            this.ipdButtonRecorder.Size = new System.Drawing.Size(79, 34);
            this.ipdButtonRecorder.SpaceSeparator = false;
            this.ipdButtonRecorder.Surround = false;
            this.ipdButtonRecorder.SurroundAllow = false;
            this.ipdButtonRecorder.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonRecorder.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonRecorder.TabIndex = 2;
            this.ipdButtonRecorder.TabStop = false;
            this.ipdButtonRecorder.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonRecorder.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonRecorder.TextButton = "";
            this.ipdButtonRecorder.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtRight;
            this.ipdButtonRecorder.Click += new System.EventHandler(this.ipdButtonRecorder_Click);
            this.ipdButtonRecorder.CheckedChanged += new System.EventHandler(this.ipdButtonRecorder_CheckedChanged);
            // 
            // ipdButtonStop
            // 
            this.ipdButtonStop.AutoCheck = false;
            this.ipdButtonStop.AutoPaintButton = true;
            this.ipdButtonStop.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonStop.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonStop.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonStop.Checked = false;
            this.ipdButtonStop.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButtonStop.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonStop.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonStop.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonStop.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonStop.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonStop.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonStop.IndexImageChecked = -1;
            this.ipdButtonStop.IndexImageDisable = -1;
            this.ipdButtonStop.IndexImageEnable = -1;
            this.ipdButtonStop.IndexImageMouseHover = -1;
            this.ipdButtonStop.LinkSurroundToAutoCheck = false;
            this.ipdButtonStop.Location = new System.Drawing.Point(196, 84);
            this.ipdButtonStop.MyImageList = null;
            this.ipdButtonStop.Name = "ipdButtonStop";
            this.ipdButtonStop.NextControlToFocus = null;
            this.ipdButtonStop.PreviousControlToFocus = null;
            this.ipdButtonStop.RadiusButton = 10F;
            this.ipdButtonStop.ResizeSurroundedButton = 4;
            this.ipdButtonStop.ShowFocus = true;
            this.ipdButtonStop.Size = new System.Drawing.Size(79, 34);
            this.ipdButtonStop.SpaceSeparator = false;
            this.ipdButtonStop.Surround = false;
            this.ipdButtonStop.SurroundAllow = false;
            this.ipdButtonStop.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonStop.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonStop.TabIndex = 3;
            this.ipdButtonStop.TabStop = false;
            this.ipdButtonStop.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonStop.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonStop.TextButton = "";
            this.ipdButtonStop.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtRight;
            this.ipdButtonStop.Click += new System.EventHandler(this.ipdButtonStop_Click);
            // 
            // ipdButtonViewMode1
            // 
            this.ipdButtonViewMode1.AutoCheck = false;
            this.ipdButtonViewMode1.AutoPaintButton = true;
            this.ipdButtonViewMode1.BackColor = System.Drawing.Color.DarkGray;
            this.ipdButtonViewMode1.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.ipdButtonViewMode1.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.ipdButtonViewMode1.Checked = false;
            this.ipdButtonViewMode1.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonViewMode1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButtonViewMode1.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonViewMode1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonViewMode1.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonViewMode1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonViewMode1.ForeColorButton = System.Drawing.Color.White;
            this.ipdButtonViewMode1.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonViewMode1.IndexImageChecked = -1;
            this.ipdButtonViewMode1.IndexImageDisable = -1;
            this.ipdButtonViewMode1.IndexImageEnable = -1;
            this.ipdButtonViewMode1.IndexImageMouseHover = -1;
            this.ipdButtonViewMode1.LinkSurroundToAutoCheck = false;
            this.ipdButtonViewMode1.Location = new System.Drawing.Point(336, 6);
            this.ipdButtonViewMode1.MyImageList = null;
            this.ipdButtonViewMode1.Name = "ipdButtonViewMode1";
            this.ipdButtonViewMode1.NextControlToFocus = null;
            this.ipdButtonViewMode1.PreviousControlToFocus = null;
            this.ipdButtonViewMode1.RadiusButton = 0F;
            this.ipdButtonViewMode1.ResizeSurroundedButton = 4;
            this.ipdButtonViewMode1.ShowFocus = false;
            this.ipdButtonViewMode1.Size = new System.Drawing.Size(30, 8);
            this.ipdButtonViewMode1.SpaceSeparator = false;
            this.ipdButtonViewMode1.Surround = false;
            this.ipdButtonViewMode1.SurroundAllow = false;
            this.ipdButtonViewMode1.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonViewMode1.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonViewMode1.TabIndex = 4;
            this.ipdButtonViewMode1.TabStop = false;
            this.ipdButtonViewMode1.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonViewMode1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonViewMode1.TextButton = "";
            this.ipdButtonViewMode1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtLeft;
            this.ipdButtonViewMode1.Click += new System.EventHandler(this.ipdButtonViewMode1_Click);
            // 
            // ipdButtonViewMode2
            // 
            this.ipdButtonViewMode2.AutoCheck = false;
            this.ipdButtonViewMode2.AutoPaintButton = true;
            this.ipdButtonViewMode2.BackColor = System.Drawing.Color.DarkGray;
            this.ipdButtonViewMode2.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.ipdButtonViewMode2.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.ipdButtonViewMode2.Checked = false;
            this.ipdButtonViewMode2.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonViewMode2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButtonViewMode2.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonViewMode2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonViewMode2.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonViewMode2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonViewMode2.ForeColorButton = System.Drawing.Color.White;
            this.ipdButtonViewMode2.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonViewMode2.IndexImageChecked = -1;
            this.ipdButtonViewMode2.IndexImageDisable = -1;
            this.ipdButtonViewMode2.IndexImageEnable = -1;
            this.ipdButtonViewMode2.IndexImageMouseHover = -1;
            this.ipdButtonViewMode2.LinkSurroundToAutoCheck = false;
            this.ipdButtonViewMode2.Location = new System.Drawing.Point(336, 15);
            this.ipdButtonViewMode2.MyImageList = null;
            this.ipdButtonViewMode2.Name = "ipdButtonViewMode2";
            this.ipdButtonViewMode2.NextControlToFocus = null;
            this.ipdButtonViewMode2.PreviousControlToFocus = null;
            this.ipdButtonViewMode2.RadiusButton = 0F;
            this.ipdButtonViewMode2.ResizeSurroundedButton = 4;
            this.ipdButtonViewMode2.ShowFocus = false;
            this.ipdButtonViewMode2.Size = new System.Drawing.Size(30, 8);
            this.ipdButtonViewMode2.SpaceSeparator = false;
            this.ipdButtonViewMode2.Surround = false;
            this.ipdButtonViewMode2.SurroundAllow = false;
            this.ipdButtonViewMode2.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonViewMode2.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonViewMode2.TabIndex = 5;
            this.ipdButtonViewMode2.TabStop = false;
            this.ipdButtonViewMode2.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonViewMode2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonViewMode2.TextButton = "";
            this.ipdButtonViewMode2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtLeft;
            this.ipdButtonViewMode2.Click += new System.EventHandler(this.ipdButtonViewMode2_Click);
            // 
            // tcCurrent
            // 
            this.tcCurrent.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((((((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)
                        | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Feet)
                        | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.MeFi)
                        | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Metreframes))));
            this.tcCurrent.AcceptNullDateTime = false;
            this.tcCurrent.AllowEditDate = true;
            this.tcCurrent.AllowEditTC = true;
            this.tcCurrent.AllowEditType = true;
            this.tcCurrent.AutoChangeDateNearMidnight = false;
            this.tcCurrent.DefaultDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)));
            this.tcCurrent.DisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)));
            this.tcCurrent.DisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcCurrent.Enabled = false;
            this.tcCurrent.ForceDisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcCurrent.GoToTCWhenLoosingFocus = false;
            this.tcCurrent.IsADuration = false;
            this.tcCurrent.IsDisplayNull = false;
            this.tcCurrent.Location = new System.Drawing.Point(13, 40);
            this.tcCurrent.Name = "tcCurrent";
            this.tcCurrent.NextControlToFocus = null;
            this.tcCurrent.PreviousControlToFocus = null;
            this.tcCurrent.SetSmallSize = false;
            this.tcCurrent.ShouldTabAfterEnter = true;
            this.tcCurrent.ShouldTabAfterTab = false;
            this.tcCurrent.ShouldValidateValueOnExit = true;
            this.tcCurrent.Size = new System.Drawing.Size(144, 34);
            this.tcCurrent.TabIndex = 7;
            this.tcCurrent.TabStop = false;
            this.tcCurrent.UseStandartColorDependingTCType = true;
            // 
            // groupBoxCreateClip
            // 
            this.groupBoxCreateClip.Controls.Add(this.ipdButtonSave);
            this.groupBoxCreateClip.Controls.Add(this.ipdButtonMarkOut);
            this.groupBoxCreateClip.Controls.Add(this.ipdButtonMarkIn);
            this.groupBoxCreateClip.Controls.Add(this.labelOut);
            this.groupBoxCreateClip.Controls.Add(this.tcOut);
            this.groupBoxCreateClip.Controls.Add(this.labelDuration);
            this.groupBoxCreateClip.Controls.Add(this.tcDuration);
            this.groupBoxCreateClip.Controls.Add(this.labelIn);
            this.groupBoxCreateClip.Controls.Add(this.tcIn);
            this.groupBoxCreateClip.Location = new System.Drawing.Point(7, 5);
            this.groupBoxCreateClip.Name = "groupBoxCreateClip";
            this.groupBoxCreateClip.Size = new System.Drawing.Size(359, 102);
            this.groupBoxCreateClip.TabIndex = 79;
            this.groupBoxCreateClip.TabStop = false;
            this.groupBoxCreateClip.Text = "Create Clip";
            // 
            // ipdButtonSave
            // 
            this.ipdButtonSave.AutoCheck = false;
            this.ipdButtonSave.AutoPaintButton = true;
            this.ipdButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonSave.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonSave.Checked = false;
            this.ipdButtonSave.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButtonSave.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonSave.Enabled = false;
            this.ipdButtonSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonSave.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonSave.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonSave.IndexImageChecked = -1;
            this.ipdButtonSave.IndexImageDisable = -1;
            this.ipdButtonSave.IndexImageEnable = -1;
            this.ipdButtonSave.IndexImageMouseHover = -1;
            this.ipdButtonSave.LinkSurroundToAutoCheck = false;
            this.ipdButtonSave.Location = new System.Drawing.Point(306, 70);
            this.ipdButtonSave.MyImageList = null;
            this.ipdButtonSave.Name = "ipdButtonSave";
            this.ipdButtonSave.NextControlToFocus = null;
            this.ipdButtonSave.PreviousControlToFocus = null;
            this.ipdButtonSave.RadiusButton = 10F;
            this.ipdButtonSave.ResizeSurroundedButton = 4;
            this.ipdButtonSave.ShowFocus = true;
            this.ipdButtonSave.Size = new System.Drawing.Size(45, 23);
            this.ipdButtonSave.SpaceSeparator = false;
            this.ipdButtonSave.Surround = false;
            this.ipdButtonSave.SurroundAllow = false;
            this.ipdButtonSave.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonSave.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonSave.TabIndex = 84;
            this.ipdButtonSave.TabStop = false;
            this.ipdButtonSave.Text = "Save";
            this.ipdButtonSave.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonSave.TextButton = "Save";
            this.ipdButtonSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtLeft;
            this.ipdButtonSave.Click += new System.EventHandler(this.ipdButtonSave_Click);
            // 
            // ipdButtonMarkOut
            // 
            this.ipdButtonMarkOut.AutoCheck = false;
            this.ipdButtonMarkOut.AutoPaintButton = true;
            this.ipdButtonMarkOut.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonMarkOut.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonMarkOut.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonMarkOut.Checked = false;
            this.ipdButtonMarkOut.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonMarkOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButtonMarkOut.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonMarkOut.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonMarkOut.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonMarkOut.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonMarkOut.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonMarkOut.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonMarkOut.IndexImageChecked = -1;
            this.ipdButtonMarkOut.IndexImageDisable = -1;
            this.ipdButtonMarkOut.IndexImageEnable = -1;
            this.ipdButtonMarkOut.IndexImageMouseHover = -1;
            this.ipdButtonMarkOut.LinkSurroundToAutoCheck = false;
            this.ipdButtonMarkOut.Location = new System.Drawing.Point(209, 70);
            this.ipdButtonMarkOut.MyImageList = null;
            this.ipdButtonMarkOut.Name = "ipdButtonMarkOut";
            this.ipdButtonMarkOut.NextControlToFocus = null;
            this.ipdButtonMarkOut.PreviousControlToFocus = null;
            this.ipdButtonMarkOut.RadiusButton = 10F;
            this.ipdButtonMarkOut.ResizeSurroundedButton = 4;
            this.ipdButtonMarkOut.ShowFocus = true;
            this.ipdButtonMarkOut.Size = new System.Drawing.Size(91, 23);
            this.ipdButtonMarkOut.SpaceSeparator = false;
            this.ipdButtonMarkOut.Surround = false;
            this.ipdButtonMarkOut.SurroundAllow = false;
            this.ipdButtonMarkOut.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonMarkOut.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonMarkOut.TabIndex = 83;
            this.ipdButtonMarkOut.TabStop = false;
            this.ipdButtonMarkOut.Text = "Mark Out";
            this.ipdButtonMarkOut.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonMarkOut.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonMarkOut.TextButton = "Mark Out";
            this.ipdButtonMarkOut.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtLeft;
            this.ipdButtonMarkOut.Click += new System.EventHandler(this.ipdButtonMarkOut_Click);
            // 
            // ipdButtonMarkIn
            // 
            this.ipdButtonMarkIn.AutoCheck = false;
            this.ipdButtonMarkIn.AutoPaintButton = true;
            this.ipdButtonMarkIn.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonMarkIn.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonMarkIn.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonMarkIn.Checked = false;
            this.ipdButtonMarkIn.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.ipdButtonMarkIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButtonMarkIn.DisplayMode = LorviDor.IpdButton.DisplayModes.Icon;
            this.ipdButtonMarkIn.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonMarkIn.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonMarkIn.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonMarkIn.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonMarkIn.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeftOutsideTextCenter;
            this.ipdButtonMarkIn.IndexImageChecked = -1;
            this.ipdButtonMarkIn.IndexImageDisable = -1;
            this.ipdButtonMarkIn.IndexImageEnable = -1;
            this.ipdButtonMarkIn.IndexImageMouseHover = -1;
            this.ipdButtonMarkIn.LinkSurroundToAutoCheck = false;
            this.ipdButtonMarkIn.Location = new System.Drawing.Point(6, 70);
            this.ipdButtonMarkIn.MyImageList = null;
            this.ipdButtonMarkIn.Name = "ipdButtonMarkIn";
            this.ipdButtonMarkIn.NextControlToFocus = null;
            this.ipdButtonMarkIn.PreviousControlToFocus = null;
            this.ipdButtonMarkIn.RadiusButton = 10F;
            this.ipdButtonMarkIn.ResizeSurroundedButton = 4;
            this.ipdButtonMarkIn.ShowFocus = true;
            this.ipdButtonMarkIn.Size = new System.Drawing.Size(91, 23);
            this.ipdButtonMarkIn.SpaceSeparator = false;
            this.ipdButtonMarkIn.Surround = false;
            this.ipdButtonMarkIn.SurroundAllow = false;
            this.ipdButtonMarkIn.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonMarkIn.SurroundType = LorviDor.IpdButton.enumSurroundType.rectangle;
            this.ipdButtonMarkIn.TabIndex = 80;
            this.ipdButtonMarkIn.TabStop = false;
            this.ipdButtonMarkIn.Text = "Mark In";
            this.ipdButtonMarkIn.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustParentControl;
            this.ipdButtonMarkIn.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.ipdButtonMarkIn.TextButton = "Mark In";
            this.ipdButtonMarkIn.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextCenterImageAtLeft;
            this.ipdButtonMarkIn.Click += new System.EventHandler(this.ipdButtonMarkIn_Click);
            // 
            // labelOut
            // 
            this.labelOut.AutoSize = true;
            this.labelOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOut.ForeColor = System.Drawing.Color.White;
            this.labelOut.Location = new System.Drawing.Point(237, 19);
            this.labelOut.Name = "labelOut";
            this.labelOut.Size = new System.Drawing.Size(27, 13);
            this.labelOut.TabIndex = 82;
            this.labelOut.Text = "OUT";
            // 
            // tcOut
            // 
            this.tcOut.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(10));
            this.tcOut.AcceptNullDateTime = false;
            this.tcOut.AllowEditDate = true;
            this.tcOut.AllowEditTC = true;
            this.tcOut.AllowEditType = true;
            this.tcOut.AutoChangeDateNearMidnight = false;
            this.tcOut.DefaultDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)));
            this.tcOut.DisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe));
            this.tcOut.DisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcOut.ForceDisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcOut.GoToTCWhenLoosingFocus = true;
            this.tcOut.IsADuration = false;
            this.tcOut.IsDisplayNull = false;
            this.tcOut.Location = new System.Drawing.Point(240, 35);
            this.tcOut.Name = "tcOut";
            this.tcOut.NextControlToFocus = null;
            this.tcOut.PreviousControlToFocus = null;
            this.tcOut.SetSmallSize = true;
            this.tcOut.ShouldTabAfterEnter = true;
            this.tcOut.ShouldTabAfterTab = true;
            this.tcOut.ShouldValidateValueOnExit = false;
            this.tcOut.Size = new System.Drawing.Size(111, 29);
            this.tcOut.TabIndex = 81;
            this.tcOut.TabStop = false;
            this.tcOut.UseStandartColorDependingTCType = true;
            this.tcOut.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOut_GotoTC);
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDuration.ForeColor = System.Drawing.Color.White;
            this.labelDuration.Location = new System.Drawing.Point(120, 19);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(47, 13);
            this.labelDuration.TabIndex = 80;
            this.labelDuration.Text = "Duration";
            // 
            // tcDuration
            // 
            this.tcDuration.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((((((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)
                        | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Feet)
                        | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.MeFi)
                        | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Metreframes))));
            this.tcDuration.AcceptNullDateTime = false;
            this.tcDuration.AllowEditDate = true;
            this.tcDuration.AllowEditTC = true;
            this.tcDuration.AllowEditType = true;
            this.tcDuration.AutoChangeDateNearMidnight = false;
            this.tcDuration.DefaultDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)));
            this.tcDuration.DisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe));
            this.tcDuration.DisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcDuration.ForceDisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcDuration.GoToTCWhenLoosingFocus = true;
            this.tcDuration.IsADuration = true;
            this.tcDuration.IsDisplayNull = false;
            this.tcDuration.Location = new System.Drawing.Point(123, 35);
            this.tcDuration.Name = "tcDuration";
            this.tcDuration.NextControlToFocus = null;
            this.tcDuration.PreviousControlToFocus = null;
            this.tcDuration.SetSmallSize = true;
            this.tcDuration.ShouldTabAfterEnter = true;
            this.tcDuration.ShouldTabAfterTab = true;
            this.tcDuration.ShouldValidateValueOnExit = false;
            this.tcDuration.Size = new System.Drawing.Size(111, 29);
            this.tcDuration.TabIndex = 79;
            this.tcDuration.TabStop = false;
            this.tcDuration.UseStandartColorDependingTCType = true;
            this.tcDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDuration_GotoTC);
            // 
            // labelIn
            // 
            this.labelIn.AutoSize = true;
            this.labelIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn.ForeColor = System.Drawing.Color.White;
            this.labelIn.Location = new System.Drawing.Point(6, 19);
            this.labelIn.Name = "labelIn";
            this.labelIn.Size = new System.Drawing.Size(17, 13);
            this.labelIn.TabIndex = 78;
            this.labelIn.Text = "IN";
            // 
            // tcIn
            // 
            this.tcIn.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(10));
            this.tcIn.AcceptNullDateTime = false;
            this.tcIn.AllowEditDate = true;
            this.tcIn.AllowEditTC = true;
            this.tcIn.AllowEditType = true;
            this.tcIn.AutoChangeDateNearMidnight = false;
            this.tcIn.DefaultDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Classic | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe)));
            this.tcIn.DisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Dropframe));
            this.tcIn.DisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcIn.ForceDisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcIn.GoToTCWhenLoosingFocus = true;
            this.tcIn.IsADuration = false;
            this.tcIn.IsDisplayNull = false;
            this.tcIn.Location = new System.Drawing.Point(6, 35);
            this.tcIn.Name = "tcIn";
            this.tcIn.NextControlToFocus = null;
            this.tcIn.PreviousControlToFocus = null;
            this.tcIn.SetSmallSize = true;
            this.tcIn.ShouldTabAfterEnter = true;
            this.tcIn.ShouldTabAfterTab = true;
            this.tcIn.ShouldValidateValueOnExit = false;
            this.tcIn.Size = new System.Drawing.Size(111, 29);
            this.tcIn.TabIndex = 77;
            this.tcIn.TabStop = false;
            this.tcIn.UseStandartColorDependingTCType = true;
            this.tcIn.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcIn_GotoTC);
            // 
            // panelCreateClip
            // 
            this.panelCreateClip.Controls.Add(this.groupBoxCreateClip);
            this.panelCreateClip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCreateClip.Location = new System.Drawing.Point(0, 126);
            this.panelCreateClip.Name = "panelCreateClip";
            this.panelCreateClip.Size = new System.Drawing.Size(370, 110);
            this.panelCreateClip.TabIndex = 80;
            // 
            // panelMinimum
            // 
            this.panelMinimum.Controls.Add(this.tcCapacityDisplay);
            this.panelMinimum.Controls.Add(this.ipdLabelRecorderName);
            this.panelMinimum.Controls.Add(this.ipdButtonRecorder);
            this.panelMinimum.Controls.Add(this.ipdButtonStop);
            this.panelMinimum.Controls.Add(this.ipdButtonViewMode1);
            this.panelMinimum.Controls.Add(this.ipdButtonViewMode2);
            this.panelMinimum.Controls.Add(this.tcCurrent);
            this.panelMinimum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMinimum.Location = new System.Drawing.Point(0, 0);
            this.panelMinimum.Name = "panelMinimum";
            this.panelMinimum.Size = new System.Drawing.Size(370, 126);
            this.panelMinimum.TabIndex = 81;
            this.panelMinimum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RecorderPanel_MouseMove);
            // 
            // tcCapacityDisplay
            // 
            this.tcCapacityDisplay.AcceptNullDateTime = false;
            this.tcCapacityDisplay.AllowEditDate = true;
            this.tcCapacityDisplay.AllowEditTC = true;
            this.tcCapacityDisplay.AllowEditType = true;
            this.tcCapacityDisplay.AutoChangeDateNearMidnight = false;
            this.tcCapacityDisplay.DisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcCapacityDisplay.Enabled = false;
            this.tcCapacityDisplay.ForceDisplayTCType = ((RenlaNix.CIPRemoteConstants.TC_PRIMARY)(RenlaNix.CIPRemoteConstants.TC_PRIMARY.BTC));
            this.tcCapacityDisplay.GoToTCWhenLoosingFocus = false;
            this.tcCapacityDisplay.IsDisplayNull = false;
            this.tcCapacityDisplay.Location = new System.Drawing.Point(214, 40);
            this.tcCapacityDisplay.Name = "tcCapacityDisplay";
            this.tcCapacityDisplay.NextControlToFocus = null;
            this.tcCapacityDisplay.PreviousControlToFocus = null;
            this.tcCapacityDisplay.ShouldTabAfterEnter = true;
            this.tcCapacityDisplay.ShouldTabAfterTab = false;
            this.tcCapacityDisplay.ShouldValidateValueOnExit = true;
            this.tcCapacityDisplay.Size = new System.Drawing.Size(144, 34);
            this.tcCapacityDisplay.TabIndex = 78;
            this.tcCapacityDisplay.TabStop = false;
            this.tcCapacityDisplay.UseStandartColorDependingTCType = true;
            // 
            // RecorderPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMinimum);
            this.Controls.Add(this.panelCreateClip);
            this.Name = "RecorderPanel";
            this.Size = new System.Drawing.Size(370, 236);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Form_DragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_DragDrop);
            this.groupBoxCreateClip.ResumeLayout(false);
            this.groupBoxCreateClip.PerformLayout();
            this.panelCreateClip.ResumeLayout(false);
            this.panelMinimum.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private LorviDor.IpdLabel ipdLabelRecorderName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRecorderName;
        private LorviDor.IpdButton ipdButtonRecorder;
        private LorviDor.IpdButton ipdButtonStop;
        private LorviDor.IpdButton ipdButtonViewMode1;
        private LorviDor.IpdButton ipdButtonViewMode2;
        /// <summary>
        /// Shows the recording position and sets the display type; its Value is what GetCurrentTc
        /// returns.
        /// </summary>
        private LorviDor.TimeCodeEdit.IpdTimeCode tcCurrent;
        private System.Windows.Forms.GroupBox groupBoxCreateClip;
        private System.Windows.Forms.Label labelOut;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcOut;
        private System.Windows.Forms.Label labelDuration;
        /// <summary>
        /// Duration editor, enabled by CheckDuration when either mark is set; a value entered here
        /// derives the missing mark in tcDuration_GotoTC.
        /// </summary>
        private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;
        private System.Windows.Forms.Label labelIn;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcIn;
        private LorviDor.IpdButton ipdButtonMarkIn;
        private LorviDor.IpdButton ipdButtonSave;
        private LorviDor.IpdButton ipdButtonMarkOut;
        /// <summary>
        /// Clip-creation area, shown only in the CreateClip view.
        /// </summary>
        private System.Windows.Forms.Panel panelCreateClip;
        private System.Windows.Forms.Panel panelMinimum;
        /// <summary>
        /// Capacity display, set by CapacityChanged and blanked on sleep, unlink and the Capacity
        /// state.
        /// </summary>
        private LorviDor.TimeCodeEdit.IpdTimeCodeCapacity tcCapacityDisplay;
    }

    /// <summary>Layout type of the recorder panel.</summary>
    internal static class CWindow
    {
        /// <summary>
        /// Window type written to LayOutForm.Type by GetLayout.
        /// </summary>
        internal enum EWindow { RecorderPanel = 5 }
    }
}
