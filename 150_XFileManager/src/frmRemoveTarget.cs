/*
 * Shows, in a fixed dialog, the names of the archive targets that the current user's target clause
 * admits, sorted by name, and deletes the selected one. The list is filled once, in the
 * constructor. Remove deletes the selected target's TargetAccess rows and then its Target row in
 * one batch. Only if that succeeds does it write TargetChanged and close with OK. Both database
 * calls hold the lock on the shared CIpRemoteDb, and any failure is logged while the dialog stays
 * open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CLog = Log.CLog;
using LorviDor;

namespace XFileManager
{
  /// <summary>
  /// Lists the archive targets the current user may see and deletes the chosen one with its
  /// access rows (the reverse of frmNewTarget), then flags TargetChanged like frmNewTarget.
  /// </summary>
  public class frmRemoveTarget : IpdForm
  {
    private int m_LogType = 35;
    private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
    private ListBox lbTargets;
    private IpdButton bRemove;
    private IpdButton bCancel;

    public frmRemoveTarget(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
    {
      m_IpRemoteDb = _IpRemoteDb;
      lbTargets = new ListBox();
      bRemove = new IpdButton();
      bCancel = new IpdButton();
      lbTargets.Location = new System.Drawing.Point(12, 12);
      lbTargets.Size = new System.Drawing.Size(260, 160);
      bRemove.Location = new System.Drawing.Point(116, 180);
      bRemove.Size = new System.Drawing.Size(75, 26);
      bRemove.Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_REMOVE_TARGET");
      bRemove.Click += new EventHandler(bRemove_Click);
      bCancel.Location = new System.Drawing.Point(197, 180);
      bCancel.Size = new System.Drawing.Size(75, 26);
      bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
      bCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
      ClientSize = new System.Drawing.Size(284, 216);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Controls.Add(lbTargets);
      Controls.Add(bRemove);
      Controls.Add(bCancel);
      LoadTargets();
    }

    private void LoadTargets()
    {
      SqlDataReader rdTargets = null;
      // The reader is closed in finally, so an exception thrown while reading rows does not leave
      // it open; the rows already read stay in the list.
      lock (m_IpRemoteDb)
      {
        try
        {
          if (m_IpRemoteDb.Select(ref rdTargets, "SELECT Name FROM Target WHERE " + UserManager.CUserManager.UserManager.AllTypeTargetClause + " ORDER BY Name") == TorvoLinReturnCode.General.Default.OK)
          {
            while (rdTargets.Read())
            {
              lbTargets.Items.Add(rdTargets.GetString(0));
            }
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
        finally
        {
          if (rdTargets != null)
          {
            rdTargets.Close();
          }
        }
      }
    }

    private void bRemove_Click(object sender, EventArgs e)
    {
      if (lbTargets.SelectedItem == null)
      {
        return;
      }
      lock (m_IpRemoteDb)
      {
        try
        {
          int affected;
          // The access rows go first because the subquery finds the target's ID only while its
          // Target row still exists. The single parameter @1, the selected name, serves both
          // statements.
          string sSQL = "DELETE FROM TargetAccess WHERE TargetID IN (SELECT ID FROM Target WHERE Name=@1); DELETE FROM Target WHERE Name=@1";
          if (m_IpRemoteDb.Delete(out affected, sSQL, (string)lbTargets.SelectedItem) == TorvoLinReturnCode.General.Default.OK)
          {
            // bool.ToString writes "True". If the return code is not OK, nothing is written and
            // the dialog stays open.
            m_IpRemoteDb.SetParameter("TargetChanged", (true).ToString());
            DialogResult = DialogResult.OK;
            Close();
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
      }
    }
  }
}
