using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using RenlaNix;
using TorvoLinReturnCode;
using CLog = Log.CLog;
using LorviDor;
using UserManager;
using RessourceManager;
using IpdDataObject;

namespace Remote_Installer
{
  public partial class frmEditConfig : Form
  {
    #region - Events gridTargets -

    /// <summary>
    /// Checks a path cell before the grid commits it. Each column has its own branch, and an empty
    /// value skips every check, so a blank path is always accepted. There are three outcomes:
    /// Cancel keeps the user in the cell, a No answer deletes the bound row, and anything else
    /// accepts the value as typed.
    /// </summary>
    void gridTargets_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      try
      {
        // The cell comes from CurrentCell rather than from the event's indexes. A read-only cell
        // is accepted without any check.
        DataGridViewCell cell = ((DataGridView)sender).CurrentCell;
        if (cell.ReadOnly)
        {
          return;
        }

        string path;

        // Vérification des paths
        switch (e.ColumnIndex)
        {
          // path is a local copy. The trailing backslash added here only feeds the checks below;
          // the cell keeps the text the user typed.
          case (int)GridTargetsColumnIndex.gcDirectory://gcDirectory
            path = e.FormattedValue.ToString().Trim();

            if (path != string.Empty)
            {
              if (!path.EndsWith("\\") && !(path.ToLower().StartsWith("ftp://")))
              {
                path += "\\";
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith(@"\\"))
              {
                if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                {
                  TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  e.Cancel = true;
                  return;
                }
              }
            }

            if (path != string.Empty)
            {
              // Ftp paths accepted by the rule above skip the existence probe. Any other path that
              // CPing reports as missing asks the user whether to keep the target.
              if (!CPing.Ping.DirectoryExist(path, false, false) && !(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
              {
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this target?",
                                   "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                {
                  // Answering No removes the whole bound DataRow instead of cancelling the edit.
                  // Answering Yes keeps the unreachable path.
                  DataRowView row = (DataRowView)gridTargets.Rows[e.RowIndex].DataBoundItem;
                  row.Delete();
                  return;
                }
              }
            }
            break;
          // Uses the same three rules as the directory column: backslash normalisation, the UNC or
          // allowed-ftp requirement, and the keep-or-delete prompt for a folder that cannot be
          // found.
          case (int)GridTargetsColumnIndex.gcDirCECMS://20:
            path = e.FormattedValue.ToString().Trim();

            if (path != string.Empty)
            {
              if (!path.EndsWith("\\") && !(path.ToLower().StartsWith("ftp://")))
              {
                path += "\\";
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith(@"\\"))
              {
                if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                {
                  TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  e.Cancel = true;
                  return;
                }
              }
            }

            if (path != string.Empty)
            {
              if (!CPing.Ping.DirectoryExist(path, false, false))
              {
                if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                {
                  if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this target?",
                       "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                  {
                    DataRowView row = (DataRowView)gridTargets.Rows[e.RowIndex].DataBoundItem;
                    row.Delete();
                    return;
                  }
                }

              }
            }
            break;
          case (int)GridTargetsColumnIndex.gcDestination://gcDestination
            {
              path = e.FormattedValue.ToString().Trim();

              // In Braveren mode the destination may be a local path. This mirrors the Browse
              // handling in gridTargets_SelectedIndexChanged, which also skips the UNC warning in
              // that mode.
              bool isBraveren = false;
              if (m_TargetMode == TargetsMode.Braveren)
              {
                isBraveren = true;
              }

              if (path != string.Empty)
              {
                if (!path.EndsWith("\\") && !(path.ToLower().StartsWith("ftp://")))
                {
                  path += "\\";
                }
              }

              // In Braveren mode the UNC rule is skipped, so local paths are accepted here; the
              // existence check below still applies.
              if (path != string.Empty && !isBraveren)
              {
                if (!path.StartsWith(@"\\"))
                {
                  if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                  {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                  }
                }
              }

              if (path != string.Empty)
              {
                if (!CPing.Ping.DirectoryExist(path, false, false))
                {
                  if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                  {
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this target?",
                                     "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                      DataRowView row = (DataRowView)gridTargets.Rows[e.RowIndex].DataBoundItem;
                      row.Delete();
                      return;
                    }
                  }
                }
              }
              break;
            }
          case (int)GridTargetsColumnIndex.gcDirCeMczDisk://gcDirCeMczDisk
            path = e.FormattedValue.ToString().Trim();

            if (path != string.Empty)
            {
              if (!path.EndsWith("\\") && !(path.ToLower().StartsWith("ftp://")))
              {
                path += "\\";
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith(@"\\") && !path.StartsWith("ftp://"))
              {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith("ftp://"))
              {
                if (!CPing.Ping.DirectoryExist(path, false, false))
                {
                  if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this target?",
                                   "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                  {
                    DataRowView row = (DataRowView)gridTargets.Rows[e.RowIndex].DataBoundItem;
                    row.Delete();
                    return;
                  }
                }
              }
            }
            break;
          case (int)GridTargetsColumnIndex.gcDirGeneric://30:
            path = e.FormattedValue.ToString().Trim();

            if (path != string.Empty)
            {
              if (!path.EndsWith("\\") && !(path.ToLower().StartsWith("ftp://")))
              {
                path += "\\";
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith(@"\\"))
              {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith("ftp://"))
              {
                if (!CPing.Ping.DirectoryExist(path, false, false))
                {
                  if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this target?",
                                   "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                  {
                    DataRowView row = (DataRowView)gridTargets.Rows[e.RowIndex].DataBoundItem;
                    row.Delete();
                    return;
                  }
                }
              }
            }
            break;
          case (int)GridTargetsColumnIndex.gcDirPremiere://gcDirPremiere
            path = e.FormattedValue.ToString().Trim();

            if (path != string.Empty)
            {
              if (!path.EndsWith("\\") && !(path.ToLower().StartsWith("ftp://")))
              {
                path += "\\";
              }
            }

            if (path != string.Empty)
            {
              if (!path.StartsWith(@"\\"))
              {
                if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                {
                  TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  e.Cancel = true;
                  return;
                }
              }
            }

            if (path != string.Empty)
            {
              if (!CPing.Ping.DirectoryExist(path, false, false))
              {
                if (!(m_AcceptFtpPath && path.ToLower().StartsWith("ftp://")))
                {
                  if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this target?",
                                   "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                  {
                    DataRowView row = (DataRowView)gridTargets.Rows[e.RowIndex].DataBoundItem;
                    row.Delete();
                    return;
                  }
                }
              }
            }
            break;
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        // An exception thrown during validation is only logged. Because e.Cancel stays false, the
        // value is accepted.
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Runs after a cell's value has been accepted. It fills default method codes and switches
    /// dependent cells between editable and read-only in the same row. The changed cell is taken
    /// from CurrentCell.
    /// </summary>
    void gridTargets_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        DataGridViewCell cell = ((DataGridView)sender).CurrentCell;
        if (cell == null)
        {
          return;
        }

        switch (e.ColumnIndex)
        {
          // When a UMID value is present and the row has no generation method yet, the method is
          // set to 21. A method the user already chose is never overwritten.
          case (int)GridTargetsColumnIndex.gcUMID:
            {
              // génération automatique de l'IdentifierGenerationMethod
              if (cell.EditedFormattedValue != DBNull.Value && gridTargets[(int)GridTargetsColumnIndex.gcIdentifierGenerationMethod, e.RowIndex].Value == DBNull.Value)
              {
                gridTargets[(int)GridTargetsColumnIndex.gcIdentifierGenerationMethod, e.RowIndex].Value = 21;
              }
              break;
            }
          // Same defaulting as the UMID column: the substitution method gets 21 only while it is
          // still DBNull.
          case (int)GridTargetsColumnIndex.gcUMIDModedSubstitution:
            {
              // génération automatique de l'UMIDModedSubMethod
              if (cell.EditedFormattedValue != DBNull.Value)
              {
                string value = (string)cell.EditedFormattedValue;
                if (gridTargets[(int)GridTargetsColumnIndex.gcUMIDModedSubMethod, e.RowIndex].Value == DBNull.Value)
                {
                  gridTargets[(int)GridTargetsColumnIndex.gcUMIDModedSubMethod, e.RowIndex].Value = 21;
                }
              }

              break;
            }
          // The rename checkbox controls whether its generation method can be edited. A checked
          // box unlocks it, while an unchecked or DBNull box locks it. gridTargets_RowsAdded
          // applies the same rule when rows first appear.
          case (int)GridTargetsColumnIndex.gcChannelRename://25:
            {
              // activation de ChannelRenameGenerationMethod
              if (cell.EditedFormattedValue != DBNull.Value)
              {
                bool value = (bool)cell.EditedFormattedValue;
                gridTargets[(int)GridTargetsColumnIndex.gcChannelRenameGenerationMethod, e.RowIndex].ReadOnly = !value;
              }
              else
              {
                gridTargets[(int)GridTargetsColumnIndex.gcChannelRenameGenerationMethod, e.RowIndex].ReadOnly = true;
              }
              break;
            }
          // Works like the rename toggle. In addition, whenever the compliance cell ends up locked
          // its value is cleared, so a disabled option does not keep a stale setting.
          case (int)GridTargetsColumnIndex.gcXmlElasticPadding://28
            {
              // activation de XmlElasticPaddingMinimalCompliance
              if (cell.EditedFormattedValue != DBNull.Value)
              {
                bool value = (bool)cell.EditedFormattedValue;
                gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].ReadOnly = !value;
              }
              else
              {
                gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].ReadOnly = true;
              }
              if (gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].ReadOnly)
              {
                gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].Value = string.Empty;
              }
              break;
            }
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Opens an editor when certain cells are clicked: user access, FCP advanced parameters or
    /// target group. The result is written back into the current tab's DataView row. Clicks are
    /// ignored when the grid is read-only and on the header row, whose RowIndex is -1.
    /// </summary>
    void gridTargets_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      DataView view = null;
      int selectedTargetId = -1;
      try
      {
        if (gridTargets.ReadOnly)
        {
          return;
        }

        if (e.RowIndex == -1)
        {
          return;
        }

        // on récupère la DataView de l'onglet en cours
        view = m_DataViewTargets[(int)m_TargetMode];

        if (e.ColumnIndex == (int)GridTargetsColumnIndex.gcUsers)
        {
          // The users column sits at a different position in each tab's table. This list maps the
          // (int)TargetsMode value to that column index. Positions 1 and 3 both map to column 10.
          int indexColumnUsers;
          List<int> columnsUsersInds = new List<int>();
          columnsUsersInds.Insert(0, 5);
          columnsUsersInds.Insert(1, 10);
          columnsUsersInds.Insert(2, 11);
          columnsUsersInds.Insert(3, 10);
          columnsUsersInds.Insert(4, 13);
          columnsUsersInds.Insert(5, 12);
          columnsUsersInds.Insert(6, 3);
          columnsUsersInds.Insert(7, 4);
          // Example: if m_TargetMode casts to 2, the users are read from and written to column 11
          // of the current view.
          indexColumnUsers = columnsUsersInds[(int)m_TargetMode];

          int[] oldIds;
          if (view[e.RowIndex][indexColumnUsers] != DBNull.Value)
          {
            oldIds = ((UserList)view[e.RowIndex][indexColumnUsers]).IdToArray();
          }
          else
          {
            oldIds = new int[0];
          }
          // The user picker starts from the current IDs. A null result is treated as cancel and
          // leaves the row untouched.
          int[] newIds = UserManager.CUserManager.UserManager.PublishWithoutSave(this, Elements.ING_PROF, -1, oldIds);

          if (newIds != null)
          {
            selectedTargetId = (int)view[e.RowIndex][0];
            UserList users = this.ConvertUserIDsToUserList(newIds);
            view[e.RowIndex][indexColumnUsers] = users;

            // The same target can appear in every tab's table. Each table is scanned for the row
            // whose column 0 matches the edited target ID, and the new UserList is stored in that
            // table's own users column. Only the first match in each table is updated.
            foreach (TargetsMode target in Enum.GetValues(typeof(TargetsMode)))
            {
              DataTable table = m_DataViewTargets[(int)target].Table;
              foreach (DataRow row in table.Rows)
              {
                if (selectedTargetId == (int)row[0])
                {
                  row[columnsUsersInds[(int)target]] = users;
                  break;
                }
              }
            }
          }
        }
        else if (e.ColumnIndex == (int)GridTargetsColumnIndex.gcFCPAdvancedParameters)
        {
          FCPAdvancedParameters fcpAdvancedParam = new FCPAdvancedParameters();
          // The FCP settings object stored in the row is read, and its integer pad flag is shown
          // as a checkbox: 1 means checked, any other value unchecked.
          fcpAdvancedParam = (FCPAdvancedParameters)view[e.RowIndex][(int)GridTargetsColumnIndex.gcFCPAdvancedParam];

          frmFCPAdvancedParam oFCPAdvancedParam = new frmFCPAdvancedParam();
          // Padding
          if (fcpAdvancedParam.FCPPadOutputToIMX50 == 1)
          {
            oFCPAdvancedParam.PadOutputToIMX50 = true;
          }
          oFCPAdvancedParam.FCPStereoMono = fcpAdvancedParam.FCPStereoMono;
          oFCPAdvancedParam.FCPAudioBitsNumber = fcpAdvancedParam.FCPAudioBitsNumber;


          DialogResult oResult = oFCPAdvancedParam.ShowDialog();

          // Values are copied back only on OK. The pad flag goes back as exactly 1 or 0, and the
          // updated object is reassigned to the row so the DataView records the change.
          if (oResult == DialogResult.OK)
          {
            if (oFCPAdvancedParam.PadOutputToIMX50)
            {
              fcpAdvancedParam.FCPPadOutputToIMX50 = 1;
            }
            else
            {
              fcpAdvancedParam.FCPPadOutputToIMX50 = 0;
            }
            fcpAdvancedParam.FCPStereoMono = oFCPAdvancedParam.FCPStereoMono;
            fcpAdvancedParam.FCPAudioBitsNumber = oFCPAdvancedParam.FCPAudioBitsNumber;

            view[e.RowIndex][(int)GridTargetsColumnIndex.gcFCPAdvancedParam] = fcpAdvancedParam;
          }

        }
        else if (e.ColumnIndex == (int)GridTargetsColumnIndex.gcTagetGroup)
        {
          // Target groups are kept as a TargetList in column 2 of the view. A DBNull there starts
          // the dialog with no preselected IDs.
          int[] oldIds;
          if (view[e.RowIndex][2] != DBNull.Value)
          {
            oldIds = ((TargetList)view[e.RowIndex][2]).IdToArray();
          }
          else
          {
            oldIds = new int[0];
          }
          frmTargetGroup oTargetGroup = new frmTargetGroup(this, oldIds);
          DialogResult oResult = oTargetGroup.ShowDialog();

          if (oResult == DialogResult.OK)
          {
            TargetList selectedTargets = this.ConvertTargetIDsToTargetList(oTargetGroup.SelectedTargets);
            view[e.RowIndex][2] = selectedTargets;
          }

        }
      }
      catch (Exception ex)
      {
        // Unlike the other grid handlers, which log errors, a failure in this click handler is
        // shown to the user.
        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }



    }

    /// <summary>
    /// Sets the initial read-only state of dependent cells for new rows, using the same checkbox
    /// rules as gridTargets_CellValidated.
    /// </summary>
    void gridTargets_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      try
      {
        if (e.RowCount > 1)
        {
          // A batch is split into single-row calls. Example: RowIndex 4 with RowCount 3 recurses
          // for rows 4, 5 and 6, each with a count of 1, so the code below always handles one row.
          for (int k = 0; k < e.RowCount; k++)
          {
            gridTargets_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(e.RowIndex + k, 1));
          }
          return;
        }
      // The channel-rename pair is only adjusted in the SharedDrive and CE tabs. A true value
      // unlocks the generation method, and false or DBNull locks it.
      if ((m_TargetMode == TargetsMode.SharedDrive)
        || (m_TargetMode == TargetsMode.CE)
        )
      {
        if (((DataGridView)sender)[(int)GridTargetsColumnIndex.gcChannelRename, e.RowIndex].Value != DBNull.Value)
        {
          if (Convert.ToBoolean(((DataGridView)sender)[(int)GridTargetsColumnIndex.gcChannelRename, e.RowIndex].Value).Equals(true))
          {
            gridTargets[(int)GridTargetsColumnIndex.gcChannelRenameGenerationMethod, e.RowIndex].ReadOnly = false;
          }
          else
          {
            gridTargets[(int)GridTargetsColumnIndex.gcChannelRenameGenerationMethod, e.RowIndex].ReadOnly = true;
          }
        }
        else
        {
          gridTargets[(int)GridTargetsColumnIndex.gcChannelRenameGenerationMethod, e.RowIndex].ReadOnly = true;
        }
      }

        // In the FCP tab the elastic-padding checkbox decides whether its minimal-compliance cell
        // is editable. Unlike gridTargets_CellValidated, this does not clear the compliance value.
        if (m_TargetMode == TargetsMode.FCP)
        {
          if (((DataGridView)sender)[(int)GridTargetsColumnIndex.gcXmlElasticPadding, e.RowIndex].Value != DBNull.Value)
          {
            if (Convert.ToBoolean(((DataGridView)sender)[(int)GridTargetsColumnIndex.gcXmlElasticPadding, e.RowIndex].Value).Equals(true))
            {
              gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].ReadOnly = false;
            }
            else
            {
              gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].ReadOnly = true;
            }
          }
          else
          {
            gridTargets[(int)GridTargetsColumnIndex.gcXmlElasticPaddingMinimalCompliance, e.RowIndex].ReadOnly = true;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Connects the grid's combo editor to gridTargets_SelectedIndexChanged so that the Browse...
    /// entry can open a folder picker.
    /// </summary>
    void gridTargets_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      try
      {
        Control currentEditControl;
        DataGridViewComboEditBoxControl comboBox;

        currentEditControl = gridTargets.EditingControl;

        if (currentEditControl.GetType() == typeof(DataGridViewComboEditBoxControl))
        {
          comboBox = (DataGridViewComboEditBoxControl)currentEditControl;

          // The grid reuses its editing control between edits. Removing the handler before adding
          // it keeps exactly one subscription, so the picker does not open several times per
          // selection.
          comboBox.SelectedIndexChanged -= new EventHandler(gridTargets_SelectedIndexChanged);
          comboBox.SelectedIndexChanged += new EventHandler(gridTargets_SelectedIndexChanged);
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    
    /// <summary>
    /// Runs on every row repaint. It sets which cells can be edited from the target type value in
    /// cell 2, so the state follows type changes without a separate handler. Nothing changes if
    /// cell 2 is hidden or null, or if the type is none of the three handled here.
    /// </summary>
    void gridTargets_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      try
      {
        // active ou désactive des colonnes selon le type de la target
        if (gridTargets.Rows[e.RowIndex].Cells[2].Visible
          && (gridTargets.Rows[e.RowIndex].Cells[2].Value != null))
        {
          // A distribution target unlocks all managed cells: 3 to 9 and 32.
          if ((int)gridTargets.Rows[e.RowIndex].Cells[2].Value == (int)RenlaNix.CIPRemoteConstants.TargetType.Distribution)
          {
            // Target de distribution
            gridTargets.Rows[e.RowIndex].Cells[5].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[6].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[7].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[8].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[32].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[9].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[3].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[4].ReadOnly = false;
          }
          else if ((int)gridTargets.Rows[e.RowIndex].Cells[2].Value == (int)RenlaNix.CIPRemoteConstants.TargetType.Preselection)
          {
            // Target de preslection
            gridTargets.Rows[e.RowIndex].Cells[5].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[6].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[7].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[8].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[32].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[9].ReadOnly = true;
            // A preselection target locks cells 5 to 9 and 32, but keeps cells 3 and 4 editable.
            gridTargets.Rows[e.RowIndex].Cells[3].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[4].ReadOnly = false;
          }
          else if ((int)gridTargets.Rows[e.RowIndex].Cells[2].Value == (int)RenlaNix.CIPRemoteConstants.TargetType.ManagedSimple)
          {
            // Target de type Manageed Simple
            gridTargets.Rows[e.RowIndex].Cells[3].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[5].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[6].ReadOnly = true;
            gridTargets.Rows[e.RowIndex].Cells[7].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[9].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[32].ReadOnly = false;
            gridTargets.Rows[e.RowIndex].Cells[8].ReadOnly = false;
            // A managed-simple target locks cells 3 to 6 and keeps 7, 8, 9 and 32 editable.
            gridTargets.Rows[e.RowIndex].Cells[4].ReadOnly = true;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Handles the Browse... entry in the combo editors of the destination, CECMS and generic
    /// directory columns. It shows a folder dialog, then adds the chosen path to the combo's items
    /// and selects it.
    /// </summary>
    void gridTargets_SelectedIndexChanged(object sender, EventArgs e)
    {
      string path = string.Empty;
      DataGridViewComboEditBoxControl currentComboBox = null;
      try
      {
        if (gridTargets.CurrentCell == null)
        {
          return;
        }

        currentComboBox = (DataGridViewComboEditBoxControl)sender;

        if ((gridTargets.CurrentCell.ColumnIndex == (int)GridTargetsColumnIndex.gcDestination)
          || (gridTargets.CurrentCell.ColumnIndex == (int)GridTargetsColumnIndex.gcDirCECMS)
          || (gridTargets.CurrentCell.ColumnIndex == (int)GridTargetsColumnIndex.gcDirGeneric))
          // cas spécifique des chemins UNC
        {
          // Only the literal Browse... entry opens the dialog. Any other item selected in the list
          // is left for validation to check.
          if ((string)currentComboBox.EditingControlFormattedValue == "Browse...")
          {
            bool isBraveren = false;
            if (m_TargetMode == TargetsMode.Braveren)
            {
              isBraveren = true;
            }


            FolderBrowserDialog oFolderBrowser = new FolderBrowserDialog();

            if (gridTargets.CurrentCell.Value != DBNull.Value)
            {
              path = (string)gridTargets.CurrentCell.Value;
            }
            else
            {
              path = string.Empty;
            }

            // The dialog starts at the cell's current path if CPing finds that folder. Otherwise
            // it starts at the last folder chosen in this form, if there is one.
            if (CPing.Ping.DirectoryExist(path, false, false))
            {
              oFolderBrowser.SelectedPath = path;
            }
            else if (m_LastDirectory != null)
            {
              oFolderBrowser.SelectedPath = m_LastDirectory;
            }
            if (oFolderBrowser.ShowDialog(this) == DialogResult.OK)
            {
              // Outside Braveren mode a non-UNC choice only triggers a warning. The path is still
              // remembered and placed in the combo, and gridTargets_CellValidating then rejects it
              // when the cell is committed.
              if (!isBraveren)
              {
                if (!oFolderBrowser.SelectedPath.Trim().StartsWith(@"\\"))
                {
                  TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
              m_LastDirectory = oFolderBrowser.SelectedPath;
              path = m_LastDirectory;
            }
            // If the dialog is cancelled, path still holds the cell's previous value, or empty.
            // That value is what gets added and selected, so Browse... does not remain as the
            // chosen text.
            if (!currentComboBox.Items.Contains(path))
            {
              currentComboBox.Items.Add(path);
            }
            currentComboBox.SelectedItem = path;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// The delete button only works on exactly one row; zero or several selected rows disable it.
    /// </summary>
    void gridTargets_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        btnTargetsDelete.Enabled = (gridTargets.SelectedRows.Count == 1);
      }
      catch (Exception ex)
      {
        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Handling this event keeps the grid from showing its default error dialog. The bad conversion
    /// is only logged, with its row and column.
    /// </summary>
    void gridTargets_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      try
      {
        CLog.Log.AddException(m_LogType, e.Exception, string.Format("Row:{0} Col:{1}", e.RowIndex, e.ColumnIndex));
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #endregion -Events gridTargets-

    /// <summary>
    /// remplit la table par rapport à la DB
    /// </summary>  
    private void LoadDataTargetsAll()
    {
      // Builds the All tab's DataTable and fills it with one row per Target record, in ID order.
      // Every target then gets the users who can access it but are not its owner. Failures are
      // logged rather than thrown, and the view stays registered even if it ends up empty or
      // partly filled.
      int i;
      string sSql;
      SqlDataReader oRead = null;
      DataTable table = null;
      try
      {
        // Without an open connection the method returns before creating the table, so the All slot
        // of m_DataViewTargets keeps whatever it held before.
        if (!this.SqlConnectionOpened())
        {
          CLog.Log.AddError(m_LogType, "Connexion to the database not open");
          return;
        }
        DataColumn column;
        try
        {
          table = new DataTable(TARGETS_MODE_STRING[(int)TargetsMode.All]);
          // The view is registered before the columns exist. A DataView follows its table, so it
          // sees the columns and rows added later.
          m_DataViewTargets[(int)TargetsMode.All] = table.DefaultView;

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetId], typeof(int));
          column.DefaultValue = -1;
          table.Columns.Add(column);

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetName], typeof(string));
          column.DefaultValue = string.Empty;
          table.Columns.Add(column);

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetType], typeof(int));
          // New rows default to the ID of the first item in the grid's type combo column, so a row
          // added by the user starts with a valid type.
          column.DefaultValue = ((ForeignKeyObject)((DataGridViewComboBoxColumn)gridTargets.Columns[(int)GridTargetsColumnIndex.gcType]).Items[0]).ID;
          table.Columns.Add(column);

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetPath], typeof(string));
          column.DefaultValue = string.Empty;
          table.Columns.Add(column);

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetBackupFileTypeID], typeof(int));
          // The backup file type ID defaults to -2. Rows read below can instead get an XMLUnit ID
          // or -1, so -2 marks a row that received neither.
          column.DefaultValue = -2;
          table.Columns.Add(column);

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetUsers], typeof(UserList));
          column.DefaultValue = new UserList();
          table.Columns.Add(column);

          column = new DataColumn(TARGETS_ALL_STRING[(int)GridTargetsAllColumnIndex.gcAllTargetPublierText], typeof(string));
          column.DefaultValue = PUBLISH_BUTTON_TEXT;
          table.Columns.Add(column);
        }
        catch (Exception)
        {
          // If building the columns fails, both the table and the registered view are dropped
          // before the exception goes to the outer catch. The caller therefore never sees a
          // half-built layout.
          table = null;
          m_DataViewTargets[(int)TargetsMode.All] = null;
          throw;
        }

        // The CASE returns TMName for targets whose type equals @1, the Managed type, and
        // Directory for all others. Column 4 is therefore the path shown for either kind. The LEFT
        // JOIN keeps targets that have no XML unit, leaving column 3 null for them.
        sSql = @"SELECT t.ID,t.Name, t.Type, u.ID, (CASE t.Type WHEN @1 THEN t.TMName ELSE t.Directory END) FROM Target t LEFT JOIN XMLUnit u ON t.XMLUnitID = u.ID ORDER BY t.ID";
        // @1 CIPRemoteConstants.TargetType.Managed

        if (FreeSelect(ref oRead, sSql, (int)CIPRemoteConstants.TargetType.Managed) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
        {
          i = 0;
          while (oRead.Read())
          {
            DataRow row = table.NewRow();

            row[(int)GridTargetsAllColumnIndex.gcAllTargetId] = oRead.GetInt32(0);
            row[(int)GridTargetsAllColumnIndex.gcAllTargetName] = oRead.GetString(1);
            CIPRemoteConstants.XFileBackupType fileBackupType = (CIPRemoteConstants.XFileBackupType)CIPRemoteConstants.XFileBackupType.CISXD;
            // The type is read as a byte. A value missing from XFileBackupType is logged, and the
            // Type column keeps its default. fileBackupType stays CISXD in that case.
            if (Enum.IsDefined(typeof(CIPRemoteConstants.XFileBackupType), oRead.GetByte(2)))
            {
              fileBackupType = (CIPRemoteConstants.XFileBackupType)oRead.GetByte(2);
              row[(int)GridTargetsAllColumnIndex.gcAllTargetType] = oRead.GetByte(2);
            }
            else
            {
              CLog.Log.AddError(m_LogType, string.Format("Unknown XFileBackupType:{0} for id={1}", oRead.GetByte(2), oRead.GetInt32(0)));
            }
            if (!oRead.IsDBNull(4))
            {
              row[(int)GridTargetsAllColumnIndex.gcAllTargetPath] = oRead.GetString(4);
            }
            // The backup ID is taken from the joined XMLUnit when there is one. Otherwise it
            // becomes -1 only for CISXD rows, which includes unknown types because of the fallback
            // above. Example: a type that is not in the enum and has no XML unit ends up with -1,
            // while a known non-CISXD type keeps -2.
            if (!oRead.IsDBNull(3))
            {
              row[(int)GridTargetsAllColumnIndex.gcAllTargetBackupFileTypeID] = oRead.GetInt32(3);
            }
            else if (fileBackupType == CIPRemoteConstants.XFileBackupType.CISXD)
            {
              row[(int)GridTargetsAllColumnIndex.gcAllTargetBackupFileTypeID] = -1;
            }
            table.Rows.Add(row);
            i++;
          }
          oRead.Close();
          oRead = null;
        }

        // Users
        UserList userList = null;
        // Runs one query per loaded target. If the first select failed the table has no rows and
        // this loop does nothing.
        for (i = 0; i < table.Rows.Count; i++)
        {
          userList = new UserList();

          sSql = @"SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";
          // IsProprio=0 leaves out owner entries, so only the target's other users are collected.
          // If a query fails, the row still gets an empty UserList.
          if (FreeSelect(ref oRead, sSql, (int)table.Rows[i][(int)GridTargetsAllColumnIndex.gcAllTargetId]) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
          {
            while (oRead.Read())
            {
              User user = new User();
              user.Id = oRead.GetInt32(0);

              if (!oRead.IsDBNull(1))
              {
                // A user with a null name is stored with an empty string so the list never
                // contains null names.
                user.Name = oRead.GetString(1);
              }
              else
              {
                user.Name = String.Empty;
              }

              userList.Add(user);
            }
            oRead.Close();
            oRead = null;
          }
          table.Rows[i][(int)GridTargetsAllColumnIndex.gcAllTargetUsers] = userList;
        }
      }
      catch (Exception ex)
      {
        // Any failure after the table exists is only logged. Rows and users loaded up to that
        // point stay in the registered view.
        CLog.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // fermuture des connections
        if (oRead != null)
        {
          // A reader left open by an exception during either loop is closed here, so the next
          // FreeSelect on the shared connection is not blocked by it.
          oRead.Close();
          oRead = null;
        }
      }
    }
  }
}
