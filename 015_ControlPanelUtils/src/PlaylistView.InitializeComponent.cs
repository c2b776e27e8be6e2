/*
 * Builds the playlist control's on-air panel, with its buttons, fields and playlist menu, above a
 * clip grid that has its own context menu.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ControlPanelUtils;
using IpdContextMenu;
using LorviDor;
using LorviDor.IpdMaskedColumn;
using LorviDor.TimeCodeEdit;
using IpdInterfaces;
using PlaylistControler;

namespace ControlPanelUtils {
	public partial class PlaylistView : UserControl, IPlaylistView, IChildDesktop {
        /// <summary>
        /// Layout stays suspended until every property is set, so each container lays out once,
        /// with its final sizes.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRecue = new LorviDor.IpdButton();
            this.PanelOnair = new System.Windows.Forms.Panel();
            this.lbtcnexttranstion = new System.Windows.Forms.Label();
            this.lbNamePL = new System.Windows.Forms.Label();
            this.tbLsmIDPL = new LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl();
            this.gbTransition = new System.Windows.Forms.GroupBox();
            this.tbEffectDuration = new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox();
            this.cbEffect = new System.Windows.Forms.ComboBox();
            this.tcUntilNextTransition = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnSkip = new LorviDor.IpdButton();
            this.btnNext = new LorviDor.IpdButton();
            this.pbMakeOnline = new System.Windows.Forms.ProgressBar();
            this.tbClipListName = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.menuStripPL = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiNewPl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiCopyClips = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCopyLong = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCopyShort = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCopyToTimeline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiSendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiFlattenToXT = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiBackupToNrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiPublish = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiRenamePl = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiGenerageTCOUTPUT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiDeletePL = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDeletePLAndClips = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDeleteUnused = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiSetDefaultPL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiOfflineCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCopyMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiSearchClipsNotInPL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.waitingIcon = new System.Windows.Forms.PictureBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.clipListDataGrid = new LorviDor.IpdDataGridView(this.components);
            this.clipListMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiRemoveSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ImsShowHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOrganize = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSaveGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiResetGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiRemoveFromBin = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelOnair.SuspendLayout();
            this.gbTransition.SuspendLayout();
            this.menuStripPL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitingIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clipListDataGrid)).BeginInit();
            this.clipListMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRecue
            // 
            this.btnRecue.AutoCheck = false;
            this.btnRecue.AutoPaintButton = true;
            this.btnRecue.BackColor = System.Drawing.Color.Transparent;
            this.btnRecue.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRecue.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRecue.Checked = false;
            this.btnRecue.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedBottomDisable;
            this.btnRecue.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRecue.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
            this.btnRecue.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRecue.EnabledColorTo = System.Drawing.Color.White;
            this.btnRecue.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecue.ForeColorButton = System.Drawing.Color.Black;
            this.btnRecue.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnRecue.IndexImageChecked = -1;
            this.btnRecue.IndexImageDisable = -1;
            this.btnRecue.IndexImageEnable = -1;
            this.btnRecue.IndexImageMouseHover = -1;
            this.btnRecue.LinkSurroundToAutoCheck = false;
            this.btnRecue.Location = new System.Drawing.Point(9, 49);
            this.btnRecue.MyImageList = null;
            this.btnRecue.Name = "btnRecue";
            this.btnRecue.NextControlToFocus = null;
            this.btnRecue.PreviousControlToFocus = null;
            this.btnRecue.RadiusButton = 10F;
            this.btnRecue.ResizeSurroundedButton = 4;
            this.btnRecue.ShowFocus = true;
            this.btnRecue.Size = new System.Drawing.Size(45, 36);
            this.btnRecue.SpaceSeparator = false;
            this.btnRecue.Surround = false;
            this.btnRecue.SurroundAllow = false;
            this.btnRecue.SurroundColor = System.Drawing.Color.Empty;
            this.btnRecue.SurroundType = LorviDor.IpdButton.enumSurroundType.Around;
            this.btnRecue.TabIndex = 0;
            this.btnRecue.TabStop = false;
            this.btnRecue.Text = "Recue";
            this.btnRecue.TextAjust = LorviDor.IpdButton.enumTextAjust.TextBoundBox;
            this.btnRecue.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnRecue.TextButton = "Recue";
            this.btnRecue.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            // 
            // PanelOnair
            // 
            this.PanelOnair.Controls.Add(this.waitingIcon);
            this.PanelOnair.Controls.Add(this.lbtcnexttranstion);
            this.PanelOnair.Controls.Add(this.lbNamePL);
            this.PanelOnair.Controls.Add(this.tbLsmIDPL);
            this.PanelOnair.Controls.Add(this.gbTransition);
            this.PanelOnair.Controls.Add(this.tcUntilNextTransition);
            this.PanelOnair.Controls.Add(this.btnSkip);
            this.PanelOnair.Controls.Add(this.btnNext);
            this.PanelOnair.Controls.Add(this.btnRecue);
            this.PanelOnair.Controls.Add(this.pbMakeOnline);
            this.PanelOnair.Controls.Add(this.tbClipListName);
            this.PanelOnair.Controls.Add(this.menuStripPL);
            this.PanelOnair.Controls.Add(this.panelMenu);
            this.PanelOnair.Location = new System.Drawing.Point(3, 0);
            this.PanelOnair.Name = "PanelOnair";
            this.PanelOnair.Size = new System.Drawing.Size(459, 89);
            this.PanelOnair.TabIndex = 1;
            // 
            // lbtcnexttranstion
            // 
            this.lbtcnexttranstion.AutoSize = true;
            this.lbtcnexttranstion.Location = new System.Drawing.Point(86, 35);
            this.lbtcnexttranstion.Name = "lbtcnexttranstion";
            this.lbtcnexttranstion.Size = new System.Drawing.Size(116, 13);
            this.lbtcnexttranstion.TabIndex = 10;
            this.lbtcnexttranstion.Text = "##Times until transition";
            // 
            // lbNamePL
            // 
            this.lbNamePL.AutoSize = true;
            this.lbNamePL.BackColor = System.Drawing.Color.Gray;
            this.lbNamePL.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNamePL.ForeColor = System.Drawing.Color.White;
            this.lbNamePL.Location = new System.Drawing.Point(125, 1);
            this.lbNamePL.Name = "lbNamePL";
            this.lbNamePL.Size = new System.Drawing.Size(70, 18);
            this.lbNamePL.TabIndex = 8;
            this.lbNamePL.Text = "##Name";
            // 
            // tbLsmIDPL
            // 
            this.tbLsmIDPL.AllowPromptAsInput = false;
            this.tbLsmIDPL.Culture = new System.Globalization.CultureInfo("");
            this.tbLsmIDPL.EditingControlDataGridView = null;
            this.tbLsmIDPL.EditingControlFormattedValue = "";
            this.tbLsmIDPL.EditingControlRowIndex = 0;
            this.tbLsmIDPL.EditingControlValueChanged = true;
            this.tbLsmIDPL.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tbLsmIDPL.Location = new System.Drawing.Point(408, 2);
            this.tbLsmIDPL.Mask = "&&/&&";
            this.tbLsmIDPL.maskType = LorviDor.IpdMaskedColumn.MaskedTextBoxColumn.MaskType.PlaylistSequence;
            this.tbLsmIDPL.Name = "tbLsmIDPL";
            this.tbLsmIDPL.Size = new System.Drawing.Size(46, 20);
            this.tbLsmIDPL.TabIndex = 5;
            this.tbLsmIDPL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLsmIDPL.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tbLsmIDPL.VideoFormat = ((byte)(0));
            // 
            // gbTransition
            // 
            this.gbTransition.Controls.Add(this.tbEffectDuration);
            this.gbTransition.Controls.Add(this.cbEffect);
            this.gbTransition.ForeColor = System.Drawing.Color.White;
            this.gbTransition.Location = new System.Drawing.Point(324, 38);
            this.gbTransition.Name = "gbTransition";
            this.gbTransition.Size = new System.Drawing.Size(129, 47);
            this.gbTransition.TabIndex = 4;
            this.gbTransition.TabStop = false;
            this.gbTransition.Text = "##Clip transition";
            // 
            // tbEffectDuration
            // 
            this.tbEffectDuration.Location = new System.Drawing.Point(80, 19);
            this.tbEffectDuration.Mask = "00s00";
            this.tbEffectDuration.Name = "tbEffectDuration";
            this.tbEffectDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbEffectDuration.SelectAllOnEnter = false;
            this.tbEffectDuration.Size = new System.Drawing.Size(44, 20);
            this.tbEffectDuration.TabIndex = 1;
            this.tbEffectDuration.ValMax = 2;
            this.tbEffectDuration.VideoFormat = ((byte)(0));
            // 
            // cbEffect
            // 
            this.cbEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEffect.FormattingEnabled = true;
            this.cbEffect.Location = new System.Drawing.Point(6, 19);
            this.cbEffect.Name = "cbEffect";
            this.cbEffect.Size = new System.Drawing.Size(67, 21);
            this.cbEffect.TabIndex = 0;
            // 
            // tcUntilNextTransition
            // 
            this.tcUntilNextTransition.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.MixedMode;
            this.tcUntilNextTransition.AcceptNullDateTime = false;
            this.tcUntilNextTransition.ActiveShortCut = true;
            this.tcUntilNextTransition.AllowEditDate = true;
            this.tcUntilNextTransition.AllowEditTC = true;
            this.tcUntilNextTransition.AllowEditType = true;
            this.tcUntilNextTransition.AutoChangeDateNearMidnight = false;
            this.tcUntilNextTransition.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCMode;
            this.tcUntilNextTransition.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.MixedMode;
            this.tcUntilNextTransition.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
            this.tcUntilNextTransition.Enabled = false;
            this.tcUntilNextTransition.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
            this.tcUntilNextTransition.ForceSetValueEvenEditMode = false;
            this.tcUntilNextTransition.GoToTCWhenLoosingFocus = false;
            this.tcUntilNextTransition.IsADuration = true;
            this.tcUntilNextTransition.IsDisplayNull = false;
            this.tcUntilNextTransition.Location = new System.Drawing.Point(64, 51);
            this.tcUntilNextTransition.Name = "tcUntilNextTransition";
            this.tcUntilNextTransition.NextControlToFocus = null;
            this.tcUntilNextTransition.PreviousControlToFocus = null;
            this.tcUntilNextTransition.SetSmallSize = false;
            this.tcUntilNextTransition.ShouldTabAfterEnter = false;
            this.tcUntilNextTransition.ShouldTabAfterTab = true;
            this.tcUntilNextTransition.ShouldValidateValueOnExit = true;
            this.tcUntilNextTransition.Size = new System.Drawing.Size(144, 34);
            this.tcUntilNextTransition.TabIndex = 3;
            this.tcUntilNextTransition.TabStop = false;
            this.tcUntilNextTransition.UseStandartColorDependingTCType = true;
            // 
            // btnSkip
            // 
            this.btnSkip.AutoCheck = false;
            this.btnSkip.AutoPaintButton = true;
            this.btnSkip.BackColor = System.Drawing.Color.Transparent;
            this.btnSkip.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSkip.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSkip.Checked = false;
            this.btnSkip.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedBottomDisable;
            this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSkip.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
            this.btnSkip.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSkip.EnabledColorTo = System.Drawing.Color.White;
            this.btnSkip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.ForeColorButton = System.Drawing.Color.Black;
            this.btnSkip.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnSkip.IndexImageChecked = -1;
            this.btnSkip.IndexImageDisable = -1;
            this.btnSkip.IndexImageEnable = -1;
            this.btnSkip.IndexImageMouseHover = -1;
            this.btnSkip.LinkSurroundToAutoCheck = false;
            this.btnSkip.Location = new System.Drawing.Point(271, 49);
            this.btnSkip.MyImageList = null;
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.NextControlToFocus = null;
            this.btnSkip.PreviousControlToFocus = null;
            this.btnSkip.RadiusButton = 10F;
            this.btnSkip.ResizeSurroundedButton = 4;
            this.btnSkip.ShowFocus = true;
            this.btnSkip.Size = new System.Drawing.Size(45, 36);
            this.btnSkip.SpaceSeparator = false;
            this.btnSkip.Surround = false;
            this.btnSkip.SurroundAllow = false;
            this.btnSkip.SurroundColor = System.Drawing.Color.Empty;
            this.btnSkip.SurroundType = LorviDor.IpdButton.enumSurroundType.Around;
            this.btnSkip.TabIndex = 2;
            this.btnSkip.TabStop = false;
            this.btnSkip.Text = "Skip";
            this.btnSkip.TextAjust = LorviDor.IpdButton.enumTextAjust.TextBoundBox;
            this.btnSkip.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnSkip.TextButton = "Skip";
            this.btnSkip.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            // 
            // btnNext
            // 
            this.btnNext.AutoCheck = false;
            this.btnNext.AutoPaintButton = true;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNext.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNext.Checked = false;
            this.btnNext.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedBottomDisable;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
            this.btnNext.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNext.EnabledColorTo = System.Drawing.Color.White;
            this.btnNext.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColorButton = System.Drawing.Color.Black;
            this.btnNext.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnNext.IndexImageChecked = -1;
            this.btnNext.IndexImageDisable = -1;
            this.btnNext.IndexImageEnable = -1;
            this.btnNext.IndexImageMouseHover = -1;
            this.btnNext.LinkSurroundToAutoCheck = false;
            this.btnNext.Location = new System.Drawing.Point(218, 49);
            this.btnNext.MyImageList = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.NextControlToFocus = null;
            this.btnNext.PreviousControlToFocus = null;
            this.btnNext.RadiusButton = 10F;
            this.btnNext.ResizeSurroundedButton = 4;
            this.btnNext.ShowFocus = true;
            this.btnNext.Size = new System.Drawing.Size(45, 36);
            this.btnNext.SpaceSeparator = false;
            this.btnNext.Surround = false;
            this.btnNext.SurroundAllow = false;
            this.btnNext.SurroundColor = System.Drawing.Color.Empty;
            this.btnNext.SurroundType = LorviDor.IpdButton.enumSurroundType.Around;
            this.btnNext.TabIndex = 1;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "Next";
            this.btnNext.TextAjust = LorviDor.IpdButton.enumTextAjust.TextBoundBox;
            this.btnNext.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnNext.TextButton = "Next";
            this.btnNext.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            // 
            // pbMakeOnline
            // 
            this.pbMakeOnline.Location = new System.Drawing.Point(305, 3);
            this.pbMakeOnline.Name = "pbMakeOnline";
            this.pbMakeOnline.Size = new System.Drawing.Size(100, 18);
            this.pbMakeOnline.TabIndex = 13;
            this.pbMakeOnline.Visible = false;
            // 
            // tbClipListName
            // 
            this.tbClipListName.AutoPaint = true;
            this.tbClipListName.BackColor = System.Drawing.SystemColors.Window;
            this.tbClipListName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbClipListName.Location = new System.Drawing.Point(182, 2);
            this.tbClipListName.MaxLength = 64;
            this.tbClipListName.Name = "tbClipListName";
            this.tbClipListName.NextControlToFocus = null;
            this.tbClipListName.PreviousControlToFocus = null;
            this.tbClipListName.SelectAllWhenFocused = true;
            this.tbClipListName.Size = new System.Drawing.Size(224, 20);
            this.tbClipListName.TabIndex = 12;
            this.tbClipListName.TabStop = false;
            // 
            // menuStripPL
            // 
            this.menuStripPL.BackColor = System.Drawing.Color.Transparent;
            this.menuStripPL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStripPL.Location = new System.Drawing.Point(0, 0);
            this.menuStripPL.Name = "menuStripPL";
            this.menuStripPL.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStripPL.Size = new System.Drawing.Size(459, 24);
            this.menuStripPL.TabIndex = 7;
            this.menuStripPL.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiNewPl,
            this.toolStripSeparator1,
            this.tmiCopyClips,
            this.tmiCopyToTimeline,
            this.toolStripSeparator2,
            this.tmiSendTo,
            this.tmiFlattenToXT,
            this.tmiBackupToNrl,
            this.tmiImport,
            this.tmiExport,
            this.toolStripSeparator3,
            this.tmiPublish,
            this.tmiRenamePl,
            this.tmiGenerageTCOUTPUT,
            this.toolStripSeparator4,
            this.tmiDeletePL,
            this.tmiDeletePLAndClips,
            this.tmiDeleteUnused,
            this.toolStripSeparator7,
            this.tmiSetDefaultPL,
            this.toolStripSeparator9,
            this.tmiOfflineCopy,
            this.tmiCopyMove,
            this.toolStripSeparator8,
            this.tmiSearchClipsNotInPL,
            this.toolStripSeparator11,
            this.tmiProperties});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.menuToolStripMenuItem.Text = "##Menu";
            this.menuToolStripMenuItem.BackColor = System.Drawing.Color.Gray;
            this.menuToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            // 
            // tmiNewPl
            // 
            this.tmiNewPl.Name = "tmiNewPl";
            this.tmiNewPl.Size = new System.Drawing.Size(223, 22);
            this.tmiNewPl.Text = "##New playlist";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiCopyClips
            // 
            this.tmiCopyClips.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiCopyLong,
            this.tmiCopyShort});
            this.tmiCopyClips.Name = "tmiCopyClips";
            this.tmiCopyClips.Size = new System.Drawing.Size(223, 22);
            this.tmiCopyClips.Text = "##Copy clips locally";
            // 
            // tmiCopyLong
            // 
            this.tmiCopyLong.Name = "tmiCopyLong";
            this.tmiCopyLong.Size = new System.Drawing.Size(154, 22);
            this.tmiCopyLong.Text = "##Copy long";
            // 
            // tmiCopyShort
            // 
            this.tmiCopyShort.Name = "tmiCopyShort";
            this.tmiCopyShort.Size = new System.Drawing.Size(154, 22);
            this.tmiCopyShort.Text = "##Copy short";
            // 
            // tmiCopyToTimeline
            // 
            this.tmiCopyToTimeline.Enabled = false;
            this.tmiCopyToTimeline.Name = "tmiCopyToTimeline";
            this.tmiCopyToTimeline.Size = new System.Drawing.Size(223, 22);
            this.tmiCopyToTimeline.Text = "##Convert to timeline";
            this.tmiCopyToTimeline.Click += new System.EventHandler(this.tmiCopyToTimeline_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiSendTo
            // 
            this.tmiSendTo.Name = "tmiSendTo";
            this.tmiSendTo.Size = new System.Drawing.Size(223, 22);
            this.tmiSendTo.Text = "##Send to";
            // 
            // tmiFlattenToXT
            // 
            this.tmiFlattenToXT.Name = "tmiFlattenToXT";
            this.tmiFlattenToXT.Size = new System.Drawing.Size(223, 22);
            this.tmiFlattenToXT.Text = "##Flatten To XT";
            // 
            // tmiBackupToNrl
            // 
            this.tmiBackupToNrl.Name = "tmiBackupToNrl";
            this.tmiBackupToNrl.Size = new System.Drawing.Size(223, 22);
            this.tmiBackupToNrl.Text = "##Backup to Nearline";
            // 
            // tmiImport
            // 
            this.tmiImport.Name = "tmiImport";
            this.tmiImport.Size = new System.Drawing.Size(223, 22);
            this.tmiImport.Text = "##Import...";
            // 
            // tmiExport
            // 
            this.tmiExport.Name = "tmiExport";
            this.tmiExport.Size = new System.Drawing.Size(223, 22);
            this.tmiExport.Text = "##Export";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiPublish
            // 
            this.tmiPublish.Name = "tmiPublish";
            this.tmiPublish.Size = new System.Drawing.Size(223, 22);
            this.tmiPublish.Text = "##Publish";
            // 
            // tmiRenamePl
            // 
            this.tmiRenamePl.Name = "tmiRenamePl";
            this.tmiRenamePl.Size = new System.Drawing.Size(223, 22);
            this.tmiRenamePl.Text = "##Edit/Rename";
            // 
            // tmiGenerageTCOUTPUT
            // 
            this.tmiGenerageTCOUTPUT.Name = "tmiGenerageTCOUTPUT";
            this.tmiGenerageTCOUTPUT.Size = new System.Drawing.Size(223, 22);
            this.tmiGenerageTCOUTPUT.Text = "##Regenerate T/C Output";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiDeletePL
            // 
            this.tmiDeletePL.Name = "tmiDeletePL";
            this.tmiDeletePL.Size = new System.Drawing.Size(223, 22);
            this.tmiDeletePL.Text = "##Delete playlist";
            // 
            // tmiDeletePLAndClips
            // 
            this.tmiDeletePLAndClips.Name = "tmiDeletePLAndClips";
            this.tmiDeletePLAndClips.Size = new System.Drawing.Size(223, 22);
            this.tmiDeletePLAndClips.Text = "##Delete playlist and clips";
            // 
            // tmiDeleteUnused
            // 
            this.tmiDeleteUnused.Name = "tmiDeleteUnused";
            this.tmiDeleteUnused.Size = new System.Drawing.Size(223, 22);
            this.tmiDeleteUnused.Text = "##Delete all unused play-list";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiSetDefaultPL
            // 
            this.tmiSetDefaultPL.Name = "tmiSetDefaultPL";
            this.tmiSetDefaultPL.Size = new System.Drawing.Size(223, 22);
            this.tmiSetDefaultPL.Text = "##Set as default play-list";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiOfflineCopy
            // 
            this.tmiOfflineCopy.Name = "tmiOfflineCopy";
            this.tmiOfflineCopy.Size = new System.Drawing.Size(223, 22);
            this.tmiOfflineCopy.Text = "##Create an off-line copy";
            // 
            // tmiCopyMove
            // 
            this.tmiCopyMove.Name = "tmiCopyMove";
            this.tmiCopyMove.Size = new System.Drawing.Size(223, 22);
            this.tmiCopyMove.Text = "Copy - Move playlist";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiSearchClipsNotInPL
            // 
            this.tmiSearchClipsNotInPL.Name = "tmiSearchClipsNotInPL";
            this.tmiSearchClipsNotInPL.Size = new System.Drawing.Size(223, 22);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(220, 6);
            // 
            // tmiProperties
            // 
            this.tmiProperties.Name = "tmiProperties";
            this.tmiProperties.Size = new System.Drawing.Size(223, 22);
            this.tmiProperties.Text = "##Properties";
            // 
            // panelMenu
            // 
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(459, 25);
            this.panelMenu.TabIndex = 3;
            // 
            // waitingIcon
            // 
            this.waitingIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.waitingIcon.Location = new System.Drawing.Point(16, 26);
            this.waitingIcon.Name = "waitingIcon";
            this.waitingIcon.Size = new System.Drawing.Size(26, 21);
            this.waitingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.waitingIcon.TabIndex = 143;
            this.waitingIcon.TabStop = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(234, 6);
            // 
            // clipListDataGrid
            // 
            this.clipListDataGrid.AllowDrop = true;
            this.clipListDataGrid.AllowUserToAddRows = false;
            this.clipListDataGrid.AllowUserToDeleteRows = false;
            this.clipListDataGrid.AllowUserToOrderColumns = true;
            this.clipListDataGrid.AllowUserToResizeRows = false;
            this.clipListDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.clipListDataGrid.BackgroundColor = System.Drawing.Color.Silver;
            this.clipListDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clipListDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.clipListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.clipListDataGrid.ContextMenuStrip = this.clipListMenuStrip;
            this.clipListDataGrid.DisableScrollbar = false;
            this.clipListDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.clipListDataGrid.Location = new System.Drawing.Point(6, 99);
            this.clipListDataGrid.Name = "clipListDataGrid";
            this.clipListDataGrid.NextControlToFocus = null;
            this.clipListDataGrid.PreviousControlToFocus = null;
            this.clipListDataGrid.RowHeadersVisible = false;
            this.clipListDataGrid.RowHeadersWidth = 14;
            this.clipListDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.clipListDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clipListDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.clipListDataGrid.Size = new System.Drawing.Size(456, 459);
            this.clipListDataGrid.TabIndex = 2;
            this.clipListDataGrid.TabStop = false;
            this.clipListDataGrid.LocationChanged += new System.EventHandler(this.clipListDataGrid_LocationChanged);
            this.clipListDataGrid.CellStyleContentChanged += new System.Windows.Forms.DataGridViewCellStyleContentChangedEventHandler(this.clipListDataGrid_CellStyleContentChanged);
            // 
            // clipListMenuStrip
            // 
            this.clipListMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiCut,
            this.tmiCopy,
            this.tmiPaste,
            this.toolStripSeparator5,
            this.tmiRemoveSelected,
            this.tmiRemoveAll,
            this.toolStripSeparator6,
            this.ImsShowHeader,
            this.tmiOrganize,
            this.toolStripSeparator10,
            this.tmiSaveGrid,
            this.tmiResetGrid});
            this.clipListMenuStrip.Name = "clipListMenuStrip";
            this.clipListMenuStrip.Size = new System.Drawing.Size(238, 220);
            // 
            // tmiCut
            // 
            this.tmiCut.Name = "tmiCut";
            this.tmiCut.Size = new System.Drawing.Size(237, 22);
            this.tmiCut.Text = "##Cut";
            // 
            // tmiCopy
            // 
            this.tmiCopy.Name = "tmiCopy";
            this.tmiCopy.Size = new System.Drawing.Size(237, 22);
            this.tmiCopy.Text = "##Copy";
            // 
            // tmiPaste
            // 
            this.tmiPaste.Name = "tmiPaste";
            this.tmiPaste.Size = new System.Drawing.Size(237, 22);
            this.tmiPaste.Text = "##Paste";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(234, 6);
            // 
            // tmiRemoveSelected
            // 
            this.tmiRemoveSelected.Name = "tmiRemoveSelected";
            this.tmiRemoveSelected.Size = new System.Drawing.Size(237, 22);
            this.tmiRemoveSelected.Text = "##Remove selected element(s)";
            // 
            // tmiRemoveAll
            // 
            this.tmiRemoveAll.Name = "tmiRemoveAll";
            this.tmiRemoveAll.Size = new System.Drawing.Size(237, 22);
            this.tmiRemoveAll.Text = "##Remove all elements";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(234, 6);
            // 
            // ImsShowHeader
            // 
            this.ImsShowHeader.Name = "ImsShowHeader";
            this.ImsShowHeader.Size = new System.Drawing.Size(237, 22);
            this.ImsShowHeader.Text = "##Hide";
            this.ImsShowHeader.Click += new System.EventHandler(this.ImsShowHeader_Click);
            // 
            // tmiOrganize
            // 
            this.tmiOrganize.Name = "tmiOrganize";
            this.tmiOrganize.Size = new System.Drawing.Size(237, 22);
            this.tmiOrganize.Text = "##Organize";
            // 
            // tmiSaveGrid
            // 
            this.tmiSaveGrid.Name = "tmiSaveGrid";
            this.tmiSaveGrid.Size = new System.Drawing.Size(237, 22);
            this.tmiSaveGrid.Text = "##Save grid organisation";
            this.tmiSaveGrid.Click += new System.EventHandler(this.tmiSaveGrid_Click);
            // 
            // tmiResetGrid
            // 
            this.tmiResetGrid.Name = "tmiResetGrid";
            this.tmiResetGrid.Size = new System.Drawing.Size(237, 22);
            this.tmiResetGrid.Text = "##Reset grid organisation";
            this.tmiResetGrid.Click += new System.EventHandler(this.tmiResetGrid_Click);
            // 
            // tmiRemoveFromBin
            // 
            this.tmiRemoveFromBin.Name = "tmiRemoveFromBin";
            this.tmiRemoveFromBin.Size = new System.Drawing.Size(196, 22);
            this.tmiRemoveFromBin.Text = "##Remove From Bin";
            // 
            // PlaylistView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.clipListDataGrid);
            this.Controls.Add(this.PanelOnair);
            this.Name = "PlaylistView";
            this.Size = new System.Drawing.Size(471, 561);
            this.PanelOnair.ResumeLayout(false);
            this.PanelOnair.PerformLayout();
            this.gbTransition.ResumeLayout(false);
            this.gbTransition.PerformLayout();
            this.menuStripPL.ResumeLayout(false);
            this.menuStripPL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitingIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clipListDataGrid)).EndInit();
            this.clipListMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
