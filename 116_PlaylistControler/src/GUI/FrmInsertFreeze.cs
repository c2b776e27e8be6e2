/*
 * Lets the user place a freeze inside one playlist element. The constructor works on a copy of the
 * element and works out its in and out timecodes and its length, then picks a starting freeze
 * point. InitControl fills the freeze timecode, duration and out timecode controls. The three
 * GotoTC handlers keep those controls in step whenever one of them is confirmed. btnOK_Click
 * refuses a duration longer than the room left between the freeze point and the element's out.
 * After an OK result the caller reads Field, FreezeMode, FreezeType, TcIn and Duration.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using LorviDor;
using LorviDor.TimeCodeEdit;
using CLog = Log.CLog;
using ErrorManager;
using IpdDataObject;

using System.Windows.Forms;

using static RenlaNix.TorvoLinSystemColors;
using static RenlaNix.CIPRemoteConstants;


namespace PlaylistControler.GUI
{
    public class frmInsertFreeze : IpdForm
    {
        /// <summary>
        /// Copy of the element passed to the constructor, so reading it here never changes the
        /// caller's object.
        /// </summary>
        private PlaylistCtrlPlaylistElem m_Plelem;

        private TimeCode m_CurrentTC;
        /// <summary>
        /// Range of the element that a freeze point may fall in. The constructor sets it once
        /// according to the element kind, and the handlers only read it.
        /// </summary>
        private TimeCode m_ElemTcIn;
        private TimeCode m_ElemTcOut;
        private uint m_ElemDuration;
        /// <summary>
        /// The element's VideoBorneIn value. It is the base from which Field is computed when the
        /// freeze timecode moves.
        /// </summary>
        private uint m_BorneIn;
        /// <summary>
        /// Position handed back through Field. The constructor sets it and tcFreeze_GotoTC
        /// recomputes it each time a new freeze timecode is accepted.
        /// </summary>
        private uint m_field;

        /// <summary>
        /// Room between the current freeze point and the element's out. It is recomputed whenever
        /// the freeze point changes, and btnOK_Click checks it.
        /// </summary>
        private TimeCode maxDuration;

        /// <summary>
        /// Stops the out-of-range error from being raised again while focus stays in tcFreeze. It
        /// is cleared by tcFreeze_Enter.
        /// </summary>
        private bool messageDisplayed;

        public uint Field
        {
            get { return m_field; }
            set { m_field = value; }
        }
        public InsertMode FreezeMode
        {
            // The selected index maps straight onto the enum. The item order added in InitControl
            // is overwrite at index 0 and insert at index 1, so reordering those Add calls changes
            // the result.
            get { return (RenlaNix.CIPRemoteConstants.InsertMode)((byte)cbFreezeMode.SelectedIndex); }
        }
        public ElemFreezeMode FreezeType
        {
            get
            {
                // Compares the selected item with the same resource strings InitControl adds. Any
                // other selection yields PLAYLIST_NO_FREEZE.
                if(cbFreezeType.SelectedItem == JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FIELD"))
                    return ElemFreezeMode.PLAYLIST_FREEZE_ON_FIELD;
                else if(cbFreezeType.SelectedItem == JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FRAME"))
                    return ElemFreezeMode.PLAYLIST_FREEZE_ON_FRAME;
                else
                    return ElemFreezeMode.PLAYLIST_NO_FREEZE;
            }
        }
        public TimeCode TcIn
        {
            get
            {
                return tcFreeze.Value.PrimaryTc.Value;
            }
        }
        public uint Duration
        {
            get
            {
                // Returns the duration control's value as a ToIRQ count rather than as a TimeCode.
                return tcDuration.Value.PrimaryTc.Value.ToIRQ();
            }
        }

        /// <summary>
        /// Log type passed to every CLog.Log.AddException call in this form.
        /// </summary>
        int m_LogType = 38;

        public frmInsertFreeze(PlaylistCtrlPlaylistElem _plElem, TimeCode _currentTC, uint _fields)
        {
            try
            {
                InitializeComponent();
                this.ChangeColors();
                this.ChangeLanguage();

                // Any exception in this constructor is only logged, so the form can be shown with
                // its fields partly set.
                m_Plelem = (PlaylistCtrlPlaylistElem)_plElem.Clone();

                m_ElemTcIn = new TimeCode(m_Plelem.VideoFormat.Value);
                m_ElemTcOut = new TimeCode(m_Plelem.VideoFormat.Value);

                // Each element kind keeps its in and out in different properties. A train takes
                // its out from in plus TrainDelayDuration when its borne-out type is a delay, and
                // from TrainVideoTCOUTPrimary otherwise.
                if (m_Plelem.isTrain.Value)
                {
                    m_ElemTcIn.SetVideoFormat(m_Plelem.VideoFormat.Value);
                    m_ElemTcIn = m_Plelem.TrainVideoTCINPrimary.Value;
                    if (m_Plelem.TypeBorneOut.Value == ElemPlsTypeBorneOut.PLAYLIST_BORNEOUT_DELAY)
                    {
                        m_ElemTcOut = (m_Plelem.TrainVideoTCINPrimary.Value + (long)m_Plelem.TrainDelayDuration.Value);
                        m_ElemDuration = m_Plelem.TrainDelayDuration.Value;
                    }
                    else
                    {
                        m_ElemTcOut = m_Plelem.TrainVideoTCOUTPrimary.Value;
                        m_ElemDuration = (uint)(m_ElemTcOut - m_ElemTcIn);
                    }
                }
                else if ((bool)m_Plelem.IsBlackClip)
                {
                    // A black clip has no source timecodes, so its range is built from the borne
                    // values with SetIRQ.
                    m_ElemTcIn.SetIRQ(m_Plelem.VideoBorneIn.Value);
                    m_ElemTcOut.SetIRQ(m_Plelem.VideoBorneOut.Value);
                    m_ElemDuration = (uint)(m_ElemTcOut - m_ElemTcIn);
                }
                else if ((bool)m_Plelem.IsVirtualClip)
                {
                    m_ElemTcIn = m_Plelem.INVirtual.Value;
                    m_ElemTcOut = m_Plelem.OUTVirtual.Value;
                    m_ElemDuration = (uint)(m_ElemTcOut - m_ElemTcIn);
                }
                else
                {
                    m_ElemTcIn = m_Plelem.VideoTCInPrimary.Value;
                    m_ElemTcOut = m_Plelem.VideoTCOutPrimary.Value;
                    m_ElemDuration = (uint)(m_ElemTcOut - m_ElemTcIn);
                }

                m_BorneIn = m_Plelem.VideoBorneIn.Value;

                // For a black or virtual clip, the caller's timecode is kept when it is non-empty
                // and the position in _fields lies within the element's borne in and out.
                if ((m_Plelem.IsBlackClip.Value || m_Plelem.IsVirtualClip.Value)
                    && _currentTC != TimeCode.Empty && m_Plelem.VideoBorneIn.Value <= _fields && m_Plelem.VideoBorneOut.Value >= _fields)
                {
                    m_CurrentTC = (TimeCode)_currentTC.Clone();
                }
                else
                {
                    // In every other case a timecode outside the element's range falls back to the
                    // element's in, and the position is reset to match. For example, with in
                    // 10:00:00:00 and out 10:05:00:00, a current TC of 11:00:00:00 starts the
                    // dialog at 10:00:00:00 with Field equal to m_BorneIn.
                    if (_currentTC < m_ElemTcIn || _currentTC > m_ElemTcOut)
                    {
                        m_CurrentTC = (TimeCode)m_ElemTcIn.Clone();
                        _fields = m_BorneIn;
                    }
                    else
                        m_CurrentTC = (TimeCode)_currentTC.Clone();
                }

                m_field = _fields;

                // Runs last because it reads m_CurrentTC and m_ElemTcOut, which are set above.
                InitControl();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        public void ChangeLanguage()
        {
            try
            {
                this.btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");

                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_TC");
                this.label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTPRIMARY");
                this.label3.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_LABEL_DURATION");
                this.label4.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_MODE");
                this.label5.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_TYPE");
                this.label6.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAX_DURATION");
                this.label8.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAX_TCOUT");

                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        private void InitControl()
        {
            try
            {
                tcFreeze.SetValue(m_CurrentTC);
                // The duration starts empty in the element's video format. Until a duration or out
                // is confirmed, OK stays disabled.
                TimeCode duration = new TimeCode(m_ElemTcIn.VideoFormat);
                tcDuration.SetValue(duration);
                tcDuration.IsADuration = true;
                tcDuration.ShouldValidateValueOnExit = true;

                TimeCode tcMaxOut = TimeCode.Empty;
                // The out control starts from the date of the element's out, with 0 passed as the
                // time argument and the element's parity, not from the element's out itself.
                tcMaxOut.SetDateTime(m_ElemTcOut.ToDateTime().Date, 0, m_ElemTcOut.Parity);
                tcOut.ShouldValidateValueOnExit = true;
                tcOut.SetValue(tcMaxOut);

                // GetDuration takes the later timecode first, here the element's out and then the
                // freeze point.
                maxDuration = TimeCode.GetDuration(m_ElemTcOut, m_CurrentTC);
                lblMaxDur.Text = maxDuration.ToString();
                lblMaxTcOut.Text = m_ElemTcOut.ToString();

                // The Add order decides the indexes that FreezeMode casts, and overwrite is
                // preselected.
                cbFreezeMode.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_OVERWRITE"));
                cbFreezeMode.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERT"));
                cbFreezeMode.SelectedItem = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_OVERWRITE");

                cbFreezeType.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FIELD"));
                cbFreezeType.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FRAME"));
                cbFreezeType.SelectedItem = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FIELD");

                btnOK.Enabled = false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void tcFreeze_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                TimeCode duration;
                TimeCode newTcIn = e.TimeCodeGlobalInfo.PrimaryTc.Value;

                // Despite its name, this check returns true when the timecode falls outside the
                // element's range, so a true result rejects the input and leaves every field
                // unchanged.
                if (IsNewTcBetweenInAndOut(newTcIn))
                {
                    if (!messageDisplayed)
                    {
                        messageDisplayed = true;
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGTCNOTINCLUDED");
                    }
                    return;
                }

                // Moves Field by the offset between the new freeze point and the element's in. For
                // example, with m_BorneIn 1000 and a new TC 50 units past m_ElemTcIn, Field
                // becomes 1050.
                m_field = (uint)(m_BorneIn + (newTcIn - m_ElemTcIn));
                m_CurrentTC = newTcIn;
                maxDuration = TimeCode.GetDuration(m_ElemTcOut, m_CurrentTC);
                lblMaxDur.Text = maxDuration.ToString();

                // Update path from left to right
                if (tcDuration.Value.PrimaryTc.Value != TimeCode.Empty && tcDuration.Value.PrimaryTc.Value.ToIRQ() != 0)
                {
                    tcOut.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value + (tcDuration.Value.PrimaryTc.Value));
                }
                // Update This duration depend on Out
                else if (tcOut.Value.PrimaryTc.Value != TimeCode.Empty && tcOut.Value.PrimaryTc.Value.ToIRQ() != 0)
                {
                    // Reached only when no non-zero duration was set; the duration is then derived
                    // from the existing out.
                    duration = TimeCode.GetDuration(tcOut.Value.PrimaryTc.Value, (TimeCode)e.TimeCodeGlobalInfo.PrimaryTc.Value);
                    tcDuration.SetValue(duration);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Returns true when _newTc lies outside the element's range. If an exception is thrown, it
        /// returns false and so accepts the value.
        /// </summary>
        private bool IsNewTcBetweenInAndOut(TimeCode _newTc)
        {
            bool result = false;
            try
            {
                bool isOutLessThanIN = false;
                bool isIncludeBetweenOutAndIn = false;

                // Test 1
                if (m_ElemTcIn > m_ElemTcOut)
                {
                    // An in later than the out means the range wraps, for example in 23:00 and out
                    // 01:00.
                    isOutLessThanIN = true;

                    if (_newTc < m_ElemTcIn && _newTc <= m_ElemTcOut)
                        isIncludeBetweenOutAndIn = true;
                }

                // Test 2
                if (isOutLessThanIN == false)
                {
                    // For a range that does not wrap, this is a plain bounds check on ToIRQ
                    // values, so both the in and the out themselves are accepted.
                    if (_newTc.ToIRQ() < m_ElemTcIn.ToIRQ() || _newTc.ToIRQ() > m_ElemTcOut.ToIRQ())
                    {
                        result = true;
                    }
                }
                else if (isIncludeBetweenOutAndIn == false)
                {
                    // For a wrapped range with _newTc not at or below the out, only a value below
                    // the in and above the out is rejected. With in 23:00 and out 01:00, 12:00 is
                    // rejected and 23:30 is accepted.
                    if (_newTc < m_ElemTcIn)
                    {
                        result = true;
                    }
                }
                else
                {
                    // Reached when _newTc is below the in and at or below the out, so this test
                    // never holds. Under a wrapped range, 00:30 is accepted.
                    if (_newTc > m_ElemTcOut)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return result;
        }

        private void tcDuration_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // Any non-empty duration, zero included, enables OK. The out is then set to the
                // freeze point plus the duration.
                if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
                {
                    if (!btnOK.Enabled)
                        btnOK.Enabled = true;

                    tcOut.SetValue(tcFreeze.Value.PrimaryTc.Value + (e.TimeCodeGlobalInfo.PrimaryTc.Value));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void tcOut_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // An out earlier than the freeze point is ignored and the duration keeps its old
                // value.
                if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty && e.TimeCodeGlobalInfo.PrimaryTc.Value >= tcFreeze.Value.PrimaryTc.Value)
                {
                    if (!btnOK.Enabled)
                        btnOK.Enabled = true;

                    tcDuration.SetValue(TimeCode.GetDuration((TimeCode)e.TimeCodeGlobalInfo.PrimaryTc.Value, tcFreeze.Value.PrimaryTc.Value));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void tcFreeze_Enter(object sender, EventArgs e)
        {
            // Entering the freeze field again allows the out-of-range error to be shown once more.
            messageDisplayed = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The duration is compared with the room left before the element's out. For
                // example, with 10 seconds left, a 12-second duration raises the error.
                if (tcDuration.Value.PrimaryTc.Value.ToIRQ() > maxDuration.ToIRQ())
                {
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_FREEZE_TOO_LONG");
                    // btnOK carries DialogResult.OK from the designer, so resetting it to None
                    // here keeps the dialog open.
                    this.DialogResult = DialogResult.None;
                }
                else
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region ===========================================  FORM  ===========================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Out timecode of the freeze; it is kept equal to the freeze point plus the duration.
        /// </summary>
        private LorviDor.TimeCodeEdit.IpdTimeCode tcOut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;
        private System.Windows.Forms.Label lblMaxDur;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbFreezeType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbFreezeMode;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.Label lblMaxTcOut;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Freeze point. Its GotoTC handler does the range check and updates Field and the maximum
        /// duration.
        /// </summary>
        private LorviDor.TimeCodeEdit.IpdTimeCode tcFreeze;

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tcOut = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFreezeMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFreezeType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMaxDur = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.lblMaxTcOut = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tcFreeze = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.tcFreeze);
            this.pnlControls.Controls.Add(this.lblMaxTcOut);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.lblMaxDur);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.cbFreezeType);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.cbFreezeMode);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.tcDuration);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.tcOut);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(358, 304);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Freeze at TC:";
            // 
            // tcOut
            // 
            this.tcOut.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcOut.AcceptNullDateTime = false;
            this.tcOut.ActiveShortCut = true;
            this.tcOut.AllowEditDate = true;
            this.tcOut.AllowEditTC = true;
            this.tcOut.AllowEditType = true;
            this.tcOut.AutoChangeDateNearMidnight = false;
            this.tcOut.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.SECONDARY;
            this.tcOut.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcOut.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SELECTED;
            this.tcOut.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SELECTED;
            this.tcOut.ForceSetValueEvenEditMode = false;
            this.tcOut.GoToTCWhenLoosingFocus = true;
            this.tcOut.IsADuration = false;
            this.tcOut.IsDisplayNull = false;
            this.tcOut.Location = new System.Drawing.Point(194, 89);
            this.tcOut.Name = "tcOut";
            this.tcOut.NextControlToFocus = this.btnOK;
            this.tcOut.PreviousControlToFocus = null;
            this.tcOut.SetSmallSize = true;
            this.tcOut.ShouldTabAfterEnter = true;
            this.tcOut.ShouldTabAfterTab = true;
            this.tcOut.ShouldValidateValueOnExit = true;
            this.tcOut.Size = new System.Drawing.Size(140, 22);
            this.tcOut.TabIndex = 5;
            this.tcOut.UseStandartColorDependingTCType = true;
            this.tcOut.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOut_GotoTC);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(287, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TC OUT";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Duration";
            // 
            // tcDuration
            // 
            this.tcDuration.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcDuration.AcceptNullDateTime = false;
            this.tcDuration.ActiveShortCut = true;
            this.tcDuration.AllowEditDate = true;
            this.tcDuration.AllowEditTC = true;
            this.tcDuration.AllowEditType = true;
            this.tcDuration.AutoChangeDateNearMidnight = false;
            this.tcDuration.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.SECONDARY;
            this.tcDuration.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SELECTED;
            this.tcDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SELECTED;
            this.tcDuration.ForceSetValueEvenEditMode = false;
            this.tcDuration.GoToTCWhenLoosingFocus = true;
            this.tcDuration.IsADuration = false;
            this.tcDuration.IsDisplayNull = false;
            this.tcDuration.Location = new System.Drawing.Point(18, 89);
            this.tcDuration.Name = "tcDuration";
            this.tcDuration.NextControlToFocus = this.btnOK;
            this.tcDuration.PreviousControlToFocus = this.btnCancel;
            this.tcDuration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tcDuration.SetSmallSize = true;
            this.tcDuration.ShouldTabAfterEnter = true;
            this.tcDuration.ShouldTabAfterTab = true;
            this.tcDuration.ShouldValidateValueOnExit = true;
            this.tcDuration.Size = new System.Drawing.Size(140, 22);
            this.tcDuration.TabIndex = 0;
            this.tcDuration.TabStop = false;
            this.tcDuration.UseStandartColorDependingTCType = true;
            this.tcDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDuration_GotoTC);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Freeze mode";
            // 
            // cbFreezeMode
            // 
            this.cbFreezeMode.FormattingEnabled = true;
            this.cbFreezeMode.Location = new System.Drawing.Point(195, 169);
            this.cbFreezeMode.Name = "cbFreezeMode";
            this.cbFreezeMode.Size = new System.Drawing.Size(139, 21);
            this.cbFreezeMode.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Freeze type";
            // 
            // cbFreezeType
            // 
            this.cbFreezeType.FormattingEnabled = true;
            this.cbFreezeType.Location = new System.Drawing.Point(194, 209);
            this.cbFreezeType.Name = "cbFreezeType";
            this.cbFreezeType.Size = new System.Drawing.Size(140, 21);
            this.cbFreezeType.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Max duration: ";
            // 
            // lblMaxDur
            // 
            this.lblMaxDur.AutoSize = true;
            this.lblMaxDur.Location = new System.Drawing.Point(115, 128);
            this.lblMaxDur.Name = "lblMaxDur";
            this.lblMaxDur.Size = new System.Drawing.Size(43, 13);
            this.lblMaxDur.TabIndex = 13;
            this.lblMaxDur.Text = "xx:xx:xx";
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.CS_ENABLE;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.TEXT;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.Bottom;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(155, 265);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = this.btnCancel;
            this.btnOK.PreviousControlToFocus = this.tcDuration;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Max;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CS_ENABLE;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TEXT;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Bottom;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(274, 265);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = this.tcDuration;
            this.btnCancel.PreviousControlToFocus = this.btnOK;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Max;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnCancel.TextButton = "CANCEL";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // lblMaxTcOut
            // 
            this.lblMaxTcOut.AutoSize = true;
            this.lblMaxTcOut.Location = new System.Drawing.Point(285, 128);
            this.lblMaxTcOut.Name = "lblMaxTcOut";
            this.lblMaxTcOut.Size = new System.Drawing.Size(43, 13);
            this.lblMaxTcOut.TabIndex = 17;
            this.lblMaxTcOut.Text = "xx:xx:xx";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(185, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Max TC OUT: ";
            // 
            // tcFreeze
            // 
            this.tcFreeze.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcFreeze.AcceptNullDateTime = false;
            this.tcFreeze.ActiveShortCut = true;
            this.tcFreeze.AllowEditDate = true;
            this.tcFreeze.AllowEditTC = true;
            this.tcFreeze.AllowEditType = true;
            this.tcFreeze.AutoChangeDateNearMidnight = false;
            this.tcFreeze.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcFreeze.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PRIMAIRY;
            this.tcFreeze.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SELECTED;
            this.tcFreeze.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SELECTED;
            this.tcFreeze.ForceSetValueEvenEditMode = false;
            this.tcFreeze.GoToTCWhenLoosingFocus = true;
            this.tcFreeze.IsADuration = false;
            this.tcFreeze.IsDisplayNull = false;
            this.tcFreeze.Location = new System.Drawing.Point(194, 19);
            this.tcFreeze.Name = "tcFreeze";
            this.tcFreeze.NextControlToFocus = null;
            this.tcFreeze.PreviousControlToFocus = null;
            this.tcFreeze.SetSmallSize = true;
            this.tcFreeze.ShouldTabAfterEnter = true;
            this.tcFreeze.ShouldTabAfterTab = true;
            this.tcFreeze.ShouldValidateValueOnExit = true;
            this.tcFreeze.Size = new System.Drawing.Size(110, 26);
            this.tcFreeze.TabIndex = 18;
            this.tcFreeze.TabStop = false;
            this.tcFreeze.UseStandartColorDependingTCType = true;
            this.tcFreeze.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcFreeze_GotoTC);
            this.tcFreeze.Enter += new System.EventHandler(this.tcFreeze_Enter);
            // 
            // frmInsertFreeze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 327);
            this.Name = "frmInsertFreeze";
            this.Text = "frmInsertFreeze";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion 
    }
}
