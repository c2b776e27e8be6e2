/*
 * Shows a modal dialog that asks for a black clip duration as a timecode and hands it back through
 * Duration. The constructor picks the title from the modify flag, localizes and colors the
 * controls, seeds the timecode editor from the video format and an optional field count, and wires
 * the editor's Enter and Escape keys. When the editor validates a value, it raises GotoTC, and the
 * handler stores that value in m_duration. OK closes with DialogResult.OK only once m_duration
 * holds a non-empty value, so the caller should read Duration only after an OK result.
 */
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Log.CLog;
using static JallaDex.JallaDex;
using RenlaNix;
using LorviDor;
using IpdDataObject;
using LorviDor.TimeCodeEdit;

namespace PlaylistControler
{
    public class frmInsertBlackClip : IpdForm
    {
        /// <summary>
        /// Log category passed to every CLog.Log.AddException call in this form.
        /// </summary>
        int m_LogType = 38;

        private TimeCode m_duration;
        /// <summary>
        /// The setter only changes the stored value; it does not update what the editor shows.
        /// </summary>
        public TimeCode Duration
        {
            get 
            {
                return m_duration;
            }
            set
            {
                m_duration = value;
            }
        }

        int m_nbEnterPressed;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbduration;
        private IpdButton btnOK;
        private IpdButton btnCancel;
        private IpdTimeCode maskedTbDuration;

        public frmInsertBlackClip(bool _Modify, CIPRemoteConstants.LSM_Video _format, uint durationfield)
        {
            InitializeComponent();
            if (_Modify)
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MODIFY_BLACK_CLIP_DURATION");
            else
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERT_BLACK_CLIP");
            ChangeLanguage();
            ChangeColors();

            // A durationfield of 0 skips SetIRQ, so the editor starts from a TimeCode built only
            // from the format byte.
            TimeCode tmpDuration = new TimeCode((byte)_format);
            if ( durationfield > 0 )
                tmpDuration.SetIRQ(durationfield);
            // Only the editor is seeded here, not m_duration, so OK stays inert until GotoTC fires
            // at least once.
            maskedTbDuration.SetValue(tmpDuration);

            // Overrides the designer's IsADuration = false, because InitializeComponent has
            // already run.
            maskedTbDuration.IsADuration = true;
            maskedTbDuration.ShouldValidateValueOnExit = true;
            maskedTbDuration.EscapePressed += new IpdTimeCode.EscapePressedHandler(maskedTbDuration_EscapePressed);
            maskedTbDuration.EnterPressed += new IpdTimeCode.EnterPressedHandler(maskedTbDuratione_EnterPressed);

            
            // Focus and edit mode are requested through DoBeginInvoke instead of being set
            // directly inside the constructor.
            StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectTC), new object[0]);
            
        }

        #region Delegate Methodes
        private delegate void DelegateVoidVoid();
        #endregion

        public void I_SelectTC()
        {
            try
            {
                maskedTbDuration.Select();
                maskedTbDuration.Focus();
                maskedTbDuration.EnterInEditMode();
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
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Affecte les noms à chaque controle.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                lbduration.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFINE_BLACK_CLIP_DURATION");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // m_duration is filled only by maskedTbDuration_GotoTC. While it is null or
                // TimeCode.Empty, clicking OK leaves the dialog open.
                if (m_duration != null && m_duration != TimeCode.Empty)
                {
                   // DialogResult is set before Close so that a ShowDialog caller receives OK.
                   this.DialogResult = DialogResult.OK;
                   this.Close();
                } 
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Evenement du masque d'édition. S'execute lorsque le TC est validé.
        /// </summary>
        void maskedTbDuration_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // If reading PrimaryTc.Value throws, the exception is logged and m_duration keeps
                // its previous value.
                m_duration = e.TimeCodeGlobalInfo.PrimaryTc.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Appelé quand on appuie sur la touche escape du masque d'édition
        /// </summary>
        void maskedTbDuration_EscapePressed()
        {
            try
            {
                // Escape does not cancel the dialog; it only moves focus to the Cancel button.
                btnCancel.Focus();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Appelé quand on appuie sur la touche entrée du masque d'édition
        /// </summary>
        void maskedTbDuratione_EnterPressed()
        {
            try
            {     
                // PerformClick goes through btnOK_Click, so Enter gets the same empty-duration
                // check as a mouse click.
                btnOK.PerformClick();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The focus chain runs from the editor to OK, then Cancel, then back to the editor. GotoTC
        /// is wired here, while the Enter and Escape handlers are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbduration = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.maskedTbDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.maskedTbDuration);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.lbduration);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(289, 93);
            // 
            // lbduration
            // 
            this.lbduration.AutoSize = true;
            this.lbduration.Location = new System.Drawing.Point(14, 18);
            this.lbduration.Name = "lbduration";
            this.lbduration.Size = new System.Drawing.Size(133, 13);
            this.lbduration.TabIndex = 5;
            this.lbduration.Text = "Define black clip duration :";
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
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
            this.btnOK.Location = new System.Drawing.Point(156, 64);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = this.btnCancel;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 1;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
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
            this.btnCancel.Location = new System.Drawing.Point(222, 64);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = this.maskedTbDuration;
            this.btnCancel.PreviousControlToFocus = this.btnOK;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // maskedTbDuration
            // 
            this.maskedTbDuration.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Duration;
            this.maskedTbDuration.AcceptNullDateTime = false;
            this.maskedTbDuration.ActiveShortCut = true;
            this.maskedTbDuration.AllowEditDate = true;
            this.maskedTbDuration.AllowEditTC = true;
            this.maskedTbDuration.AllowEditType = true;
            this.maskedTbDuration.AutoChangeDateNearMidnight = false;
            this.maskedTbDuration.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.maskedTbDuration.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Duration;
            this.maskedTbDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
            this.maskedTbDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
            this.maskedTbDuration.ForceSetValueEvenEditMode = false;
            this.maskedTbDuration.GoToTCWhenLoosingFocus = true;
            this.maskedTbDuration.IsADuration = false;
            this.maskedTbDuration.IsDisplayNull = false;
            this.maskedTbDuration.Location = new System.Drawing.Point(153, 14);
            this.maskedTbDuration.Name = "maskedTbDuration";
            this.maskedTbDuration.NextControlToFocus = this.btnOK;
            this.maskedTbDuration.PreviousControlToFocus = this.btnCancel;
            this.maskedTbDuration.SetSmallSize = true;
            this.maskedTbDuration.ShouldTabAfterEnter = true;
            this.maskedTbDuration.ShouldTabAfterTab = true;
            this.maskedTbDuration.ShouldValidateValueOnExit = true;
            this.maskedTbDuration.Size = new System.Drawing.Size(122, 29);
            this.maskedTbDuration.TabIndex = 0;
            this.maskedTbDuration.TabStop = false;
            this.maskedTbDuration.UseStandartColorDependingTCType = true;
            this.maskedTbDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.maskedTbDuration_GotoTC);
            // 
            // frmInsertBlackClip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 116);
            this.Name = "frmInsertBlackClip";
            this.Text = "Set speed";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
