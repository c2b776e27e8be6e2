/*
 * A two-button choice dialog. The caller supplies both button labels and whether each button is
 * enabled. Clicking the first button sets DialogResult to Yes and the second sets it to No, which
 * closes the form when it was opened with ShowDialog. Exceptions raised while building the form or
 * handling a click are logged under the form's log type instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace IpdClientDB
{
	/// <summary>
	/// Description résumée de FormCopyMove.
	/// </summary>
	public class FormCopyMove : LorviDor.IpdForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
        #region Members private
        private System.ComponentModel.Container components = null;
        private LorviDor.IpdButton ipdButton2;
        private LorviDor.IpdButton ipdButton1;
        #endregion

        /// <summary>
        /// Builds the two-label form with both buttons enabled by delegating to the full
        /// constructor.
        /// </summary>
        public FormCopyMove(string _labelButton1, string _labelButton2) : this(_labelButton1, _labelButton2, true, true)
		{
        }

        /// <summary>
        /// Log category passed to CLog with every exception caught in this form.
        /// </summary>
        private int m_LogType = 8;


        public FormCopyMove(string _labelButton1, string _labelButton2, bool _button1Enabled, bool _button2Enabled)
		{
			try
			{
				InitializeComponent();

                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                // These lines must follow InitializeComponent, which creates the buttons and gives
                // them default texts that these assignments overwrite.
                this.ipdButton1.Text = _labelButton1;
                this.ipdButton2.Text = _labelButton2;
                ipdButton1.Enabled = _button1Enabled;
                ipdButton2.Enabled = _button2Enabled;
            }
			catch(Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
            }
		}

		private void ipdButton2_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
		
		}

		private void ipdButton1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Callers read Yes to mean the first button was chosen.
				this.DialogResult = DialogResult.Yes;
            }
			catch(Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
            }
		}

		private void ipdButton2_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.No;
            }
			catch(Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
            }
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.ipdButton1 = new LorviDor.IpdButton();
			this.ipdButton2 = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.ipdButton2);
			this.pnlControls.Controls.Add(this.ipdButton1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(421, 53);
			// 
			// ipdButton1
			// 
			this.ipdButton1.AutoCheck = false;
			this.ipdButton1.AutoPaintButton = true;
			this.ipdButton1.BackColor = System.Drawing.Color.Transparent;
			this.ipdButton1.ButtonColorFrom = System.Drawing.Color.White;
			this.ipdButton1.ButtonColorTo = System.Drawing.Color.Gray;
			this.ipdButton1.Checked = false;
			this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
			this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
			this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.ipdButton1.IndexImageChecked = -1;
			this.ipdButton1.IndexImageDisable = -1;
			this.ipdButton1.IndexImageEnable = -1;
			this.ipdButton1.IndexImageMouseHover = -1;
			this.ipdButton1.LinkSurroundToAutoCheck = false;
			this.ipdButton1.Location = new System.Drawing.Point(10, 14);
			this.ipdButton1.MyImageList = null;
			this.ipdButton1.Name = "ipdButton1";
			this.ipdButton1.RadiusButton = 2F;
			this.ipdButton1.ResizeSurroundedButton = 4;
			this.ipdButton1.ShowFocus = true;
			this.ipdButton1.Size = new System.Drawing.Size(160, 20);
			this.ipdButton1.SpaceSeparator = false;
			this.ipdButton1.Surround = false;
			this.ipdButton1.SurroundAllow = false;
			this.ipdButton1.SurroundColor = System.Drawing.Color.Empty;
			this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Type1;
			this.ipdButton1.TabIndex = 0;
			this.ipdButton1.Text = "Create online copy";
			this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
			this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.ipdButton1.TextButton = "Create online copy";
			this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipdButton2_PreviewKeyDown);
            this.ipdButton1.Click += new System.EventHandler(this.ipdButton1_Click);
			// 
			// ipdButton2
			// 
			this.ipdButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ipdButton2.AutoCheck = false;
			this.ipdButton2.AutoPaintButton = true;
			this.ipdButton2.BackColor = System.Drawing.Color.Transparent;
			this.ipdButton2.ButtonColorFrom = System.Drawing.Color.White;
			this.ipdButton2.ButtonColorTo = System.Drawing.Color.Gray;
			this.ipdButton2.Checked = false;
			this.ipdButton2.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
			this.ipdButton2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ipdButton2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ipdButton2.ForeColorButton = System.Drawing.Color.Black;
			this.ipdButton2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.ipdButton2.IndexImageChecked = -1;
			this.ipdButton2.IndexImageDisable = -1;
			this.ipdButton2.IndexImageEnable = -1;
			this.ipdButton2.IndexImageMouseHover = -1;
			this.ipdButton2.LinkSurroundToAutoCheck = false;
			this.ipdButton2.Location = new System.Drawing.Point(249, 14);
			this.ipdButton2.MyImageList = null;
			this.ipdButton2.Name = "ipdButton2";
			this.ipdButton2.RadiusButton = 2F;
			this.ipdButton2.ResizeSurroundedButton = 4;
			this.ipdButton2.ShowFocus = true;
			this.ipdButton2.Size = new System.Drawing.Size(160, 20);
			this.ipdButton2.SpaceSeparator = false;
			this.ipdButton2.Surround = false;
			this.ipdButton2.SurroundAllow = false;
			this.ipdButton2.SurroundColor = System.Drawing.Color.Empty;
			this.ipdButton2.SurroundType = LorviDor.IpdButton.enumSurroundType.Type1;
			this.ipdButton2.TabIndex = 0;
			this.ipdButton2.Text = "Make online";
			this.ipdButton2.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
			this.ipdButton2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.ipdButton2.TextButton = "Make online";
			this.ipdButton2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipdButton2_PreviewKeyDown);
            this.ipdButton2.Click += new System.EventHandler(this.ipdButton2_Click);
			// 
			// FormCopyMove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(426, 76);
			this.Name = "FormCopyMove";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
