/*
 * A modal dialog that asks the user for a duration timecode and rejects values below a minimum.
 * Show sets the title, centres the form and runs it with ShowDialog. The timecode editor raises
 * GotoTC when a value is committed; the form checks that value against the minimum, toggles OK and
 * stores it in Duration. An Enter in the editor only sets a flag, so the next valid commit presses
 * OK automatically. Exceptions are logged rather than rethrown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static RenlaNix.TorvoLinSystemColors;
using IpdDataObject;
using JallaDex;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public class AddBlankForm : LorviDor.IpdForm
    {
        /// <summary>
        /// Log category passed to every AddException call in this form.
        /// </summary>
        private static int m_LogType = 22;

        private TimeCode m_duration;
        /// <summary>
        /// Written by tcDuration_GotoTC for each committed value at or above the minimum, and again
        /// by btOk_Click from the editor. Callers read it after Show returns OK.
        /// </summary>
        public TimeCode Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }
        private TimeCode m_MinDur;
        private byte m_VideoFormat;
        /// <summary>
        /// Set by the editor's EnterPressed event and read by tcDuration_GotoTC, so that only a
        /// commit that follows Enter confirms the dialog.
        /// </summary>
        private bool m_enterPressed = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Label label2;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;

        public AddBlankForm(byte _videoFormat, TimeCode _MinDur)
        {
            try
            {
                this.InitializeComponent();
                m_VideoFormat = _videoFormat;
                m_MinDur = _MinDur;
                TorvoLinSystemColor.InitializeColor(this);
                // Seeds the editor with a timecode of the dialog's video format, then calls
                // AddSecond(1) on the editor's value.
                this.tcDuration.Value.PrimaryTc.Value = new TimeCode(_videoFormat);
                this.tcDuration.Value.PrimaryTc.Value.AddSecond(1);
                this.tcDuration.Select();
                // Enter and Escape reaching the form go through PerformClick, so the same button
                // handlers run as for a mouse click.
                this.KeyPress += new KeyPressEventHandler(AddBlankForm_KeyPress);
                label2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_ADDBLANKFORM_FRAMES");
                btOk.Text = JallaDex.JallaDex.RessourceManager.GetString("OK");
                btCancel.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
                this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_ADDBLANKFORM_ADDBLANK");
                label1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_ADDBLANKFORM_DURATION") + " :";
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so that ShowDialog returns OK to the caller.
                this.DialogResult = DialogResult.OK;
                this.m_duration = this.tcDuration.Value.PrimaryTc.Value;
                this.Close();
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void tcDuration_Enter(object sender, EventArgs e)
        {
            btOk.Enabled = true;
        }

        private void tcDuration_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // A value below m_MinDur disables OK and clears any pending Enter, so the next
                // commit cannot confirm using that old flag. In that case m_duration keeps its
                // previous value.
                if (e.TimeCodeGlobalInfo.TOD.Value < m_MinDur)
                {
                    btOk.Enabled = false;
                    m_enterPressed = false; return;
                }
                else btOk.Enabled = true;
                m_duration = e.TimeCodeGlobalInfo.TOD.Value;
                // An empty timecode is still stored but never auto-confirms. The flag is also left
                // set here, so it carries over to the next commit.
                if (e.TimeCodeGlobalInfo.TOD.Value != TimeCode.Empty)
                {
                    if (m_enterPressed)
                    {
                        btOk.PerformClick();
                    }
                    m_enterPressed = false;
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void tcDuration_EnterPressed()
        {
            m_enterPressed = true;
        }

        private void AddBlankForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    btOk.PerformClick();
                }
                if (e.KeyChar == (char)Keys.Escape)
                {
                    btCancel.PerformClick();
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void tcDuration_EscapePressed()
        {
            try
            {
                btCancel.PerformClick();
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// The title given here replaces the localised title set in the constructor. If ShowDialog
        /// throws, the exception is logged and Cancel is returned.
        /// </summary>
        public DialogResult Show(IWin32Window _owner, string _title)
        {
            try
            {
                this.Text = _title;
                this.StartPosition = FormStartPosition.CenterScreen;
                return this.ShowDialog(_owner);
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The controls are placed on pnlControls, which comes from the base form.
        /// Their texts are overwritten by the constructor's localised strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label2 = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btCancel);
            this.pnlControls.Controls.Add(this.btOk);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.tcDuration);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(313, 92);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Duration :";
            // 
            // tcDuration
            // 
            this.tcDuration.AcceptedDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)15;
            this.tcDuration.AcceptNullDateTime = false;
            this.tcDuration.AllowEditDate = false;
            this.tcDuration.AllowEditTC = true;
            this.tcDuration.AllowEditType = false;
            this.tcDuration.AutoChangeDateNearMidnight = false;
            this.tcDuration.DefaultDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)16;
            this.tcDuration.DisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)8;
            this.tcDuration.DisplayTCType = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)0;
            this.tcDuration.ForceDisplayTCType = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)0;
            this.tcDuration.GoToTCWhenLoosingFocus = true;
            this.tcDuration.IsADuration = true;
            this.tcDuration.IsDisplayNull = true;
            this.tcDuration.Location = new System.Drawing.Point(54, 0);
            this.tcDuration.Name = "tcDuration";
            this.tcDuration.NextControlToFocus = null;
            this.tcDuration.PreviousControlToFocus = null;
            this.tcDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tcDuration.SetSmallSize = false;
            this.tcDuration.ShouldTabAfterEnter = true;
            this.tcDuration.ShouldTabAfterTab = true;
            this.tcDuration.ShouldValidateValueOnExit = true;
            this.tcDuration.Size = new System.Drawing.Size(195, 37);
            this.tcDuration.TabIndex = 1;
            this.tcDuration.TabStop = false;
            this.tcDuration.UseStandartColorDependingTCType = true;
            this.tcDuration.Enter += new System.EventHandler(this.tcDuration_Enter);
            this.tcDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDuration_GotoTC);
            this.tcDuration.EnterPressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EnterPressedHandler(this.tcDuration_EnterPressed);
            this.tcDuration.EscapePressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EscapePressedHandler(this.tcDuration_EscapePressed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "frames";
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(54, 55);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(174, 55);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // AddBlankForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 115);
            this.Name = "AddBlankForm";
            this.Text = "Add Blank";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
