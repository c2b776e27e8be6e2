/*
 * Shows the state of one player channel: a header button with the channel name, on-air colour and
 * shuttle icon, a masked LSM ID box, a clip-name combo with a drop-down list of recent clips, an
 * element-type picture and a warning panel. The owning code pushes player state in through the
 * public methods (PlayerInfoChanged, PlayerStateChanged, ClipIDChanged, ClipNameChanged,
 * LockChanged, OnAirStatusChanged, Reinit), and these repaint the controls. When the user presses
 * Enter in either text field, the load is handed to the VdrEventCatcher. Leaving a field puts back
 * the text saved in its Tag. Many methods use m_PlayerContainer without a null check, so
 * playerContainer must be set before player events arrive. Almost every handler catches exceptions
 * and logs them, so a failure leaves the display partly updated rather than throwing.
 */
using CLog = Log.CLog;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Log;
using IpdDataObject;
using static JallaDex.JallaDex;
using ControlPanelUtils;
using PlayerControler;
using IpdContextMenu;
using LorviDor;
using RenlaNix;
using static Settings.CSettingList;
using UserManager;
using static Settings.CSettingInfo;
using ErrorManager;
using ChannelManager;
using CIpRemoteDb;
using TorvoLinReturnCode;


namespace ControlPanelUtils
{
  public partial class ChannelInfo : System.Windows.Forms.UserControl
  {
    #region Members

    /// <summary>
    /// Log category for every exception logged in this control.
    /// </summary>
    private int                 m_LogType                 = (int)Log.CLog.APPLICATIONS.CONTROLPANEL;
    /// <summary>
    /// Receives the lock-button clicks and mouse moves, and performs clip loads for both text
    /// fields; set through the VdrEventCatcher property.
    /// </summary>
    private CVdrEventCatcher    m_VdrEventCatcher         = null;
    /// <summary>
    /// Backing flag for IsLinkedToShuttle; the shuttle icon on the header button follows it.
    /// </summary>
    private bool                m_IsLinkedToShuttle       = false;
    /// <summary>
    /// User number taken from the channel info in PlayerInfoChanged; Enter in the LSM ID box uses
    /// it to fill in a missing two-digit suffix.
    /// </summary>
    private int                 m_NumUser                 = 0;
    private ToolTip             m_tooltip                 = new ToolTip();
    /// <summary>
    /// Gives access to the player controller that most methods query; set through the
    /// playerContainer property.
    /// </summary>
    private IPlayerContainer    m_PlayerContainer         = null;
    private ChannelSelection    m_ChannelSelectionMenu    = null;
    private bool                m_ShowXTStruture          = false;
    /// <summary>
    /// List shown in the clip-name drop-down; its selection and drag-drop events are forwarded to
    /// the player controller.
    /// </summary>
    private ClipList            m_ClipList                = null;
    /// <summary>
    /// Replaced in the constructor by the shared 24x24 image list, which supplies the element-type
    /// pictures.
    /// </summary>
    private ImageList           m_elemTypeImage           = new ImageList();
    /// <summary>
    /// Flashes the header button while the channel is on air; it is created in the constructor and
    /// started only by OnAirStatusChanged(true).
    /// </summary>
    private System.Windows.Forms.Timer m_TimerOnAirFlash  = null;
    /// <summary>
    /// Mode passed to the second constructor; stays -1 when the default constructor is used.
    /// </summary>
    private int                 m_Mode                    = -1;
    private bool                m_ShowSecControler        = false;
    /// <summary>
    /// Set by PlayerStateChanged when the player is in playlist, shuffle-swap or clip-list state.
    /// </summary>
    private bool                m_InClipListMode          = false;
    /// <summary>
    /// True after the first mouse-up in the LSM ID box, so only the first click selects all; Leave
    /// clears it.
    /// </summary>
    private bool                m_LsmIDSimpleSelect       = false;
    /// <summary>
    /// Same first-click-selects-all flag for the clip-name text box.
    /// </summary>
    private bool                m_ClipNameSimpleSelect    = false;
    private ToolTip             m_ToolTip                 = null;
    /// <summary>
    /// Spinner docked inside panelElemType; it runs while a low-resolution player is preloading.
    /// </summary>
    private IpdWaitingIcon      m_WaitingIcon             = new IpdWaitingIcon();
    /// <summary>
    /// Last clip ID rendered by ClipIDChanged; the text is rebuilt only when a different ID
    /// arrives.
    /// </summary>
    private IDLSMEx             m_OldClipID               = IDLSMEx.Empty;
    #endregion Members

    #region Properties
    /// <summary>
    /// Channel name shown on the header button.
    /// </summary>
    public string ChannelName
    {
      get
      {
        return this.btnOnAir.Text;
      }
      set
      {
        // The value is trimmed before display, so a null value throws here.
        this.btnOnAir.Text = value.Trim();
      }
    }

    /// <summary>
    /// Turns the matrix keyboard shortcuts on or off; the text fields turn them off while they have
    /// focus so that typed keys are not taken as shortcuts.
    /// </summary>
    public bool ShortcutActivated
    {
      get
      {
        // In the designer the matrix is not queried, and false is reported.
        if (this.DesignMode)
          return false;

        return RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated();
      }
      set
      {
        try
        {
          if (!this.DesignMode)
          {

            if (value)
              RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
            else
              RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
          }
        }
        catch (Exception e)
        {
          CLog.Log.AddException((int)m_LogType, e);
        }
      }
    }


    /// <summary>
    /// Setting a different value refreshes the shuttle icon; setting the same value does nothing.
    /// </summary>
    public bool IsLinkedToShuttle
    {
      get
      {
        return m_IsLinkedToShuttle;
      }
      set
      {
        if (m_IsLinkedToShuttle != value)
        {
          m_IsLinkedToShuttle = value;
          SetShuttleIcon();
        }
      }
    }

    /// <summary>
    /// Picks the header icon from the shuttle link: the master-shuttle icon when the player is also
    /// linked to remote B, the plain shuttle icon otherwise, and -1 (no icon) when not linked.
    /// </summary>
    private void SetShuttleIcon()
    {
      try
      {
        if (m_IsLinkedToShuttle)
        {
          if (this.m_PlayerContainer.PlayerControler.IsLinkedToRemoteB)
            this.btnOnAir.IndexImageEnable = (int)GlobalColors.colorIcons.iconMasterShuttleGreen;
          else
            this.btnOnAir.IndexImageEnable = (int)GlobalColors.colorIcons.iconShuttleGreen;
        }
        else
        {
          this.btnOnAir.IndexImageEnable = -1;
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Hooks the lock-button click and this control's mouse moves to the catcher's handlers each
    /// time a non-null catcher is assigned.
    /// </summary>
    public CVdrEventCatcher VdrEventCatcher
    {
      get
      {
        return m_VdrEventCatcher;
      }
      set
      {
        m_VdrEventCatcher = value;
        if (m_VdrEventCatcher != null)
        {
          this.btnLock.Click += new EventHandler(m_VdrEventCatcher.btnLockPanel_Click);
          this.MouseMove += new MouseEventHandler(m_VdrEventCatcher.VDR_MouseMove);
        }
      }
    }

    /// <summary>
    /// Write-only; builds the channel-selection menu for the given player and installs the context
    /// menus.
    /// </summary>
    public IPlayerContainer playerContainer
    {
      set
      {
        m_PlayerContainer = value;

        // The menu is created with the components container so that the container disposes it; the
        // designer does not always create one.
        if (this.components == null)
          this.components = new System.ComponentModel.Container();

        m_ChannelSelectionMenu = new ChannelSelection(this.components, this, m_PlayerContainer.PlayerControler);
        m_ChannelSelectionMenu.Name = "m_ChannelSelectionMenu";

        // The header button gets the channel-selection menu, and the rest of the control gets the
        // container's global menu.
        this.btnOnAir.ContextMenuStrip = m_ChannelSelectionMenu;
        this.ContextMenuStrip = m_PlayerContainer.GlobalContextualMenu;
      }
    }

    /// <summary>
    /// The child controls are exposed so that the parent can place or wire them; despite its name,
    /// this one returns the header button, not the hidden label.
    /// </summary>
    public IpdButton lblChannelNameInstance
    {
      get
      {
        return this.btnOnAir;
      }
    }

    public IpdButton btnLockInstance
    {
      get
      {
        return this.btnLock;
      }
    }

    public IpdParametrizedComboBox cbClipNameInstance
    {
      get
      {
        return this.cbClipName;
      }
    }

    public TextBox txtLsmIDInstance
    {
      get
      {
        return this.txtLsmID;
      }
    }

    #endregion Properties

    #region Constructors

    /// <summary>
    /// Builds the designer layout, then, outside design mode, assigns the shared image lists, wires
    /// the clip list into the combo, and creates the flash timer and waiting icon.
    /// </summary>
    public ChannelInfo()
    {
      try
      {
        
        InitializeComponent();
        ChangeLanguage();

        if (!this.DesignMode)
        {
          this.btnLock.MyImageList = IpdImages.ipdImage.ImageList16x16;
          // The lock button shows the unlocked image normally and the locked image when Checked,
          // which LockChanged sets.
          this.btnLock.IndexImageEnable = (int)GlobalColors.colorIcons.iconPanelUnLocked;
          this.btnLock.IndexImageChecked = (int)GlobalColors.colorIcons.iconPanelLocked;

          m_elemTypeImage = IpdImages.ipdImage.ImageList24x24;

          this.pnlWarning.MyImageList = IpdImages.ipdImage.ImageList64x64;
          // The warning panel starts hidden; ClipIDChanged shows it and moves the combo aside.
          this.pnlWarning.Visible = false;

          this.btnOnAir.MyImageList = IpdImages.ipdImage.ImageList32x32;

          m_ClipList = new ClipList();
          m_ClipList.ClipSelected += new ClipList.ClipSelectedHandler(m_ClipList_ClipSelected);
          m_ClipList.ClipDD += new ClipList.ClipDDHandler(m_ClipList_ClipDD);
          // The clip list becomes the combo's drop-down content; DroppedDownShowing fills it each
          // time it opens.
          this.cbClipName.userControl = m_ClipList;
          this.cbClipName.textBoxInstance.Enter += new EventHandler(cbClipName_textBoxInstance_Enter);
          this.cbClipName.textBoxInstance.Leave += new EventHandler(cbClipName_textBoxInstance_Leave);
          this.cbClipName.textBoxInstance.KeyPress += new KeyPressEventHandler(cbClipName_textBoxInstance_KeyPress);
          this.cbClipName.textBoxInstance.MouseUp += new MouseEventHandler(cbClipName_textBoxInstance_MouseUp);
          // Enter, Leave, KeyPress and MouseUp on the inner text box mirror the LSM ID box's
          // handlers: save on enter, restore on leave, load on Enter.
          this.cbClipName.textBoxInstance.Multiline = false;

          this.cbClipName.textBoxInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          // Overrides the designer's ReadOnly so that the clip name can be typed.
          this.cbClipName.ReadOnly = false;

          this.btnOnAir.ButtonColorFrom = Color.SlateGray;
          this.btnOnAir.ButtonColorTo = Color.Azure;
          this.btnOnAir.ForeColorButton = Color.White;
          m_TimerOnAirFlash = new System.Windows.Forms.Timer();
          // One-second period, so each flash phase lasts one second.
          m_TimerOnAirFlash.Interval = 1000;
          m_TimerOnAirFlash.Tick += new EventHandler(m_TimerOnAirFlash_Tick);

          // Waiting icon
          m_WaitingIcon.BackColor = IpdColors.PanelBackColor;
          // Filling panelElemType lets the spinner cover the element-type picture while
          // preloading.
          m_WaitingIcon.Dock = DockStyle.Fill;
          this.panelElemType.Controls.Add(m_WaitingIcon);

          m_ToolTip = new ToolTip();
        }

      }
      catch (Exception e)
      {
        CLog.Log.AddException((int)m_LogType, e);
      }

    }

    /// <summary>
    /// Same setup as the default constructor, plus the mode value.
    /// </summary>
    public ChannelInfo(int _mode)
      : this()
    {
      try
      {
        m_Mode = _mode;
      }
      catch (Exception e)
      {
        CLog.Log.AddException((int)m_LogType, e);
      }
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Sets the tooltips from the resource strings; can be called again to switch language at run
    /// time.
    /// </summary>
    public void ChangeLanguage()
    {
      try
      {
        m_tooltip.SetToolTip(this.btnLock, RsxMgr.GetString("CONTROLPANEL_LOCKPREVIEWPANEL"));
        m_tooltip.SetToolTip(this.btnOnAir, RsxMgr.GetString("CONTROLPANEL_PREVIEWCHANNEL_CLICK"));
        m_tooltip.SetToolTip(this.cbClipName, RsxMgr.GetString("CONTROLPANEL_CLIPNAME_ENTER"));
        m_tooltip.SetToolTip(this.txtLsmID, RsxMgr.GetString("CONTROLPANEL_CLIPID_ENTER"));
      }
      catch (Exception e)
      {
        CLog.Log.AddException((int)m_LogType, e);
      }

    }

    /// <summary>
    /// Turns shortcuts off and saves the current text in Tag, so that Leave and a failed load can
    /// restore it.
    /// </summary>
    private void txtLsmID_Enter(object sender, EventArgs e)
    {
      try
      {

        this.ShortcutActivated = false;
        txtLsmID.Tag = txtLsmID.Text;
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Discards unconfirmed edits: the text goes back to the Tag value, which holds either the text
    /// at Enter or the last ID pushed by ClipIDChanged.
    /// </summary>
    private void txtLsmID_Leave(object sender, EventArgs e)
    {
      try
      {
        this.ShortcutActivated = true;

        if (txtLsmID.Tag != null)
          txtLsmID.Text = txtLsmID.Tag.ToString();

        // Clears any selection so that the box does not show highlighted text after focus leaves.
        if (txtLsmID.SelectedText.Length > 0 )
          txtLsmID.SelectionLength = 0;

        m_LsmIDSimpleSelect = false;

      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// The first mouse-up after entering selects the whole ID so that it can be overtyped; later
    /// clicks only place the caret until Leave resets the flag.
    /// </summary>
    private void txtLsmID_MouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        if (!m_LsmIDSimpleSelect)
          this.txtLsmID.SelectAll();

        m_LsmIDSimpleSelect = true;
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Keeps the seven-character mask "____/__" instead of shortening the text: three digits, a
    /// camera letter, a slash, then two user digits, with '_' for an empty slot.
    /// </summary>
    private void txtLsmID_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Back)
        {
          if (this.txtLsmID.SelectionStart > 0)
          {
            // Backspace blanks the character before the caret and moves the caret back one. With
            // the caret at 5, the slash at index 4 is kept and only the caret moves. Example:
            // "012B/03" with the caret at 3 becomes "01_B/03" with the caret at 2.
            int i = txtLsmID.SelectionStart - 1;
            if (txtLsmID.SelectionStart != 5)
            {
              StringBuilder lsmid = new StringBuilder(txtLsmID.Text);
              lsmid[i] = txtLsmID.SelectionStart == 5 ? '/' : '_';
              txtLsmID.Text = lsmid.ToString();
            }
            txtLsmID.SelectionStart = i;
            e.SuppressKeyPress = true;
          }
        }
        if (e.KeyCode == Keys.Back)
        {
          // When the whole text is selected, Backspace resets the mask and moves the caret to the
          // start.
          if (this.txtLsmID.SelectionLength == this.txtLsmID.Text.Length)
          {
            this.txtLsmID.Text = "____/__";
            this.txtLsmID.SelectionStart = 0;
            e.SuppressKeyPress = true;
          }

        }
        if (e.KeyCode == Keys.Delete)
        {
          // Delete with everything selected resets the mask and puts the caret at the end.
          if (this.txtLsmID.SelectionLength == this.txtLsmID.Text.Length)
          {
            this.txtLsmID.Text = "____/__";
            this.txtLsmID.SelectionStart = this.txtLsmID.Text.Length;
          }
          else
          {
            // Otherwise the character under the caret is blanked, unless it is the slash at index
            // 4 or the caret is at the end, and the caret moves right. Example: "012B/03" with the
            // caret at 2 becomes "01_B/03" with the caret at 3.
            int i = txtLsmID.SelectionStart;
            if (txtLsmID.SelectionStart < txtLsmID.Text.Length && txtLsmID.SelectionStart != 4)
            {
              StringBuilder lsmid = new StringBuilder(txtLsmID.Text);
              lsmid[i] = '_';
              txtLsmID.Text = lsmid.ToString();
            }

            txtLsmID.SelectionStart = i + 1;
          }
          e.SuppressKeyPress = true;
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    private void txtLsmID_KeyPress(object sender, KeyPressEventArgs e)
    {
      try
      {
        // Digits are accepted at every slot except 3, the camera letter. Typed at index 4, a digit
        // skips the slash and goes to index 5. Example: with the caret at 4, '7' goes to index 5
        // and the caret moves to 6.
        if (e.KeyChar >= '0' && e.KeyChar <= '9' && this.txtLsmID.SelectionStart != 3 && this.txtLsmID.SelectionStart < 7)
        {

          int i = this.txtLsmID.SelectionStart != 4 ? this.txtLsmID.SelectionStart : this.txtLsmID.SelectionStart + 1;
          StringBuilder lsmid = new StringBuilder(this.txtLsmID.Text);
          lsmid[i] = e.KeyChar;
          this.txtLsmID.Text = lsmid.ToString();
          this.txtLsmID.SelectionStart = i + 1;
        }
        // Letters from A up to the highest camera letter given by CUtilities are accepted only at
        // index 3, and are stored in upper case.
        if (e.KeyChar >= 'a' && e.KeyChar <= CUtilities.GetCameraMaximumLowerCase() || e.KeyChar >= 'A' && e.KeyChar <= CUtilities.GetCameraMaximum())
        {
          if (this.txtLsmID.SelectionStart == 3)
          {
            int i = this.txtLsmID.SelectionStart;
            StringBuilder lsmid = new StringBuilder(this.txtLsmID.Text);
            lsmid[i] = char.ToUpper(e.KeyChar);
            this.txtLsmID.Text = lsmid.ToString();
            this.txtLsmID.SelectionStart = i + 1;
          }
        }
        if (e.KeyChar == ' ')
        {
          if (this.txtLsmID.SelectionStart < this.txtLsmID.Text.Length)
          {
            int i = this.txtLsmID.SelectionStart;
            StringBuilder lsmid = new StringBuilder(this.txtLsmID.Text);
            // Space blanks the current slot, except that at index 4 it writes the slash back.
            lsmid[i] = this.txtLsmID.SelectionStart == 4 ? '/' : '_';
            this.txtLsmID.Text = lsmid.ToString();
            this.txtLsmID.SelectionStart = i + 1;
          }
        }

        // Default handling of every key is suppressed, so the text changes only through the slot
        // writes above.
        e.Handled = true;
        if (e.KeyChar == 13)//VK_RETURN
        {
          // If the ID ends at the slash, this user's number is appended. Example: "012B/" with
          // m_NumUser 3 becomes "012B/03".
          if (this.txtLsmID.Text.Trim().EndsWith("/"))
            this.txtLsmID.Text = this.txtLsmID.Text.Trim() + (m_NumUser).ToString("00");
          // On a successful load, focus moves to the header button. On failure, an error is
          // reported, the box keeps focus, and the text saved in Tag is put back.
          if (m_VdrEventCatcher.LoadClipInfoBasedOnLsmID(this.txtLsmID.Text.ToUpper()))
            this.ActiveControl = this.btnOnAir;
          else
          {
            CErrorManager.ErrorManager.AddError("CP_ERROR_CANT_LOAD_CLIP_WITH_THIS_LSMID", this.txtLsmID.Text.ToUpper());
            this.ActiveControl = this.txtLsmID;
            this.txtLsmID.SelectAll();
            this.txtLsmID.Text = this.txtLsmID.Tag.ToString();
          }
        }
        // Escape moves focus away, so Leave restores the saved text.
        if (e.KeyChar == 27)//VK_ESCAPE
        {
          this.btnOnAir.Focus();
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    private void txtLsmID_TextChanged(object sender, EventArgs e)
    {
      try
      {
        // Once four non-space characters and a slash are present, the caret is placed after the
        // slash; the select is posted through DoBeginInvoke rather than done inside the handler.
        if (this.txtLsmID.Text.Length == 5
          && this.txtLsmID.Text[0] != ' '
          && this.txtLsmID.Text[1] != ' '
          && this.txtLsmID.Text[2] != ' '
          && this.txtLsmID.Text[3] != ' '
          && this.txtLsmID.Text[4] == '/')
        {
          RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateSelectAfterSlash(DoSelectAfterSlash));
        }

      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    private delegate void DelegateSelectAfterSlash();

    private void DoSelectAfterSlash()
    {
      try
      {
        this.txtLsmID.Select(5, 0);
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Sets the text box's maximum length from the clip-list mode: 64 for normal, 8 for Louth, 32
    /// for variant, and 64 for any other mode. It then turns shortcuts off and saves the text for
    /// restoring.
    /// </summary>
    private void cbClipName_textBoxInstance_Enter(object sender, EventArgs e)
    {
      try
      {
        ModeId ClipListMode = ModeId.cst_ClipListMode_Normal;
        CUserManager.UserManager.GetUserSetting(SettingsID.CCT_LIST_CLIP_FILTER, ref ClipListMode);
        int renameFieldMaxLentgth = 64;
        switch (ClipListMode)
        {
          case ModeId.cst_ClipListMode_Normal:
            renameFieldMaxLentgth = 64;
            break;
          case ModeId.cst_ClipListMode_Louth:
            renameFieldMaxLentgth = 8;
            break;
          case ModeId.cst_ClipListMode_Variant:
            renameFieldMaxLentgth = 32;
            break;
        }
        if (this.cbClipName.textBoxInstance.MaxLength != renameFieldMaxLentgth)
          this.cbClipName.textBoxInstance.MaxLength = renameFieldMaxLentgth;
        this.ShortcutActivated = false;
        cbClipName.textBoxInstance.Tag = cbClipName.textBoxInstance.Text;
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Resets the first-click flag, turns shortcuts on again, and puts back the trimmed text saved
    /// in Tag, so unconfirmed edits are dropped.
    /// </summary>
    private void cbClipName_textBoxInstance_Leave(object sender, EventArgs e)
    {
      try
      {
        m_ClipNameSimpleSelect = false;
        this.ShortcutActivated = true;
        cbClipName.textBoxInstance.Text = cbClipName.textBoxInstance.Tag.ToString().Trim();
        if (cbClipName.textBoxInstance.SelectedText.Length > 0)
          cbClipName.textBoxInstance.SelectionLength = 0;
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// On Enter with non-blank text, the catcher loads by name, Louth ID or variant ID, depending
    /// on the user's clip-list mode. For any other mode no load is attempted and IsLoaded stays
    /// true.
    /// </summary>
    private void cbClipName_textBoxInstance_KeyPress(object sender, KeyPressEventArgs e)
    {
      try
      {
        ModeId ClipListMode = ModeId.cst_ClipListMode_Normal;
        CUserManager.UserManager.GetUserSetting(SettingsID.CCT_LIST_CLIP_FILTER, ref ClipListMode);
        string NewString = cbClipName.textBoxInstance.Text;
        NewString = NewString.Trim();
        bool IsLoaded = true;

        if (NewString.Length > 0 && e.KeyChar == ((char)13))
        {
          switch (ClipListMode)
          {
            case ModeId.cst_ClipListMode_Normal:
              IsLoaded = m_VdrEventCatcher.LoadClipInfoBasedOnClipName(NewString);
              break;
            case ModeId.cst_ClipListMode_Louth:
              IsLoaded = m_VdrEventCatcher.LoadClipInfoBasedOnClipLouthID(NewString);
              break;
            case ModeId.cst_ClipListMode_Variant:
              IsLoaded = m_VdrEventCatcher.LoadClipInfoBasedOnClipVarID(NewString);
              break;
          }
          if (IsLoaded)
          {
            // Both outcomes restore the previously saved text; the name of a newly loaded clip is
            // expected to arrive later through ClipNameChanged. The focus change is posted through
            // DoBeginInvoke.
            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateActivatecbClipName(DoActivatecbClipName), new object[] { this.cbClipName.textBoxInstance.Tag.ToString().Trim(), true });

          }
          else
          {
            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateActivatecbClipName(DoActivatecbClipName), new object[] { this.cbClipName.textBoxInstance.Tag.ToString().Trim(), false });
          }
        }
        // Escape moves focus to the header button, which triggers Leave and restores the saved
        // text.
        if (e.KeyChar == 27)
          this.btnOnAir.Focus();//ESC
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    private delegate void DelegateActivatecbClipName(string _name, bool _selectnextcontrol);

    /// <summary>
    /// After a success, sets the text and moves focus to the header button. After a failure, it
    /// keeps focus in the box and selects the restored text so that the user can retype.
    /// </summary>
    private void DoActivatecbClipName(string _name, bool _selectnextcontrol)
    {
      try
      {
        if (_selectnextcontrol)
        {
          this.cbClipName.textBoxInstance.Text = _name;
          this.ActiveControl = this.btnOnAir;
        }
        else
        {
          this.ActiveControl = cbClipName.textBoxInstance;
          this.cbClipName.textBoxInstance.Text = _name;
          this.cbClipName.textBoxInstance.SelectAll();
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// The first click after entering selects all of the clip name, as in the LSM ID box.
    /// </summary>
    private void cbClipName_textBoxInstance_MouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        if (!m_ClipNameSimpleSelect)
          this.cbClipName.textBoxInstance.SelectAll();

        m_ClipNameSimpleSelect = true;
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Shows the clip ID and updates the element-type picture, the warning panel and the playlist
    /// colouring for the player's current asset item.
    /// </summary>
    public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
    {

      try
      {
        // An unchanged ID skips rebuilding the text. The ID is cloned so that later changes to the
        // caller's object do not affect the comparison.
        if (!m_OldClipID.Equals(_ClipID))
        {
          m_OldClipID = (IDLSMEx)_ClipID.Clone();

          if (_ClipID.IsEmpty())
          {
            this.txtLsmID.Text = "----/--";
            this.txtLsmID.Tag = this.txtLsmID.Text;
          }
          else
          {
            // Builds the masked form: the LSM ID padded to three digits, the camera, a slash, and
            // the user number padded to two. Example: ID 12, camera B, user 3 gives "012B/03". Tag
            // gets the same text so that Leave keeps it.
            this.txtLsmID.Text = string.Format("{0:D3}", _ClipID.LsmID.Value) + _ClipID.Camera.Value + "/" + string.Format("{0:D2}", _MachineNumUser);
            this.txtLsmID.Tag = this.txtLsmID.Text;
          }
        }

        // A low-resolution player that is still preloading shows the spinner and no picture; in
        // every other case the spinner is stopped.
        if (m_PlayerContainer.PlayerControler.IsLoResPlayer && m_PlayerContainer.PlayerControler.IsPreloading)
        {
          if (panelElemType.Image != null)
            panelElemType.Image = null;
          m_WaitingIcon.Start();
        }
        else
        {
          m_WaitingIcon.Stop();
          // The picture is chosen only for an item with a positive LSM ID, or for a selection
          // item.
          if (m_PlayerContainer.PlayerControler.CurrentAssetItem != null && (m_PlayerContainer.PlayerControler.CurrentAssetItem.LsmID.Value > 0 || m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Selection))
          {
            // The warning appears when the item is not in All mode and the database has no online
            // All-mode item for its asset.
            if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value != CIPRemoteConstants.Mode.All && !ExistAssetItemHiForAsset(m_PlayerContainer.PlayerControler.CurrentAssetItem.AssetID.Value))
            {
              // The visibility and image guards make the move happen once. Showing the panel
              // shrinks the combo by the panel width and shifts it right by the width plus 5.
              // Example: X 32 and width 182 with a 27-pixel panel become X 64 and width 155.
              // Hiding reverses this.
              if (!this.pnlWarning.Visible && pnlWarning.IndexImage == -1)
              {
                this.pnlWarning.IndexImage = (int)GlobalColors.colorIcons.iconWarningExclamationRed;
                this.pnlWarning.Visible = true;
                this.cbClipName.Width -= this.pnlWarning.Width;
                this.cbClipName.Location = new Point(this.cbClipName.Location.X + pnlWarning.Width + 5, this.cbClipName.Location.Y);
              }
            }
            else
            {
              if (this.pnlWarning.Visible || pnlWarning.IndexImage != -1)
              {
                this.pnlWarning.IndexImage = -1;
                this.pnlWarning.Visible = false;
                this.cbClipName.Width += this.pnlWarning.Width;
                this.cbClipName.Location = new Point(this.cbClipName.Location.X - pnlWarning.Width - 5, this.cbClipName.Location.Y);
              }
            }
            // The first matching case wins. Validated items with DiffStatus 16 get the still-valid
            // icons. Otherwise clips and selections get their icons, with separate icons for All
            // mode and Player mode.
            if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.Validate && m_PlayerContainer.PlayerControler.CurrentAssetItem.DiffStatus.Value == 16 && m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.All)
            {
              panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconStillValid_AllMachine];
            }
            else if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.Validate && m_PlayerContainer.PlayerControler.CurrentAssetItem.DiffStatus.Value == 16 && m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.Player)
            {
              panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconStillValid_ThisMachine];
            }
            else if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Clip && m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.All)
            {
              panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconClip_AM];
            }
            else if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Clip && m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.Player)
            {
              panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconClip_TM];
            }
            else if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Selection && m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.All)
            {
              panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconSelection_AM];
            }
            else if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Selection && m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.Player)
            {
              panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconSelection_TM];
            }
          }
          else
          {
            // Without a usable item, the picture is cleared and any shown warning is hidden,
            // giving the combo back its space.
            panelElemType.Image = null;
            if (this.pnlWarning.Visible)
            {
              this.pnlWarning.IndexImage = -1;
              this.pnlWarning.Visible = false;
              this.cbClipName.Width += this.pnlWarning.Width;
              this.cbClipName.Location = new Point(this.cbClipName.Location.X - pnlWarning.Width - 5, this.cbClipName.Location.Y);
            }

          }
          // A current playlist element overrides the picture with the calendar icon and switches
          // the title bar and header colours to the active-playlist set, but only when the parent
          // form implements IParentForm.
          if (m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
          {
            if (this.ParentForm != null && this.ParentForm is IParentForm)
            {
              ((IParentForm)this.ParentForm).SetAsActivePlaylistTitleBar();
              this.btnOnAir.ButtonColorFrom = IpdColors.TitleBarUnfocusedBackColorActivePlaylistFrom;
              this.btnOnAir.ButtonColorTo = IpdColors.TitleBarUnfocusedBackColorActivePlaylistTo;
            }
            panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconCalendar_IP];
          }
          else
          {
            if (this.ParentForm != null && this.ParentForm is IParentForm)
            {
              ((IParentForm)this.ParentForm).SetAsInActivePlaylistTitleBar();
              this.btnOnAir.ButtonColorFrom = Color.SlateGray;
              this.btnOnAir.ButtonColorTo = Color.Azure;
            }
            // Outside a playlist, a clip item with LSM ID 0 gets the locked-clip icon for Player
            // or All mode.
            if (m_PlayerContainer.PlayerControler.CurrentAssetItem != null && m_PlayerContainer.PlayerControler.CurrentAssetItem.LsmID.Value == 0 && m_PlayerContainer.PlayerControler.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
            {
              if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.Player)
                panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconLockedClip_TM];
              else if (m_PlayerContainer.PlayerControler.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.All)
                panelElemType.Image = m_elemTypeImage.Images[(int)GlobalColors.colorClipImages.iconLockedClip_AM];
            }
          }
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Full and Free locks check the button and paint it orange; any other lock type unchecks it
    /// and restores the white-to-gray gradient.
    /// </summary>
    public void LockChanged(LockType _LockType)
    {
      try
      {
        if (_LockType == LockType.Full || _LockType == LockType.Free)
        {
          this.btnLock.Checked = true;

          this.btnLock.ButtonColorFrom = Color.Orange;
          this.btnLock.ButtonColorTo = Color.Orange;
        }
        else
        {
          this.btnLock.Checked = false;

          this.btnLock.ButtonColorFrom = Color.White;
          this.btnLock.ButtonColorTo = Color.Gray;
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Fills the clip-name box from the current asset, not from the parameter. Normal mode shows
    /// the trimmed asset name. Louth and variant modes show the identifier matching the mode: the
    /// asset's virtual value when the grouping module uses UMID mode, or the current item's value
    /// otherwise. Either is empty when its source is null.
    /// </summary>
    public void ClipNameChanged(string _ClipName)
    {
      try
      {

        ModeId ClipListMode = ModeId.cst_ClipListMode_Normal;
        CUserManager.UserManager.GetUserSetting(SettingsID.CCT_LIST_CLIP_FILTER, ref ClipListMode);

        string NewString = string.Empty;

        if (m_PlayerContainer.PlayerControler.CurrentAsset != null)
          NewString = m_PlayerContainer.PlayerControler.CurrentAsset.Name.Value;

        if (!String.IsNullOrEmpty(NewString))
          NewString = NewString.Trim();

        if (ClipListMode == ModeId.cst_ClipListMode_Louth)
        {
          if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.VirtualAssetGrouping) == CUserManager.LsmIDMode.UMID)
              NewString = m_PlayerContainer.PlayerControler.CurrentAsset != null ? m_PlayerContainer.PlayerControler.CurrentAsset.VirtualUmid.Value : string.Empty;
          else 
            NewString = m_PlayerContainer.PlayerControler.CurrentAssetItem != null ? m_PlayerContainer.PlayerControler.CurrentAssetItem.ClipLouthID.Value : string.Empty;
        }
        else if (ClipListMode == ModeId.cst_ClipListMode_Variant)
        {
          if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.VirtualAssetGrouping) == CUserManager.LsmIDMode.UMID)
            NewString = m_PlayerContainer.PlayerControler.CurrentAsset != null ? m_PlayerContainer.PlayerControler.CurrentAsset.VirtualVarID.Value : string.Empty;
          else
          NewString = m_PlayerContainer.PlayerControler.CurrentAssetItem != null ? m_PlayerContainer.PlayerControler.CurrentAssetItem.VarID.Value : string.Empty;
        }
        this.cbClipName.textBoxInstance.Text = NewString;
        this.cbClipName.textBoxInstance.ForeColor = Color.Black;
        // Tag is updated so that Leave and the load handlers restore this text rather than older
        // input.
        this.cbClipName.textBoxInstance.Tag = this.cbClipName.textBoxInstance.Text;
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Any status above NotProtected gives the combo a light-blue background; otherwise it is set
    /// back to the system control colour. It is assigned only on change.
    /// </summary>
    public void ClipProtectedStatusChanged(short _protectedStatus)
    {
      try
      {
        Color sTextcolor = SystemColors.Control;
        if (_protectedStatus > (short)RenlaNix.CIPRemoteConstants.ClipProtectedStatus.NotProtected)
          sTextcolor = Color.LightBlue;

        if (this.cbClipName.BackColor != sTextcolor)
          this.cbClipName.BackColor = sTextcolor;
      }
      catch (Exception e)
      {
        CLog.Log.AddException((int)m_LogType, e);
      }
    }

    /// <summary>
    /// Hides the lock button for low-resolution players. It stores the channel name and the user
    /// number used by the LSM ID Enter completion, then reapplies the on-air colours.
    /// </summary>
    public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
    {
      try
      {
        if (m_PlayerContainer.PlayerControler.IsLoResPlayer)
        {
          this.btnLock.Visible = false;
        }
        else
        {
          this.btnLock.Visible = true;
        }
        this.ChannelName = _ChannelInfo.DefaultName;
        m_NumUser = _ChannelInfo.NumUser;
        this.OnAirStatusChanged(m_PlayerContainer.PlayerControler.OnAir);
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
    {

      try
      {
        // Playlist, shuffle-swap and clip-list states count as clip-list mode; every other state
        // clears it.
        if (_State == enumStatePlayer.statePlaylist || _State == enumStatePlayer.stateShuffleSwap ||
            _State == enumStatePlayer.stateClipList)
          m_InClipListMode = true;
        else
          m_InClipListMode = false;

        if (m_PlayerContainer != null && m_PlayerContainer.PlayerControler != null && m_PlayerContainer.PlayerControler.CurrentAssetItem != null)
        {
          // With a current item, the name and the ID are refreshed together; the user number comes
          // from the player for the clip's LSM serial number.
          ClipNameChanged(m_PlayerContainer.PlayerControler.CurrentAsset.Name.Value);
          ClipIDChanged(m_PlayerContainer.PlayerControler.CurrentVirtualClipID, m_PlayerContainer.PlayerControler.GetNumUser((int)m_PlayerContainer.PlayerControler.CurrentVirtualClipID.LsmSerialNum));
        }
        else
          ClipNameChanged("");
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Refills the drop-down from the player's recently loaded clips each time it opens, so the
    /// list is never stale.
    /// </summary>
    private void cbClipName_DroppedDownShowing(object sender, EventArgs e)
    {
      try
      {
        // Get infos from player and fill the listview
        CClipSummary[] Clips = m_PlayerContainer.PlayerControler.GetLastestLoadedClips();
        this.m_ClipList.BackColor = this.cbClipName.BackColor;
        // You can't use cblist.items because it's forbidden in the dropped or open statut
        ListView.ListViewItemCollection ColClipItem = m_ClipList.clipListView.Items;
        ColClipItem.Clear();
        // I add item from the bottom to have the good order in the list
        for (int i = Clips.Length - 1; i >= 0; i--)
        {
          if (Clips[i] != null)
          {
            ListViewItem newItem = new ListViewItem(new string[] { Clips[i].ClipName, Clips[i].ClipInfo });
            newItem.Tag = Clips[i].IPClipID;
            newItem.BackColor = this.cbClipName.BackColor;
            ColClipItem.Add(newItem);

          }
        }


      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Only stores the flag; nothing in this control reads it.
    /// </summary>
    public void ConfigChanged(bool _State)
    {
      try
      {
        m_ShowSecControler = _State;

      }
      catch (Exception e)
      {
        CLog.Log.AddException((int)m_LogType, e);
      }
    }

    /// <summary>
    /// Channels are paired odd with the next even. Without effect, the PGM/preview pairing is reset
    /// for the pair: channel 3 gives bytes {3, 4}, and channel 4 gives {4, 3}. With effect, the
    /// pairing is set only from an odd channel, to n and n+1; an even channel does nothing.
    /// </summary>
    private void ChangeLSMPlayerTypes(bool _WithoutEffect)
    {
      try
      {
        if (m_PlayerContainer.PlayerControler.CurrentChannelInfo != null)
        {
          if (_WithoutEffect)
          {
            if (m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum % 2 == 1)
              CChannelManager.ChannelManager.ResetPgmPreviewOnChannel(m_PlayerContainer.PlayerControler.CurrentChannelInfo.LsmSerialNumber, new byte[] { (byte)m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum, (byte)(m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum + 1) });
            else
              CChannelManager.ChannelManager.ResetPgmPreviewOnChannel(m_PlayerContainer.PlayerControler.CurrentChannelInfo.LsmSerialNumber, new byte[] { (byte)m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum, (byte)(m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum - 1) });

          }
          else
          {
            if (m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum % 2 == 1)
              CChannelManager.ChannelManager.SetPgmPreviewOnChannel(m_PlayerContainer.PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum, (byte)(m_PlayerContainer.PlayerControler.CurrentChannelInfo.ChannelNum + 1));

          }
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    //Methods for control panel menus
    private void tmiWithOutEffect_Click(object sender, EventArgs e)
    {
      try
      {
        ChangeLSMPlayerTypes(true);
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    private void tmiWithEffect_Click(object sender, EventArgs e)
    {
      try
      {
        ChangeLSMPlayerTypes(false);
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }
    #endregion Methods

    #region Events
    /// <summary>
    /// A clip picked in the drop-down is loaded by its IP clip ID.
    /// </summary>
    private void m_ClipList_ClipSelected(int _IPClipID)
    {
      try
      {
        m_PlayerContainer.PlayerControler.LoadClip(_IPClipID);
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Clips dragged out of the drop-down are handed to the player as a drag-drop request.
    /// </summary>
    private void m_ClipList_ClipDD(int[] _IPClipIDs)
    {
      try
      {
        m_PlayerContainer.PlayerControler.DragDropAsked(_IPClipIDs);
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }
    #endregion Events

    /// <summary>
    /// Toggles between two phases, using the header's start colour to tell which phase is showing.
    /// Red fill with white text alternates with a white or active-playlist fill with red text.
    /// </summary>
    private void m_TimerOnAirFlash_Tick(object sender, EventArgs e)
    {
      try
      {
        if (this.btnOnAir.ButtonColorFrom == IpdColors.Red)
        {
          if (m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
          {
            this.btnOnAir.ButtonColorFrom = IpdColors.TitleBarUnfocusedBackColorActivePlaylistFrom;
            this.btnOnAir.ButtonColorTo = IpdColors.TitleBarUnfocusedBackColorActivePlaylistTo;
          }
          else
          {
            this.btnOnAir.ButtonColorFrom = Color.White;
            this.btnOnAir.ButtonColorTo = Color.White;
          }
          this.btnOnAir.ForeColorButton = IpdColors.Red;
        }
        else
        {
          this.btnOnAir.ButtonColorFrom = IpdColors.Red;
          this.btnOnAir.ButtonColorTo = IpdColors.Red;

          this.btnOnAir.ForeColorButton = Color.White;
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Stops the timer, detaches the clip-list handlers, drops the references and disposes the
    /// channel menu. The base disposal runs even when this cleanup throws, because the error is
    /// caught and logged first.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (m_TimerOnAirFlash.Enabled)
          m_TimerOnAirFlash.Stop();

        if (m_ClipList != null)
        {
          m_ClipList.ClipSelected -= new ClipList.ClipSelectedHandler(m_ClipList_ClipSelected);
          m_ClipList.ClipDD -= new ClipList.ClipDDHandler(m_ClipList_ClipDD);
        }
        m_PlayerContainer = null;
        m_VdrEventCatcher = null;
        m_ChannelSelectionMenu.Dispose();

      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void ChannelInfo_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Ctrl+Alt+D on the header button or the hidden label opens the player's debug screen.
    /// </summary>
    private void lblChannelName_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if ((Control.ModifierKeys & Keys.Control) == Keys.Control &&
          (Control.ModifierKeys & Keys.Alt) == Keys.Alt &&
          e.KeyCode == Keys.D)
          this.m_PlayerContainer.PlayerControler.ShowDebugScreen();
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Double-clicking the header unlinks the player; if it is then no longer linked to PGM, the
    /// header shows the localized no-channel text in angle brackets.
    /// </summary>
    private void lblChannelName_DoubleClick(object sender, EventArgs e)
    {
      try
      {
        this.m_PlayerContainer.PlayerControler.UnLink();
        if (this.m_PlayerContainer.PlayerControler.IsLinkedToPGM == false)
          this.btnOnAir.Text = "<" + RsxMgr.GetString("NOCHANNEL") + ">";

      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Focuses the parent first and then the clip-name box, selecting its text so that typing
    /// replaces it.
    /// </summary>
    public void ActivateName()
    {
      try
      {
        this.Parent.Focus();
        this.cbClipName.textBoxInstance.Focus();
        this.cbClipName.textBoxInstance.SelectAll();
        this.Invalidate();
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Same as ActivateName, but for the LSM ID box; it also repaints the box at once.
    /// </summary>
    public void ActivateLsmID()
    {
      try
      {
        this.Parent.Focus();
        this.txtLsmID.Focus();
        this.txtLsmID.SelectAll();
        this.txtLsmID.Refresh();
        this.Invalidate();
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// On air, the header turns red with white text and the flash timer starts. Off air, the timer
    /// stops and the header goes back to the active-playlist or default gradient with black text.
    /// </summary>
    public void OnAirStatusChanged(bool _IsChannelOnAir)
    {
      try
      {
        if (_IsChannelOnAir)
        {
          this.btnOnAir.ButtonColorFrom = IpdColors.Red;
          this.btnOnAir.ButtonColorTo = IpdColors.Red;

          this.btnOnAir.ForeColorButton = Color.White;
          m_TimerOnAirFlash.Start();
        }
        else
        {
          m_TimerOnAirFlash.Stop();

          if (m_PlayerContainer != null && m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
          {
            this.btnOnAir.ButtonColorFrom = IpdColors.TitleBarUnfocusedBackColorActivePlaylistFrom;
            this.btnOnAir.ButtonColorTo = IpdColors.TitleBarUnfocusedBackColorActivePlaylistTo;
          }
          else
          {
            this.btnOnAir.ButtonColorFrom = Color.SlateGray;
            this.btnOnAir.ButtonColorTo = Color.Azure;
          }
          this.btnOnAir.ForeColorButton = Color.Black;
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Clears the clip display and colours, and optionally the channel name and shuttle link.
    /// </summary>
    public void Reinit(bool _AlsoChannelName)
    {
      try
      {
        if (_AlsoChannelName)
        {
          this.btnOnAir.Text = "<" + RsxMgr.GetString("NOCHANNEL") + ">";
          this.IsLinkedToShuttle = false;
        }

        this.OnAirStatusChanged(false);
        this.txtLsmID.Text = "----/--";
        // Resetting the last ID makes the next ClipIDChanged rebuild the text, even for the same
        // clip.
        m_OldClipID = IDLSMEx.Empty;
        this.cbClipName.Text = "";
        panelElemType.Image = null;

        if (m_PlayerContainer != null && m_PlayerContainer.PlayerControler.CurrentElemPlaylistID > 0)
        {
          this.btnOnAir.ButtonColorFrom = IpdColors.TitleBarUnfocusedBackColorActivePlaylistFrom;
          this.btnOnAir.ButtonColorTo = IpdColors.TitleBarUnfocusedBackColorActivePlaylistTo;
        }
        else
        {
          this.btnOnAir.ButtonColorFrom = Color.SlateGray;
          this.btnOnAir.ButtonColorTo = Color.Azure;
        }
        this.btnOnAir.ForeColorButton = Color.Black;
        // A visible warning is hidden, and the combo's width and position are restored, as in
        // ClipIDChanged.
        if (this.pnlWarning.Visible)
        {
          this.pnlWarning.IndexImage = -1;
          this.pnlWarning.Visible = false;
          this.cbClipName.Width += this.pnlWarning.Width;
          this.cbClipName.Location = new Point(this.cbClipName.Location.X - pnlWarning.Width - 5, this.cbClipName.Location.Y);
        }

      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }

    /// <summary>
    /// Returns true only when the scalar query succeeds and returns a row: an online All-mode
    /// AssetItem for the asset. A failed call, no row or an exception gives false.
    /// </summary>
    private bool ExistAssetItemHiForAsset(int _assetId)
    {
      CIpRemoteDb.CIpRemoteDb driver = null;
      SqlDataReader reader = null;
      bool returnValue = false;

      try
      {
        driver = new CIpRemoteDb.CIpRemoteDb("ExistAssetItemHiForAsset", m_LogType);
        String query = "Select top 1 ID from AssetItem  where AssetID = @1 and Mode = @2 and Online = @3";
        object result = null;
        if (driver.Scalar(ref result, query, _assetId,CIPRemoteConstants.Mode.All, CIPRemoteConstants.OnlineStatus.Online) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
        {
          if (result != null)
          {
            returnValue = true;
          }
        }
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
          // The database driver is always destroyed, and cleanup errors are logged rather than
          // thrown.
          if (driver != null)
          {
            driver.Destroy();
            driver = null;
          }
        }
        catch (Exception e)
        {
          CLog.Log.AddException((int)m_LogType, e);
        }
      }

      return returnValue;

    }


    /// <summary>
    /// A change of linked channel stops any running preload spinner.
    /// </summary>
    public void LinkedChannelChanged()
    {
      try
      {
        m_WaitingIcon.Stop();
      }
      catch (Exception exp)
      {
        CLog.Log.AddException((int)m_LogType, exp);
      }
    }


  }
}
