/*
 * Lets the user pick a backup file from the version subfolders of Paths.DBDir and restore it into
 * the SQL Server database described by the DataBase property. Load fills the version list, reads
 * the current database version and makes sure a folder for it exists. Closing with OK asks for
 * confirmation, cancels the close and starts doRestore on a worker thread. doRestore copies the
 * file to a share on the server when the server is remote, then calls the static DoTheRestore.
 * doRestore reaches the UI only through BeginInvoke, either DoStartPB, DoStopPB or EndProcess,
 * while a second thread pulses the progress bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.CPing;
using static RenlaNix.CUtilities;
using LorviDor;
using CLog = Log.CLog;
using RemoteProtocol;
using System.Threading;
using TORVOLINMessageBox;

namespace Remote_Installer
{
    public class frmRestoreDB : Form
    {
       #region Attributs
        /// <summary>
        /// Connection settings read by Load, doRestore and DoTheRestore; it must be assigned
        /// through the DataBase property before the form loads, or Load fails and logs the
        /// exception.
        /// </summary>
        private DataBase m_DataBase;

        public DataBase DataBase
        {
            set { m_DataBase = value; }
        }
        
        /// <summary>
        /// Category passed to CLog.Log.AddException by the instance methods; the static
        /// DoTheRestore passes 55 directly.
        /// </summary>
        private int m_LogType = 55; 
        
        /// <summary>
        /// Opened by Load to read the version; FormClosing closes it only when the form is really
        /// closing.
        /// </summary>
        private SqlConnection m_Connection;
        private SqlCommand m_Command;
       
        /// <summary>
        /// Folder under Paths.DBDir named after the current database version, created by Load if it
        /// does not exist.
        /// </summary>
        private DirectoryInfo m_SaveDir;

        /// <summary>
        /// Second space-separated word of the string returned by the version function; for "Version
        /// 3.2" it becomes "3.2".
        /// </summary>
        private string m_DbVersion = "";
        
        /// <summary>
        /// Path this process writes the backup copy to, which is a UNC share path for a remote
        /// server; m_ServerDest is the same file as SQL Server sees it on its own machine, and both
        /// are equal when the server is local.
        /// </summary>
        string m_LocalDest = "";
        string m_ServerDest = "";
        
       #endregion

       #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pInformation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private LorviDor.IpdButton bCancel;
        private LorviDor.IpdButton bRestore;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lbBackupFiles;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label lDatabase;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ListBox lbVersions;
       #endregion

       #region Private Thread

        /// <summary>
        /// Runs ThreadUpdateProgressBar; started by DoStartPB and stopped by EndProcess or
        /// DoStopPB.
        /// </summary>
        Thread m_ThreadUpdatePb;
        Thread m_ThreadDoingBackup;

        #endregion

        #region GestionLog
        /// <summary>
        /// Logical name and bare file name of one full-text catalog (type F) listed by RESTORE
        /// FILELISTONLY.
        /// </summary>
        private class Catalogs
        {
            public string LogicalName = "";
            public string PhysicalName = "";

            public Catalogs(string _LogicalName, string _PhysicalName)
            {
                LogicalName = _LogicalName;
                PhysicalName = _PhysicalName;

                // Keeps only the file name: a physical name "D:\Data\Cat1" is stored as "Cat1".
                FileInfo _FileInfo = new FileInfo(_PhysicalName);
                PhysicalName = _FileInfo.Name;

            }

        }
        #endregion

        #region Create & Dispose
        /// <summary> 
        /// Constructeur
        /// </summary> 
        public frmRestoreDB()
        {
            // Designer failures are logged rather than thrown, so the form can still be created.
            try
            {
                InitializeComponent();
            }
            catch ( Exception e )
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region frmRestoreDB_Load
        /// <summary> 
        /// Fonction appellée lors du chargement de la Form
        /// </summary>
        private void frmRestoreDB_Load(object sender, EventArgs e)
        {
            try
            {
                // Both lists sort their items by their displayed text.
                lbVersions.Sorted = true;
                lbBackupFiles.Sorted = true;

                lbVersions.Items.Clear();
                lbBackupFiles.Items.Clear();

                // Each subdirectory counts as a version; its files are listed as backups when it
                // is selected.
                DirectoryInfo[] _Versions = Paths.DBDir.GetDirectories();

                foreach (DirectoryInfo _VersionDir in _Versions)
                {
                    lbVersions.Items.Add(_VersionDir);
                }

                // Stays "N/A" if anything below throws before the version label is set.
                lVersion.Text = "N/A";

                //------------------------------------------------------------------------------------------
                // Get the version of the database
                //------------------------------------------------------------------------------------------
                lServer.Text = m_DataBase.Server;
                lDatabase.Text = m_DataBase.DataBaseName;

                m_Connection = new SqlConnection( "Server=" + m_DataBase.Server + ";" +
                                                  "Database=" + m_DataBase.DataBaseName + ";" +
                                                  "User ID=" + m_DataBase.UserName + ";" +
                                                  "Password=" + m_DataBase.Password );
                m_Connection.Open();

                // The version is read only on an open connection; otherwise m_DbVersion stays as
                // it was.
                if( m_Connection != null && m_Connection.State == ConnectionState.Open )
                {
                    object _ObjVersion = null;
                    m_Command = new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", m_Connection);
                    _ObjVersion = m_Command.ExecuteScalar();
                    
                    // Only a non-null string result is parsed; a string with no space makes the
                    // index throw, which the catch below logs, leaving the rest of Load undone.
                    if (_ObjVersion != null && _ObjVersion != DBNull.Value && _ObjVersion is string)
                    {
                        m_DbVersion = ((string)_ObjVersion).Split(' ')[1];
                    }
                }

                //------------------------------------------------------------------------------------------
                // The Folder DB_BACKUP and the versions & prepare Paths
                //------------------------------------------------------------------------------------------

                lVersion.Text = m_DbVersion;
                // Backups of the current version belong here; the folder is created so it exists
                // even before any backup is made.
                m_SaveDir = new DirectoryInfo(Paths.DBDir.FullName + "\\" + m_DbVersion);

                if (!m_SaveDir.Exists)
                {
                    m_SaveDir.Create();
                }

                // Restore stays disabled until lbBackupFiles_SelectedIndexChanged sees a selected
                // file.
                bRestore.Enabled = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        
        #region InitializeComponent method
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRestoreDB));
            this.pInformation = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbVersions = new System.Windows.Forms.ListBox();
            this.lbBackupFiles = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.lDatabase = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lServer = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bCancel = new LorviDor.IpdButton();
            this.bRestore = new LorviDor.IpdButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pProgress = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pInformation.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pInformation
            // 
            this.pInformation.BackColor = System.Drawing.SystemColors.Control;
            this.pInformation.Controls.Add(this.groupBox2);
            this.pInformation.Controls.Add(this.groupBox1);
            this.pInformation.Controls.Add(this.bCancel);
            this.pInformation.Controls.Add(this.bRestore);
            this.pInformation.Location = new System.Drawing.Point(87, 65);
            this.pInformation.Name = "pInformation";
            this.pInformation.Size = new System.Drawing.Size(528, 425);
            this.pInformation.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbVersions);
            this.groupBox2.Controls.Add(this.lbBackupFiles);
            this.groupBox2.Location = new System.Drawing.Point(87, 135);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 225);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Backup Information";
            // 
            // lbVersions
            // 
            this.lbVersions.FormattingEnabled = true;
            this.lbVersions.Location = new System.Drawing.Point(9, 26);
            this.lbVersions.Name = "lbVersions";
            this.lbVersions.Size = new System.Drawing.Size(110, 186);
            this.lbVersions.TabIndex = 2;
            this.lbVersions.SelectedIndexChanged += new System.EventHandler(this.lbVersions_SelectedIndexChanged);
            // 
            // lbBackupFiles
            // 
            this.lbBackupFiles.FormattingEnabled = true;
            this.lbBackupFiles.Location = new System.Drawing.Point(133, 26);
            this.lbBackupFiles.Name = "lbBackupFiles";
            this.lbBackupFiles.Size = new System.Drawing.Size(213, 186);
            this.lbBackupFiles.TabIndex = 1;
            this.lbBackupFiles.SelectedIndexChanged += new System.EventHandler(this.lbBackupFiles_SelectedIndexChanged);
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
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.BoutonPoussoire;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.CentreCentre;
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
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Classique;
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Centre;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.CentreCentre;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Aucun;
            // 
            // bRestore
            // 
            this.bRestore.AutoCheck = false;
            this.bRestore.AutoPaintButton = true;
            this.bRestore.BackColor = System.Drawing.Color.Transparent;
            this.bRestore.ButtonColorFrom = System.Drawing.Color.White;
            this.bRestore.ButtonColorTo = System.Drawing.Color.Gray;
            this.bRestore.Checked = false;
            this.bRestore.CheckedState = LorviDor.IpdButton.enumCheckState.BoutonPoussoire;
            this.bRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bRestore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bRestore.ForeColorButton = System.Drawing.Color.Black;
            this.bRestore.ImageAlign = LorviDor.IpdButton.enumImageAlign.CentreCentre;
            this.bRestore.IndexImageChecked = -1;
            this.bRestore.IndexImageDisable = -1;
            this.bRestore.IndexImageEnable = -1;
            this.bRestore.IndexImageMouseHover = -1;
            this.bRestore.LinkSurroundToAutoCheck = false;
            this.bRestore.Location = new System.Drawing.Point(367, 388);
            this.bRestore.MyImageList = null;
            this.bRestore.Name = "bRestore";
            this.bRestore.RadiusButton = 2F;
            this.bRestore.ResizeSurroundedButton = 4;
            this.bRestore.ShowFocus = true;
            this.bRestore.Size = new System.Drawing.Size(70, 20);
            this.bRestore.SpaceSeparator = false;
            this.bRestore.Surround = false;
            this.bRestore.SurroundAllow = false;
            this.bRestore.SurroundColor = System.Drawing.Color.Empty;
            this.bRestore.SurroundType = LorviDor.IpdButton.enumSurroundType.Classique;
            this.bRestore.TabIndex = 0;
            this.bRestore.Text = "Restore";
            this.bRestore.TextAjust = LorviDor.IpdButton.enumTextAjust.Centre;
            this.bRestore.TextAlign = LorviDor.IpdButton.enumTextAlign.CentreCentre;
            this.bRestore.TextButton = "Restore";
            this.bRestore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Aucun;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Location = new System.Drawing.Point(20, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(662, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Restore Database";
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
            // frmRestoreDB
            // 
            this.AcceptButton = this.bRestore;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(612, 485);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pInformation);
            this.Controls.Add(this.pProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRestoreDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Restore Database";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRestoreDB_FormClosing);
            this.Load += new System.EventHandler(this.frmRestoreDB_Load);
            this.pInformation.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region frmRestoreDB_FormClosing
        /// <summary> 
        /// Fonction appellée lors de la fermeture de la form
        /// </summary>
        private void frmRestoreDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only the Restore button returns OK; Cancel or any other close skips the restore
                // and lets the form close.
                if (this.DialogResult == DialogResult.OK)
                {
                    m_IsServerLocal = false;
                    if (lbBackupFiles.Items.Count > 0)
                    {
                        if (lbBackupFiles.SelectedItem != null)
                        {
                            // The items are FileInfo objects added by
                            // lbVersions_SelectedIndexChanged, so the cast holds.
                            m_saveFile = (FileInfo)lbBackupFiles.SelectedItem;

                            if (m_saveFile.Exists)
                            {
                                // The dialog color is made red for the warning and put back on
                                // both the No and Yes paths.
                                Color _C = Control.DefaultForeColor;
                                ZensaRo.DialogForeColor = Color.Red;
                                // Button2 (No) is the default, so pressing Enter does not start
                                // the restore.
                                DialogResult _Result = ZensaRo.MessageBox.Show(this, "Are you really sure you want to restore the database ?\r\nAll your data will be lost", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (_Result != DialogResult.Yes)
                                {
                                    ZensaRo.DialogForeColor = _C;
                                    e.Cancel = true;
                                    return;
                                }
                                ZensaRo.DialogForeColor = _C;


                                // The worker runs with a maximum stack size of 10 KB (10 * 1024
                                // bytes).
                                m_ThreadDoingBackup = new Thread(this.doRestore, 10 * 1024);
                                m_ThreadDoingBackup.Start();

                                // The close is cancelled so the form stays open during the
                                // restore; EndProcess closes it afterwards.
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // m_Connection is closed only when the close goes ahead; a close cancelled to
                // start a restore keeps it open until EndProcess closes the form.
                if (!e.Cancel && m_Connection != null)
                {
                    m_Connection.Close();
                }
            }
        }

        #endregion

        #region StartPB
        /// <summary>
        /// Runs on the UI thread through BeginInvoke from doRestore; starts the pulse thread and
        /// swaps the information panel for the progress panel.
        /// </summary>
        private void DoStartPB()
        {
            try
            {
                m_ThreadUpdatePb = new Thread(this.ThreadUpdateProgressBar, 10 * 1024);
                m_ThreadUpdatePb.Start();

                pInformation.Visible = false;
                pProgress.Visible = true;

                progressBar1.Value = 0;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region StopPB
        /// <summary>
        /// Runs on the UI thread when no share on the server can be reached; the form stays open on
        /// the information panel so the user can retry after sharing the folder.
        /// </summary>
        private void DoStopPB()
        {
            try
            {
                pInformation.Visible = true;
                pProgress.Visible = false;

                CUtil.StopThread(m_ThreadUpdatePb);
                m_ThreadUpdatePb = null;

                ZensaRo.MessageBox.Show(this, "To perform the restauration, you must share the c:\\DB_BACKUPS directory on the database server", "Backup database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion


        #region doRestore
        /// <summary>
        /// Set to the exception text by doRestore on failure and read by EndProcess to build its
        /// message.
        /// </summary>
        string m_ErrorMsg = "";
        private bool m_HidenFolderFounded = false;
        private bool m_IsServerLocal = false;
        private FileInfo m_saveFile;
        /// <summary>
        /// Worker-thread body started from FormClosing; m_saveFile must already be set there.
        /// </summary>
        private void doRestore()
        {
            m_ErrorMsg = "";
            try
            {
                try
                {
                    //------------------------------------------------------------------------------------------
                    // ouvre le Thread des Progress Bar
                    //------------------------------------------------------------------------------------------
                    this.BeginInvoke(new CCShowDelegate.DelegateDo(this.DoStartPB));
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                if (m_DataBase.MachineName.Trim().ToLower() == Environment.MachineName.ToLower()
                    || m_DataBase.MachineName.Trim().ToLower() == "localhost"
                    || m_DataBase.MachineName.Trim().ToLower() == "127.0.0.1")
                {
                    m_IsServerLocal = true;

                    m_LocalDest = m_saveFile.FullName;
                    m_ServerDest = m_LocalDest;
                }
                else
                {
                    //------------------------------------------------------------------------------------------
                    // Copie Du fichier sur le serveur
                    //------------------------------------------------------------------------------------------
                    m_HidenFolderFounded = false;

                    // First choice is the administrative c$ share: the file goes to the root of
                    // drive C on the server, which SQL Server reads as c:\name.
                    if (Ping.DirectoryExist("\\\\" + m_DataBase.MachineName + "\\c$\\", false, false))
                    {
                        m_HidenFolderFounded = true;
                    }

                    if (m_HidenFolderFounded)
                    {
                        m_LocalDest = "\\\\" + m_DataBase.MachineName + "\\c$\\" + m_saveFile.Name;
                        m_ServerDest = "c:\\" + m_saveFile.Name;

                        // An old copy is deleted first because File.Copy without the overwrite
                        // flag throws if the target exists.
                        if ( Ping.FileExist(m_LocalDest) )
                            File.Delete(m_LocalDest);

                        File.Copy(m_saveFile.FullName, m_LocalDest);
                    }
                    else
                        if (Ping.DirectoryExist("\\\\" + m_DataBase.MachineName + "\\DB_BACKUPS\\", false, false))
                        {
                            m_LocalDest = "\\\\" + m_DataBase.MachineName + "\\DB_BACKUPS\\" + m_saveFile.Name;
                            m_ServerDest = "c:\\DB_BACKUPS\\" + m_saveFile.Name;

                            if ( Ping.FileExist(m_LocalDest) ) 
                                File.Delete(m_LocalDest);

                            File.Copy(m_saveFile.FullName, m_LocalDest);
                        }
                        else
                        {
                            // Neither share found: the progress display is stopped and the user is
                            // warned; EndProcess is not called, so the form remains open.
                            try
                            {
                                this.BeginInvoke(new CCShowDelegate.DelegateDo(this.DoStopPB));
                            }
                            catch (Exception _e)
                            {
                                CLog.Log.AddException(m_LogType, _e);
                            }
                        

                            return;
                        }
                }
            }
            catch (Exception e)
            {
                // A failed copy or path check is reported through EndProcess(false) with the
                // exception text.
                CLog.Log.AddException(m_LogType, e);
                m_ErrorMsg = e.ToString();
                this.BeginInvoke(new CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] {false});
                return;
            }

            try
            {
                // The server-side path is passed because SQL Server opens the file on its own
                // machine.
                DoTheRestore(m_DataBase, this.m_ServerDest);

                if (!m_IsServerLocal)
                {
                    // The temporary copy on the share is removed; a local backup file is left in
                    // place.
                    File.Delete(m_LocalDest);
                }

                // Success is reported before the version is read again, so a failure in that read
                // cannot change the result shown.
                this.BeginInvoke(new CCShowDelegate.DelegateDoWithBool(EndProcess), new object[]{ true });

                //------------------------------------------------------------------------------------------
                // On recupere de nouveau la version a jour !
                //------------------------------------------------------------------------------------------

                SqlConnection _Connection = null;
                // The result of this version query is discarded and any error is swallowed.
                try
                {
                    _Connection = new SqlConnection("Server=" + m_DataBase.Server + ";" +
                                                      "Database=" + m_DataBase.DataBaseName + ";" +
                                                      "User ID=" + m_DataBase.UserName + ";" +
                                                      "Password=" + m_DataBase.Password);
                    _Connection.Open();

                    SqlCommand _CMD = m_Command = new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", m_Connection);
                    _CMD.ExecuteScalar();
                    _CMD.Dispose();
                }
                catch
                { }
                finally
                {
                    if (_Connection != null)
                    {
                        _Connection.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // An error from the restore or from deleting the copy ends here and is shown as a
                // failure.
                m_ErrorMsg = e.ToString();
                this.BeginInvoke(new CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] {false});
                CLog.Log.AddException(m_LogType, e);
            }


        }
        #endregion
       
        /// <summary>
        /// Restores the backup at _FileName, a path as seen by the SQL server, over the database
        /// named in _DataBase, from a connection to master; errors are logged and thrown again to
        /// the caller.
        /// </summary>
        public static  void DoTheRestore(DataBase _DataBase, string _FileName )
        {
            // True only if the target database could be opened, so it exists and is taken offline
            // before the restore.
            bool _IsConnected = false;
            SqlConnection _Connection = null;
            SqlCommand _Command = null;
            try
            {
                _Connection = new SqlConnection("Server=" + _DataBase.Server + ";" +
                                                  "Database=" + _DataBase.DataBaseName + ";" +
                                                  "User ID=" + _DataBase.UserName + ";" +
                                                  "Password=" + _DataBase.Password);

                
                // Test si la base de données est connectée
                try
                {
                    _Connection.Open();
                    _IsConnected = true;
                }
                catch
                {
                }
                finally
                {
                    if(_Connection != null)
                    {
                        if( _Connection.State != ConnectionState.Closed )
                            _Connection.Close();

                        _Connection.Dispose();

                        _Connection = null;
                    }
                }


                // The restore runs from master because the target database is replaced and taken
                // offline.
                _Connection = new SqlConnection("Server=" + _DataBase.Server + ";" +
                                                  "Database=" + "Master" + ";" +
                                                  "User ID=" + _DataBase.UserName + ";" +
                                                  "Password=" + _DataBase.Password);
                _Connection.Open();

                string _Query;
                List<Catalogs> _Catalogs = new List<Catalogs>() ;
                // Identifier quoted with brackets and literal with doubled quotes: "a]b" becomes
                // [a]]b] and "O'x" becomes O''x.
                string _DbName = "[" + (_DataBase.DataBaseName ?? "").Replace("]", "]]") + "]";
                string _DbLiteral = (_DataBase.DataBaseName ?? "").Replace("'", "''");
               
                // FILELISTONLY returns one row per file in the backup; columns 0, 1 and 2 are the
                // logical name, physical name and type, and only type F rows are kept.
                _Query = "RESTORE FILELISTONLY FROM  disk=@FileName";

                _Command = new SqlCommand(_Query, _Connection);
                _Command.Parameters.AddWithValue("@FileName", _FileName ?? "");
                // CommandTimeout is in seconds.
                _Command.CommandTimeout = 10000;
                SqlDataReader _DataReader = _Command.ExecuteReader();
                if (_DataReader != null)
                {
                    while (_DataReader.Read())
                    {
                        if (_DataReader.GetString(2) == "F")
                            _Catalogs.Add(new Catalogs(_DataReader.GetString(0), _DataReader.GetString(1)));
                    }
                    _DataReader.Close();
                    _DataReader = null;
                }

                // The backup must contain data and log files with these logical names; a database
                // named "ipremote", compared case-insensitively, uses the other pair.
                string _DataLogicalName = "Media";
                string _LogLogicalName = "Media_Log";

                if(_DataBase.DataBaseName.ToLower() == "ipremote")
                {
                    _DataLogicalName = "IP_Remote2_Data";
                    _LogLogicalName = "IP_Remote2_Log";
                }

                // ROLLBACK IMMEDIATE disconnects other sessions so the database can go offline.
                _Query = _IsConnected ? "alter database " + _DbName + " set OFFLINE with ROLLBACK IMMEDIATE; " : "";

                _Query += "DECLARE @SysDirectory nchar(1024); DECLARE @DataDirectory nvarchar(1024); DECLARE @LogDirectory nvarchar(1024); ";
                for (int i = 0; i < _Catalogs.Count; i++)
                {
                    _Query += "DECLARE @Catalog" + i + " nvarchar(1024); ";
                }

                // The folder of master.mdf becomes the target folder: "C:\SQL\DATA\master.mdf"
                // yields "C:\SQL\DATA\", so database Shop goes to "C:\SQL\DATA\Shop.mdf" and
                // "C:\SQL\DATA\Shop_log.ldf"; RTRIM strips the padding of the fixed-length nchar.
                _Query += "SET @SysDirectory = (SELECT REPLACE(filename,'master.mdf','') FROM sysfiles WHERE name='master'); SET @DataDirectory = RTRIM(@SysDirectory) + '" + _DbLiteral + ".mdf'; SET @LogDirectory = RTRIM(@SysDirectory) + '" + _DbLiteral + "_log.ldf'; ";
                for (int i = 0; i < _Catalogs.Count; i++)
                {
                    // Each catalog goes to the same folder as logical name, underscore and
                    // database name: catalog "Ft" of Shop goes to "C:\SQL\DATA\Ft_Shop".
                    _Query += "SET @Catalog" + i + " = RTRIM(@SysDirectory) + '" + _Catalogs[i].LogicalName.Replace("'", "''") + "_" + _DbLiteral + "'; ";
                }

                _Query += "RESTORE DATABASE " + _DbName + " FROM DISK=@FileName WITH MOVE '" + _DataLogicalName + "' TO @DataDirectory, MOVE '" + _LogLogicalName + "' TO @LogDirectory, ";
                for (int i = 0; i < _Catalogs.Count; i++)
                {
                    _Query += "MOVE '" + _Catalogs[i].LogicalName.Replace("'", "''") + "' TO @Catalog" + i + ", ";
                }
                // REPLACE lets the restore overwrite the existing database, and the batch then
                // brings it back online.
                _Query += "REPLACE;  alter database " + _DbName + " set ONLINE with ROLLBACK IMMEDIATE;";

                _Command = new SqlCommand(_Query, _Connection);
                _Command.Parameters.AddWithValue("@FileName", _FileName ?? "");
                // The restore batch gets a far longer timeout than the file-list query.
                _Command.CommandTimeout = 5000000;
                _Command.ExecuteNonQuery();
                _Command.Dispose();

                // After the restore, sp_MSforeachtable runs the statement once per table with ?
                // replaced by its name, enabling every trigger.
                _Connection.ChangeDatabase(_DataBase.DataBaseName);
                _Command = new SqlCommand("sp_MSforeachtable 'alter table ? enable trigger all'; ", _Connection);
                _Command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(55, e);
                throw e;
            }
            finally
            {
                // _Connection is always reassigned before this point can be reached with it null,
                // so Close is called on the master connection or on the disposed probe.
                _Connection.Close();
            }
        }

        #region EndProcess
        /// <summary>
        /// Runs on the UI thread after the restore; waits for the pulse thread to end before
        /// showing the outcome.
        /// </summary>
        private void EndProcess(bool _Success)
        {
            try
            {
                CUtil.StopThread(m_ThreadUpdatePb);
                m_ThreadUpdatePb.Join();

               this.Visible = false;

                // An error message containing "does not exist" is reported as a success too.
                if (_Success || m_ErrorMsg.ToLower().Contains("does not exist"))
                {
                    ZensaRo.MessageBox.Show(this, "Restore Successfully done", "Restore database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ZensaRo.MessageBox.Show(this, "Failed to Restore database : \r\n" + this.m_ErrorMsg, "Restore database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
                // With DialogResult not OK, FormClosing does not start a second restore and lets
                // the close go ahead, closing m_Connection.
                DialogResult = DialogResult.None; //Empeche la fermeture du formulaire
                Close();                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion

        #region DoUpdateProgressBar
        /// <summary>
        /// Steps the bar from 0 to 100 and wraps to 0; at one step per 100 ms a sweep takes about
        /// 10 seconds.
        /// </summary>
        private void DoUpdateProgressBar()
        {
            try
            {
                if (progressBar1.Value == 100)
                    progressBar1.Value = 0;
                else
                    progressBar1.Value += 1;

                // Processes pending window messages after each step.
                Application.DoEvents();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region ThreadUpdateProgressBar
        /// <summary>
        /// Posts one progress step to the UI thread every 100 ms until the thread is stopped; an
        /// abort ends the loop without logging.
        /// </summary>
        private void ThreadUpdateProgressBar()
        {
            try
            {
                while (true)
                {
                    this.BeginInvoke(new CCShowDelegate.DelegateDo(this.DoUpdateProgressBar));
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }


        #endregion

        #region lbVersions_SelectedIndexChanged
        /// <summary>
        /// Refills the file list from the selected version folder and disables Restore until a file
        /// is picked.
        /// </summary>
        private void lbVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lbBackupFiles.Items.Clear();
                bRestore.Enabled = false;

                if (lbVersions.Items.Count > 0 && lbVersions.SelectedIndex >= 0)
                {
                    FileInfo[] _Files = ((DirectoryInfo)lbVersions.SelectedItem).GetFiles();

                    foreach (FileInfo _File in _Files)
                    {
                        lbBackupFiles.Items.Add(_File);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion

        #region lbBackupFiles_SelectedIndexChanged
        /// <summary>
        /// Restore is enabled exactly when a backup file is selected.
        /// </summary>
        private void lbBackupFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lbBackupFiles.SelectedItem != null)
                    bRestore.Enabled = true;
                else
                    bRestore.Enabled = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

       
    }
}
