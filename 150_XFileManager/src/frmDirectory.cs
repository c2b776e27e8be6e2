using System;
using System.Windows.Forms;
using LorviDor;

namespace XFileManager
{
  /// <summary>
  /// Asks for the name of a directory on a storage share (new directory or new name of an
  /// existing one). The name typed is read back through DirectoryName after OK.
  /// </summary>
  public class frmDirectory : IpdForm
  {
    public enum Mode { New }

    private TextBox tbName;
    private IpdButton bOK;
    private IpdButton bCancel;

    public frmDirectory(Mode _Mode, string _Name)
    {
      tbName = new TextBox();
      bOK = new IpdButton();
      bCancel = new IpdButton();
      tbName.Location = new System.Drawing.Point(12, 12);
      tbName.Size = new System.Drawing.Size(260, 20);
      tbName.Text = _Name;
      bOK.Location = new System.Drawing.Point(116, 44);
      bOK.Size = new System.Drawing.Size(75, 26);
      bOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
      bOK.Click += delegate { DialogResult = DialogResult.OK; Close(); };
      bCancel.Location = new System.Drawing.Point(197, 44);
      bCancel.Size = new System.Drawing.Size(75, 26);
      bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
      bCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
      ClientSize = new System.Drawing.Size(284, 80);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_NEW_DIRECTORY_TEXT");
      Controls.Add(tbName);
      Controls.Add(bOK);
      Controls.Add(bCancel);
    }

    public string DirectoryName { get { return tbName.Text; } }
  }
}
