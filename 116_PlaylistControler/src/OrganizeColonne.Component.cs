/*
 * Lets the user reorder playlist columns and choose which ones are visible, with each grid row
 * standing for one CColumnsView. The constructor fills the grid through InitDatagrid, and the
 * mouse and drag handlers then move single rows. HightLightTracker supplies the drop position that
 * dataGridOrganize_DragDrop reads. On OK, btnOK_Click reads the rows back into List: each row's
 * position becomes the column's DisplayIndex and its check box becomes Visible. The Default button
 * and an all-unchecked OK both rebuild the grid from m_DefaultCheckedColumns through the same
 * InitDatagrid.
 */
namespace PlaylistControler
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>
  /// fenetre d'organisation des colonnes
  /// </summary>
  public class OrganizeColonne : LorviDor.IpdForm
  {
    #region Parameters
    /// <summary>
    /// liste des colonnes
    /// </summary>
    private System.Collections.ArrayList m_OrderColumnList = null;

    /// <summary>
    /// viewriteline de deplacement des colonnes
    /// </summary>
    private LorviDor.HightLightTracker m_HightLightTracker = null;

    /// <summary>
    /// permet d'activer le drag du datagrid
    /// </summary>
    private Rectangle dragBoxFromMouseDown = new Rectangle();

    /// <summary>
    /// Default colums
    /// </summary>
    private List<CColumnsView> m_defaultList = null;

    /// <summary>
    /// columns that are visisble by default
    /// </summary>
    private List<CColumnsView> m_DefaultCheckedColumns = null;

    /// <summary>
    /// Do not show this column
    /// </summary>
    private CColumnsView m_doNotShowThisColumn = null;


    /// <summary>
    /// Does the current playlist contains a loop
    /// </summary>
    private bool m_currentPlaylistContainsLoop = false;

    /// <summary>
    /// type de log
    /// </summary>
    private int m_LogType = 38;

    /// <summary>
    /// liste des colonnes a afficher
    /// </summary>
    private List<CColumnsView> m_List = new List<CColumnsView>();
    #endregion

    #region Properties
    /// <summary>
    /// Liste de colonnes a afficher
    /// </summary>
    public List<CColumnsView> List
    {
      // Filled only by btnOK_Click and empty before that; OK calls Clear on whatever list is
      // assigned here, so a list handed in through the setter is emptied and refilled in place.
      get { return m_List; }
      set { m_List = value; }
    }
    #endregion

    #region Constructeurs/Destructeur

    /// <summary>
    /// constructeur
    /// </summary>
    public OrganizeColonne(List<CColumnsView> _listcolumns, List<CColumnsView> _DefaultColumns, CColumnsView _doNotShowThisColumn)
    {
      // Controls must exist before ChangeLanguage sets their texts and before the grid is filled.
      InitializeComponent();
      ChangeLanguage();
      m_DefaultCheckedColumns = _DefaultColumns;
      RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
      //
      dataGridOrganize.MultiSelect = false;
      // The same list object is kept as given, not copied; later changes made by the caller show
      // through.
      m_defaultList = _listcolumns;
      m_doNotShowThisColumn = _doNotShowThisColumn;
      InitDatagrid(_listcolumns, _doNotShowThisColumn);
      // Built after the rows are added; its InsertToPosition is the target index that the drop
      // handler uses.
      m_HightLightTracker = new LorviDor.HightLightTracker(dataGridOrganize);
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Change language
    /// </summary>
    public void ChangeLanguage()
    {
      try
      {// set all the rsx
        // Resource lookups replace the designer texts; if any lookup throws, the remaining texts
        // keep their designer values and the exception is only logged.
        btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
        btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
        btnDefault.TextButton = JallaDex.JallaDex.RsxMgr.GetString("DEFAULT");
        NameCol.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMNNAME");
        VisibleCol.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_VISIBLE");
        Text = JallaDex.JallaDex.RsxMgr.GetString("ORGANIZE");

      }catch( Exception e)
      {
        Log.CLog.Log.AddException(this.m_LogType, e);
      }
    }


    /// <summary>
    /// init des template dans la combobox
    /// </summary>
    private void InitDatagrid(List<CColumnsView> _listcolumns, CColumnsView _doNotShowThisColumn)
    {
      try
      {// ajout des template dans la combox
        // The first pass adds the visible columns, checked and in list order; the second pass
        // appends the hidden ones unchecked, e.g. [A visible, B hidden, C visible] gives rows A
        // checked, C checked, B unchecked.
        foreach (CColumnsView column in _listcolumns)
        {
          // The excluded column is matched by Name, not by reference; with a null exclusion every
          // column is listed.
          if (_doNotShowThisColumn == null || column.Name != _doNotShowThisColumn.Name)
          {
            if (column.Visible)
            {
              dataGridOrganize.Rows.Add();
              // The cell Tag holds the source CColumnsView so that OK can copy its Name,
              // HeaderText and DefaultWidth back out.
              dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[0].Tag = column;
              dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[0].Value = column.HeaderText;
              dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[0].ReadOnly = true;
              DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[1];
              // Both the editing value and the stored value are set because OK reads
              // EditingCellFormattedValue, not Value.
              cb.EditingCellFormattedValue = true;
              cb.Value = true;
            }
          }
        }
        foreach (CColumnsView column in _listcolumns)
        {
          if (_doNotShowThisColumn == null || column.Name != _doNotShowThisColumn.Name)
          {
            if (!column.Visible)
            {
              dataGridOrganize.Rows.Add();
              dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[0].Tag = column;
              dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[0].Value = column.HeaderText;
              dataGridOrganize.Rows[dataGridOrganize.Rows.Count - 1].Cells[0].ReadOnly = true;
            }
          }
        }
      }
      catch (System.Exception e)
      {
        Log.CLog.Log.AddException(this.m_LogType, e);
      }
    }

    /// <summary>
    /// Validation
    /// </summary>
    /// <param name="sender">expediteur</param>
    /// <param name="e">parametres evenementiels</param>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      try
      {
        bool isa_Visible = false;
        // Cleared first so that a repeated OK never keeps columns from an earlier pass.
        this.m_List.Clear();
        for (int i = 0; i < dataGridOrganize.Rows.Count; i++)
        {
          CColumnsView tmp = new CColumnsView();
          DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dataGridOrganize.Rows[i].Cells[1];
          // The editing value is read so that a box the user just clicked, but whose edit is not
          // yet committed, still counts.
          if (!(bool)check.EditingCellFormattedValue)
            tmp.Visible = false;
          else
          {
            tmp.Visible = true;
            isa_Visible = true;
          }
          // Rows without a CColumnsView tag are left out of List, but their check box still counts
          // toward isa_Visible.
          if (dataGridOrganize.Rows[i].Cells[0].Tag != null && dataGridOrganize.Rows[i].Cells[0].Tag is CColumnsView)
          {
            tmp.Name = ((CColumnsView)dataGridOrganize.Rows[i].Cells[0].Tag).Name;
            tmp.HeaderText = ((CColumnsView)dataGridOrganize.Rows[i].Cells[0].Tag).HeaderText;
            // DisplayIndex is the row's current grid position after any drags, e.g. a column
            // dragged to the top gets 0.
            tmp.DisplayIndex = dataGridOrganize.Rows[i].Index;
            tmp.DefaultWidth = ((CColumnsView)dataGridOrganize.Rows[i].Cells[0].Tag).DefaultWidth;
            m_List.Add(tmp);
          }
        }

        // When nothing is checked and defaults exist, the grid is rebuilt from the default columns
        // and OK is clicked again, so List is rebuilt from those rows.
        if (!isa_Visible && m_DefaultCheckedColumns.Count > 0)
        {// le reuslat va dans l'infinie
          dataGridOrganize.Rows.Clear();
          InitDatagrid(m_DefaultCheckedColumns, m_doNotShowThisColumn);
          this.btnOK.PerformClick();
        }
        else
        {
          // The OK button also carries DialogResult.OK, which is what the caller sees once the
          // form closes.
          this.Close();
        }
      }
      catch (System.Exception _e)
      {
        Log.CLog.Log.AddException(this.m_LogType, _e);
      }
    }


    /// <summary>
    /// load default rows
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDefault_Click(object sender, EventArgs e)
    {
      try
      {
        // Drops the user's order and check states and shows only what InitDatagrid makes of the
        // default list.
        dataGridOrganize.Rows.Clear();
        InitDatagrid(m_DefaultCheckedColumns, m_doNotShowThisColumn);
      }
      catch (Exception ex)
      {
        Log.CLog.Log.AddException(this.m_LogType, ex);
      }
    }




    /// <summary>
    /// drag over
    /// </summary>
    /// <param name="sender">expediteur</param>
    /// <param name="e">parametres evenementiels</param>
    private void dataGridOrganize_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
    {
      try
      {
        // Every effect is accepted so that a drop is allowed anywhere over the grid; where the row
        // lands comes from the tracker, not from the cursor here.
        e.Effect = DragDropEffects.All;
      }
      catch (System.Exception _e)
      {
        Log.CLog.Log.AddException(m_LogType, _e);
      }
    }




    /// <summary>
    /// deplacement des colonnes
    /// </summary>
    /// <param name="sender">expediteur</param>
    /// <param name="e">parametres evenementiels</param>
    private void dataGridOrganize_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
    {
      try
      {
        // The moved row is taken from the current selection, not from the drag data; MultiSelect
        // is false, so there is one selected row.
        int lFrom = this.dataGridOrganize.SelectedCells[0].RowIndex;
        DataGridViewRow lFromRow = this.dataGridOrganize.Rows[lFrom];

        this.dataGridOrganize.Rows.RemoveAt(lFrom);
        // A target at or above the source is not affected by the removal and is used as is.
        if (lFrom >= this.m_HightLightTracker.InsertToPosition)
        {
          this.dataGridOrganize.Rows.Insert(this.m_HightLightTracker.InsertToPosition, lFromRow);
        }
        else
        {
          if (this.m_HightLightTracker.InsertToPosition > 0)
          {
            // Removing a row that sat above the target shifts the target up by one, e.g. from row
            // 1 to position 4: after removal the row is inserted at 3.
            this.dataGridOrganize.Rows.Insert((this.m_HightLightTracker.InsertToPosition - 1), lFromRow);
          }
          else
          {
            this.dataGridOrganize.Rows.Insert((this.m_HightLightTracker.InsertToPosition), lFromRow);
          }
        }
      }
      catch (System.Exception _e)
      {
        Log.CLog.Log.AddException(m_LogType, _e);
      }
    }

    /// <summary>
    /// mousedown pour le drag drop
    /// </summary>
    /// <param name="sender">expediteur</param>
    /// <param name="e">parametres evenementiels</param>
    private void dataGridOrganize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        // HitTest gives RowIndex -1 over the header or empty grid area, and then no drag box is
        // kept.
        if (dataGridOrganize.HitTest(e.X, e.Y).RowIndex != -1)
        {//tester si on est sur une row
         // Remember the point where the mouse down occurred. The DragSize indicates
         // the size that the mouse can move before a drag event should be started.                
          Size dragSize = SystemInformation.DragSize;
          // Create a rectangle using the DragSize, with the mouse position being
          // at the center of the rectangle.
          dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                          e.Y - (dragSize.Height / 2)),
                                                    dragSize);
        }
        else
        {// Reset the rectangle if the mouse is not over an item in the DataGridView.
          dragBoxFromMouseDown = Rectangle.Empty;
        }
      }
      catch (System.Exception _e)
      {
        Log.CLog.Log.AddException(m_LogType, _e);
      }
    }

    /// <summary>
    /// Drag & drop
    /// </summary>
    /// <param name="sender">expediteur</param>
    /// <param name="e">parametres evenementiels</param>
    private void dataGridOrganize_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        // Only vertical movement is tested, because the X passed to Contains is the box's own X,
        // so a drag starts once the pointer leaves the box above or below.
        if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(dragBoxFromMouseDown.X, e.Y))
        {// start drag
          // The row index is passed as drag data; the drop handler does not read it.
          this.dataGridOrganize.DoDragDrop(dataGridOrganize.SelectedCells[0].RowIndex, DragDropEffects.All);
        }
      }
      catch (Exception _e)
      {
        Log.CLog.Log.AddException(this.m_LogType, _e);
      }
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer container; the base form then does its own cleanup.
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
      dataGridOrganize = new DataGridView();
      NameCol = new DataGridViewTextBoxColumn();
      VisibleCol = new DataGridViewCheckBoxColumn();
      btnOK = new LorviDor.IpdButton();
      btnCancel = new LorviDor.IpdButton();
      btnDefault = new LorviDor.IpdButton();
      pnlControls.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)dataGridOrganize).BeginInit();
      SuspendLayout();
      // 
      // pnlControls
      // 
      this.pnlControls.Controls.Add(btnDefault);
      this.pnlControls.Controls.Add(btnCancel);
      this.pnlControls.Controls.Add(btnOK);
      this.pnlControls.Controls.Add(dataGridOrganize);
      this.pnlControls.Location = new System.Drawing.Point(2, 20);
      this.pnlControls.Size = new System.Drawing.Size(401, 441);
      // 
      // dataGridOrganize
      // 
      dataGridOrganize.AllowDrop = true;
      dataGridOrganize.AllowUserToAddRows = false;
      dataGridOrganize.AllowUserToDeleteRows = false;
      dataGridOrganize.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      dataGridOrganize.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridOrganize.Columns.AddRange(new DataGridViewColumn[] { NameCol, VisibleCol });
      dataGridOrganize.Location = new System.Drawing.Point(12, 12);
      dataGridOrganize.Name = "dataGridOrganize";
      dataGridOrganize.RowHeadersVisible = false;
      dataGridOrganize.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dataGridOrganize.Size = new System.Drawing.Size(265, 396);
      dataGridOrganize.TabIndex = 0;
      dataGridOrganize.MouseDown += dataGridOrganize_MouseDown;
      dataGridOrganize.MouseMove += dataGridOrganize_MouseMove;
      dataGridOrganize.DragOver += dataGridOrganize_DragOver;
      dataGridOrganize.DragDrop += dataGridOrganize_DragDrop;
      // 
      // NameCol
      // 
      NameCol.HeaderText = "Column Name";
      NameCol.Name = "NameCol";
      NameCol.Width = 160;
      // 
      // VisibleCol
      // 
      VisibleCol.HeaderText = "Visible";
      VisibleCol.Name = "VisibleCol";
      VisibleCol.Resizable = DataGridViewTriState.True;
      VisibleCol.SortMode = DataGridViewColumnSortMode.Automatic;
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
      this.btnOK.Location = new System.Drawing.Point(313, 336);
      this.btnOK.MyImageList = null;
      this.btnOK.Name = "btnOK";
      this.btnOK.NextControlToFocus = null;
      this.btnOK.PreviousControlToFocus = null;
      this.btnOK.RadiusButton = 2F;
      this.btnOK.ResizeSurroundedButton = 4;
      this.btnOK.ShowFocus = true;
      this.btnOK.Size = new System.Drawing.Size(79, 20);
      this.btnOK.SpaceSeparator = false;
      this.btnOK.Surround = false;
      this.btnOK.SurroundAllow = false;
      this.btnOK.SurroundColor = System.Drawing.Color.Empty;
      this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShrinkImageCentered;
      this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnOK.TextButton = "OK";
      this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnFront;
      this.btnOK.Click += btnOK_Click;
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
      this.btnCancel.Location = new System.Drawing.Point(313, 362);
      this.btnCancel.MyImageList = null;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.NextControlToFocus = null;
      this.btnCancel.PreviousControlToFocus = null;
      this.btnCancel.RadiusButton = 2F;
      this.btnCancel.ResizeSurroundedButton = 4;
      this.btnCancel.ShowFocus = true;
      this.btnCancel.Size = new System.Drawing.Size(79, 20);
      this.btnCancel.SpaceSeparator = false;
      this.btnCancel.Surround = false;
      this.btnCancel.SurroundAllow = false;
      this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
      this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShrinkImageCentered;
      this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnCancel.TextButton = "Cancel";
      this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnFront;
      // 
      // btnDefault
      // 
      this.btnDefault.AutoCheck = false;
      this.btnDefault.AutoPaintButton = true;
      this.btnDefault.BackColor = System.Drawing.Color.Transparent;
      this.btnDefault.ButtonColorFrom = System.Drawing.Color.White;
      this.btnDefault.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnDefault.Checked = false;
      this.btnDefault.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnDefault.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnDefault.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
      this.btnDefault.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnDefault.EnabledColorTo = System.Drawing.Color.White;
      this.btnDefault.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDefault.ForeColorButton = System.Drawing.Color.Black;
      this.btnDefault.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnDefault.IndexImageChecked = -1;
      this.btnDefault.IndexImageDisable = -1;
      this.btnDefault.IndexImageEnable = -1;
      this.btnDefault.IndexImageMouseHover = -1;
      this.btnDefault.LinkSurroundToAutoCheck = false;
      this.btnDefault.Location = new System.Drawing.Point(313, 388);
      this.btnDefault.MyImageList = null;
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.NextControlToFocus = null;
      this.btnDefault.PreviousControlToFocus = null;
      this.btnDefault.RadiusButton = 2F;
      this.btnDefault.ResizeSurroundedButton = 4;
      this.btnDefault.ShowFocus = true;
      this.btnDefault.Size = new System.Drawing.Size(79, 20);
      this.btnDefault.SpaceSeparator = false;
      this.btnDefault.Surround = false;
      this.btnDefault.SurroundAllow = false;
      this.btnDefault.SurroundColor = System.Drawing.Color.Empty;
      this.btnDefault.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
      this.btnDefault.TabIndex = 3;
      this.btnDefault.Text = "Default";
      this.btnDefault.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShrinkImageCentered;
      this.btnDefault.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnDefault.TextButton = "Default";
      this.btnDefault.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnFront;
      this.btnDefault.Click += btnDefault_Click;
      // 
      // OrganizeColonne
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(406, 464);
      this.Name = "OrganizeColonne";
      this.Text = "Organize";
      this.pnlControls.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)dataGridOrganize).EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// Column order is fixed by AddRange: cell 0 is NameCol, holding the tag and header text, and
    /// cell 1 is VisibleCol, which the handlers cast to a check box cell.
    /// </summary>
    private System.Windows.Forms.DataGridView dataGridOrganize;
    private LorviDor.IpdButton btnOK;
    private LorviDor.IpdButton btnCancel;
    private LorviDor.IpdButton btnDefault;
    private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;
    private System.Windows.Forms.DataGridViewCheckBoxColumn VisibleCol;
    #endregion
  }
}
