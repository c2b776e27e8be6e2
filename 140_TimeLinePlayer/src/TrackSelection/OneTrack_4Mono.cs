/*
 * Shows one video checkbox and four mono audio checkboxes, with one group checkbox over the four,
 * and turns their states into track bitmasks for the player. Every user change ends in a call to
 * m_Player.TrackSelectionChanged, after which the player can read getSelectedAudioTracks and
 * getSelectedSourceTracks. cbAll1 and the four audio boxes update each other. Each side detaches
 * the other side's handler while it writes, so one click settles into a single consistent state.
 * The setchk methods toggle boxes from code and run through the same handlers as a click.
 */
using System;
using System.Drawing;

using LorviDor;


namespace TimeLinePlayer.TrackSelection
{
	/// <summary>
	/// Summary description for TrackSelection.
	/// </summary>
	public class OneTrack_4Mono : TrackSelectionUserControl
 {
  /// <summary>
  /// Holds every checkbox and the group frame; it is the only control added directly to this user
  /// control.
  /// </summary>
  private LorviDor.IpdPanel pnlTracks;
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.CheckBox chkA2;
  private System.Windows.Forms.CheckBox chkA1;
  private System.Windows.Forms.CheckBox chkA4;
  private System.Windows.Forms.CheckBox chkA3;
  private System.Windows.Forms.CheckBox ckbV;
  /// <summary>
  /// Group checkbox over chkA1 to chkA4; checkGroup1State keeps it checked exactly when all four
  /// are checked.
  /// </summary>
  private System.Windows.Forms.CheckBox cbAll1;
  /// <summary>
  /// Frame drawn around the four audio boxes; at x 53 and 141 wide it spans a1 through a4, and it
  /// has no handler.
  /// </summary>
  private System.Windows.Forms.GroupBox groupBox1;

  public OneTrack_4Mono(TimeLinePlayer _Player)
  {
   // Assigned before InitializeComponent, so m_Player is in place before any handler is wired up.
   m_Player = _Player;
   //
   // Required for Windows Form Designer support
   //
   InitializeComponent();
  }


  #region Events


  private void ckbV_CheckedChanged(object sender, System.EventArgs e)
  {
   m_Player.TrackSelectionChanged();
  }

  private void cbAll1_CheckedChanged(object sender, System.EventArgs e)
  {
   // Each box's own handler is detached while it is written, because with nothing checked, ticking
   // cbAll1 would set chkA1, whose handler runs checkGroup1State, finds a2 to a4 unchecked and
   // clears cbAll1, so a2 to a4 would then copy false; boxes that already match are skipped, and
   // the player is told once at the end.
   if (chkA1.Checked != cbAll1.Checked)
   {
    chkA1.CheckedChanged -= new System.EventHandler(this.chkA1_CheckedChanged);
    chkA1.Checked = cbAll1.Checked;
    chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);
   }
   if (chkA2.Checked != cbAll1.Checked)
   {
    chkA2.CheckedChanged -= new System.EventHandler(this.chkA2_CheckedChanged);
    chkA2.Checked = cbAll1.Checked;
    chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
   }
   if (chkA3.Checked != cbAll1.Checked)
   {
    chkA3.CheckedChanged -= new System.EventHandler(this.chkA3_CheckedChanged);
    chkA3.Checked = cbAll1.Checked;
    chkA3.CheckedChanged += new System.EventHandler(this.chkA3_CheckedChanged);
   }
   if (chkA4.Checked != cbAll1.Checked)
   {
    chkA4.CheckedChanged -= new System.EventHandler(this.chkA4_CheckedChanged);
    chkA4.Checked = cbAll1.Checked;
    chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
   }
   m_Player.TrackSelectionChanged();
  }

  private void chkA1_CheckedChanged(object sender, System.EventArgs e)
  {
   checkGroup1State();
    
  }

  private void chkA2_CheckedChanged(object sender, System.EventArgs e)
  {
   checkGroup1State();
    
  }

  private void chkA3_CheckedChanged(object sender, System.EventArgs e)
  {
   checkGroup1State();
    
  }

  private void chkA4_CheckedChanged(object sender, System.EventArgs e)
  {
   checkGroup1State();
    
  }

  /// <summary>
  /// Guarantuees that the group checkbox state is either chenked of unchecked.
  /// </summary>
  private void checkGroup1State()
  {
   // Recomputes cbAll1 from the four boxes with its handler detached; otherwise unticking a2 would
   // clear cbAll1, and cbAll1_CheckedChanged would then clear a1, a3 and a4 as well.
   if (chkA1.Checked && chkA2.Checked && chkA3.Checked && chkA4.Checked )
   {
    if (!cbAll1.Checked)
    {
     cbAll1.CheckedChanged -= new System.EventHandler(this.cbAll1_CheckedChanged);
     cbAll1.Checked = true;
     cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
    }
   }
   else
   {
    if (cbAll1.Checked)
    {
     cbAll1.CheckedChanged -= new System.EventHandler(this.cbAll1_CheckedChanged);
     cbAll1.Checked = false;
     cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
    }
   }
   // Runs on every audio box change, even when cbAll1 is left as it was.
   m_Player.TrackSelectionChanged();

  }

  #endregion //Events

  public override ushort getSelectedAudioTracks()
  {
   // Each checked box ORs in its own mask: a1 and a3 checked gives MASK_MONO1 | MASK_MONO3, and
   // none checked gives 0.
   ushort uRetValue = 0;
   if (chkA1.Checked ) uRetValue |= MASK_MONO1;
   if (chkA2.Checked ) uRetValue |= MASK_MONO2;
   if (chkA3.Checked ) uRetValue |= MASK_MONO3;
   if (chkA4.Checked ) uRetValue |= MASK_MONO4;
   return uRetValue;
  }

  public override ushort getSelectedSourceTracks()
  {
   ushort uRetValue = 0;
   if (ckbV.Checked ) uRetValue |= TimeLineObjects.TimeLineConstants.MASK_VIDEO_1;
   // All four mono boxes feed one audio source, so any checked box adds MASK_AUDIO_1; ckbV starts
   // checked, so a fresh control returns MASK_VIDEO_1 alone.
   if (chkA1.Checked || chkA2.Checked || chkA3.Checked || chkA4.Checked) uRetValue |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_1;
   return uRetValue;
  }

  public override void setchkbV()
  {
   // Writing Checked raises CheckedChanged, so a toggle from code notifies the player just like a
   // click.
   ckbV.Checked = !ckbV.Checked;
  }

  public override void setchkA1()
  {
   chkA1.Checked = !chkA1.Checked;
  }
  public override void setchkA2()
  {
   chkA2.Checked = !chkA2.Checked;
  }
  public override void setchkA3()
  {
   chkA3.Checked = !chkA3.Checked;
  }
  public override void setchkA4()
  {
   chkA4.Checked = !chkA4.Checked;
  }
  public override void setchkGroup1()
  {
   // Toggling cbAll1 runs cbAll1_CheckedChanged, which copies the new state to all four audio
   // boxes.
   cbAll1.Checked = !cbAll1.Checked;
  }
  /// <summary>
  /// This layout has one group and four audio boxes, so the toggles for the other groups and for a5
  /// to a8 do nothing.
  /// </summary>
  public override void setchkGroup2()
  {
  }
  public override void setchkGroup3()
  {
  }
  public override void setchkGroup4()
  {
  }
  public override void setchkA5()
  {
  }
  public override void setchkA6()
  {
  }
  public override void setchkA7()
  {
  }
  public override void setchkA8()
  {
  }
  #region Designer Code
  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   if( disposing )
   {
    // InitializeComponent never assigns components, so it can be null here.
    if (components != null) 
    {
     components.Dispose();
    }
   }
   base.Dispose( disposing );
  }

  #region Component Designer generated code
  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
   this.pnlTracks = new LorviDor.IpdPanel();
   this.cbAll1 = new System.Windows.Forms.CheckBox();
   this.chkA2 = new System.Windows.Forms.CheckBox();
   this.chkA1 = new System.Windows.Forms.CheckBox();
   this.chkA4 = new System.Windows.Forms.CheckBox();
   this.chkA3 = new System.Windows.Forms.CheckBox();
   this.ckbV = new System.Windows.Forms.CheckBox();
   this.groupBox1 = new System.Windows.Forms.GroupBox();
   this.pnlTracks.SuspendLayout();
   this.SuspendLayout();
   // 
   // pnlTracks
   // 
   this.pnlTracks.Anchor = System.Windows.Forms.AnchorStyles.None;
   this.pnlTracks.AutoPaintButton = true;
   this.pnlTracks.BackColor = System.Drawing.Color.Transparent;
   this.pnlTracks.BackGroundColorFrom = System.Drawing.Color.DimGray;
   this.pnlTracks.BackGroundColorTo = System.Drawing.Color.Silver;
   this.pnlTracks.Controls.Add(this.cbAll1);
   this.pnlTracks.Controls.Add(this.chkA2);
   this.pnlTracks.Controls.Add(this.chkA1);
   this.pnlTracks.Controls.Add(this.chkA4);
   this.pnlTracks.Controls.Add(this.chkA3);
   this.pnlTracks.Controls.Add(this.ckbV);
   this.pnlTracks.Controls.Add(this.groupBox1);
   this.pnlTracks.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
   this.pnlTracks.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleLeft;
   this.pnlTracks.IndexImage = -1;
   this.pnlTracks.Location = new System.Drawing.Point(6, 3);
   this.pnlTracks.MyImageList = null;
   this.pnlTracks.Name = "pnlTracks";
   this.pnlTracks.PanelForeColor = System.Drawing.Color.Black;
   this.pnlTracks.Radius = 16;
   this.pnlTracks.Size = new System.Drawing.Size(397, 39);
   this.pnlTracks.TabIndex = 5;
   this.pnlTracks.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleLeft;
   this.pnlTracks.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
   // 
   // cbAll1
   // 
   this.cbAll1.AutoSize = true;
   this.cbAll1.Location = new System.Drawing.Point(120, 22);
   this.cbAll1.Name = "cbAll1";
   this.cbAll1.Size = new System.Drawing.Size(15, 14);
   this.cbAll1.TabIndex = 7;
   this.cbAll1.UseVisualStyleBackColor = true;
   this.cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
   // 
   // chkA2
   // 
   this.chkA2.AutoSize = true;
   this.chkA2.Location = new System.Drawing.Point(91, 5);
   this.chkA2.Name = "chkA2";
   this.chkA2.Size = new System.Drawing.Size(38, 17);
   this.chkA2.TabIndex = 6;
   this.chkA2.Text = "a2";
   this.chkA2.UseVisualStyleBackColor = true;
   this.chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
   // 
   // chkA1
   // 
   this.chkA1.AutoSize = true;
   this.chkA1.Location = new System.Drawing.Point(53, 5);
   this.chkA1.Name = "chkA1";
   this.chkA1.Size = new System.Drawing.Size(38, 17);
   this.chkA1.TabIndex = 5;
   this.chkA1.Text = "a1";
   this.chkA1.UseVisualStyleBackColor = true;
   this.chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);
   // 
   // chkA4
   // 
   this.chkA4.AutoSize = true;
   this.chkA4.Location = new System.Drawing.Point(167, 5);
   this.chkA4.Name = "chkA4";
   this.chkA4.Size = new System.Drawing.Size(38, 17);
   this.chkA4.TabIndex = 3;
   this.chkA4.Text = "a4";
   this.chkA4.UseVisualStyleBackColor = true;
   this.chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
   // 
   // chkA3
   // 
   this.chkA3.AutoSize = true;
   this.chkA3.Location = new System.Drawing.Point(129, 5);
   this.chkA3.Name = "chkA3";
   this.chkA3.Size = new System.Drawing.Size(38, 17);
   this.chkA3.TabIndex = 2;
   this.chkA3.Text = "a3";
   this.chkA3.UseVisualStyleBackColor = true;
   this.chkA3.CheckedChanged += new System.EventHandler(this.chkA3_CheckedChanged);
   // 
   // ckbV
   // 
   this.ckbV.AutoSize = true;
   this.ckbV.Checked = true;
   this.ckbV.CheckState = System.Windows.Forms.CheckState.Checked;
   this.ckbV.Location = new System.Drawing.Point(15, 5);
   this.ckbV.Name = "ckbV";
   this.ckbV.Size = new System.Drawing.Size(32, 17);
   this.ckbV.TabIndex = 1;
   this.ckbV.Text = "v";
   this.ckbV.UseVisualStyleBackColor = true;
   this.ckbV.CheckedChanged += new System.EventHandler(this.ckbV_CheckedChanged);
   // 
   // groupBox1
   // 
   this.groupBox1.Location = new System.Drawing.Point(53, 5);
   this.groupBox1.Name = "groupBox1";
   this.groupBox1.Size = new System.Drawing.Size(141, 24);
   this.groupBox1.TabIndex = 8;
   this.groupBox1.TabStop = false;
   // 
   // OneTrack_4Mono
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.pnlTracks);
   this.Name = "OneTrack_4Mono";
   this.Size = new System.Drawing.Size(410, 45);
   this.pnlTracks.ResumeLayout(false);
   this.pnlTracks.PerformLayout();
   this.ResumeLayout(false);

  }
  #endregion
  #endregion //Designer Code
 }
}
