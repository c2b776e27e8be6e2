/*
 * Runs a SQL Server backup of one database from a dialog and stores the file in a local folder
 * named after the database version. The caller assigns DataBase before showing the form. Load
 * opens the connection held in m_Connection, reads the version, lists existing files and proposes
 * a file name. Pressing Backup closes with DialogResult OK; FormClosing cancels that close,
 * resolves the target file and runs doBackup on a worker thread. The worker hands all UI work back
 * through BeginInvoke, where DoStartPB, DoStopPB and EndProcess drive a second ticker thread that
 * animates the progress bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using RemoteProtocol;
using System.Data.SqlClient;
using MonitoringManager;

namespace Remote_Installer
{
    public class frmBackupDB : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel pInformation;
        private Label label1;
        private GroupBox groupBox1;
        private LorviDor.IpdButton bCancel;
        private LorviDor.IpdButton bBackup;
        private GroupBox groupBox2;
        private Label lVersion;
        private Label lDatabase;
        private Label label5;
        private Label lServer;
        private Label label3;
        private Label label2;
        private ListBox lbBackupFiles;
        private Label label4;
        private TextBox tbBackupName;
        private Label label9;
        private Panel pProgress;
        private ProgressBar progressBar1;
        /// <summary>
        /// Passed as the first argument to every AddException call in this form.
        /// </summary>
        private int m_LogType = 55;

        /// <summary>
        /// Second space-separated token of the version query result. It stays empty if the query
        /// returns no string.
        /// </summary>
        private string m_DbVersion = "";
        /// <summary>
        /// Backup path as the database server sees it. After the BACKUP command it is reused as the
        /// network source for the copy back.
        /// </summary>
        private string m_Dest = "";
        private DataBase m_DataBase = null;
        private SqlConnection m_Connection = null;
        private SqlCommand m_Command = null;
        /// <summary>
        /// Appended in FormClosing when the typed name has no extension.
        /// </summary>
        private String m_DefaultBackupExtension = ".BAK";
        /// <summary>
        /// Per-version folder under Paths.DBDir. Load creates it, and FormClosing builds the target
        /// path from it.
        /// </summary>
        private DirectoryInfo m_SaveDir = null;
        private Thread m_ThreadUpdatePb = null;
        private Thread m_ThreadDoingBackup = null;
        /// <summary>
        /// Set by doBackup; a local server writes straight to m_saveFile, so no copy back is
        /// needed.
        /// </summary>
        private bool m_IsServerLocal = false;
        /// <summary>
        /// True when the server's c$ share is reachable; it selects both the server-side path and
        /// the copy source.
        /// </summary>
        private bool m_HidenFolderFounded = false;
        /// <summary>
        /// Final local backup file, resolved in FormClosing before the worker starts.
        /// </summary>
        private FileInfo m_saveFile = null;

        #region properties
        /// <summary>
        /// Must be assigned before the form loads, because Load reads the server, database name and
        /// credentials from it.
        /// </summary>
        public RemoteProtocol.DataBase DataBase
        {
            set { m_DataBase = value; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Any exception from InitializeComponent is logged rather than thrown to the caller.
        /// </summary>
        public frmBackupDB()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }
        #endregion

        /// <summary>
        /// The version found here decides both the save folder and the proposed file name.
        /// </summary>
        private void frmBackupDB_Load(object sender, EventArgs e)
        {
            try
            {
                lVersion.Text = "N/A";

                lServer.Text = m_DataBase.Server;
                lDatabase.Text = m_DataBase.DataBaseName;

                m_Connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);
                m_Connection.Open();

                if (m_Connection != null && m_Connection.State == System.Data.ConnectionState.Open)
                {
                    m_Command = new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", m_Connection);
                    object _Res = m_Command.ExecuteScalar();
                    // Only a string result is accepted. Any other type leaves m_DbVersion empty.
                    if (_Res != null && _Res != DBNull.Value && _Res is string)
                    {
                        // For a result of "V 3.2.1", splitting on spaces gives "3.2.1".
                        m_DbVersion = ((string)_Res).Split(' ')[1];
                    }
                }

                lVersion.Text = m_DbVersion;

                // An empty version makes this path resolve to Paths.DBDir itself.
                m_SaveDir = new DirectoryInfo(Paths.DBDir.FullName + @"\" + m_DbVersion);
                if (!m_SaveDir.Exists)
                {
                    m_SaveDir.Create();
                }

                FileInfo[] _arrFile = m_SaveDir.GetFiles();
                foreach (FileInfo _File in _arrFile)
                {
                    lbBackupFiles.Items.Add(_File);
                }

                // Builds the name from the three version parts and a yyMMdd stamp. For database
                // Shop at version 3.2.1 this gives Shop_3_2_1_ followed by the six date digits and
                // .BAK. A version with fewer than three dot-separated parts throws here and lands
                // in the catch.
                tbBackupName.Text = m_DataBase.DataBaseName + "_" + m_DbVersion.Split('.')[0] + "_" +
                    m_DbVersion.Split('.')[1] + "_" + m_DbVersion.Split('.')[2] + "_" +
                    DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + m_DefaultBackupExtension;
                tbBackupName.Focus();

                bBackup.Enabled = true;
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
                // Input stays enabled if the failure came after the save folder was set. It is
                // disabled only when no folder exists to save into.
                if (m_SaveDir == null)
                {
                    tbBackupName.Enabled = false;
                    bBackup.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Whitespace-only names keep Backup disabled.
        /// </summary>
        private void tbBackupName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbBackupName.Text.Trim().Length > 0)
                {
                    bBackup.Enabled = true;
                }
                else
                {
                    bBackup.Enabled = false;
                }
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Copies the selected entry's text into the name box. FormClosing later joins that text
        /// onto m_SaveDir, so an existing file triggers the overwrite prompt.
        /// </summary>
        private void lbBackupFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lbBackupFiles.SelectedItem != null)
                {
                    tbBackupName.Text = lbBackupFiles.SelectedItem.ToString().Trim();
                }
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        private void frmBackupDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // OK comes from the Backup button. This branch turns the close into the start of
                // the backup.
                if (DialogResult == DialogResult.OK)
                {
                    m_IsServerLocal = false;
                    m_saveFile = new FileInfo(m_SaveDir + @"\" + tbBackupName.Text.Trim());
                    // A name with no extension gets .BAK added, so "nightly" becomes
                    // "nightly.BAK". A name like "a.b" keeps ".b".
                    if (m_saveFile.Extension.Length == 0)
                    {
                        m_saveFile = new FileInfo(m_SaveDir + @"\" + tbBackupName.Text.Trim() + m_DefaultBackupExtension);
                    }
                    if (m_saveFile.Exists)
                    {
                        // The default button is No. Any answer other than Yes cancels the close
                        // and keeps the dialog open for editing.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                             "Warning! File already exists.\npress YES to overwrite the file or NO to cancel", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                                 != DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            // The old file is removed first because the File.Copy at the end of
                            // doBackup does not overwrite.
                            m_saveFile.Delete();
                        }
                    }

                    // Worker thread with a 10240-byte maximum stack size.
                    m_ThreadDoingBackup = new Thread(new ThreadStart(doBackup), 10240);
                    m_ThreadDoingBackup.Start();
                    // Keeps the form open so the progress panel can show while the worker runs.
                    e.Cancel = true;
                }
                else if (m_ThreadDoingBackup != null && m_ThreadDoingBackup.IsAlive)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
            finally
            {
                // The connection is closed only when the form really closes, because the worker
                // still uses it after a cancelled close.
                if (e.Cancel == false && m_Connection!=null)
                {
                    m_Connection.Close();
                }
            }
        }


        /// <summary>
        /// Runs on the UI thread through BeginInvoke from doBackup. It swaps the information panel
        /// for the progress panel and starts the ticker thread.
        /// </summary>
        private void DoStartPB()
        {
            try
            {
                m_ThreadUpdatePb = new Thread(new ThreadStart(ThreadUpdateProgressBar), 10240);
                m_ThreadUpdatePb.Start();
                pInformation.Visible = false;
                pProgress.Visible = true;
                progressBar1.Value = 0;
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Used when no server share is reachable. It restores the information panel, stops the
        /// ticker and leaves the dialog open so the user can retry.
        /// </summary>
        private void DoStopPB()
        {
            try
            {
                pInformation.Visible = true;
                pProgress.Visible = false;

                RenlaNix.CUtilities.CUtil.StopThread(m_ThreadUpdatePb);
                m_ThreadUpdatePb = null;

                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                             "To perform the backup, you must share the c:\\DB_BACKUPS directory on the database server",
                             "Backup database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// First chooses m_Dest as a path on the database server's own disk, then runs BACKUP, then
        /// copies the file back to m_saveFile. For a remote machine SRV and file x.BAK with c$
        /// reachable, the server writes c:\x.BAK, which is then read from \\SRV\c$\x.BAK.
        /// </summary>
        private void doBackup()
        {
            try
            {
                try
                {
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(DoStartPB));
                }
                catch (Exception err)
                {
                    Log.CLog.Log.AddException(m_LogType, err);
                }

                if (m_DataBase.MachineName.Trim().ToLower() == Environment.MachineName.ToLower() ||
                    m_DataBase.MachineName.Trim().ToLower() == "localhost" ||
                    m_DataBase.MachineName.Trim().ToLower() == "127.0.0.1")
                {
                    m_IsServerLocal = true;
                    m_Dest = m_saveFile.FullName;
                }
                else
                {
                    this.m_HidenFolderFounded = false;
                    if (RenlaNix.CPing.Ping.DirectoryExist(@"\\"+m_DataBase.MachineName+@"\c$\", false, false))
                    {
                        m_HidenFolderFounded = true;
                    }
                    
                    if (m_HidenFolderFounded)
                    {
                        m_Dest = (string)(@"c:\" + m_saveFile.Name);
                    }
                    else
                    {
                        // Falls back to a DB_BACKUPS share, which is assumed to map to
                        // c:\DB_BACKUPS on the server.
                        if (RenlaNix.CPing.Ping.DirectoryExist(@"\\" + m_DataBase.MachineName + @"\DB_BACKUPS\", false, false))
                        {
                            m_Dest = @"c:\DB_BACKUPS\" + m_saveFile.Name;
                        }
                        else
                        {
                            try
                            {
                                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(DoStopPB));
                            }
                            catch (Exception err)
                            {
                                Log.CLog.Log.AddException(m_LogType, err);
                            }
                            // Skips the backup entirely. EndProcess is not called, and the form
                            // stays open with the message from DoStopPB.
                            return;

                        }
                    }
                }
            }

            catch (Exception err)
            {
                // Exceptions while resolving the destination are logged, and execution continues
                // to the backup with whatever m_Dest holds.
                Log.CLog.Log.AddException(m_LogType, err);
            }
            try
            {

                // The database name and destination go in as parameters, not concatenated text.
                m_Command = new SqlCommand(@"BACKUP DATABASE @DbName TO DISK = @Dest", m_Connection);
                m_Command.Parameters.AddWithValue("@DbName", m_DataBase.DataBaseName);
                m_Command.Parameters.AddWithValue("@Dest", m_Dest);
                // The value is in seconds, so 15000 allows about four hours and ten minutes.
                m_Command.CommandTimeout = 15000;
                m_Command.ExecuteNonQuery();

                // The server wrote to its own disk, so the file is pulled across the share and
                // then removed there. A failed copy or delete reports failure through the catch.
                if (m_IsServerLocal == false)
                {
                    if (m_HidenFolderFounded)
                    {
                        m_Dest = @"\\" + m_DataBase.MachineName + @"\c$\" + m_saveFile.Name;
                        System.IO.File.Copy(m_Dest, m_saveFile.FullName);
                        System.IO.File.Delete(m_Dest);
                    }
                    else
                    {
                        m_Dest = @"\\" + m_DataBase.MachineName + @"\DB_BACKUPS\" + m_saveFile.Name;
                        System.IO.File.Copy(m_Dest, m_saveFile.FullName);
                        System.IO.File.Delete(m_Dest);
                    }
                }

                // Every path that reaches the BACKUP command ends with exactly one EndProcess call
                // on the UI thread.
                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { true });
            }
            catch (Exception err)
            {
                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Stops and joins the ticker before showing the result so no further bar updates arrive.
        /// DialogResult is then reset to None so the final Close takes FormClosing's non-OK branch.
        /// The worker's last action is the BeginInvoke that queued this method, so the Join on it
        /// returns and the close is not refused.
        /// </summary>
        private void EndProcess(bool _Success)
        {
            try
            {
                RenlaNix.CUtilities.CUtil.StopThread(m_ThreadUpdatePb);
                m_ThreadUpdatePb.Join();
                this.Visible = false;

                if (_Success)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                        "Backup Successfully done","Backup database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                        "Failed to backup database", "Backup database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                DialogResult = DialogResult.None;
                m_ThreadDoingBackup.Join();
                this.Close();
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Cycles 0 to 100 and back to 0 as a looping animation. At one step every 100 ms, one
        /// cycle of 101 steps takes about 10 seconds.
        /// </summary>
        private void DoUpdateProgressBar()
        {
            try
            {
                if (progressBar1.Value == 100)
                {
                    progressBar1.Value = 0;
                }
                else
                {
                    progressBar1.Value += 1;
                }
                Application.DoEvents();
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Posts one bar step to the UI thread every 100 ms until stopped. An abort ends the loop
        /// without logging.
        /// </summary>
        private void ThreadUpdateProgressBar()
        {
            try
            {
                while (true)
                {
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(DoUpdateProgressBar));
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException)
            { }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the connection is closed in FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupDB));
            this.pInformation = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbBackupFiles = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbBackupName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.lDatabase = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lServer = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bCancel = new LorviDor.IpdButton();
            this.bBackup = new LorviDor.IpdButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pProgress = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pInformation.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pProgress.SuspendLayout();
            this.SuspendLayout();
            // pInformation
            // 
            this.pInformation.BackColor = System.Drawing.SystemColors.Control;
            this.pInformation.Controls.Add(this.groupBox2);
            this.pInformation.Controls.Add(this.groupBox1);
            this.pInformation.Controls.Add(this.bCancel);
            this.pInformation.Controls.Add(this.bBackup);
            this.pInformation.Location = new System.Drawing.Point(87, 65);
            this.pInformation.Name = "pInformation";
            this.pInformation.Size = new System.Drawing.Size(528, 425);
            this.pInformation.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbBackupFiles);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbBackupName);
            this.groupBox2.Location = new System.Drawing.Point(87, 135);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 225);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Backup Information";
            // 
            // lbBackupFiles
            // 
            this.lbBackupFiles.FormattingEnabled = true;
            this.lbBackupFiles.Location = new System.Drawing.Point(122, 65);
            this.lbBackupFiles.Name = "lbBackupFiles";
            this.lbBackupFiles.Size = new System.Drawing.Size(213, 147);
            this.lbBackupFiles.TabIndex = 1;
            this.lbBackupFiles.SelectedIndexChanged += new System.EventHandler(this.lbBackupFiles_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(38, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Backup Files";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Backup Name";
            // 
            // tbBackupName
            // 
            this.tbBackupName.Location = new System.Drawing.Point(122, 38);
            this.tbBackupName.Name = "tbBackupName";
            this.tbBackupName.Size = new System.Drawing.Size(213, 20);
            this.tbBackupName.TabIndex = 0;
            this.tbBackupName.TextChanged += new System.EventHandler(this.tbBackupName_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lVersion);
            this.groupBox1.Controls.Add(this.lDatabase);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lServer);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(87, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 90);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database Information";
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(119, 66);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(0, 13);
            this.lVersion.TabIndex = 0;
            // 
            // lDatabase
            // 
            this.lDatabase.AutoSize = true;
            this.lDatabase.Location = new System.Drawing.Point(119, 41);
            this.lDatabase.Name = "lDatabase";
            this.lDatabase.Size = new System.Drawing.Size(0, 13);
            this.lDatabase.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Version :";
            // 
            // lServer
            // 
            this.lServer.AutoSize = true;
            this.lServer.Location = new System.Drawing.Point(119, 16);
            this.lServer.Name = "lServer";
            this.lServer.Size = new System.Drawing.Size(0, 13);
            this.lServer.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Database :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Server :";
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.NoControlCheckState;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(443, 388);
            this.bCancel.MyImageList = null;
            this.bCancel.Name = "bCancel";
            this.bCancel.RadiusButton = 2F;
            this.bCancel.ResizeSurroundedButton = 4;
            this.bCancel.ShowFocus = true;
            this.bCancel.Size = new System.Drawing.Size(70, 20);
            this.bCancel.SpaceSeparator = false;
            this.bCancel.Surround = false;
            this.bCancel.SurroundAllow = false;
            this.bCancel.SurroundColor = System.Drawing.Color.Empty;
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustableText;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // bBackup
            // 
            this.bBackup.AutoCheck = false;
            this.bBackup.AutoPaintButton = true;
            this.bBackup.BackColor = System.Drawing.Color.Transparent;
            this.bBackup.ButtonColorFrom = System.Drawing.Color.White;
            this.bBackup.ButtonColorTo = System.Drawing.Color.Gray;
            this.bBackup.Checked = false;
            this.bBackup.CheckedState = LorviDor.IpdButton.enumCheckState.NoControlCheckState;
            this.bBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bBackup.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBackup.ForeColorButton = System.Drawing.Color.Black;
            this.bBackup.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bBackup.IndexImageChecked = -1;
            this.bBackup.IndexImageDisable = -1;
            this.bBackup.IndexImageEnable = -1;
            this.bBackup.IndexImageMouseHover = -1;
            this.bBackup.LinkSurroundToAutoCheck = false;
            this.bBackup.Location = new System.Drawing.Point(362, 388);
            this.bBackup.MyImageList = null;
            this.bBackup.Name = "bBackup";
            this.bBackup.RadiusButton = 2F;
            this.bBackup.ResizeSurroundedButton = 4;
            this.bBackup.ShowFocus = true;
            this.bBackup.Size = new System.Drawing.Size(70, 20);
            this.bBackup.SpaceSeparator = false;
            this.bBackup.Surround = false;
            this.bBackup.SurroundAllow = false;
            this.bBackup.SurroundColor = System.Drawing.Color.Empty;
            this.bBackup.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
            this.bBackup.TabIndex = 0;
            this.bBackup.Text = "Backup";
            this.bBackup.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustableText;
            this.bBackup.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bBackup.TextButton = "Backup";
            this.bBackup.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Location = new System.Drawing.Point(20, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(662, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Backup Database";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pProgress
            // 
            this.pProgress.BackColor = System.Drawing.SystemColors.Control;
            this.pProgress.Controls.Add(this.progressBar1);
            this.pProgress.Location = new System.Drawing.Point(87, 65);
            this.pProgress.Name = "pProgress";
            this.pProgress.Size = new System.Drawing.Size(528, 422);
            this.pProgress.TabIndex = 3;
            this.pProgress.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(117, 200);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(294, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // frmBackupDB
            // 
            this.AcceptButton = this.bBackup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(612, 485);
            this.Controls.Add(this.pProgress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup Database";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBackupDB_FormClosing);
            this.Load += new System.EventHandler(this.frmBackupDB_Load);
            this.pInformation.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
