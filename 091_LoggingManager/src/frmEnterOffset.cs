/*
 * Runs a dialog that links a logsheet timecode to a clip timecode through a signed offset, using
 * three timecode editors. Confirming the logsheet or clip editor recomputes the offset as clip
 * minus logsheet. Confirming the offset editor recomputes the clip as logsheet plus offset. The
 * offset editor holds only a magnitude, so the sign lives in m_signe, is shown in lblSign, and is
 * flipped by clicking that label. Every handler catches its exceptions and logs them under
 * m_LogType.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;

namespace LoggingManager
{
    public class frmEnterOffset : IpdForm
    {
        #region Data Members
        /// <summary>
        /// Static, so all instances share it; it is passed to every CLog.Log.AddException call in
        /// this form.
        /// </summary>
        private static int m_LogType = 29;
        #endregion

        #region Constructors
        public frmEnterOffset()
        {
            InitializeComponent();

            ChangeColors();
            ChangeLanguage();
        }
        #endregion

        #region Public Properties
        public TimeCode TCLogsheet
        {
            // Reads the primary timecode of the editor's current value. Setting the property only
            // updates the editor and does not recompute the offset; callers do that themselves.
            get { return ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>)tcLogsheet.Value.PrimaryTc) .Value; }
            set { tcLogsheet.SetValue(value); }
        }

        public TimeCode TCClip
        {
            get { return ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>)tcClip.Value.PrimaryTc).Value; }
            set { tcClip.SetValue(value); }
        }

        public long TCOffset
        {
            get
            {
                long signe = m_signe;
                // The editor stores an unsigned magnitude, read here from its TOD part, and the
                // sign is applied from m_signe. For example, a magnitude of 200 with m_signe -1
                // gives -200.
                return (long)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>)tcOffset.Value.TOD).Value.Units * signe;
            }
            set 
            {
                TimeCode tc = new TimeCode();
                // Only the absolute value fits in the editor, so the sign is kept apart in m_signe
                // and must be set together with the editor value for the getter to stay
                // consistent.
                tc.SetUnits((ulong)Math.Abs(value));
                tcOffset.SetValue(tc);
                m_signe = value >= 0 ? 1 : -1;
                RefreshSignDisplay();
            }
        }
        #endregion

        #region Public Methods
        public void ChangeLanguage()
        {
            try
            {
                // If a resource lookup throws, the labels after it keep their earlier text and the
                // exception is logged.
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OFFSETTC_CAPTION");

                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");

                lblOffset.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OFFSETTC_CALCULATED_OFFSET");
                lblClip.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OFFSETTC_TCINCLIP");
                lblCorresponds.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OFFSETTC_CORRESPONDS_TO");
                lblLogsheet.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OFFSETTC_TCINLOGSHEET");
                lblExplain.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OFFSETTC_HELP");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Private Methods
        private void RecalculateOffset()
        {
            try
            {
                // The difference is cast to long so that a clip earlier than the logsheet gives a
                // negative offset. For example, a clip at 1000 and a logsheet at 1200 give -200,
                // which the setter stores as 200 with a '-' sign.
                TCOffset = (long)(TCClip.Units - TCLogsheet.Units);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void RefreshSignDisplay()
        {
            try
            {
                // Keeps the visible sign in step with m_signe; called from the TCOffset setter.
                lblSign.Text = m_signe >= 0 ? "+" : "-";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void RecalculateTCClip()
        {
            try
            {
                TimeCode tc = new TimeCode();
                // Adds the signed offset to the logsheet units. For example, 1200 + (-200) stores
                // 1000 in the clip editor.
                tc.SetUnits((ulong)((long)TCLogsheet.Units + TCOffset));
                TCClip = tc;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Evenements Handlers
        private void tcLogsheet_LeaveTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
        }

        private void tcClip_LeaveTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
        }

        private void tcOffset_LeaveTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
        }

        private void frmEnterOffset_Load(object sender, EventArgs e)
        {
            try
            {
                // Applies the theme colours again once the form loads, after the constructor's
                // ChangeColors call.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        private void tcLogsheet_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // The new logsheet value must be stored before RecalculateOffset runs, because
                // that method reads it back through TCLogsheet.
                TCLogsheet = ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>)e.TimeCodeGlobalInfo.PrimaryTc).Value;
                RecalculateOffset();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcClip_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                TCClip = ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>)e.TimeCodeGlobalInfo.PrimaryTc).Value;
                RecalculateOffset();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcClip_DateChanged(DateTime _date)
        {
            try
            {
                // A date change in the clip editor also triggers a new offset from the current
                // values.
                RecalculateOffset();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tcOffset_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // The user types only a magnitude, so the current sign is kept. The clip is then
                // moved to match, while the logsheet stays fixed.
                TCOffset = m_signe * (long)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>)e.TimeCodeGlobalInfo.PrimaryTc).Value.Units;
                RecalculateTCClip();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void lblSign_Click(object sender, EventArgs e)
        {
            try
            {
                // in order to switch sign : a +15 will be -15 and reverse
                long offsetDuration = 0;
                if (m_signe == 1)
                {// correspond to +
                    // Both branches produce the negation of the current offset, so +15 becomes -15
                    // and -15 becomes +15. The setter then updates m_signe and the label.
                    offsetDuration -= this.TCOffset;
                }
                else
                {// correspond to -
                    offsetDuration += -this.TCOffset;
                }

                this.TCOffset = offsetDuration ;

                // After the sign flips, the clip timecode is shifted so that the logsheet stays
                // fixed.
                RecalculateTCClip();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Holds only 1 or -1. It starts at +1, which matches lblSign's initial text.
        /// </summary>
        private long m_signe = 1;

        #region Disposing
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets IpdForm
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private IContainer components = null;

        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.Label lblLogsheet;
        private System.Windows.Forms.Label lblClip;
        private System.Windows.Forms.Label lblCorresponds;
        private System.Windows.Forms.Label lblOffset;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcOffset;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcClip;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcLogsheet;
        private Label lblSign;
        private IpdButton btnOK;
        private IpdButton btnCancel;

        /// <summary>
        /// Places the controls on the inherited pnlControls. tcOffset is configured as a duration.
        /// btnOK and btnCancel close the dialog with DialogResult OK or Cancel, and also act as the
        /// form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExplain = new System.Windows.Forms.Label();
            this.lblLogsheet = new System.Windows.Forms.Label();
            this.lblCorresponds = new System.Windows.Forms.Label();
            this.lblClip = new System.Windows.Forms.Label();
            this.tcLogsheet = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcClip = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcOffset = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.lblOffset = new System.Windows.Forms.Label();
            this.lblSign = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlControls
            //
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.lblSign);
            this.pnlControls.Controls.Add(this.lblOffset);
            this.pnlControls.Controls.Add(this.tcOffset);
            this.pnlControls.Controls.Add(this.tcClip);
            this.pnlControls.Controls.Add(this.tcLogsheet);
            this.pnlControls.Controls.Add(this.lblClip);
            this.pnlControls.Controls.Add(this.lblCorresponds);
            this.pnlControls.Controls.Add(this.lblLogsheet);
            this.pnlControls.Controls.Add(this.lblExplain);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(438, 198);
            // 
            // lblExplain
            // 
            this.lblExplain.Location = new System.Drawing.Point(16, 13);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(405, 36);
            this.lblExplain.TabIndex = 0;
            this.lblExplain.Text = "Use this tool to synchronize the T/C of the logs \r\nwith the T/C of the clips/trai" +
                "ns associated to the logsheet";
            this.lblExplain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogsheet
            // 
            this.lblLogsheet.Location = new System.Drawing.Point(13, 65);
            this.lblLogsheet.Name = "lblLogsheet";
            this.lblLogsheet.Size = new System.Drawing.Size(162, 13);
            this.lblLogsheet.TabIndex = 1;
            this.lblLogsheet.Text = "T/C in logsheet";
            // 
            // lblCorresponds
            // 
            this.lblCorresponds.AutoSize = true;
            this.lblCorresponds.Location = new System.Drawing.Point(181, 65);
            this.lblCorresponds.Name = "lblCorresponds";
            this.lblCorresponds.Size = new System.Drawing.Size(81, 13);
            this.lblCorresponds.TabIndex = 2;
            this.lblCorresponds.Text = "Corresponds to ";
            // 
            // lblClip
            // 
            this.lblClip.Location = new System.Drawing.Point(297, 65);
            this.lblClip.Name = "lblClip";
            this.lblClip.Size = new System.Drawing.Size(124, 13);
            this.lblClip.TabIndex = 3;
            this.lblClip.Text = "T/C in clip";
            this.lblClip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tcLogsheet
            // 
            this.tcLogsheet.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(((((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG1) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG2) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG3) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsVITC)));
            this.tcLogsheet.AcceptNullDateTime = false;
            this.tcLogsheet.AllowEditDate = true;
            this.tcLogsheet.AllowEditTC = true;
            this.tcLogsheet.AllowEditType = true;
            this.tcLogsheet.AutoChangeDateNearMidnight = false;
            this.tcLogsheet.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.AsG1;
            this.tcLogsheet.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG1;
            this.tcLogsheet.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCG1;
            this.tcLogsheet.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCG1;
            this.tcLogsheet.GoToTCWhenLoosingFocus = true;
            this.tcLogsheet.IsADuration = false;
            this.tcLogsheet.IsDisplayNull = false;
            this.tcLogsheet.Location = new System.Drawing.Point(16, 85);
            this.tcLogsheet.Name = "tcLogsheet";
            this.tcLogsheet.NextControlToFocus = null;
            this.tcLogsheet.PreviousControlToFocus = null;
            this.tcLogsheet.SetSmallSize = false;
            this.tcLogsheet.ShouldTabAfterEnter = false;
            this.tcLogsheet.ShouldTabAfterTab = true;
            this.tcLogsheet.ShouldValidateValueOnExit = true;
            this.tcLogsheet.Size = new System.Drawing.Size(170, 39);
            this.tcLogsheet.TabIndex = 0;
            this.tcLogsheet.TabStop = false;
            this.tcLogsheet.UseStandartColorDependingTCType = true;
            this.tcLogsheet.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcLogsheet_GotoTC);
            this.tcLogsheet.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.tcLogsheet_LeaveTC);
            // 
            // tcClip
            // 
            this.tcClip.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(((((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG1) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG2) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG3) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsVITC)));
            this.tcClip.AcceptNullDateTime = false;
            this.tcClip.AllowEditDate = true;
            this.tcClip.AllowEditTC = true;
            this.tcClip.AllowEditType = true;
            this.tcClip.AutoChangeDateNearMidnight = false;
            this.tcClip.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.AsG1;
            this.tcClip.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG1;
            this.tcClip.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCG1;
            this.tcClip.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCG1;
            this.tcClip.GoToTCWhenLoosingFocus = true;
            this.tcClip.IsADuration = false;
            this.tcClip.IsDisplayNull = false;
            this.tcClip.Location = new System.Drawing.Point(252, 85);
            this.tcClip.Name = "tcClip";
            this.tcClip.NextControlToFocus = null;
            this.tcClip.PreviousControlToFocus = null;
            this.tcClip.SetSmallSize = false;
            this.tcClip.ShouldTabAfterEnter = false;
            this.tcClip.ShouldTabAfterTab = true;
            this.tcClip.ShouldValidateValueOnExit = true;
            this.tcClip.Size = new System.Drawing.Size(170, 39);
            this.tcClip.TabIndex = 1;
            this.tcClip.TabStop = false;
            this.tcClip.UseStandartColorDependingTCType = true;
            this.tcClip.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcClip_GotoTC);
            this.tcClip.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.tcClip_LeaveTC);
            this.tcClip.DateChanged += new LorviDor.TimeCodeEdit.IpdTimeCode.DateChangedHandler(this.tcClip_DateChanged);
            // 
            // tcOffset
            // 
            this.tcOffset.AcceptedDisplayMode = ((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(((((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG1) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG2) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsG3) 
            | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsVITC)));
            this.tcOffset.AcceptNullDateTime = false;
            this.tcOffset.AllowEditDate = true;
            this.tcOffset.AllowEditTC = true;
            this.tcOffset.AllowEditType = true;
            this.tcOffset.AutoChangeDateNearMidnight = false;
            this.tcOffset.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.AsG1;
            this.tcOffset.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCIsVITC;
            this.tcOffset.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCG1;
            this.tcOffset.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCG1;
            this.tcOffset.GoToTCWhenLoosingFocus = true;
            this.tcOffset.IsADuration = true;
            this.tcOffset.IsDisplayNull = false;
            this.tcOffset.Location = new System.Drawing.Point(46, 167);
            this.tcOffset.Name = "tcOffset";
            this.tcOffset.NextControlToFocus = null;
            this.tcOffset.PreviousControlToFocus = null;
            this.tcOffset.SetSmallSize = false;
            this.tcOffset.ShouldTabAfterEnter = false;
            this.tcOffset.ShouldTabAfterTab = true;
            this.tcOffset.ShouldValidateValueOnExit = true;
            this.tcOffset.Size = new System.Drawing.Size(140, 24);
            this.tcOffset.TabIndex = 2;
            this.tcOffset.TabStop = false;
            this.tcOffset.UseStandartColorDependingTCType = true;
            this.tcOffset.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOffset_GotoTC);
            this.tcOffset.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.tcOffset_LeaveTC);
            // 
            // lblOffset
            // 
            this.lblOffset.Location = new System.Drawing.Point(13, 149);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(173, 13);
            this.lblOffset.TabIndex = 7;
            this.lblOffset.Text = "Calculated Offset";
            // 
            // lblSign
            // 
            this.lblSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSign.ForeColor = System.Drawing.Color.Green;
            this.lblSign.Location = new System.Drawing.Point(12, 167);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(24, 23);
            this.lblSign.TabIndex = 8;
            this.lblSign.Text = "+";
            this.lblSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSign.Click += new System.EventHandler(this.lblSign_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.MAN;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.ButtonMono;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(300, 167);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.NORMAL;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.NORMAL;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.RecouvrementTexte;            
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.MAN;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.ButtonMono;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(369, 167);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.NORMAL;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NORMAL;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.RecouvrementTexte;
            // 
            // frmEnterOffset
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanBeMinimized = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(443, 221);
            this.Minimize = true;
            this.Name = "frmEnterOffset";
            this.Text = "Enter Logsheet Offset";
            this.Load += new System.EventHandler(this.frmEnterOffset_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
            
        }
        #endregion
    }
}
