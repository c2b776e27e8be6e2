using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using RenlaNix;
using IPClipManager;

namespace TimeLineObjects
{
    public partial class FormCopyMoveTLViaMenu
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label lbSelXT;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.btCopy = new LorviDor.IpdButton();
			this.btCancel = new LorviDor.IpdButton();
			this.rbCopyShort = new System.Windows.Forms.RadioButton();
			this.rbCopyLong = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbEDLOnly = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.tbName = new LorviDor.IpdTextBox.IpdTextBox(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbLsmID = new LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl();
			this.btnMove = new LorviDor.IpdButton();
			this.lbSelXT = new System.Windows.Forms.Label();
			this.pnlControls.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.lbSelXT);
			this.pnlControls.Controls.Add(this.btnMove);
			this.pnlControls.Controls.Add(this.tbLsmID);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Controls.Add(this.label3);
			this.pnlControls.Controls.Add(this.tbName);
			this.pnlControls.Controls.Add(this.label2);
			this.pnlControls.Controls.Add(this.groupBox1);
			this.pnlControls.Controls.Add(this.btCancel);
			this.pnlControls.Controls.Add(this.btCopy);
			this.pnlControls.Controls.Add(this.listBox1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(286, 563);
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(10, 87);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(267, 147);
			this.listBox1.TabIndex = 3;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// btCopy
			// 
			this.btCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btCopy.AutoCheck = false;
			this.btCopy.AutoPaintButton = true;
			this.btCopy.BackColor = System.Drawing.Color.Transparent;
			this.btCopy.ButtonColorFrom = System.Drawing.Color.White;
			this.btCopy.ButtonColorTo = System.Drawing.Color.Gray;
			this.btCopy.Checked = false;
			this.btCopy.CheckedState = LorviDor.IpdButton.enumCheckState.itpCheckStateNoCheck;
			this.btCopy.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btCopy.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btCopy.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btCopy.EnabledColorTo = System.Drawing.Color.White;
			this.btCopy.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btCopy.ForeColorButton = System.Drawing.Color.Black;
			this.btCopy.ImageAlign = LorviDor.IpdButton.enumImageAlign.itpImageAlignCenter;
			this.btCopy.IndexImageChecked = -1;
			this.btCopy.IndexImageDisable = -1;
			this.btCopy.IndexImageEnable = -1;
			this.btCopy.IndexImageMouseHover = -1;
			this.btCopy.LinkSurroundToAutoCheck = false;
			this.btCopy.Location = new System.Drawing.Point(13, 537);
			this.btCopy.MyImageList = null;
			this.btCopy.Name = "btCopy";
			this.btCopy.NextControlToFocus = null;
			this.btCopy.PreviousControlToFocus = null;
			this.btCopy.RadiusButton = 2F;
			this.btCopy.ResizeSurroundedButton = 4;
			this.btCopy.ShowFocus = true;
			this.btCopy.Size = new System.Drawing.Size(60, 20);
			this.btCopy.SpaceSeparator = false;
			this.btCopy.Surround = false;
			this.btCopy.SurroundAllow = false;
			this.btCopy.SurroundColor = System.Drawing.Color.Empty;
			this.btCopy.SurroundType = LorviDor.IpdButton.enumSurroundType.itpSurroundTypeVertical;
			this.btCopy.TabIndex = 6;
			this.btCopy.TabStop = false;
			this.btCopy.Text = "Copy";
			this.btCopy.TextAjust = LorviDor.IpdButton.enumTextAjust.itpTextAjustIfFit;
			this.btCopy.TextAlign = LorviDor.IpdButton.enumTextAlign.itpTextAlignCenter;
			this.btCopy.TextButton = "Copy";
			this.btCopy.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.itpTextImageRelationNoImage;
			this.btCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btCancel.AutoCheck = false;
			this.btCancel.AutoPaintButton = true;
			this.btCancel.BackColor = System.Drawing.Color.Transparent;
			this.btCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btCancel.Checked = false;
			this.btCancel.CheckedState = LorviDor.IpdButton.enumCheckState.itpCheckStateNoCheck;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.itpImageAlignCenter;
			this.btCancel.IndexImageChecked = -1;
			this.btCancel.IndexImageDisable = -1;
			this.btCancel.IndexImageEnable = -1;
			this.btCancel.IndexImageMouseHover = -1;
			this.btCancel.LinkSurroundToAutoCheck = false;
			this.btCancel.Location = new System.Drawing.Point(217, 537);
			this.btCancel.MyImageList = null;
			this.btCancel.Name = "btCancel";
			this.btCancel.NextControlToFocus = null;
			this.btCancel.PreviousControlToFocus = null;
			this.btCancel.RadiusButton = 2F;
			this.btCancel.ResizeSurroundedButton = 4;
			this.btCancel.ShowFocus = true;
			this.btCancel.Size = new System.Drawing.Size(60, 20);
			this.btCancel.SpaceSeparator = false;
			this.btCancel.Surround = false;
			this.btCancel.SurroundAllow = false;
			this.btCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.itpSurroundTypeVertical;
			this.btCancel.TabIndex = 7;
			this.btCancel.TabStop = false;
			this.btCancel.Text = "Cancel";
			this.btCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.itpTextAjustIfFit;
			this.btCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.itpTextAlignCenter;
			this.btCancel.TextButton = "Cancel";
			this.btCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.itpTextImageRelationNoImage;
			this.btCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// rbCopyShort
			// 
			this.rbCopyShort.AutoSize = true;
			this.rbCopyShort.Location = new System.Drawing.Point(9, 42);
			this.rbCopyShort.Name = "rbCopyShort";
			this.rbCopyShort.Size = new System.Drawing.Size(229, 17);
			this.rbCopyShort.TabIndex = 5;
			this.rbCopyShort.TabStop = true;
			this.rbCopyShort.Text = "EDL and clips \"short\" (without guardbands)";
			this.rbCopyShort.UseVisualStyleBackColor = true;
			// 
			// rbCopyLong
			// 
			this.rbCopyLong.AutoSize = true;
			this.rbCopyLong.Location = new System.Drawing.Point(9, 65);
			this.rbCopyLong.Name = "rbCopyLong";
			this.rbCopyLong.Size = new System.Drawing.Size(211, 17);
			this.rbCopyLong.TabIndex = 5;
			this.rbCopyLong.TabStop = true;
			this.rbCopyLong.Text = "EDL and clips \"long\" (with guardbands)";
			this.rbCopyLong.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbEDLOnly);
			this.groupBox1.Controls.Add(this.rbCopyLong);
			this.groupBox1.Controls.Add(this.rbCopyShort);
			this.groupBox1.Location = new System.Drawing.Point(10, 424);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(267, 100);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Copy Type";
			// 
			// rbEDLOnly
			// 
			this.rbEDLOnly.AutoSize = true;
			this.rbEDLOnly.Location = new System.Drawing.Point(9, 19);
			this.rbEDLOnly.Name = "rbEDLOnly";
			this.rbEDLOnly.Size = new System.Drawing.Size(70, 17);
			this.rbEDLOnly.TabIndex = 5;
			this.rbEDLOnly.TabStop = true;
			this.rbEDLOnly.Text = "EDL Only";
			this.rbEDLOnly.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Timeline name :";
			// 
			// tbName
			// 
			this.tbName.AutoPaint = true;
			this.tbName.Location = new System.Drawing.Point(97, 7);
			this.tbName.MaxLength = 64;
			this.tbName.Name = "tbName";
			this.tbName.NextControlToFocus = null;
			this.tbName.PreviousControlToFocus = null;
			this.tbName.SelectAllWhenFocused = false;
			this.tbName.Size = new System.Drawing.Size(180, 20);
			this.tbName.TabIndex = 1;
			this.tbName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyUp);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(138, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Destination LSM/ID :";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 240);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "Send To :";
			// 
			// tbLsmID
			// 
			this.tbLsmID.AccessibleDescription = "MaskedEdit TextBox";
			this.tbLsmID.AccessibleName = "MaskedEditBox";
			this.tbLsmID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
			this.tbLsmID.Culture = new System.Globalization.CultureInfo("");
			this.tbLsmID.EditingControlDataGridView = null;
			this.tbLsmID.EditingControlFormattedValue = "";
			this.tbLsmID.EditingControlRowIndex = 0;
			this.tbLsmID.EditingControlValueChanged = true;
			this.tbLsmID.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.tbLsmID.Location = new System.Drawing.Point(154, 36);
			this.tbLsmID.Mask = "00/00";
			this.tbLsmID.maskType = LorviDor.IpdMaskedColumn.MaskedTextBoxColumn.MaskType.ltcTCMaskType;
			this.tbLsmID.Name = "tbLsmID";
			this.tbLsmID.Size = new System.Drawing.Size(123, 20);
			this.tbLsmID.TabIndex = 2;
			this.tbLsmID.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.tbLsmID.VideoFormat = ((byte)(0));
			this.tbLsmID.Leave += new System.EventHandler(this.tbLsmID_Leave);
			this.tbLsmID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbLsmID_KeyUp);
			// 
			// btnMove
			// 
			this.btnMove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnMove.AutoCheck = false;
			this.btnMove.AutoPaintButton = true;
			this.btnMove.BackColor = System.Drawing.Color.Transparent;
			this.btnMove.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMove.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMove.Checked = false;
			this.btnMove.CheckedState = LorviDor.IpdButton.enumCheckState.itpCheckStateNoCheck;
			this.btnMove.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnMove.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btnMove.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMove.EnabledColorTo = System.Drawing.Color.White;
			this.btnMove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMove.ForeColorButton = System.Drawing.Color.Black;
			this.btnMove.ImageAlign = LorviDor.IpdButton.enumImageAlign.itpImageAlignCenter;
			this.btnMove.IndexImageChecked = -1;
			this.btnMove.IndexImageDisable = -1;
			this.btnMove.IndexImageEnable = -1;
			this.btnMove.IndexImageMouseHover = -1;
			this.btnMove.LinkSurroundToAutoCheck = false;
			this.btnMove.Location = new System.Drawing.Point(113, 537);
			this.btnMove.MyImageList = null;
			this.btnMove.Name = "btnMove";
			this.btnMove.NextControlToFocus = null;
			this.btnMove.PreviousControlToFocus = null;
			this.btnMove.RadiusButton = 2F;
			this.btnMove.ResizeSurroundedButton = 4;
			this.btnMove.ShowFocus = true;
			this.btnMove.Size = new System.Drawing.Size(60, 20);
			this.btnMove.SpaceSeparator = false;
			this.btnMove.Surround = false;
			this.btnMove.SurroundAllow = false;
			this.btnMove.SurroundColor = System.Drawing.Color.Empty;
			this.btnMove.SurroundType = LorviDor.IpdButton.enumSurroundType.itpSurroundTypeVertical;
			this.btnMove.TabIndex = 13;
			this.btnMove.TabStop = false;
			this.btnMove.Text = "Move";
			this.btnMove.TextAjust = LorviDor.IpdButton.enumTextAjust.itpTextAjustIfFit;
			this.btnMove.TextAlign = LorviDor.IpdButton.enumTextAlign.itpTextAlignCenter;
			this.btnMove.TextButton = "Move";
			this.btnMove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.itpTextImageRelationNoImage;
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// lbSelXT
			// 
			this.lbSelXT.Location = new System.Drawing.Point(10, 71);
			this.lbSelXT.Name = "lbSelXT";
			this.lbSelXT.Size = new System.Drawing.Size(267, 13);
			this.lbSelXT.TabIndex = 14;
			this.lbSelXT.Text = "Please select the destination XT.";
			// 
			// FormCopyMoveTLViaMenu
			// 
			this.AcceptButton = this.btCopy;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMaximized = true;
			this.CancelButton = this.btCancel;
			this.CanHideTitleBar = true;
			this.ClientSize = new System.Drawing.Size(291, 586);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyMoveTLViaMenu";
			this.ShowIcon = false;
			this.Text = "Make a timeline online";
			this.Load += new System.EventHandler(this.FormSelectXT_Load);
			this.Activated += new System.EventHandler(this.FormCopyMoveTLViaMenu_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectXT_FormClosing);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
