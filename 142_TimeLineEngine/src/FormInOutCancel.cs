/*
 * Shows a modal three-way prompt whose answer is read as a DialogResult: the IN button carries
 * Yes, OUT carries No and the cancel button carries Cancel. One shared form instance is built
 * once, and the static Show method refills its message, title, button captions and icon before
 * each display. All three buttons route to a single Click handler that only closes the form. Any
 * exception during setup or display is logged, and the caller gets Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using LorviDor;
using CLog = Log.CLog;
using TimeLine_Engine;

namespace TimeLine_Engine
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// Dialog asking the user to choose between IN, OUT or cancel.
	/// </summary>
	public class FormInOutCancel : IpdForm
	{
		/// <summary>
		/// Created by the static initializer before first use, and reused by every Show call. Each
		/// call therefore overwrites what the previous call left on the same controls. A nested
		/// call made while the dialog is still open would reach ShowDialog on a visible form, which
		/// throws, and the catch turns that into Cancel.
		/// </summary>
		private static FormInOutCancel instance = new FormInOutCancel ();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// IN choice; its DialogResult is Yes.
        /// </summary>
        private IpdButton ipdButton1;
        /// <summary>
        /// OUT choice; its DialogResult is No.
        /// </summary>
        private IpdButton ipdButton2;
        /// <summary>
        /// Cancel choice; its DialogResult is Cancel.
        /// </summary>
        private IpdButton ipdButton3;
		private System.Windows.Forms.PrintDialog printDialog1;
        /// <summary>
        /// Holds the icon bitmap chosen by Show; the bitmap from the previous call is disposed
        /// there.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Shows the caller's message text, left-aligned beside the icon.
        /// </summary>
        private Label label1;
        //---------------------------------------------------------------------------
		public FormInOutCancel ()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent ();
			// Runs after InitializeComponent, so it receives the form with every control already
			// created and added to pnlControls.
			RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor (this);
		}
		//---------------------------------------------------------------------------
		/// <summary>
		/// Shows the dialog modally.
		/// </summary>
		/// <param name="_owner"></param>
		/// <param name="_text"></param>
		/// <param name="_title"></param>
		/// <param name="_icon"></param>
		/// <returns>Yes for IN, No for OUT, Cancel otherwise</returns>
		public static DialogResult Show (IWin32Window _owner, string _text, string _title, MessageBoxIcon _icon)
		{
			// Everything is inside the try, including the resource lookups. Any failure before or
			// during ShowDialog is therefore reported to the caller as Cancel, not thrown.
			try
			{
                // Message and title are reset on every call, because the shared instance still
                // holds the previous caller's values.
                instance.label1.Text = _text;
                instance.Text = _title;
                // Resource captions replace the designer defaults "IN", "OUT" and "Cancel" on each
                // call.
                instance.ipdButton1.Text = JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_IN");
                instance.ipdButton2.Text = JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_OUT");
                instance.ipdButton3.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
                // The old image is captured before the switch so it is released only after the
                // picture box points at the new one.
                Image previousImage = instance.pictureBox1.Image;
                // MessageBoxIcon.Error, Warning and Information share values with Hand,
                // Exclamation and Asterisk, so those names land in the same cases. For example,
                // Warning selects SystemIcons.Warning.
                switch (_icon)
                {
                    case (MessageBoxIcon.Hand): instance.pictureBox1.Image = SystemIcons.Error.ToBitmap(); break;
                    case (MessageBoxIcon.Exclamation): instance.pictureBox1.Image = SystemIcons.Warning.ToBitmap(); break;
                    case (MessageBoxIcon.Question): instance.pictureBox1.Image = SystemIcons.Question.ToBitmap(); break;
                    case (MessageBoxIcon.Asterisk): instance.pictureBox1.Image = SystemIcons.Information.ToBitmap(); break;
                    // MessageBoxIcon.None, or any value not listed, clears the picture box so no
                    // icon from an earlier call remains.
                    default: instance.pictureBox1.Image = null; break;
                }
                // Disposal happens only after the picture box has been given its new image or
                // null. The control never holds a disposed bitmap, and repeated calls do not pile
                // up bitmaps.
                if (previousImage != null) previousImage.Dispose();
                
                // Set on every call, so the dialog opens centered on the screen no matter what the
                // owner window is.
                instance.StartPosition = FormStartPosition.CenterScreen;
                // Blocks until the form closes. The value returned is whatever DialogResult the
                // form holds at that moment.
                return instance.ShowDialog(_owner);
			}
			catch (Exception e)
			{
				// The exception is recorded under TleModel.m_LogType. Callers cannot tell this
				// failure apart from a user who chose Cancel.
				CLog.Log.AddException(TleModel.m_LogType, e);
				return DialogResult.Cancel;
			}
		}

        private void ipdButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormInOutCancel_Load(object sender, EventArgs e)
        {

        }

		//---------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The components container is released only on an explicit Dispose. During
			// finalization (disposing false) it is left alone.
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			// Always called, so the base form releases its own resources whichever branch ran
			// above.
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
            // The controls are created first and configured below. pnlControls is not created
            // here; it comes from the IpdForm base.
            this.ipdButton1 = new LorviDor.IpdButton();
            this.ipdButton2 = new LorviDor.IpdButton();
            this.ipdButton3 = new LorviDor.IpdButton();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.pictureBox1);
            this.pnlControls.Controls.Add(this.ipdButton3);
            this.pnlControls.Controls.Add(this.ipdButton2);
            this.pnlControls.Controls.Add(this.ipdButton1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(298, 87);
            // 
            // ipdButton1
            // 
            this.ipdButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ipdButton1.AutoCheck = false;
            this.ipdButton1.AutoPaintButton = true;
            this.ipdButton1.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton1.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton1.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton1.Checked = false;
            this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            // This Yes is the value Show documents as the IN answer.
            this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ipdButton1.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.ipdButton1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton1.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton1.IndexImageChecked = -1;
            this.ipdButton1.IndexImageDisable = -1;
            this.ipdButton1.IndexImageEnable = -1;
            this.ipdButton1.IndexImageMouseHover = -1;
            this.ipdButton1.LinkSurroundToAutoCheck = false;
            // The buttons sit at x 24, 112 and 200 and are each 75 wide. That leaves a 13-pixel
            // gap between them (99 to 112, 187 to 200), and the last button ends at 275 inside the
            // 298-wide panel.
            this.ipdButton1.Location = new System.Drawing.Point(24, 54);
            this.ipdButton1.MyImageList = null;
            this.ipdButton1.Name = "ipdButton1";
            this.ipdButton1.NextControlToFocus = null;
            this.ipdButton1.PreviousControlToFocus = null;
            this.ipdButton1.RadiusButton = 2F;
            this.ipdButton1.ResizeSurroundedButton = 4;
            this.ipdButton1.ShowFocus = true;
            this.ipdButton1.Size = new System.Drawing.Size(75, 24);
            this.ipdButton1.SpaceSeparator = false;
            this.ipdButton1.Surround = false;
            this.ipdButton1.SurroundAllow = false;
            this.ipdButton1.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton1.TabIndex = 0;
            this.ipdButton1.TabStop = false;
            this.ipdButton1.Text = "IN";
            this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton1.TextButton = "IN";
            this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // IN closes the form through the shared handler.
            this.ipdButton1.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // ipdButton2
            // 
            this.ipdButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ipdButton2.AutoCheck = false;
            this.ipdButton2.AutoPaintButton = true;
            this.ipdButton2.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton2.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton2.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton2.Checked = false;
            this.ipdButton2.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            // This No is the value Show documents as the OUT answer.
            this.ipdButton2.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ipdButton2.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.ipdButton2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton2.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton2.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton2.IndexImageChecked = -1;
            this.ipdButton2.IndexImageDisable = -1;
            this.ipdButton2.IndexImageEnable = -1;
            this.ipdButton2.IndexImageMouseHover = -1;
            this.ipdButton2.LinkSurroundToAutoCheck = false;
            this.ipdButton2.Location = new System.Drawing.Point(112, 54);
            this.ipdButton2.MyImageList = null;
            this.ipdButton2.Name = "ipdButton2";
            this.ipdButton2.NextControlToFocus = null;
            this.ipdButton2.PreviousControlToFocus = null;
            this.ipdButton2.RadiusButton = 2F;
            this.ipdButton2.ResizeSurroundedButton = 4;
            this.ipdButton2.ShowFocus = true;
            this.ipdButton2.Size = new System.Drawing.Size(75, 24);
            this.ipdButton2.SpaceSeparator = false;
            this.ipdButton2.Surround = false;
            this.ipdButton2.SurroundAllow = false;
            this.ipdButton2.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton2.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton2.TabIndex = 0;
            this.ipdButton2.TabStop = false;
            this.ipdButton2.Text = "OUT";
            this.ipdButton2.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.ipdButton2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton2.TextButton = "OUT";
            this.ipdButton2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // OUT uses the same handler as IN; only its DialogResult differs.
            this.ipdButton2.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // ipdButton3
            // 
            this.ipdButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ipdButton3.AutoCheck = false;
            this.ipdButton3.AutoPaintButton = true;
            this.ipdButton3.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton3.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton3.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton3.Checked = false;
            this.ipdButton3.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            // Cancel matches the value Show returns on an exception, so both cases look the same
            // to the caller.
            this.ipdButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButton3.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.ipdButton3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton3.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton3.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton3.IndexImageChecked = -1;
            this.ipdButton3.IndexImageDisable = -1;
            this.ipdButton3.IndexImageEnable = -1;
            this.ipdButton3.IndexImageMouseHover = -1;
            this.ipdButton3.LinkSurroundToAutoCheck = false;
            this.ipdButton3.Location = new System.Drawing.Point(200, 54);
            this.ipdButton3.MyImageList = null;
            this.ipdButton3.Name = "ipdButton3";
            this.ipdButton3.NextControlToFocus = null;
            this.ipdButton3.PreviousControlToFocus = null;
            this.ipdButton3.RadiusButton = 2F;
            this.ipdButton3.ResizeSurroundedButton = 4;
            this.ipdButton3.ShowFocus = true;
            this.ipdButton3.Size = new System.Drawing.Size(75, 24);
            this.ipdButton3.SpaceSeparator = false;
            this.ipdButton3.Surround = false;
            this.ipdButton3.SurroundAllow = false;
            this.ipdButton3.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton3.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton3.TabIndex = 0;
            this.ipdButton3.TabStop = false;
            this.ipdButton3.Text = "Cancel";
            this.ipdButton3.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.ipdButton3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton3.TextButton = "Cancel";
            this.ipdButton3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // The third button also uses the shared close handler.
            this.ipdButton3.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(10, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(48, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormInOutCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 110);
            // Without a control box there is no title-bar close button, so the three buttons are
            // the intended way to leave the dialog.
            this.ControlBox = false;
            this.Name = "FormInOutCancel";
            // Show overwrites this title with the caller's text before each display.
            this.Text = "<text>";
            this.Load += new System.EventHandler(this.FormInOutCancel_Load);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
    }
}
