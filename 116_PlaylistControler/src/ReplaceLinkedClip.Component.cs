/*
 * Modal confirmation that asks whether the selected element should be replaced by a linked clip.
 * The constructor builds the controls, applies localized texts and colors, then puts the clip name
 * into the question. OK and Cancel only set DialogResult, also reached through Enter and Escape,
 * so the caller decides by reading the result.
 */
namespace PlaylistControler
{
  using LorviDor;

  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  /// <summary>
  /// Has no click handlers; its outcome is only the DialogResult set by its two buttons.
  /// </summary>
  public class ReplaceLinkedClip: IpdForm
  {
    #region Parameters

    /// <summary>
    /// type de log
    /// </summary>
    private int m_LogType = 38;

    #endregion

    #region Constructeurs/Destructeur

    /// <summary>
    /// constructeur
    /// </summary>
    public ReplaceLinkedClip(string _LinkedClipName)
    {
      InitializeComponent();
      ChangeLanguage();
      ChangeColors();
      // Runs after ChangeLanguage so the question is not overwritten; each "%1" in the resource
      // text becomes the clip name, and text without "%1" is shown unchanged.
      this.labreplaceclip.Text =JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REPLACEELEMLINKEDCLIPANS").Replace("%1", _LinkedClipName);
    }




    /// <summary>
    /// changement des couleurs
    /// </summary>
    public void ChangeColors()
    {
      try
      {
        // A failure while applying colors is logged and the form keeps its designer colors.
        RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
      }catch( Exception e)
      {
        Log.CLog.Log.AddException(this.m_LogType, e);
      }
    }

    /// <summary>
    /// Change language
    /// </summary>
    public void ChangeLanguage()
    {
      try
      {// set all the rsx
        // Any lookup failure leaves the remaining designer texts in place and is only logged.
        btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
        btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
        Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REPLACEELEMLINKEDCLIP");

      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(this.m_LogType, e);
      }
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer container before the base form cleans up.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Code généré par le Concepteur de composants

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.labreplaceclip = new System.Windows.Forms.Label();
      this.btnOK = new LorviDor.IpdButton();
      this.btnCancel = new LorviDor.IpdButton();
      this.pnlControls.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlControls
      // 
      this.pnlControls.Controls.Add(this.btnCancel);
      this.pnlControls.Controls.Add(this.btnOK);
      this.pnlControls.Controls.Add(this.labreplaceclip);
      this.pnlControls.Location = new System.Drawing.Point(2, 20);
      this.pnlControls.Size = new System.Drawing.Size(369, 82);
      // 
      // labreplaceclip
      // 
      this.labreplaceclip.AutoSize = true;
      this.labreplaceclip.Location = new System.Drawing.Point(34, 22);
      this.labreplaceclip.MaximumSize = new System.Drawing.Size(300, 0);
      this.labreplaceclip.Name = "labreplaceclip";
      this.labreplaceclip.Size = new System.Drawing.Size(298, 26);
      this.labreplaceclip.TabIndex = 2;
      this.labreplaceclip.Text = "Are you sure you want to replace the selected element by the linked clip";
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
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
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
      this.btnOK.Location = new System.Drawing.Point(236, 54);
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
      this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShrinkImageCentered;
      this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnOK.TextButton = "OK";
      this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnFront;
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
      this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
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
      this.btnCancel.Location = new System.Drawing.Point(302, 54);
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
      this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShrinkImageCentered;
      this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnCancel.TextButton = "Cancel";
      this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnFront;
      // 
      // ReplaceLinkedClip
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(374, 105);
      this.Name = "ReplaceLinkedClip";
      this.Text = "Replace element by a linked clip";
      this.pnlControls.ResumeLayout(false);
      this.pnlControls.PerformLayout();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.Label labreplaceclip;
    private LorviDor.IpdButton btnOK;
    private LorviDor.IpdButton btnCancel;
    #endregion
  }
}
