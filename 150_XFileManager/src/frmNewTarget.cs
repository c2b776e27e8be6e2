/*
 * Shows a dialog that creates a new archive target. It collects a target name, a backup directory,
 * a wrapping format, an XML unit and an optional XML metadata directory. The constructor fills the
 * XML unit list from the shared database object. Each edit to the name, directory or metadata path
 * runs ValidateForm, which turns the OK button on or off. OK first checks that no target already
 * uses the name, then inserts a Target row and a TargetAccess row for the current user, holding a
 * lock on the database object throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CLog = Log.CLog;
using LorviDor;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using TorvoLinReturnCode.General;
using CIpRemoteDb;
using static UserManager.CUserManager;
using static ErrorManager.CErrorManager;
using System.Data.SqlClient;
using System.IO;
using static RenlaNix.CPing;

namespace XFileManager
{
  /// <summary>
  /// Every input control sits on the inherited pnlControls panel, so layout and colouring act on
  /// that panel.
  /// </summary>
  public class frmNewTarget : IpdForm
  {
    #region Windows Form Designer generated code
    /// <summary>
    /// Owns imageList1 and toolTip1, so disposing it in Dispose releases both.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList1;

    private IpdButton btnBrowseXMLMetadataFilePath;
    private System.Windows.Forms.TextBox tbXMLMetadataFilePath;
    private System.Windows.Forms.Label lXMLMetadataFilePath;
    private System.Windows.Forms.CheckBox cbGenerateXMLMetadataFile;
    private IpdButton btnBrowseBackupDestinationDirectory;
    private IpdButton bCancel;
    private IpdButton bOK;
    private System.Windows.Forms.ComboBox cbFileFormat;
    private System.Windows.Forms.TextBox tbTargetName;
    private System.Windows.Forms.ComboBox cbXFiles;
    private System.Windows.Forms.Label lFileFormat;
    private System.Windows.Forms.Label lXMLUnit;
    private System.Windows.Forms.Label lBackupDestinationDirectory;
    private System.Windows.Forms.Label lTargetName;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.TextBox tbBackupDestinationDirectory;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Child components are released only on explicit disposal, not when the finalizer runs.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The order of the items in cbFileFormat matters, because bOK_Click turns SelectedIndex into a
    /// stored format code by position. tbXMLMetadataFilePath is wired to the backup directory
    /// TextChanged handler, so edits in either box run ValidateForm.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewTarget));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.btnBrowseXMLMetadataFilePath = new LorviDor.IpdButton();
      this.tbXMLMetadataFilePath = new System.Windows.Forms.TextBox();
      this.lXMLMetadataFilePath = new System.Windows.Forms.Label();
      this.cbGenerateXMLMetadataFile = new System.Windows.Forms.CheckBox();
      this.btnBrowseBackupDestinationDirectory = new LorviDor.IpdButton();
      this.bCancel = new LorviDor.IpdButton();
      this.bOK = new LorviDor.IpdButton();
      this.cbXFiles = new System.Windows.Forms.ComboBox();
      this.cbFileFormat = new System.Windows.Forms.ComboBox();
      this.tbBackupDestinationDirectory = new System.Windows.Forms.TextBox();
      this.tbTargetName = new System.Windows.Forms.TextBox();
      this.lFileFormat = new System.Windows.Forms.Label();
      this.lBackupDestinationDirectory = new System.Windows.Forms.Label();
      this.lTargetName = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.lXMLUnit = new System.Windows.Forms.Label();
      this.pnlControls.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlControls
      // 
      this.pnlControls.Controls.Add(this.lXMLUnit);
      this.pnlControls.Controls.Add(this.btnBrowseXMLMetadataFilePath);
      this.pnlControls.Controls.Add(this.tbXMLMetadataFilePath);
      this.pnlControls.Controls.Add(this.lXMLMetadataFilePath);
      this.pnlControls.Controls.Add(this.cbGenerateXMLMetadataFile);
      this.pnlControls.Controls.Add(this.btnBrowseBackupDestinationDirectory);
      this.pnlControls.Controls.Add(this.bCancel);
      this.pnlControls.Controls.Add(this.bOK);
      this.pnlControls.Controls.Add(this.cbXFiles);
      this.pnlControls.Controls.Add(this.cbFileFormat);
      this.pnlControls.Controls.Add(this.tbBackupDestinationDirectory);
      this.pnlControls.Controls.Add(this.tbTargetName);
      this.pnlControls.Controls.Add(this.lFileFormat);
      this.pnlControls.Controls.Add(this.lBackupDestinationDirectory);
      this.pnlControls.Controls.Add(this.lTargetName);
      this.pnlControls.Location = new System.Drawing.Point(2, 20);
      this.pnlControls.Size = new System.Drawing.Size(448, 275);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "");
      this.imageList1.Images.SetKeyName(1, "");
      this.imageList1.Images.SetKeyName(2, "");
      // 
      // btnBrowseXMLMetadataFilePath
      // 
      this.btnBrowseXMLMetadataFilePath.AutoCheck = false;
      this.btnBrowseXMLMetadataFilePath.AutoPaintButton = true;
      this.btnBrowseXMLMetadataFilePath.BackColor = System.Drawing.Color.Transparent;
      this.btnBrowseXMLMetadataFilePath.ButtonColorFrom = System.Drawing.Color.White;
      this.btnBrowseXMLMetadataFilePath.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnBrowseXMLMetadataFilePath.Checked = false;
      this.btnBrowseXMLMetadataFilePath.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnBrowseXMLMetadataFilePath.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnBrowseXMLMetadataFilePath.DisplayMode = LorviDor.IpdButton.DisplayModes.Bevel;
      this.btnBrowseXMLMetadataFilePath.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnBrowseXMLMetadataFilePath.EnabledColorTo = System.Drawing.Color.White;
      this.btnBrowseXMLMetadataFilePath.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBrowseXMLMetadataFilePath.ForeColorButton = System.Drawing.Color.Black;
      this.btnBrowseXMLMetadataFilePath.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnBrowseXMLMetadataFilePath.IndexImageChecked = -1;
      this.btnBrowseXMLMetadataFilePath.IndexImageDisable = -1;
      this.btnBrowseXMLMetadataFilePath.IndexImageEnable = -1;
      this.btnBrowseXMLMetadataFilePath.IndexImageMouseHover = -1;
      this.btnBrowseXMLMetadataFilePath.LinkSurroundToAutoCheck = false;
      this.btnBrowseXMLMetadataFilePath.Location = new System.Drawing.Point(364, 206);
      this.btnBrowseXMLMetadataFilePath.MyImageList = null;
      this.btnBrowseXMLMetadataFilePath.Name = "btnBrowseXMLMetadataFilePath";
      this.btnBrowseXMLMetadataFilePath.NextControlToFocus = null;
      this.btnBrowseXMLMetadataFilePath.PreviousControlToFocus = null;
      this.btnBrowseXMLMetadataFilePath.RadiusButton = 2F;
      this.btnBrowseXMLMetadataFilePath.ResizeSurroundedButton = 4;
      this.btnBrowseXMLMetadataFilePath.ShowFocus = true;
      this.btnBrowseXMLMetadataFilePath.Size = new System.Drawing.Size(60, 20);
      this.btnBrowseXMLMetadataFilePath.SpaceSeparator = false;
      this.btnBrowseXMLMetadataFilePath.Surround = false;
      this.btnBrowseXMLMetadataFilePath.SurroundAllow = false;
      this.btnBrowseXMLMetadataFilePath.SurroundColor = System.Drawing.Color.Empty;
      this.btnBrowseXMLMetadataFilePath.SurroundType = LorviDor.IpdButton.enumSurroundType.Fit;
      this.btnBrowseXMLMetadataFilePath.TabIndex = 35;
      this.btnBrowseXMLMetadataFilePath.TabStop = false;
      this.btnBrowseXMLMetadataFilePath.Text = "Browse";
      this.btnBrowseXMLMetadataFilePath.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
      this.btnBrowseXMLMetadataFilePath.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnBrowseXMLMetadataFilePath.TextButton = "Browse";
      this.btnBrowseXMLMetadataFilePath.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.toolTip1.SetToolTip(this.btnBrowseXMLMetadataFilePath, "Path of the xml metadata file. Leave empty to put the xml metadata file in the sa" +
        "me directory as the A/V file.");
      this.btnBrowseXMLMetadataFilePath.Click += new System.EventHandler(this.btnBrowseXMLMetadataFilePath_Click);
      // 
      // tbXMLMetadataFilePath
      // 
      this.tbXMLMetadataFilePath.Location = new System.Drawing.Point(184, 206);
      this.tbXMLMetadataFilePath.Name = "tbXMLMetadataFilePath";
      this.tbXMLMetadataFilePath.Size = new System.Drawing.Size(160, 20);
      this.tbXMLMetadataFilePath.TabIndex = 33;
      this.tbXMLMetadataFilePath.TextChanged += new System.EventHandler(this.tbBackupDestinationDirectory_TextChanged);
      this.toolTip1.SetToolTip(this.tbXMLMetadataFilePath, "Path of the xml metadata file. Leave empty to put the xml metadata file in the sa" +
        "me directory as the A/V file.");
      // 
      // lXMLMetadataFilePath
      // 
      this.lXMLMetadataFilePath.Location = new System.Drawing.Point(14, 197);
      this.lXMLMetadataFilePath.Name = "lXMLMetadataFilePath";
      this.lXMLMetadataFilePath.Size = new System.Drawing.Size(163, 38);
      this.lXMLMetadataFilePath.TabIndex = 34;
      this.lXMLMetadataFilePath.Text = "XML Metadata file path :";
      this.lXMLMetadataFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.toolTip1.SetToolTip(this.lXMLMetadataFilePath, "Path of the xml metadata file. Leave empty to put the xml metadata file in the sa" +
        "me directory as the A/V file.");
      // 
      // cbGenerateXMLMetadataFile
      // 
      this.cbGenerateXMLMetadataFile.AutoSize = true;
      this.cbGenerateXMLMetadataFile.Location = new System.Drawing.Point(14, 169);
      this.cbGenerateXMLMetadataFile.Name = "cbGenerateXMLMetadataFile";
      this.cbGenerateXMLMetadataFile.Size = new System.Drawing.Size(162, 17);
      this.cbGenerateXMLMetadataFile.TabIndex = 32;
      this.cbGenerateXMLMetadataFile.Text = "Generate XML Metadata File";
      this.toolTip1.SetToolTip(this.cbGenerateXMLMetadataFile, "Select this option if you want to generate an xml metadata file with the A/V fil" +
        "e.");
      this.cbGenerateXMLMetadataFile.UseVisualStyleBackColor = true;
      this.cbGenerateXMLMetadataFile.CheckedChanged += new System.EventHandler(this.cbGenerateXMLMetadataFile_CheckedChanged);
      // 
      // btnBrowseBackupDestinationDirectory
      // 
      this.btnBrowseBackupDestinationDirectory.AutoCheck = false;
      this.btnBrowseBackupDestinationDirectory.AutoPaintButton = true;
      this.btnBrowseBackupDestinationDirectory.BackColor = System.Drawing.Color.Transparent;
      this.btnBrowseBackupDestinationDirectory.ButtonColorFrom = System.Drawing.Color.White;
      this.btnBrowseBackupDestinationDirectory.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnBrowseBackupDestinationDirectory.Checked = false;
      this.btnBrowseBackupDestinationDirectory.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnBrowseBackupDestinationDirectory.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnBrowseBackupDestinationDirectory.DisplayMode = LorviDor.IpdButton.DisplayModes.Bevel;
      this.btnBrowseBackupDestinationDirectory.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnBrowseBackupDestinationDirectory.EnabledColorTo = System.Drawing.Color.White;
      this.btnBrowseBackupDestinationDirectory.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBrowseBackupDestinationDirectory.ForeColorButton = System.Drawing.Color.Black;
      this.btnBrowseBackupDestinationDirectory.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnBrowseBackupDestinationDirectory.IndexImageChecked = -1;
      this.btnBrowseBackupDestinationDirectory.IndexImageDisable = -1;
      this.btnBrowseBackupDestinationDirectory.IndexImageEnable = -1;
      this.btnBrowseBackupDestinationDirectory.IndexImageMouseHover = -1;
      this.btnBrowseBackupDestinationDirectory.LinkSurroundToAutoCheck = false;
      this.btnBrowseBackupDestinationDirectory.Location = new System.Drawing.Point(364, 55);
      this.btnBrowseBackupDestinationDirectory.MyImageList = null;
      this.btnBrowseBackupDestinationDirectory.Name = "btnBrowseBackupDestinationDirectory";
      this.btnBrowseBackupDestinationDirectory.NextControlToFocus = null;
      this.btnBrowseBackupDestinationDirectory.PreviousControlToFocus = null;
      this.btnBrowseBackupDestinationDirectory.RadiusButton = 2F;
      this.btnBrowseBackupDestinationDirectory.ResizeSurroundedButton = 4;
      this.btnBrowseBackupDestinationDirectory.ShowFocus = true;
      this.btnBrowseBackupDestinationDirectory.Size = new System.Drawing.Size(60, 20);
      this.btnBrowseBackupDestinationDirectory.SpaceSeparator = false;
      this.btnBrowseBackupDestinationDirectory.Surround = false;
      this.btnBrowseBackupDestinationDirectory.SurroundAllow = false;
      this.btnBrowseBackupDestinationDirectory.SurroundColor = System.Drawing.Color.Empty;
      this.btnBrowseBackupDestinationDirectory.SurroundType = LorviDor.IpdButton.enumSurroundType.Fit;
      this.btnBrowseBackupDestinationDirectory.TabIndex = 29;
      this.btnBrowseBackupDestinationDirectory.TabStop = false;
      this.btnBrowseBackupDestinationDirectory.Text = "Browse";
      this.btnBrowseBackupDestinationDirectory.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
      this.btnBrowseBackupDestinationDirectory.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnBrowseBackupDestinationDirectory.TextButton = "Browse";
      this.btnBrowseBackupDestinationDirectory.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.btnBrowseBackupDestinationDirectory.Click += new System.EventHandler(this.btnBrowseBackupDestinationDirectory_Click);
      // 
      // bCancel
      // 
      this.bCancel.AutoCheck = false;
      this.bCancel.AutoPaintButton = true;
      this.bCancel.BackColor = System.Drawing.Color.Transparent;
      this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
      this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
      this.bCancel.Checked = false;
      this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Bevel;
      this.bCancel.EnabledColorFrom = System.Drawing.Color.Gray;
      this.bCancel.EnabledColorTo = System.Drawing.Color.White;
      this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bCancel.ForeColorButton = System.Drawing.Color.Black;
      this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.bCancel.IndexImageChecked = -1;
      this.bCancel.IndexImageDisable = -1;
      this.bCancel.IndexImageEnable = -1;
      this.bCancel.IndexImageMouseHover = -1;
      this.bCancel.LinkSurroundToAutoCheck = false;
      this.bCancel.Location = new System.Drawing.Point(364, 246);
      this.bCancel.MyImageList = null;
      this.bCancel.Name = "bCancel";
      this.bCancel.NextControlToFocus = null;
      this.bCancel.PreviousControlToFocus = null;
      this.bCancel.RadiusButton = 2F;
      this.bCancel.ResizeSurroundedButton = 4;
      this.bCancel.ShowFocus = true;
      this.bCancel.Size = new System.Drawing.Size(60, 20);
      this.bCancel.SpaceSeparator = false;
      this.bCancel.Surround = false;
      this.bCancel.SurroundAllow = false;
      this.bCancel.SurroundColor = System.Drawing.Color.Empty;
      this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Fit;
      this.bCancel.TabIndex = 28;
      this.bCancel.TabStop = false;
      this.bCancel.Text = "Cancel";
      this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
      this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.bCancel.TextButton = "Cancel";
      this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
      // 
      // bOK
      // 
      this.bOK.AutoCheck = false;
      this.bOK.AutoPaintButton = true;
      this.bOK.BackColor = System.Drawing.Color.Transparent;
      this.bOK.ButtonColorFrom = System.Drawing.Color.White;
      this.bOK.ButtonColorTo = System.Drawing.Color.Gray;
      this.bOK.Checked = false;
      this.bOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.bOK.DialogResult = System.Windows.Forms.DialogResult.None;
      this.bOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Bevel;
      this.bOK.EnabledColorFrom = System.Drawing.Color.Gray;
      this.bOK.EnabledColorTo = System.Drawing.Color.White;
      this.bOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bOK.ForeColorButton = System.Drawing.Color.Black;
      this.bOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.bOK.IndexImageChecked = -1;
      this.bOK.IndexImageDisable = -1;
      this.bOK.IndexImageEnable = -1;
      this.bOK.IndexImageMouseHover = -1;
      this.bOK.LinkSurroundToAutoCheck = false;
      this.bOK.Location = new System.Drawing.Point(298, 246);
      this.bOK.MyImageList = null;
      this.bOK.Name = "bOK";
      this.bOK.NextControlToFocus = null;
      this.bOK.PreviousControlToFocus = null;
      this.bOK.RadiusButton = 2F;
      this.bOK.ResizeSurroundedButton = 4;
      this.bOK.ShowFocus = true;
      this.bOK.Size = new System.Drawing.Size(60, 20);
      this.bOK.SpaceSeparator = false;
      this.bOK.Surround = false;
      this.bOK.SurroundAllow = false;
      this.bOK.SurroundColor = System.Drawing.Color.Empty;
      this.bOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Fit;
      this.bOK.TabIndex = 27;
      this.bOK.TabStop = false;
      this.bOK.Text = "OK";
      this.bOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
      this.bOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.bOK.TextButton = "OK";
      this.bOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      this.bOK.Click += new System.EventHandler(this.bOK_Click);
      // 
      // cbXFiles
      // 
      this.cbXFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbXFiles.FormattingEnabled = true;
      this.cbXFiles.Location = new System.Drawing.Point(184, 131);
      this.cbXFiles.Name = "cbXFiles";
      this.cbXFiles.Size = new System.Drawing.Size(160, 21);
      this.cbXFiles.TabIndex = 24;
      // 
      // cbFileFormat
      // 
      this.cbFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbFileFormat.FormattingEnabled = true;
      this.cbFileFormat.Items.AddRange(new object[] {
            "MXF TORBETOR",
            "MXF OP1A",
            "QuickTime Movie",
            "QuickTime Reference",
            "MXF OP ATOM",
            "DV-DIFF",
            "MXF_OPA1_SMPTE",
            "BWAVE"});
      this.cbFileFormat.Location = new System.Drawing.Point(184, 94);
      this.cbFileFormat.Name = "cbFileFormat";
      this.cbFileFormat.Size = new System.Drawing.Size(160, 21);
      this.cbFileFormat.TabIndex = 25;
      // 
      // tbBackupDestinationDirectory
      // 
      this.tbBackupDestinationDirectory.Location = new System.Drawing.Point(184, 55);
      this.tbBackupDestinationDirectory.Name = "tbBackupDestinationDirectory";
      this.tbBackupDestinationDirectory.Size = new System.Drawing.Size(160, 20);
      this.tbBackupDestinationDirectory.TabIndex = 20;
      this.tbBackupDestinationDirectory.TextChanged += new System.EventHandler(this.tbBackupDestinationDirectory_TextChanged);
      // 
      // tbTargetName
      // 
      this.tbTargetName.Location = new System.Drawing.Point(184, 17);
      this.tbTargetName.Name = "tbTargetName";
      this.tbTargetName.Size = new System.Drawing.Size(160, 20);
      this.tbTargetName.TabIndex = 19;
      this.tbTargetName.TextChanged += new System.EventHandler(this.tbTargetName_TextChanged);
      // 
      // lFileFormat
      // 
      this.lFileFormat.Location = new System.Drawing.Point(14, 93);
      this.lFileFormat.Name = "lFileFormat";
      this.lFileFormat.Size = new System.Drawing.Size(164, 21);
      this.lFileFormat.TabIndex = 21;
      this.lFileFormat.Text = "File Format :";
      this.lFileFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lBackupDestinationDirectory
      // 
      this.lBackupDestinationDirectory.Location = new System.Drawing.Point(14, 46);
      this.lBackupDestinationDirectory.Name = "lBackupDestinationDirectory";
      this.lBackupDestinationDirectory.Size = new System.Drawing.Size(164, 38);
      this.lBackupDestinationDirectory.TabIndex = 23;
      this.lBackupDestinationDirectory.Text = "Backup Destination  Directory :";
      this.lBackupDestinationDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lTargetName
      // 
      this.lTargetName.Location = new System.Drawing.Point(14, 16);
      this.lTargetName.Name = "lTargetName";
      this.lTargetName.Size = new System.Drawing.Size(164, 20);
      this.lTargetName.TabIndex = 22;
      this.lTargetName.Text = "Target Name :";
      this.lTargetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lXMLUnit
      // 
      this.lXMLUnit.Location = new System.Drawing.Point(14, 130);
      this.lXMLUnit.Name = "lXMLUnit";
      this.lXMLUnit.Size = new System.Drawing.Size(164, 21);
      this.lXMLUnit.TabIndex = 36;
      this.lXMLUnit.Text = "XML Unit :";
      this.lXMLUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // frmNewTarget
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CanBeMinimized = true;
      this.ClientSize = new System.Drawing.Size(453, 298);
      this.Minimize = true;
      this.Name = "frmNewTarget";
      this.Text = "New archive target";
      this.Load += new System.EventHandler(this.frmNewTarget_Load);
      this.pnlControls.ResumeLayout(false);
      this.pnlControls.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Shared database object, also used as the lock target in the constructor and in bOK_Click, so
    /// queries here do not interleave with other code that locks the same instance.
    /// </summary>
    private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
    /// <summary>
    /// Log category passed with every exception or error logged by this form.
    /// </summary>
    private int m_LogType = 35;

    public frmNewTarget(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
    {
      SqlDataReader rdTargetXmlDirectory = null;
      string sSQL = string.Empty;

      try
      {
        m_IpRemoteDb = _IpRemoteDb;

        // Must run before any control is touched below, since it creates them.
        InitializeComponent();

        TorvoLinSystemColor.InitializeColor(this);

        // OK starts disabled, and only ValidateForm can turn it on.
        bOK.Enabled = false;

        ChangeColors();

        ChangeLanguage();

        lock (m_IpRemoteDb)
        {
          // Lists only XML units with a non-empty BackupPath. The insert in bOK_Click looks up the
          // ID with the same filter, so any name picked here resolves to a row.
          sSQL = @"SELECT Name FROM XMLUnit WHERE BackupPath!='' ORDER BY Name";
          if (m_IpRemoteDb.Select(ref rdTargetXmlDirectory,
                                  sSQL) == (int)TorvoLinReturnCode.General.Default.OK)
          {
            // Each row adds one name, in the query's alphabetical order. If Select fails, the list
            // stays empty.
            while (rdTargetXmlDirectory.Read())
            {
              cbXFiles.Items.Add(rdTargetXmlDirectory.GetString(0));
            }
          }

          // Closes the reader while still holding the lock, so the connection is free before
          // another caller uses it. Setting it to null stops the finally block from closing it a
          // second time.
          if (rdTargetXmlDirectory != null)
          {
            rdTargetXmlDirectory.Close();
            rdTargetXmlDirectory = null;
          }
        }

        // With no units listed, SelectedIndex stays -1 and ValidateForm keeps OK disabled.
        if (cbXFiles.Items.Count > 0)
        {
          cbXFiles.SelectedIndex = 0;
        }
        // Defaults to the first format, which bOK_Click stores as code 0.
        cbFileFormat.SelectedIndex = 0;
        // Disables the metadata controls, then checks the box. The change from unchecked to
        // checked raises CheckedChanged, which enables them again, so the controls always match
        // the checkbox.
        btnBrowseXMLMetadataFilePath.Enabled = false;
        tbXMLMetadataFilePath.Enabled = false;
        cbGenerateXMLMetadataFile.Checked = true;
        cbGenerateXMLMetadataFile.CheckState = CheckState.Checked;
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Closes the reader if an exception skipped the close inside the lock.
        try
        {
          if (rdTargetXmlDirectory != null)
          {
            rdTargetXmlDirectory.Close();
            rdTargetXmlDirectory = null;
          }
        }
        catch (System.Exception exp)
        {
          CLog.Log.AddException(m_LogType, exp);
        }
      }
    }

    private void frmNewTarget_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Initialise les couleurs du formulaire
    /// </summary>
    public void ChangeColors()
    {
      try
      {
        TorvoLinSystemColor.InitializeColor(this);
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Initialise les labels avec les chaines correspondant à la langue utilisée
    /// </summary>
    public void ChangeLanguage()
    {
      try
      {
        // Replaces the designer captions with strings from the resource manager, looked up by key.
        this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_NEWARCHIVE");

        lTargetName.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_TARGET_NAME");

        lBackupDestinationDirectory.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_BACKUP_DESTINATION_DIRECTORY");
        btnBrowseBackupDestinationDirectory.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BROWSE");

        lFileFormat.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_FILE_FORMAT");

        lXMLUnit.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_XML_UNIT");

        cbGenerateXMLMetadataFile.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_GENERATE_XML_METADATA_FILE");
        lXMLMetadataFilePath.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_XML_METADATA_FILE_PATH");
        btnBrowseXMLMetadataFilePath.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BROWSE");

        bOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
        bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");

        // These localized tooltips replace the fixed English ones set in InitializeComponent.
        toolTip1.SetToolTip(lXMLMetadataFilePath, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_XML_METADATA_FILE_PATH_TOOLTIP"));
        toolTip1.SetToolTip(tbXMLMetadataFilePath, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_XML_METADATA_FILE_PATH_TOOLTIP"));
        toolTip1.SetToolTip(btnBrowseXMLMetadataFilePath, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_XML_METADATA_FILE_PATH_TOOLTIP"));
        toolTip1.SetToolTip(cbGenerateXMLMetadataFile, JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_XML_METADATA_FILE_TOOLTIP"));

      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Enables OK only when the name, backup directory, optional metadata path and XML unit all
    /// pass. It is called from the name, directory and metadata path TextChanged handlers.
    /// </summary>
    private void ValidateForm()
    {
      try
      {
        bool bValidBackupDestinationDirectory = false;

        // The directory must be non-empty, start with \\ (UNC form) and pass Ping.DirectoryExist.
        // For example, "D:\Backup" fails the prefix test, so OK stays off.
        string sBackupDestinationDirectory = tbBackupDestinationDirectory.Text.Trim();
        if (sBackupDestinationDirectory != string.Empty &&
            sBackupDestinationDirectory.StartsWith(@"\\") == true &&
            Ping.DirectoryExist(sBackupDestinationDirectory) == true)
        {
          bValidBackupDestinationDirectory = true;
        }

        bool bValidXMLMetadataFile = false;
        string sXMLMetadataFilePath = tbXMLMetadataFilePath.Text.Trim();
        // An empty metadata path is accepted. Unchecking the box clears the path, so the unchecked
        // state always passes. A non-empty path must meet the same UNC and existence rules as the
        // backup directory.
        if (sXMLMetadataFilePath.Length > 0)
        {
          if (sXMLMetadataFilePath.StartsWith(@"\\") == true &&
                Ping.DirectoryExist(sXMLMetadataFilePath) == true)
          {
            bValidXMLMetadataFile = true;
          }
        }
        else
        {
          bValidXMLMetadataFile = true;
        }

        bool bValidXFiles = false;
        // SelectedIndex is -1 only when the constructor found no XML unit.
        if (cbXFiles.SelectedIndex != -1)
        {
          bValidXFiles = true;
        }

        // The name is trimmed, so a name made only of spaces keeps OK disabled.
        if (bValidBackupDestinationDirectory == true &&
            bValidXMLMetadataFile == true &&
            tbTargetName.Text.Trim().Length > 0 &&
            bValidXFiles == true)
        {
          bOK.Enabled = true;
        }
        else
        {
          bOK.Enabled = false;
        }
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    #region Evenements de modification des champs de saisie
    /// <summary>
    /// Shared by the backup directory box and the metadata path box, so either edit revalidates the
    /// whole form.
    /// </summary>
    private void tbBackupDestinationDirectory_TextChanged(object sender, EventArgs e)
    {
      try
      {
        ValidateForm();
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    /// <summary>
    /// Opens on the current path only when Directory.Exists confirms it, and offers no new-folder
    /// button.
    /// </summary>
    private void btnBrowseBackupDestinationDirectory_Click(object sender, EventArgs e)
    {
      try
      {
        FolderBrowserDialog fbdArchive = new FolderBrowserDialog();
        fbdArchive.Description = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_CHOOSE_TARGET_DIR");
        fbdArchive.ShowNewFolderButton = false;
        if (tbBackupDestinationDirectory.Text != "")
        {
          if (Directory.Exists(tbBackupDestinationDirectory.Text.Trim()) == true)
          {
            fbdArchive.SelectedPath = tbBackupDestinationDirectory.Text.Trim();
          }
        }
        if (fbdArchive.ShowDialog() == DialogResult.OK)
        {
          tbBackupDestinationDirectory.Text = fbdArchive.SelectedPath;
          // Adds a trailing backslash, so "\\srv\share" becomes "\\srv\share\". Both assignments
          // raise TextChanged, so ValidateForm runs on the chosen path.
          if (tbBackupDestinationDirectory.Text != string.Empty && tbBackupDestinationDirectory.Text.EndsWith(@"\") == false)
          {
            tbBackupDestinationDirectory.Text += @"\";
          }
        }
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    private void tbTargetName_TextChanged(object sender, EventArgs e)
    {
      try
      {
        ValidateForm();
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// bCancel also has DialogResult set to Cancel, so the caller sees Cancel after this close.
    /// </summary>
    private void bCancel_Click(object sender, EventArgs e)
    {
      try
      {
        this.Close();
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// The whole handler runs under the database lock, so the name check and both inserts happen
    /// without other lockers between them.
    /// </summary>
    private void bOK_Click(object sender, EventArgs e)
    {
      Object oObject = null;
      byte btFormat = 0;
      byte btType = 0;
      int iID = -1;

      lock (m_IpRemoteDb)
      {
        try
        {
          // If Status is not 1, nothing happens and the dialog stays open with no message.
          if (m_IpRemoteDb.Status == 1)
          {
            // Vérifier que le nom du groupe n'existe pas déjà
            string sSQL = @"SELECT count(0) FROM Target WHERE Name = @1 AND " + UserManager.CUserManager.UserManager.AllTypeTargetClause;

            // Counts targets with the same trimmed name, limited by AllTypeTargetClause, with the
            // name bound to @1.
            if (m_IpRemoteDb.Scalar(ref oObject,
                                    sSQL,
                                    tbTargetName.Text.Trim(),
                                                 (byte)0) == (int)TorvoLinReturnCode.General.Default.OK)
            {
              // A null or DBNull count does nothing and leaves the dialog open.
              if (oObject != null &&
                  oObject != System.DBNull.Value)
              {
                // A count above zero means the name is already used, so OK stays disabled until
                // the name is edited again.
                if ((int)oObject > 0)
                {
                  //Ce nom est déjà utilisé
                  ErrorManager.CErrorManager.ErrorManager.AddError(this, "XFILEMANAGER_ERROR_ALIASALREADYUSED");

                  bOK.Enabled = false;
                }
                else
                {
                  // ValidateForm only enables OK for a non-empty directory, so reading index
                  // Length-1 is in range here.
                  string sDirectory = tbBackupDestinationDirectory.Text.Trim();

                  if (sDirectory[sDirectory.Length - 1] != '\\')
                  {
                    sDirectory += '\\';
                  }

                  // Ajouter le groupe dans la base de données
                  sSQL = @" DECLARE @IDXFile int; " +
                         @"SET @IDXFILE = (SELECT TOP 1 ID FROM XMLUnit WHERE Name=@3 AND BackupPath!=''); " +
                         @"INSERT INTO Target (Name, WrappingFormat,XMLUnitID,Directory,Type,ExportEdlType,XMLMetaData,XMLPath) VALUES(@1,@2,@IDXFILE,@4,@5,@6,@7,@8)";
                  // Maps the list position to a stored code: 0→0, 1→1, 2→3, 3→4, 4→5, 5→7, 6→8,
                  // 7→16. For example, "QuickTime Movie" at index 2 is stored as 3. A new list
                  // item needs its own branch here, or btFormat stays 0.
                  if (cbFileFormat.SelectedIndex == 0)
                  {
                    btFormat = 0;
                  }
                  else if (cbFileFormat.SelectedIndex == 1)
                  {
                    btFormat = 1;
                  }
                  else if (cbFileFormat.SelectedIndex == 2)
                  {
                    btFormat = 3;
                  }
                  else if (cbFileFormat.SelectedIndex == 3)
                  {
                    btFormat = 4;
                  }
                  else if (cbFileFormat.SelectedIndex == 4)
                  {
                    btFormat = 5;
                  }
                  else if (cbFileFormat.SelectedIndex == 5)
                  {
                    btFormat = 7;
                  }
                  else if (cbFileFormat.SelectedIndex == 6)
                  {
                    btFormat = 8;

                  }
                  else if (cbFileFormat.SelectedIndex == 7)
                  {
                    btFormat = 16;
                  }

                  // Unchecked stores XMLMetaData 0 and a NULL XMLPath. Checked with an empty path
                  // stores 1 and NULL. Checked with a path stores 1 and the path with a trailing
                  // backslash.
                  Object xmlMetadataGenerate = 0;
                  Object xmlMetadataFilePath = System.DBNull.Value;
                  if (cbGenerateXMLMetadataFile.Checked == true)
                  {
                    string sXMLMetadataFilePath = tbXMLMetadataFilePath.Text.Trim();
                    if (sXMLMetadataFilePath.Length > 0)
                    {
                      if (sXMLMetadataFilePath[sXMLMetadataFilePath.Length - 1] != '\\')
                      {
                        sXMLMetadataFilePath += '\\';
                      }
                      xmlMetadataFilePath = sXMLMetadataFilePath;
                    }

                    xmlMetadataGenerate = 1;
                  }

                  // Arguments bind by position to @1..@8: name, format code, the unit name used by
                  // the @3 subquery, directory, Type 0, ExportEdlType (btType, 0), metadata flag
                  // and metadata path. The iID set here becomes the TargetID below.
                  if (m_IpRemoteDb.Insert(out iID, sSQL,
                                          this.tbTargetName.Text.Trim(),
                                          btFormat,
                                          cbXFiles.SelectedItem,
                                          sDirectory,
                                          (byte)0,
                                          btType,
                                          xmlMetadataGenerate,
                                          xmlMetadataFilePath) != (int)TorvoLinReturnCode.General.Default.OK)
                  {
                    // The log records the raw list index, not the mapped format code. Returning
                    // here leaves the dialog open and TargetChanged unset.
                    CLog.Log.AddError(m_LogType, @"frmNewTarget --- bOK_Click() --- Failed to add BackupUnit --- " +
                                      sSQL + " --- " + (byte)cbFileFormat.SelectedIndex +
                                      " --- " + cbXFiles.SelectedItem + " --- " + sDirectory + " --- " + (byte)0);
                    return;
                  }
                  else
                  {
                    // Makes the current user the owner (IsProprio true) of the new target. It
                    // passes the ID from the first insert, and this call then overwrites iID.
                    sSQL = @"INSERT INTO TargetAccess (TargetID, UserID,IsProprio) VALUES(@1,@2,@3)";

                    if (m_IpRemoteDb.Insert(out iID, sSQL,
                                                     iID,
                                                     UserManager.CUserManager.UserManager.UserID,
                                            true) != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                      CLog.Log.AddError(m_LogType, @"frmNewTarget --- bOK_Click() --- Failed to add BackupUnitAccess");
                      m_IpRemoteDb.SetParameter("TargetChanged", (true).ToString());
                      return;
                    }

                    // TargetChanged is only set when the Target row was inserted, even if the
                    // access row failed. The dialog closes with OK only when both rows were inserted.
                    m_IpRemoteDb.SetParameter("TargetChanged", (true).ToString());
                  }

                  // Setting DialogResult before Close makes the caller see OK. Cancel and every
                  // failure path leave it unset.
                  this.DialogResult = DialogResult.OK;
                  this.Close();
                }
              }
            }
          }
        }
        catch (System.Exception ex)
        {
          // Any exception is logged and the dialog stays open. The lock is released as the block
          // exits.
          CLog.Log.AddException(m_LogType, ex);
        }
      }
    }

    /// <summary>
    /// Works like the backup directory browser, but fills the metadata path box. Its TextChanged
    /// handler then revalidates the form.
    /// </summary>
    private void btnBrowseXMLMetadataFilePath_Click(object sender, EventArgs e)
    {
      try
      {
        FolderBrowserDialog fbdArchive = new FolderBrowserDialog();
        fbdArchive.Description = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_CHOOSE_TARGET_DIR");
        fbdArchive.ShowNewFolderButton = false;
        if (tbXMLMetadataFilePath.Text != "")
        {
          if (Directory.Exists(tbXMLMetadataFilePath.Text.Trim()) == true)
          {
            fbdArchive.SelectedPath = tbXMLMetadataFilePath.Text.Trim();
          }
        }
        if (fbdArchive.ShowDialog() == DialogResult.OK)
        {
          tbXMLMetadataFilePath.Text = fbdArchive.SelectedPath;
          if (tbXMLMetadataFilePath.Text != string.Empty && tbXMLMetadataFilePath.Text.EndsWith(@"\") == false)
          {
            tbXMLMetadataFilePath.Text += @"\";
          }
        }
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Keeps the metadata path box and its button enabled exactly when the box is checked. Clearing
    /// the text on uncheck raises TextChanged, so an old invalid path cannot keep OK disabled.
    /// </summary>
    private void cbGenerateXMLMetadataFile_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        btnBrowseXMLMetadataFilePath.Enabled = cbGenerateXMLMetadataFile.Checked;
        tbXMLMetadataFilePath.Enabled = cbGenerateXMLMetadataFile.Checked;
        if (tbXMLMetadataFilePath.Enabled == false)
        {
          tbXMLMetadataFilePath.Text = "";
        }
      }
      catch (System.Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
  }
}
