/*
 * Hosts a clip editor made of two children: a MiniClientDB explorer in a fill-docked panel and a
 * ControlPanel in a right-docked panel, plus a View menu that shows or hides the explorer and its
 * filters. Most public methods fan out to both children (activation, leave, colors, language,
 * sleep, wake-up, layout save and restore) and wrap the work in try/catch, so failures are logged
 * instead of thrown. DoShortcut routes command codes to a child by numeric range or maps
 * editor-specific codes onto ControlPanel commands. Layout state travels as LayOutForm tags, and
 * toggling the explorer also resizes the parent form.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RenlaNix;
using IpdInterfaces;
using IpdDataObject;
using Log;
using JallaDex;
using System;
using IpdClientDB;
using Shortcut;


namespace ControlPanel
{
  public class ClipEditor : System.Windows.Forms.UserControl, IpdInterfaces.IContainerForm, IpdInterfaces.IChildForm
  {
    #region private

    private System.ComponentModel.IContainer components = null;
    private LorviDor.IpdToolStrip toolStripMenuClipEditor;
    private System.Windows.Forms.ToolStripDropDownButton toolStripView;
    private System.Windows.Forms.ToolStripMenuItem Tmiexplorer;
    private System.Windows.Forms.ToolStripMenuItem Tmifilters;
    private System.Windows.Forms.Panel pnlControlPanel;
    private System.Windows.Forms.Panel pnlMiniClientDB;
    private ControlPanel controlPanel;
    private MiniClientDB miniDBExplorer;

    #region InitializeComponent()
    private void InitializeComponent()
    {

      this.toolStripMenuClipEditor = new LorviDor.IpdToolStrip();
      this.toolStripView = new System.Windows.Forms.ToolStripDropDownButton();
      this.Tmiexplorer = new System.Windows.Forms.ToolStripMenuItem();
      this.Tmifilters = new System.Windows.Forms.ToolStripMenuItem();
      this.pnlControlPanel = new System.Windows.Forms.Panel();
      this.pnlMiniClientDB = new System.Windows.Forms.Panel();
      this.toolStripMenuClipEditor.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripMenu
      // 
      this.toolStripMenuClipEditor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripMenuClipEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripView});
      this.toolStripMenuClipEditor.Location = new System.Drawing.Point(0, 0);
      this.toolStripMenuClipEditor.Name = "toolStripMenuClipEditor";
      this.toolStripMenuClipEditor.Size = new System.Drawing.Size(1107, 25);
      this.toolStripMenuClipEditor.TabIndex = 6;
      this.toolStripMenuClipEditor.Text = "toolStrip1";
      // 
      // toolStripView
      // 
      this.toolStripView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tmiexplorer});
      this.toolStripView.Name = "toolStripView";
      this.toolStripView.Size = new System.Drawing.Size(42, 22);
      this.toolStripView.Text = "View";
      // 
      // Tmiexplorer
      // 
      this.Tmiexplorer.Checked = true;
      this.Tmiexplorer.CheckOnClick = true;
      this.Tmiexplorer.CheckState = System.Windows.Forms.CheckState.Checked;
      this.Tmiexplorer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tmifilters});
      this.Tmiexplorer.Name = "Tmiexplorer";
      this.Tmiexplorer.Size = new System.Drawing.Size(114, 22);
      this.Tmiexplorer.Text = "Explorer";
      this.Tmiexplorer.CheckedChanged += new System.EventHandler(this.Tmiexplorer_CheckedChanged);
      // 
      // Tmifilters
      // 
      this.Tmifilters.Checked = true;
      this.Tmifilters.CheckOnClick = true;
      this.Tmifilters.CheckState = System.Windows.Forms.CheckState.Checked;
      this.Tmifilters.Name = "Tmifilters";
      this.Tmifilters.Size = new System.Drawing.Size(103, 22);
      this.Tmifilters.Text = "Filters";
      this.Tmifilters.CheckedChanged += new System.EventHandler(this.Tmifilters_CheckedChanged);
      // 
      // pnlControlPanel
      // 
      this.pnlControlPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.pnlControlPanel.Location = new System.Drawing.Point(387, 25);
      this.pnlControlPanel.Name = "pnlControlPanel";
      this.pnlControlPanel.Size = new System.Drawing.Size(720, 765);
      this.pnlControlPanel.TabIndex = 7;
      // 
      // pnlMiniClientDB
      // 
      this.pnlMiniClientDB.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMiniClientDB.Location = new System.Drawing.Point(0, 25);
      this.pnlMiniClientDB.Name = "pnlMiniClientDB";
      this.pnlMiniClientDB.Size = new System.Drawing.Size(387, 765);
      this.pnlMiniClientDB.TabIndex = 8;
      // 
      // ClipEditor
      // 
      this.Controls.Add(this.pnlMiniClientDB);
      this.Controls.Add(this.pnlControlPanel);
      this.Controls.Add(this.toolStripMenuClipEditor);
      this.Name = "ClipEditor";
      this.Size = new System.Drawing.Size(1107, 790);
      this.Load += new System.EventHandler(this.ClipEditor_Load);
      this.SizeChanged += new System.EventHandler(this.ClipEditor_SizeChanged);
      this.toolStripMenuClipEditor.ResumeLayout(false);
      this.toolStripMenuClipEditor.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    //==========================================
    //declaration
    private const int LayoutFormType = 23;
    /// <summary>
    /// This is the tag type under which GetLayout stores whether the explorer panel is visible.
    /// InitLayout reads it back as a "True"/"False" string.
    /// </summary>
    private const int PanelVisibleParamID = 29;
    /// <summary>
    /// This is the tag type for the filters menu check state, stored and read the same way.
    /// InitLayout also pushes it into the explorer's FiltersVisible.
    /// </summary>
    private const int FiltersVisibleParamID = 47;
    private int m_logtype = 58;
    /// <summary>
    /// InitLayout resets this to 219, the same value as this initializer.
    /// </summary>
    private int m_LastMiniClientDBWidth = 219;
    #endregion

    #region Public

    #region Constructor()
    //========================================================================================================
    /// <summary>
    /// Initialise the user control
    /// </summary>
    public ClipEditor()
    {
      try
      {

        InitializeComponent();
        if (DesignMode == false)
        {
          #region Create Children
          //create children
          controlPanel = new ControlPanel(this);
          miniDBExplorer = new MiniClientDB();
          #endregion

          #region Initialise controlPanel
          //initialise all the user control
          this.controlPanel.AllowDrop = true;
          this.controlPanel.ClipInformationUpdateInProgress = false;
          this.controlPanel.Location = new System.Drawing.Point(4, 4);
          this.controlPanel.Name = "controlPanel1";
          this.controlPanel.Size = new System.Drawing.Size(757, 640);
          this.controlPanel.Location = new System.Drawing.Point(0, 0);
          this.controlPanel.TabIndex = 2;
          this.controlPanel.ClipEditorMode = true;
          // Centers the control panel vertically in its panel, overriding the two earlier Location
          // assignments. With the designer heights, 765 / 2 - 640 / 2 = 382 - 320 = 62 in integer
          // division. ClipEditor_SizeChanged repeats this formula.
          this.controlPanel.Location = new System.Drawing.Point(0, this.pnlControlPanel.Height / 2 - this.controlPanel.Height / 2);
          #endregion

          #region Initialise miniDBExplorer
          miniDBExplorer.Dock = DockStyle.Fill;
          miniDBExplorer.IsActivated = false;
          miniDBExplorer.Location = new System.Drawing.Point(0, 0);
          miniDBExplorer.Name = "DBExplorer";
          miniDBExplorer.Size = new System.Drawing.Size(150, 150);
          miniDBExplorer.TabIndex = 0;
          miniDBExplorer.MiniDBMode = enumMiniDBMode.ClipEditorMode;
          #endregion


          #region Add To Controls
          //add to controls
          Controls.Add(miniDBExplorer);
          
          //add to Panels
          pnlControlPanel.Controls.Add(controlPanel);
          // Adding the explorer to the panel reparents it, taking it out of this control's own
          // collection where it was added above, so it ends up inside pnlMiniClientDB.
          pnlMiniClientDB.Controls.Add(miniDBExplorer);

          //deal bigger font
          pnlControlPanel.Width += 120;

          ChangeLanguage();
          #endregion
        }

        // This colors this control first and then calls into both children, so it must follow
        // their creation above.
        ChangeColors();
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }

    #endregion

    #region Activate()
    //========================================================================================================
    /// <summary>
    /// Activate the user control
    /// </summary>
    public void Activate()
    {
      try
      {
        // The explorer is activated first and then the control panel; DeActivate and Leave keep
        // the same order.
        miniDBExplorer.Activate();
        controlPanel.Activate();
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion
    
    #region AutoConnect()
    //========================================================================================================
    /// <summary>
    /// Auto connect to the server, called by Main
    /// </summary>
    public void AutoConnect()
    {
    }
    #endregion
    
    #region ChangeColors
    //========================================================================================================
    /// <summary>
    /// Change the colors of the user control
    /// </summary>
    public void ChangeColors()
    {
      try
      {
        //change color all the user control
        RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

        controlPanel.ChangeColors();
        miniDBExplorer.ChangeColors();
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion

    #region ChangeLanguage
    //========================================================================================================
    /// <summary>
    /// Change the language of all the user control
    /// </summary>
    public void ChangeLanguage()
    {
      try
      {
        // Sets Name, not Text, to the localized caption; the visible window caption is set on the
        // parent form in ClipEditor_Load.
        this.Name = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipEditor.CAPTION);
        Tmifilters.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipEditor.FILTERS); ;
        Tmiexplorer.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipEditor.EXPLORER);
        toolStripView.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipEditor.VIEW);
        toolStripView.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipEditor.VIEW);

        // After this control's own texts, the language change cascades to both children; WakeUp
        // relies on this to relocalize everything in one call.
        controlPanel.ChangeLanguage();
        miniDBExplorer.ChangeLanguage();
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion
    
    #region Close()
    //========================================================================================================
    /// <summary>
    /// close the user control
    /// </summary>
    public void Close()
    {
      //deplaced in the Dispose()
    }
    #endregion
    
    #region DeActivate()
    //========================================================================================================
    /// <summary>
    /// Deactivate the user control
    /// </summary>
    public void DeActivate()
    {
      try
      {
        miniDBExplorer.DeActivate();
        controlPanel.DeActivate();
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion

    #region DoShortcut()
    //========================================================================================================
    /// <summary>
    /// Called if the user control form is active and a shortcut is performed
    /// </summary>
    /// <param name="_Command"></param>
    public void DoShortcut(CShortcutList.CONST _Command)
    {
      try
      {
        // Range routing sends codes 5000 to 5998 only to the explorer and codes 999 to 1798 only
        // to the control panel. For example, 5000 reaches miniDBExplorer and 1000 reaches
        // controlPanel.
        if ((int)_Command > 4999 && (int)_Command < 5999) miniDBExplorer.DoShortcut(_Command);//for MiniClientDB
        if ((int)_Command > 998 && (int)_Command < 1799) controlPanel.DoShortcut(_Command);//for ControlPanel
        
        // Command piloting directly ClipEditor
        switch (_Command)
        {
          case CShortcutList.CONST.GO_TO_QSPACE_WINDOW_MAIN: // 6007
            // Toggling the explorer from a shortcut calls the menu handler with a null EventArgs.
            // That branch only flips Tmiexplorer.Checked, and the CheckedChanged event the flip
            // raises re-enters the handler with real arguments to do the resize.
            RenlaNix.CCShowDelegate.DelegateEvent method = new RenlaNix.CCShowDelegate.DelegateEvent(Tmiexplorer_CheckedChanged);
            object[] convertParam = new object[] { this, null };
            StaticMatrixFunction.DoInvoke(method, convertParam);
            break;
            case CShortcutList.CONST.GO_TO_FORWARD_SLOMO:// 6008
              // The remaining GO_TO codes are turned into ControlPanel commands. For example,
              // GO_TO_FORWARD_SLOMO becomes SLO_4 and GO_TO_FORWARD_IPLAY_X2 becomes SPEED_2.
              controlPanel.DoShortcut(CShortcutList.CONST.SLO_4);
            break;
            case CShortcutList.CONST.GO_TO_FORWARD_IPLAY_X2:// 6009
              controlPanel.DoShortcut(CShortcutList.CONST.SPEED_2);
            break;
            case CShortcutList.CONST.GO_TO_FORWARD_IPLAY_X4:// 6010
              controlPanel.DoShortcut(CShortcutList.CONST.SPEED_4);
            break;
            case CShortcutList.CONST.GO_TO_FORWARD_IPLAY_X8:// 6011
              controlPanel.DoShortcut(CShortcutList.CONST.SPEED_8);
            break;
            case CShortcutList.CONST.GO_TO_PREVIOUS_BIN:// 6012
              controlPanel.DoShortcut(CShortcutList.CONST.PREVIOUS_BIN);
            break;
            case CShortcutList.CONST.GO_TO_SHUTTLE:// 6013
              controlPanel.DoShortcut(CShortcutList.CONST.SHUTTLE);
            break;
            case CShortcutList.CONST.GO_TO_JOG:// 6014
              controlPanel.DoShortcut(CShortcutList.CONST.JOG);
            break;
            case CShortcutList.CONST.GO_TO_VAR:// 6015
              controlPanel.DoShortcut(CShortcutList.CONST.VAR);
            break;
            case CShortcutList.CONST.GO_TO_INSERT:// 6016
              controlPanel.DoShortcut(CShortcutList.CONST.INSERT);
            break;
            case CShortcutList.CONST.GO_TO_EXTRACT:// 6017
              controlPanel.DoShortcut(CShortcutList.CONST.EXTRACT);
            break;
          default:
              // Codes already dispatched by the range checks above are excluded here so they are
              // not sent twice. Any other unmatched code, such as 7000, falls through to the
              // control panel.
              if (!((int)_Command > 4999 && (int)_Command < 5999) && !((int)_Command > 998 && (int)_Command < 1799))
                controlPanel.DoShortcut(_Command);
              break;
        }
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion

    #region IsActivated
    //========================================================================================================
    /// <summary>
    /// Get if the user control is activated
    /// </summary>
    public bool IsActivated
    {
      get
      {
        // This is true when either child reports being activated.
        return controlPanel.IsActivated || miniDBExplorer.IsActivated;
      }
    }
    #endregion
    
    #region Leave()
    //========================================================================================================
    /// <summary>
    /// Called if the user control form will be no longer activated
    /// </summary>
    /// <param name="_newFocus"></param>
    public void Leave(Control _newFocus)
    {
      try
      {
        miniDBExplorer.Leave(_newFocus);
        controlPanel.Leave(_newFocus);
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion

    #region PlayerControler
    //========================================================================================================
    /// <summary>
    /// Get the player controler class
    /// </summary>
    public PlayerControler.CPlayerControler PlayerControler
    {
      get
      {
        return controlPanel.PlayerControler;
      }
    }
    #endregion

    #region GetLayout()
    //========================================================================================================
    /// <summary>
    /// Called when the curerent layout wants to be saved
    /// </summary>
    /// <returns></returns>
    public LayOutForm GetLayout()
    {
      try
      {
        LayOutForm myLayOutForm = new LayOutForm();
        myLayOutForm.Type.Value = LayoutFormType;
        // The visibility flags are stored as bool.ToString text, "True" or "False", which
        // InitLayout parses back.
        myLayOutForm.Tag.Add(new LayOutTag((int)myLayOutForm.ID, PanelVisibleParamID, pnlMiniClientDB.Visible.ToString()));
        myLayOutForm.Tag.Add(new LayOutTag((int)myLayOutForm.ID, FiltersVisibleParamID, Tmifilters.Checked.ToString()));
        //now add the layout of the child controls
        LayOutForm childLayoutForm;//the layout of the current child
        // Child layouts are merged by appending their tags to this form's tag list rather than
        // nesting them, so one LayOutForm of type LayoutFormType carries the whole editor state. A
        // child that returns null contributes nothing.
        childLayoutForm= controlPanel.GetLayout();
        if (childLayoutForm != null)
        {
            myLayOutForm.Tag.AddRange(childLayoutForm.Tag);//copy all the tags of the child layout : add the actives tags
        }
        childLayoutForm = miniDBExplorer.GetLayout();
        if (childLayoutForm != null)
        {
            myLayOutForm.Tag.AddRange(childLayoutForm.Tag);//copy all the tags of the child layout : add the actives tags
        }
        return myLayOutForm;
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
      // This is reached only when building the layout threw, so callers get null instead of a
      // partial layout.
      return null;
    }
    #endregion

    #region InitLayout()
    //========================================================================================================
    /// <summary>
    /// Called to init layout at start
    /// </summary>
    /// <param name="_layOutForm"></param>

    public void InitLayout(LayOutForm _layOutForm)
    {
        try
        {
            bool bFlag = false;
            //now call the child layoure init for each child
            controlPanel.InitLayout(_layOutForm);
            miniDBExplorer.InitLayout(_layOutForm);
            
            //lets check now for the panel visibility
            for (int tagIter = 0; tagIter < _layOutForm.Tag.Count ; tagIter++)
            {
              if (_layOutForm.Tag[tagIter].Type == PanelVisibleParamID)
                {
                    // bool.Parse throws on text other than True or False, which jumps to the catch
                    // and skips the remaining tags. Setting Checked to a new value raises
                    // CheckedChanged, so the explorer is shown or hidden through
                    // Tmiexplorer_CheckedChanged.
                    Tmiexplorer.Checked = bool.Parse((string)(_layOutForm.Tag[tagIter].Object));
                }
              if (_layOutForm.Tag[tagIter].Type == FiltersVisibleParamID)
                if (bool.TryParse((string)(_layOutForm.Tag[tagIter].Object), out bFlag))
                {
                  // On unreadable text TryParse returns false, so this block is skipped and a bad
                  // filters tag is ignored without ending the loop. FiltersVisible is set directly
                  // because assigning an unchanged Checked raises no CheckedChanged.
                  Tmifilters.Checked = bFlag;
                  // apply here to mini-DB ui
                  miniDBExplorer.FiltersVisible = bFlag;
                }
            }
            //clip editor : re init mini client db
            m_LastMiniClientDBWidth = 219;//restore the default width
        }
        catch (Exception expException)
        {
            CLog.Log.AddException(m_logtype, expException);
        }
    }
    #endregion
    
    #region Sleep()
    //========================================================================================================
    /// <summary>
    /// Sleep the user control
    /// </summary>
    public void Sleep()
    {
      try
      {
        miniDBExplorer.Sleep();
        controlPanel.Sleep();

        // Sleep reverses WakeUp: the children sleep before their references to this editor are
        // dropped, and this editor's own reference goes last.
        ComponentManager.CComponentManager.componentManager.RemoveReference(miniDBExplorer, this);
        ComponentManager.CComponentManager.componentManager.RemoveReference(controlPanel, this);

        ComponentManager.CComponentManager.componentManager.RemoveReference((IpdInterfaces.IChildForm)this);
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion
    
    #region WakeUp()
    //========================================================================================================
    /// <summary>
    /// Wake up the user control
    /// </summary>
    public void WakeUp()
    {
      try
      {
        //first add reference from manager
        ComponentManager.CComponentManager.componentManager.AddReference((IpdInterfaces.IChildForm)this);
        // References are registered before the children wake up: this editor first, then each
        // child with this editor as its owner.
        ComponentManager.CComponentManager.componentManager.AddReference(miniDBExplorer, this);
        ComponentManager.CComponentManager.componentManager.AddReference(controlPanel, this);

        //then call the compnent wake up
        miniDBExplorer.WakeUp();
        controlPanel.WakeUp();

        //init the lagnuage
        ChangeLanguage();

        //restore state
        if (pnlMiniClientDB.Visible == false)
        {
          // Reapplies the hidden-explorer layout from Tmiexplorer_CheckedChanged: the parent form
          // shrinks to the control panel's width and the panel docks left. If ParentForm is null,
          // this throws into the catch.
          ParentForm.Size = new System.Drawing.Size(pnlControlPanel.Width, ParentForm.Height);
          pnlControlPanel.Dock = DockStyle.Left;
          pnlControlPanel.Location = new System.Drawing.Point(0, 0);
        }
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion
    
    #region SettingsUpdated()
    //========================================================================================================
    /// <summary>
    /// Called when a new configuration is applyed
    /// </summary>
    public void SettingsUpdated()
    {
      //do nothing
    }
    #endregion
    #endregion

    #region Events
    #region Events for this component
    private void ClipEditor_SizeChanged(object sender, EventArgs e)
    {
      try
      {
        // Keeps the control panel vertically centered as the editor resizes. If pnlControlPanel
        // grows to 865 high, y becomes 432 - 320 = 112; a panel shorter than 640 gives a negative
        // y.
        controlPanel.Location = new System.Drawing.Point(0, this.pnlControlPanel.Height / 2 - this.controlPanel.Height / 2);
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }

    //========================================================================================================
    //expand this window - or not ...
    private void Tmiexplorer_CheckedChanged(object sender, EventArgs e)
    {
              try
        {
                  // A null EventArgs marks the call from DoShortcut. Only the check mark is
                  // flipped here, and the CheckedChanged that follows does the layout work.
                  if (e == null)
                  {
                      Tmiexplorer.Checked = !Tmiexplorer.Checked;
                      return;
                  }

                  //did not manage to have the panel visible / unvisible, so we force everything
                  pnlMiniClientDB.Visible = Tmiexplorer.Checked;
                  // Showing the explorer widens the parent form to 1244 and docks the control
                  // panel right. Hiding it shrinks the form to the control panel's width (840
                  // after the constructor's widening) and docks the panel left at x = 0.
                  if (pnlMiniClientDB.Visible)
                  {
                      ParentForm.Size = new System.Drawing.Size(1244, ParentForm.Height);
                      pnlControlPanel.Dock = DockStyle.Right;
                      pnlControlPanel.Location = new System.Drawing.Point(350, 0);
                  }
                  else
                  {
                      ParentForm.Size = new System.Drawing.Size(pnlControlPanel.Width, ParentForm.Height);
                      pnlControlPanel.Dock = DockStyle.Left;
                      pnlControlPanel.Location = new System.Drawing.Point(0, 0);
                  }
                  toolStripView.DropDown.Close();
                  //check locking state
                  controlPanel.CheckLockState();
              }
              catch (Exception expException)
              {
                  CLog.Log.AddException(m_logtype, expException);
              }

    }//Tmiexplorer_CheckedChanged
    //========================================================================================================
    private void Tmifilters_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // The filters flag lives in the explorer and this menu item mirrors it; InitLayout sets
        // both together.
        miniDBExplorer.FiltersVisible = Tmifilters.Checked;

      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    //========================================================================================================
    private void ClipEditor_Load(object sender, EventArgs e)
    {
      try
      {       
        // The visible caption goes on the hosting form, reached through ParentForm once the
        // control is loaded into it.
        ParentForm.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ControlPanel.ClipEditor.CAPTION);
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }

    #endregion
    #region Disposign clipeditor
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      try
      {
        //clean all resource
        miniDBExplorer.Close();
        // Close on this control is empty, so both children are closed here, before the designer
        // components are disposed. Exceptions are logged rather than rethrown.
        controlPanel.Close();

        if (disposing)
        {//dispose components
          if (components != null) components.Dispose();
        }
        base.Dispose(disposing);
      }
      catch (Exception expException)
      {
        CLog.Log.AddException(m_logtype, expException);
      }
    }
    #endregion 

    #endregion
  }
}
