/*
 * Shows a read-only property sheet for one ingest block: a column of labels and borderless
 * read-only text boxes. The constructor builds the layout, keeps the window off the taskbar and
 * above other windows, and applies colors. ChangeLanguage swaps label captions for localized
 * strings. ChangeColors re-applies the theme and recolors the value boxes. SetCurrentBlock fills
 * the value boxes from the block's asset item and from one source item. Each public method catches
 * and logs its own exceptions under log type 17 instead of throwing, so a failure leaves the form
 * partly updated.
 */
#region namespace

using System;
using RenlaNix;
using JallaDex;
using CIpRemoteDb;
using LorviDor;
using IpdUtilities;
using IngestObject;
using IpdDataObject;
using System.Data;
using IpdContextMenu;

#endregion namespace

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    #region class FrmIngestProperties

    public class FrmIngestProperties : IpdForm
    {
        #region FrmIngestProperties Members

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblLsmId;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblStreamLo;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.TextBox txtStreamHi;
        private System.Windows.Forms.TextBox txtStop;
        private System.Windows.Forms.TextBox txtLsmId;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.TextBox txtStreamLo;
        private System.Windows.Forms.TextBox txtClipName;
        private System.Windows.Forms.TextBox txtPurge;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Label lblStreamHi;
        private System.Windows.Forms.Label lblLoresLsmId;
        private System.Windows.Forms.TextBox txtLoResLsmId;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Component.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblLsmId = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblStreamLo = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.txtStreamHi = new System.Windows.Forms.TextBox();
            this.txtStop = new System.Windows.Forms.TextBox();
            this.txtLsmId = new System.Windows.Forms.TextBox();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.txtStreamLo = new System.Windows.Forms.TextBox();
            this.txtClipName = new System.Windows.Forms.TextBox();
            this.txtPurge = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtError = new System.Windows.Forms.TextBox();
            this.lblStreamHi = new System.Windows.Forms.Label();
            this.lblLoresLsmId = new System.Windows.Forms.Label();
            this.txtLoResLsmId = new System.Windows.Forms.TextBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.BackColor = System.Drawing.SystemColors.Control;
            this.pnlControls.Controls.Add(this.txtLoResLsmId);
            this.pnlControls.Controls.Add(this.lblLoresLsmId);
            this.pnlControls.Controls.Add(this.txtError);
            this.pnlControls.Controls.Add(this.lblStreamHi);
            this.pnlControls.Controls.Add(this.txtStatus);
            this.pnlControls.Controls.Add(this.lblStatus);
            this.pnlControls.Controls.Add(this.txtPurge);
            this.pnlControls.Controls.Add(this.txtClipName);
            this.pnlControls.Controls.Add(this.txtStreamLo);
            this.pnlControls.Controls.Add(this.txtStart);
            this.pnlControls.Controls.Add(this.txtDuration);
            this.pnlControls.Controls.Add(this.txtLsmId);
            this.pnlControls.Controls.Add(this.txtStop);
            this.pnlControls.Controls.Add(this.txtStreamHi);
            this.pnlControls.Controls.Add(this.lblPurge);
            this.pnlControls.Controls.Add(this.lblStreamLo);
            this.pnlControls.Controls.Add(this.lblError);
            this.pnlControls.Controls.Add(this.lblLsmId);
            this.pnlControls.Controls.Add(this.lblDuration);
            this.pnlControls.Controls.Add(this.lblStop);
            this.pnlControls.Controls.Add(this.lblStart);
            this.pnlControls.Controls.Add(this.lblName);
            this.pnlControls.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(525, 450);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblName.Location = new System.Drawing.Point(12, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(64, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "ClipName:";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStart.Location = new System.Drawing.Point(12, 50);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(69, 13);
            this.lblStart.TabIndex = 1;
            this.lblStart.Text = "Start Time:";
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStop.Location = new System.Drawing.Point(12, 80);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(68, 13);
            this.lblStop.TabIndex = 2;
            this.lblStop.Text = "Stop Time:";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDuration.Location = new System.Drawing.Point(12, 110);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(59, 13);
            this.lblDuration.TabIndex = 3;
            this.lblDuration.Text = "Duration:";
            // 
            // lblLsmId
            // 
            this.lblLsmId.AutoSize = true;
            this.lblLsmId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLsmId.Location = new System.Drawing.Point(12, 140);
            this.lblLsmId.Name = "lblLsmId";
            this.lblLsmId.Size = new System.Drawing.Size(46, 13);
            this.lblLsmId.TabIndex = 4;
            this.lblLsmId.Text = "LsmID:";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblError.Location = new System.Drawing.Point(12, 320);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(92, 13);
            this.lblError.TabIndex = 5;
            this.lblError.Text = "Error Message:";
            // 
            // lblStreamLo
            // 
            this.lblStreamLo.AutoSize = true;
            this.lblStreamLo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStreamLo.Location = new System.Drawing.Point(12, 230);
            this.lblStreamLo.Name = "lblStreamLo";
            this.lblStreamLo.Size = new System.Drawing.Size(68, 13);
            this.lblStreamLo.TabIndex = 6;
            this.lblStreamLo.Text = "Stream Lo:";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPurge.Location = new System.Drawing.Point(12, 290);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(75, 13);
            this.lblPurge.TabIndex = 7;
            this.lblPurge.Text = "Purge Date:";
            // 
            // txtStreamHi
            // 
            this.txtStreamHi.BackColor = System.Drawing.SystemColors.Control;
            this.txtStreamHi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStreamHi.ForeColor = System.Drawing.Color.White;
            this.txtStreamHi.Location = new System.Drawing.Point(128, 200);
            this.txtStreamHi.Name = "txtStreamHi";
            this.txtStreamHi.ReadOnly = true;
            this.txtStreamHi.Size = new System.Drawing.Size(374, 13);
            this.txtStreamHi.TabIndex = 8;
            // 
            // txtStop
            // 
            this.txtStop.BackColor = System.Drawing.SystemColors.Control;
            this.txtStop.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStop.ForeColor = System.Drawing.Color.White;
            this.txtStop.Location = new System.Drawing.Point(128, 80);
            this.txtStop.Name = "txtStop";
            this.txtStop.ReadOnly = true;
            this.txtStop.Size = new System.Drawing.Size(374, 13);
            this.txtStop.TabIndex = 9;
            // 
            // txtLsmId
            // 
            this.txtLsmId.BackColor = System.Drawing.SystemColors.Control;
            this.txtLsmId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLsmId.ForeColor = System.Drawing.Color.White;
            this.txtLsmId.Location = new System.Drawing.Point(128, 140);
            this.txtLsmId.Name = "txtLsmId";
            this.txtLsmId.ReadOnly = true;
            this.txtLsmId.Size = new System.Drawing.Size(374, 13);
            this.txtLsmId.TabIndex = 10;
            // 
            // txtDuration
            // 
            this.txtDuration.BackColor = System.Drawing.SystemColors.Control;
            this.txtDuration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDuration.ForeColor = System.Drawing.Color.White;
            this.txtDuration.Location = new System.Drawing.Point(128, 110);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.ReadOnly = true;
            this.txtDuration.Size = new System.Drawing.Size(374, 13);
            this.txtDuration.TabIndex = 11;
            // 
            // txtStart
            // 
            this.txtStart.BackColor = System.Drawing.SystemColors.Control;
            this.txtStart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStart.ForeColor = System.Drawing.Color.White;
            this.txtStart.Location = new System.Drawing.Point(128, 50);
            this.txtStart.Name = "txtStart";
            this.txtStart.ReadOnly = true;
            this.txtStart.Size = new System.Drawing.Size(374, 13);
            this.txtStart.TabIndex = 12;
            // 
            // txtStreamLo
            // 
            this.txtStreamLo.BackColor = System.Drawing.SystemColors.Control;
            this.txtStreamLo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStreamLo.ForeColor = System.Drawing.Color.White;
            this.txtStreamLo.Location = new System.Drawing.Point(128, 230);
            this.txtStreamLo.Name = "txtStreamLo";
            this.txtStreamLo.ReadOnly = true;
            this.txtStreamLo.Size = new System.Drawing.Size(374, 13);
            this.txtStreamLo.TabIndex = 13;
            // 
            // txtClipName
            // 
            this.txtClipName.BackColor = System.Drawing.SystemColors.Control;
            this.txtClipName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtClipName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClipName.ForeColor = System.Drawing.Color.White;
            this.txtClipName.Location = new System.Drawing.Point(128, 20);
            this.txtClipName.Name = "txtClipName";
            this.txtClipName.ReadOnly = true;
            this.txtClipName.Size = new System.Drawing.Size(374, 13);
            this.txtClipName.TabIndex = 14;
            // 
            // txtPurge
            // 
            this.txtPurge.BackColor = System.Drawing.SystemColors.Control;
            this.txtPurge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPurge.ForeColor = System.Drawing.Color.White;
            this.txtPurge.Location = new System.Drawing.Point(128, 290);
            this.txtPurge.Name = "txtPurge";
            this.txtPurge.ReadOnly = true;
            this.txtPurge.Size = new System.Drawing.Size(374, 13);
            this.txtPurge.TabIndex = 15;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Location = new System.Drawing.Point(12, 260);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 16;
            this.lblStatus.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatus.ForeColor = System.Drawing.Color.White;
            this.txtStatus.Location = new System.Drawing.Point(128, 260);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(374, 13);
            this.txtStatus.TabIndex = 17;
            // 
            // txtError
            // 
            this.txtError.BackColor = System.Drawing.SystemColors.Control;
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.ForeColor = System.Drawing.Color.White;
            this.txtError.Location = new System.Drawing.Point(128, 320);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtError.Size = new System.Drawing.Size(374, 108);
            this.txtError.TabIndex = 19;
            // 
            // lblStreamHi
            // 
            this.lblStreamHi.AutoSize = true;
            this.lblStreamHi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStreamHi.Location = new System.Drawing.Point(10, 200);
            this.lblStreamHi.Name = "lblStreamHi";
            this.lblStreamHi.Size = new System.Drawing.Size(66, 13);
            this.lblStreamHi.TabIndex = 18;
            this.lblStreamHi.Text = "Stream Hi:";
            // 
            // lblLoresLsmId
            // 
            this.lblLoresLsmId.AutoSize = true;
            this.lblLoresLsmId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLoresLsmId.Location = new System.Drawing.Point(12, 170);
            this.lblLoresLsmId.Name = "lblLoresLsmId";
            this.lblLoresLsmId.Size = new System.Drawing.Size(82, 13);
            this.lblLoresLsmId.TabIndex = 20;
            this.lblLoresLsmId.Text = "LoResLsmID:";
            // 
            // txtLoResLsmId
            // 
            this.txtLoResLsmId.BackColor = System.Drawing.SystemColors.Control;
            this.txtLoResLsmId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoResLsmId.ForeColor = System.Drawing.Color.White;
            this.txtLoResLsmId.Location = new System.Drawing.Point(128, 170);
            this.txtLoResLsmId.Name = "txtLoResLsmId";
            this.txtLoResLsmId.ReadOnly = true;
            this.txtLoResLsmId.Size = new System.Drawing.Size(374, 13);
            this.txtLoResLsmId.TabIndex = 21;
            // 
            // FrmIngestProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CanBeMinimized = true;
            this.ClientSize = new System.Drawing.Size(530, 473);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.MaximizeBox = false;
            this.Minimize = true;
            this.MinimizeBox = false;
            this.Name = "FrmIngestProperties";
            this.Text = "Ingest Block Properties";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion FrmIngestProperties Members

        #region construction

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Log category used by every catch block and error message in this form.
		/// </summary>
		private int m_LogType = 17;

        public FrmIngestProperties()
        {
            // Initialize Component
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.TopMost = true;

            // Must follow InitializeComponent, because it reassigns colors on the value boxes the
            // designer code creates; called earlier, those fields would be null and the failure
            // would only be logged.
            ChangeColors();
        }

        /// <summary>
        /// Each caption is looked up in the resource manager, keyed by an IngestScheduler constant
        /// cast to JallaDexDefinition. If one lookup throws, the rest of the block is skipped, so
        /// later labels keep their previous text.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                lblDuration.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.DURATION);
                lblError.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.ERRORMSG);
                lblLoresLsmId.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.LORES_LSMID);
                lblLsmId.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.LSMID);
                lblName.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.CLIPNAME);
                lblPurge.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.PURGEDATE);
                lblStart.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.STARTIME);
                lblStatus.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.STATUS);
                lblStop.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.STOPTIME);
                lblStreamHi.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.STREAM_HIRES);
                lblStreamLo.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)IngestScheduler.STREAM_LORES);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The theme helper runs first and the per-box assignments follow, so the user-control
        /// background and white text set here win over anything InitializeColor sets on the same
        /// boxes.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                txtClipName.BackColor = IpdColors.UserControlBackColor;
                txtDuration.BackColor = IpdColors.UserControlBackColor;
                txtError.BackColor = IpdColors.UserControlBackColor;
                txtLoResLsmId.BackColor = IpdColors.UserControlBackColor;
                txtLsmId.BackColor = IpdColors.UserControlBackColor;
                txtPurge.BackColor = IpdColors.UserControlBackColor;
                txtStart.BackColor = IpdColors.UserControlBackColor;
                txtStatus.BackColor = IpdColors.UserControlBackColor;
                txtStop.BackColor = IpdColors.UserControlBackColor;
                txtStreamHi.BackColor = IpdColors.UserControlBackColor;
                txtStreamLo.BackColor = IpdColors.UserControlBackColor;

                txtClipName.ForeColor = System.Drawing.Color.White;
                txtDuration.ForeColor = System.Drawing.Color.White;
                txtError.ForeColor = System.Drawing.Color.White;
                txtLoResLsmId.ForeColor = System.Drawing.Color.White;
                txtLsmId.ForeColor = System.Drawing.Color.White;
                txtPurge.ForeColor = System.Drawing.Color.White;
                txtStart.ForeColor = System.Drawing.Color.White;
                txtStatus.ForeColor = System.Drawing.Color.White;
                txtStop.ForeColor = System.Drawing.Color.White;
                txtStreamHi.ForeColor = System.Drawing.Color.White;
                txtStreamLo.ForeColor = System.Drawing.Color.White;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fills the boxes from _block and _sourceItem; a null argument surfaces as a logged
        /// exception. Fields are only ever set, never reset, so boxes a call does not touch keep
        /// values from an earlier call.
        /// </summary>
        public void SetCurrentBlock(CBlock _block, SourceCtrlSourceItem _sourceItem)
        {
            try
            {
                if (!_block.IngestBlock.Asset.IsNull)
                {
                    txtClipName.Text = (string)_block.IngestBlock.Asset.Value.Name;
                    // The start box is filled only when a time-of-day timecode in is present.
                    if (!_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.IsNull)
                    {
                        txtStart.Text = _block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToString();
                    }
                    // Stop and duration need both timecodes, because the duration is derived from
                    // them. GetDuration takes out first and then in.
                    if (!(_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                        && !_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.IsNull)
                    {
                        txtStop.Text = _block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.ToString();
                        txtDuration.Text = TimeCode.GetDuration(_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value,
                                                              _block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value).ToString();
                    }
                    // The LSM id box stays as it was when the asset item has no display key.
                    if(!_block.IngestBlock.AssetItem.Value.DisplayLsmKey.IsNull)
                    {
                        txtLsmId.Text = _block.IngestBlock.AssetItem.Value.DisplayLsmKey.Value;
                    }
                    // With errors, each line is prefixed with "- ", so errors "x","y" give "-
                    // x\r\n- y\r\n". The lines are appended to the existing text, so repeated
                    // calls accumulate.
                    if(_block.IngestBlock.AssetItem.Value.HasError.Value == RenlaNix.CIPRemoteConstants.AssetItemError.Yes)
                    {
                        foreach(string error in _block.IngestBlock.AssetItem.Value.GetAssetItemError())
                        {
                            txtError.Text = txtError.Text + "- " + error + "\r\n";
                        }
                    }
                    else
                    {
                        // Overwrites rather than appends, which replaces any error list left by an
                        // earlier call.
                        txtError.Text = "None";
                    }
                    if(!_block.IngestBlock.AssetItem.Value.PurgeDate.IsNull)
                    {
                        // The purge date is shown via ToString on the field itself; absent dates
                        // show "None".
                        txtPurge.Text = _block.IngestBlock.AssetItem.Value.PurgeDate.ToString();
                    }
                    else
                    {
                        txtPurge.Text = "None";
                    }
                    // At most one stream box is filled per call, chosen by the source item's type.
                    // Any other type, or a null path, fills neither box.
                    if(!_sourceItem.UncPath.IsNull)
                    {
                        if (_sourceItem.Type.Value == CIPRemoteConstants.SourceItemType.CmdSrcObjTypeStreamLo)
                        {
                            txtStreamLo.Text = _sourceItem.UncPath.Value;
                        }
                        else if (_sourceItem.Type.Value == CIPRemoteConstants.SourceItemType.CmdSrcObjTypeStreamHi)
                        {
                            txtStreamHi.Text = _sourceItem.UncPath.Value;
                        }
                    }
                }
                else
                {
                    // Without an asset, nothing on the form changes; only this error is logged.
                    Log.CLog.Log.AddError(m_LogType, "SetCurrentBlockProperties Error: there's no ingest in this block");
                }
            }
            catch (Exception ex)
            {
                // Boxes filled before the exception keep their new values.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion construction
    }

    #endregion class FrmIngestProperties
}
