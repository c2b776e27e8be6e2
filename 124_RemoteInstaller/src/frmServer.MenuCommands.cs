/*
 * Drives the main form's workgroup labels and menus: opening a workgroup's configuration,
 * launching plugin scripts and executables with the workgroup's database credentials, opening the
 * database backup, restore, clean and script dialogs, building the workgroup context menu, moving
 * or renaming workgroups, clearing logs and broadcasting a restart request. Most handlers take a
 * workgroup name from a control's Tag, lowercase it and match it case-insensitively against the
 * client controls in m_alUCClient while holding a lock on that list. Changing actions are skipped
 * while m_WorkgroupOp marks the workgroup busy. Handlers log exceptions through CLog, and only
 * ReplacestrServerNameTagInFile rethrows after logging.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using RemoteProtocol;
using System.Drawing;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Evnetro;
using TORVOLINMessageBox;
using RessourceManager;
using LorviDor;
using CLog = Log.CLog;
using RenlaNix;

namespace Remote_Installer
{
    public partial class frmServer : Form
    {
        #region Evenement

        /// <summary>
        /// Left-click on a workgroup label opens the configuration dialog for that workgroup,
        /// provided all its clients agree on one database and no operation is running on it.
        /// </summary>
        private void lConfigure_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Right clicks and senders that are not labels are ignored; the label's Tag must
                // hold the workgroup name as a string.
                if (e.Button == MouseButtons.Left && sender is Label)
                {
                    if (((Label)sender).Tag != null && ((Label)sender).Tag is String)
                    {
                        string workgroup = ((String)((Label)sender).Tag).ToLower();
                        RemoteProtocol.DataBase database = null;
                        bool databaseClientConflict = false;
                        // Collects the workgroup's database. The first client with a non-null
                        // DataBase supplies it, and any later client whose DataBase is not Equal
                        // to it sets the conflict flag and ends the scan. Example: clients A (X),
                        // B (null), C (Y) give database X and a conflict at C. Clients with a null
                        // DataBase never cause a conflict.
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < this.m_alUCClient.Count; i++)
                            {
                                if (workgroup.ToLower() == this.m_alUCClient[i].WorkGroup.ToLower())
                                {
                                    if (this.m_alUCClient[i].DataBase != null)
                                    {
                                        if (database == null)
                                            database = this.m_alUCClient[i].DataBase;
                                        else
                                            if (this.m_alUCClient[i].DataBase.Equals(database) == false)
                                            {
                                                databaseClientConflict = true;
                                                break;
                                            }
                                    }
                                }
                            }
                        }

                        // On a conflict nothing opens and no message is shown.
                        if (databaseClientConflict == false)
                        {
                            // A workgroup absent from m_WorkgroupOp, or mapped to false, counts as
                            // idle; only then may the dialog open.
                            if (!this.m_WorkgroupOp.ContainsKey(workgroup.ToLower()) || this.m_WorkgroupOp[workgroup.ToLower()] == false)
                            {
                                // The edit mode is chosen by priority: IPD running wins over
                                // synchro running, which wins over routage running; General is
                                // used only when none of the three checks is true.
                                frmEditConfig.EditMode editMode = frmEditConfig.EditMode.GeneralWithIPDRunning;
                                if (IsSomeIPDRunning(workgroup.ToLower()))
                                    editMode = frmEditConfig.EditMode.GeneralWithIPDRunning;
                                else
                                    if (IsSomeSynchroDBRunning(workgroup.ToLower()))
                                        editMode = frmEditConfig.EditMode.GeneralWithSynchroRunning;
                                    else
                                        if (IsSomeRoutageRunning(workgroup.ToLower()))
                                            editMode = frmEditConfig.EditMode.GeneralWithRoutageRunning;
                                        else
                                            editMode = frmEditConfig.EditMode.General;
                                this.m_OpenedForm = new frmEditConfig(editMode, "", workgroup, m_ReadOnly);
                                // With no database found, the dialog is left without one;
                                // otherwise it gets the Clone of the workgroup's database.
                                if (database != null)
                                    ((frmEditConfig)m_OpenedForm).DataBase = database.Clone();
                                this.m_OpenedForm.ShowDialog();

                                // ServiceDataChanged is read after the modal dialog closes; when
                                // it is set, every service of the workgroup is reinstalled.
                                if (((frmEditConfig)m_OpenedForm).ServiceDataChanged)
                                    this.ReInstallAllServices(workgroup);
                            }
                        }
                    }
                }
            }catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
        }

        /// <summary>
        /// Left-click on a plugin label lets the user pick a .hta, .vbs or .plugin file and starts
        /// it with the workgroup's database connection data. Copies go into a TmpPlug folder under
        /// the application's startup path.
        /// </summary>
        private void lPlugin_Click(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && sender is Label)
                {
                    if (((Label)sender).Tag != null && ((Label)sender).Tag is String)
                    {
                        string workgroup = ((String)((Label)sender).Tag).ToLower();
                        RemoteProtocol.DataBase database = null;
                        bool databaseClientConflict = false;
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < this.m_alUCClient.Count; i++)
                            {
                                if (workgroup.ToLower() == this.m_alUCClient[i].WorkGroup.ToLower())
                                {
                                    if (this.m_alUCClient[i].DataBase != null)
                                    {
                                        if (database == null)
                                            database = this.m_alUCClient[i].DataBase;
                                        else
                                            if (this.m_alUCClient[i].DataBase.Equals(database) == false)
                                            {
                                                databaseClientConflict = true;
                                                break;
                                            }
                                    }
                                }
                            }
                        }

                        // The busy check comes first here. A database conflict, or no client
                        // having a database, then produces a warning instead of the file picker,
                        // because every plugin kind below needs the server, name, user and
                        // password.
                        if (!this.m_WorkgroupOp.ContainsKey(workgroup.ToLower()) || this.m_WorkgroupOp[workgroup.ToLower()] == false)
                        {
                            if (databaseClientConflict || database == null)
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Please configure the database before using plugins...", "Database Conflict detected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                            {
                                OpenFileDialog openFileDialog = new OpenFileDialog();
                                openFileDialog.Title = "Choose plugin to launch";
                                openFileDialog.Multiselect = false;
                                openFileDialog.Filter = "IP-Director Plugin/hta/vbs (*.plugin; *.hta; *.vbs)|*.plugin;*.hta;*.vbs";
                                // Paths.PluginsDir is used only as the starting folder; any file
                                // matching the filter can be chosen.
                                openFileDialog.InitialDirectory = Paths.PluginsDir.FullName;
                                if (openFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    // TmpPlug holds the rewritten scripts, their batch wrappers,
                                    // the copied images and the renamed executables.
                                    if (!Directory.Exists(Application.StartupPath + "\\TmpPlug"))
                                        Directory.CreateDirectory(Application.StartupPath + "\\TmpPlug");
                                    // The extension test is case-insensitive because the chosen
                                    // path is lowercased first.
                                    if (openFileDialog.FileName.ToLower().EndsWith(".hta"))
                                    {
                                        // Picks an output name that does not overwrite an earlier
                                        // copy. If TmpPlug already has tool.hta, tool(1).hta,
                                        // tool(2).hta and so on are tried, and the first free name
                                        // is used.
                                        string sOutFileNamePath = "";
                                        if (File.Exists(Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name))
                                        {
                                            int iCpt = 1;
                                            while (File.Exists(Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name.Replace(Path.GetExtension(openFileDialog.FileName), "(" + iCpt + ")" + Path.GetExtension(openFileDialog.FileName))))
                                                iCpt++;
                                            sOutFileNamePath = Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name.Replace(Path.GetExtension(openFileDialog.FileName), "(" + iCpt + ")" + Path.GetExtension(openFileDialog.FileName));
                                        }
                                        else
                                            sOutFileNamePath = Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name;
                                        // Writes the script into TmpPlug with the connection
                                        // values substituted. An error there is rethrown and
                                        // reaches the outer catch, so nothing is launched.
                                        ReplacestrServerNameTagInFile(openFileDialog.FileName, sOutFileNamePath, database.Server, database.DataBaseName, database.UserName, database.Password);
                                        // Every .gif from the plugin's own folder is copied into
                                        // TmpPlug unless a file of that name is already there; a
                                        // failed copy is skipped silently.
                                        string[] images = Directory.GetFiles((new FileInfo(openFileDialog.FileName)).DirectoryName, "*.gif");
                                        for (int i = 0; i < images.Length; i++)
                                        {
                                            try
                                            {
                                                if (!File.Exists(Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(images[i])).Name))
                                                    File.Copy(images[i], Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(images[i])).Name);
                                            }
                                            catch { }
                                        }
                                        // Starts the rewritten copy by file name, not the original
                                        // file.
                                        Process.Start(new ProcessStartInfo() { FileName = sOutFileNamePath });
                                    }
                                    else if (openFileDialog.FileName.ToLower().EndsWith(".vbs"))
                                    {
                                        // Same output-name and image-copy steps as for .hta files.
                                        string sOutFileNamePath = "";
                                        if (File.Exists(Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name))
                                        {
                                            int iCpt = 1;
                                            while (File.Exists(Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name.Replace(Path.GetExtension(openFileDialog.FileName), "(" + iCpt + ")" + Path.GetExtension(openFileDialog.FileName))))
                                                iCpt++;
                                            sOutFileNamePath = Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name.Replace(Path.GetExtension(openFileDialog.FileName), "(" + iCpt + ")" + Path.GetExtension(openFileDialog.FileName));
                                        }
                                        else
                                            sOutFileNamePath = Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name;
                                        ReplacestrServerNameTagInFile(openFileDialog.FileName, sOutFileNamePath, database.Server, database.DataBaseName, database.UserName, database.Password);

                                        string[] images = Directory.GetFiles((new FileInfo(openFileDialog.FileName)).DirectoryName, "*.gif");
                                        for (int i = 0; i < images.Length; i++)
                                        {
                                            try
                                            {
                                                if (!File.Exists(Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(images[i])).Name))
                                                    File.Copy(images[i], Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(images[i])).Name);
                                            }
                                            catch { }
                                        }
                                        // A .bat file with the same base name is written beside
                                        // the script. Example: TmpPlug\tool(1).vbs gets
                                        // TmpPlug\tool(1).bat, which runs it under cscript.
                                        using (StreamWriter Stream = new StreamWriter(Path.ChangeExtension(sOutFileNamePath, ".bat")))
                                        {
                                            Stream.WriteLine("cscript \"" + sOutFileNamePath + "\"");
                                            // pause holds the console window open after cscript
                                            // returns, so the script's output stays readable.
                                            Stream.WriteLine("pause");
                                            Stream.Close();
                                        }
                                        // The batch file is started, not the .vbs itself.
                                        Process.Start(new ProcessStartInfo() { FileName = Path.ChangeExtension(sOutFileNamePath, ".bat") });
                                    }
                                    else if (openFileDialog.FileName.ToLower().EndsWith(".plugin"))
                                    {
                                        // All .exe files left in TmpPlug are deleted first. Files
                                        // that cannot be deleted, for example ones still running,
                                        // are kept and the error is ignored.
                                        string[] fileNames = Directory.GetFiles(Application.StartupPath + "\\TmpPlug", "*.exe");
                                        for (int i = 0; i < fileNames.Length; i++)
                                        {
                                            try
                                            {
                                                File.Delete(fileNames[i]);
                                            }
                                            catch { }
                                        }

                                        try
                                        {
                                            // The plugin is copied under its lowercased name with
                                            // .plugin replaced by .exe; a failed copy is ignored,
                                            // and the launch below still tries that path.
                                            File.Copy(openFileDialog.FileName, Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name.ToLower().Replace(".plugin", ".exe"));
                                        }
                                        catch { }

                                        // The executable receives four quoted arguments in this
                                        // order: server, user name, password, database name.
                                        Process.Start(new ProcessStartInfo() { FileName = Application.StartupPath + "\\TmpPlug\\" + (new FileInfo(openFileDialog.FileName)).Name.ToLower().Replace(".plugin", ".exe"), Arguments = QuoteArgument(database.Server) + " " + QuoteArgument(database.UserName) + " " + QuoteArgument(database.Password) + " " + QuoteArgument(database.DataBaseName) });
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Wraps one value as a single command-line argument for the usual Windows argument
        /// parsing, so spaces, quotes and backslashes pass through unchanged.
        /// </summary>
        private static string QuoteArgument(string _Value)
        {
            // A null value becomes an empty quoted argument, which keeps the position of the
            // arguments that follow.
            if (_Value == null)
                return "\"\"";
            // Each embedded quote is escaped, and the backslashes right before it are doubled.
            // Example: a\"b becomes a\\\"b, which parses back to a\"b.
            string escaped = Regex.Replace(_Value, "(\\\\*)\"", "$1$1\\\"");
            // Trailing backslashes are doubled so they do not escape the closing quote added next.
            // Example: C:\dir\ becomes "C:\dir\\".
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        #region databases MenuStrip ClickEvents

        /// <summary>
        /// Opens the backup dialog for the workgroup whose label opened the database context menu.
        /// Unlike restore and clean, it checks neither the busy flag nor whether clients are
        /// stopped.
        /// </summary>
        private void toolStripMenuItemDBBackup_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_OpenedForm = new frmBackupDB();

                // contextMenuStripDataBase.Tag must hold the IpdLabel that opened the menu, and
                // that label's Tag must hold the workgroup name. Any other value throws and is
                // only logged.
                IpdLabel currentLbl = (IpdLabel)this.contextMenuStripDataBase.Tag;
                string sWorkgroupFocus = ((String)currentLbl.Tag).ToLower();

                // The first client of the workgroup with a non-null DataBase supplies its Clone,
                // and break ends the search. If none has one, the dialog opens without a database.
                lock (this.m_alUCClient)
                for (int i = 0; i < this.m_alUCClient.Count; i++)
                {
                    if (sWorkgroupFocus.ToLower() == this.m_alUCClient[i].WorkGroup.ToLower())
                    {
                        if (this.m_alUCClient[i].DataBase != null)
                        {
                            ((frmBackupDB)this.m_OpenedForm).DataBase = this.m_alUCClient[i].DataBase.Clone();
                            break;
                        }
                    }
                }
                this.m_OpenedForm.ShowDialog();
            }catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
            
        }

        /// <summary>
        /// Opens the restore dialog only when the workgroup is idle in m_WorkgroupOp and
        /// AreClientStopped reports its clients stopped; otherwise nothing opens.
        /// </summary>
        private void toolStripMenuItemDBRestore_Click(object sender, EventArgs e)
        {
            try
            {

                IpdLabel currentLbl = (IpdLabel)this.contextMenuStripDataBase.Tag;
                string sWorkgroupFocus = ((String)currentLbl.Tag).ToLower();

                if (!this.m_WorkgroupOp.ContainsKey(sWorkgroupFocus.ToLower()) || this.m_WorkgroupOp[sWorkgroupFocus.ToLower()] == false)
                {
                    if (AreClientStopped(sWorkgroupFocus.ToLower()))
                    {
                        this.m_OpenedForm = new frmRestoreDB();

                        // Database lookup is the same as for backup: the first client with a
                        // non-null DataBase wins.
                        lock (this.m_alUCClient)
                        for (int i = 0; i < this.m_alUCClient.Count; i++)
                        {
                            if (sWorkgroupFocus.ToLower() == this.m_alUCClient[i].WorkGroup.ToLower())
                            {
                                if (this.m_alUCClient[i].DataBase != null)
                                {
                                    ((frmRestoreDB)this.m_OpenedForm).DataBase = this.m_alUCClient[i].DataBase.Clone();
                                    break;
                                }
                            }
                        }
                        this.m_OpenedForm.ShowDialog();
                    }
                }
            }catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
        }

        /// <summary>
        /// The clean dialog has the same preconditions as restore: idle workgroup and stopped
        /// clients.
        /// </summary>
        private void toolStripMenuItemDBClean_Click(object sender, EventArgs e)
        {
            try
            {
                IpdLabel currentLbl = (IpdLabel)this.contextMenuStripDataBase.Tag;
                string sWorkgroupFocus = ((String)currentLbl.Tag).ToLower();

                if (!this.m_WorkgroupOp.ContainsKey(sWorkgroupFocus.ToLower()) || this.m_WorkgroupOp[sWorkgroupFocus.ToLower()] == false)
                {
                    if (AreClientStopped(sWorkgroupFocus.ToLower()))
                    {
                        this.m_OpenedForm = new frmCleanDB();

                        lock (this.m_alUCClient)
                        for (int i = 0; i < this.m_alUCClient.Count; i++)
                        {
                            if (sWorkgroupFocus.ToLower() == this.m_alUCClient[i].WorkGroup.ToLower())
                            {
                                if (this.m_alUCClient[i].DataBase != null)
                                {
                                    ((frmCleanDB)this.m_OpenedForm).DataBase = this.m_alUCClient[i].DataBase.Clone();
                                    break;
                                }
                            }
                        }
                        this.m_OpenedForm.ShowDialog();
                    }
                }
            }catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
        }

        /// <summary>
        /// The script dialog, like backup, opens without checking the busy flag or the clients'
        /// state.
        /// </summary>
        private void toolStripMenuItemDBExcecScript_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_OpenedForm = new frmExecScriptDB();

                IpdLabel currentLbl = (IpdLabel)this.contextMenuStripDataBase.Tag;
                string sWorkgroupFocus = ((String)currentLbl.Tag).ToLower();

                lock (this.m_alUCClient)
                for (int i = 0; i < this.m_alUCClient.Count; i++)
                {
                    if (sWorkgroupFocus.ToLower() == this.m_alUCClient[i].WorkGroup.ToLower())
                    {
                        if (this.m_alUCClient[i].DataBase != null)
                        {
                            ((frmExecScriptDB)this.m_OpenedForm).DataBase = this.m_alUCClient[i].DataBase.Clone();
                            break;
                        }
                    }
                }
                this.m_OpenedForm.ShowDialog();
            }catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
        }

        /// <summary>
        /// Leaving a label rebuilds its font from family and size alone, which drops the underline
        /// set on enter.
        /// </summary>
        private void label_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender is Label)
                ((Label)sender).Font = new Font(((Label)sender).Font.FontFamily, ((Label)sender).Font.SizeInPoints);
            }
            catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
        }

        /// <summary>
        /// Hover effect: the label's font is replaced by one of the same family and size with an
        /// underline.
        /// </summary>
        private void label_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender is Label)
                    ((Label)sender).Font = new Font(((Label)sender).Font.FontFamily, ((Label)sender).Font.SizeInPoints, FontStyle.Underline);
            }
            catch(Exception exc)
            {CLog.Log.AddException(this.m_LogType, exc);}
        }

        #endregion

        #region toolstrip Menu events clicks

        /// <summary>
        /// ChangeNetworkInterface is asked to change the interface; when it returns true,
        /// Program.Restart is set before this form and the start form are closed, so the flag is
        /// already true when they close.
        /// </summary>
        private void toolStripMenuItemChangeNetworkInterface_Click(object sender, EventArgs e)
        {
            try
            {
                if (frmStart.Instance.ChangeNetworkInterface(true, false))
                {
                    Program.Restart = true;
                    this.Close();
                    frmStart.Instance.Close();
                }
            }
            catch (Exception exc)
            { CLog.Log.AddException(this.m_LogType, exc); }
        }

        /// <summary>
        /// Asks every listening client to restart: one UDP broadcast on the client port, then the
        /// same request sent directly to each endpoint in m_EndOfPointToSendMessage.
        /// </summary>
        private void RestartAllRemoteInstallerOnNetwork()
        {
            try
            {
                // IPAddress.Broadcast reaches only the local network segment; the direct sends
                // below reach the listed endpoints by address.
                IPEndPoint remoteBroadcastPeer = new IPEndPoint(IPAddress.Broadcast, frmStart.NetConfiguration.RemoteInstallerClientPort);
                AddDebugInfo("Send Restart Remote Installer");
                this.m_BroadCastSock.SendTo(new Packet(Protocol.Request.Connection.Restart).ToBytes(), remoteBroadcastPeer);
                // An exception on any send stops the remaining sends; it is logged by the catch
                // below.
                for (int i = 0; i < this.m_EndOfPointToSendMessage.Count; i++)
                {
                    this.m_BroadCastSock.SendTo(new Packet(Protocol.Request.Connection.Restart).ToBytes(), this.m_EndOfPointToSendMessage[i]);
                }
            }
            catch (Exception exc)
            { CLog.Log.AddException(m_LogType, exc); }
        }

        /// <summary>
        /// Starts the setup configurator application through frmStart; any failure is only logged.
        /// </summary>
        private void StartEasySetupConfigurator()
        {
            try
            {
                frmStart.StartApplication(IPDirectorInfos.SoftwareType.EasySetup);
            }
            catch (Exception exc)
            { CLog.Log.AddException(m_LogType, exc); }
        }

        /// <summary>
        /// The inner method already logs its own failures, so this catch is reached only by what
        /// escapes that method.
        /// </summary>
        private void toolStripMenuItemRestartAllRemoteInstaller_Click(object sender, EventArgs e)
        {
            try
            {
                RestartAllRemoteInstallerOnNetwork();
            }
            catch (Exception exc)
            { CLog.Log.AddException(m_LogType, exc); }
        }

        private void toolStripMenuItemStartEasySetupConfigurator_Click(object sender, EventArgs e)
        {
            try
            {
                StartEasySetupConfigurator();
            }
            catch (Exception exc)
            { CLog.Log.AddException(m_LogType, exc); }
        }

        #endregion

        #endregion

        #region Methodes

        /// <summary>
        /// Tells whether the given client may start its update: the first entry in m_alUCClient
        /// with the same MachineIP decides.
        /// </summary>
        public bool IsItMyTurnToBeUpdated(ucClient _Client)
        {
            try
            {
                lock (this.m_alUCClient)
                {
                    for (int i = 0; i < this.m_alUCClient.Count; i++)
                    {
                        // Only the matching entry's ISUpdatingRIMulticast flag is read: true gives
                        // false (wait), false gives true.
                        if (this.m_alUCClient[i].MachineIP == _Client.MachineIP)
                        {
                            if (this.m_alUCClient[i].ISUpdatingRIMulticast)
                                return false;
                            else
                                return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            { CLog.Log.AddException(m_LogType, exc); }
            // No matching entry, or an exception, also gives false.
            return false;
        }

        /// <summary>
        /// Manual refresh from the menu.
        /// </summary>
        private void ToolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before Redraw runs, so Redraw can see the refresh came from the
                // menu.
                this.m_RefreshFromMenu = true;
                Redraw(true);
            }
            catch (Exception exc)
            { CLog.Log.AddException(m_LogType, exc); }
        }

        /// <summary>
        /// Copies a script line by line and replaces the quoted values of strServerName,
        /// strDatabaseName, strSQLLogin and strSQLPwd, and forces blnWindowsAuthentication to 0 so
        /// the script uses the SQL login. Lines matching none of these are copied unchanged.
        /// </summary>
        private void ReplacestrServerNameTagInFile(string _INFileName, string _OUTFileName, string _ServerName, string _DataBaseName, string _UserName, string _Password)
        {
            try
            {
                // The output file is created or overwritten; the input is opened read-only.
                using (StreamReader sr = new StreamReader(File.OpenRead(_INFileName)))
                using (StreamWriter sw = new StreamWriter(_OUTFileName, false))
                {
                    sw.AutoFlush = true;
                    string myLine = "";
                    int iTmpWhile = -1;
                    int iDebutChaine = -1;
                    int iFinChaine = -1;
                    // Each line goes through one else-if chain, so at most one rule changes it,
                    // checked in the order server, database, authentication, login, password.
                    while (sr.EndOfStream == false)
                    {
                        myLine = sr.ReadLine();
                        // Spaces are removed only for the test, so both strServerName="x" and
                        // strServerName = "x" match; tabs are not removed.
                        if (myLine.Replace(" ", "").Contains("strServerName="))
                        {
                            // The value between the first two double quotes after the name is
                            // replaced. Example: strServerName = "OLD" with server SRV1 becomes
                            // strServerName = "SRV1", with the spacing kept.
                            iTmpWhile = myLine.IndexOf("strServerName");
                            iDebutChaine = myLine.IndexOf("\"", iTmpWhile);
                            iFinChaine = myLine.IndexOf("\"", iDebutChaine + 1);
                            // If the line has no quoted value, an index is -1 and Remove throws;
                            // the catch then logs and rethrows.
                            myLine = myLine.Remove(iDebutChaine + 1, iFinChaine - iDebutChaine - 1);
                            myLine = myLine.Insert(iDebutChaine + 1, _ServerName);
                        }
                        else
                            if (myLine.Replace(" ", "").Contains("strDatabaseName="))
                            {
                                iTmpWhile = myLine.IndexOf("strDatabaseName");
                                iDebutChaine = myLine.IndexOf("\"", iTmpWhile);
                                iFinChaine = myLine.IndexOf("\"", iDebutChaine + 1);
                                myLine = myLine.Remove(iDebutChaine + 1, iFinChaine - iDebutChaine - 1);
                                myLine = myLine.Insert(iDebutChaine + 1, _DataBaseName);
                            }
                            else
                                if ((myLine.Replace(" ", "").Contains("blnWindowsAuthentication")) && (myLine.ToLower().Contains("if") == false))
                                {
                                    // The whole line is replaced, dropping any indentation or
                                    // trailing text. Lines containing "if" anywhere, in any case,
                                    // keep their text, so conditions that test the flag are not
                                    // overwritten.
                                    myLine = "blnWindowsAuthentication=0";
                                }
                                else
                                    if (myLine.Replace(" ", "").Contains("strSQLLogin="))
                                    {
                                        // Login and password are replaced the same way as the
                                        // server name.
                                        iTmpWhile = myLine.IndexOf("strSQLLogin");
                                        iDebutChaine = myLine.IndexOf("\"", iTmpWhile);
                                        iFinChaine = myLine.IndexOf("\"", iDebutChaine + 1);
                                        myLine = myLine.Remove(iDebutChaine + 1, iFinChaine - iDebutChaine - 1);
                                        myLine = myLine.Insert(iDebutChaine + 1, _UserName);
                                    }
                                    else
                                        if (myLine.Replace(" ", "").Contains("strSQLPwd="))
                                        {
                                            iTmpWhile = myLine.IndexOf("strSQLPwd");
                                            iDebutChaine = myLine.IndexOf("\"", iTmpWhile);
                                            iFinChaine = myLine.IndexOf("\"", iDebutChaine + 1);
                                            myLine = myLine.Remove(iDebutChaine + 1, iFinChaine - iDebutChaine - 1);
                                            myLine = myLine.Insert(iDebutChaine + 1, _Password);
                                        }
                        // Every line is written, changed or not, so the output keeps the input's
                        // line count.
                        sw.WriteLine(myLine);
                    }
                    sw.Close();
                    sr.Close();
                }
            }
            catch (Exception exc)
            {
                // Any error is logged and passed on, so the caller does not launch a partial or
                // absent output file.
                CLog.Log.AddException(this.m_LogType, exc);
                throw;
            }
        }

        #region ContextMenuStrip Databases

        /// <summary>
        /// Rebuilds the workgroup context menu each time it opens, for the label that opened it.
        /// Opening is cancelled when the source is not a label with a string Tag.
        /// </summary>
        private void contextMenuStripWorkGroups_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // SourceControl is the control the menu was opened from; its Tag holds the
                // workgroup name.
                if (sender != null && sender is ContextMenuStrip && ((ContextMenuStrip)sender).SourceControl != null && ((ContextMenuStrip)sender).SourceControl is Label)
                {
                    if (((Label)((ContextMenuStrip)sender).SourceControl).Tag != null && ((Label)((ContextMenuStrip)sender).SourceControl).Tag is String)
                    {
                        string workgroup = ((String)((Label)((ContextMenuStrip)sender).SourceControl).Tag).ToLower();

                        // Old items are cleared so buttons from an earlier opening, still bound to
                        // another workgroup, do not remain.
                        this.contextMenuStripWorkGroups.Items.Clear();
                        // Each button's Tag holds the lowercased workgroup the menu was opened
                        // for; the handlers read it from there.
                        ToolStripButton ctsb = new ToolStripButton();
                        ctsb.Text = "Rename WorkGroup";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsRenameWorkGroup_Click);                  
                        contextMenuStripWorkGroups.Items.Add(ctsb);

                        contextMenuStripWorkGroups.Items.Add(new ToolStripSeparator());

                        // One button per other workgroup moves this workgroup's clients into it.
                        // The target name goes in Text and the current name in Tag.
                        string[] workgroups = GetAllWorkGroups();
                        for (int i = 0; i < workgroups.Length; i++)
                        {
                            // Lowercase comparison excludes the current workgroup whatever its
                            // casing in the list.
                            if (workgroups[i].ToLower() != workgroup)
                            {
                                ctsb = new ToolStripButton();
                                ctsb.Tag = workgroup;
                                ctsb.Text = workgroups[i];
                                ctsb.Click += new EventHandler(tsmiWorkGroup_Click);
                                contextMenuStripWorkGroups.Items.Add(ctsb);
                            }
                        }

                        contextMenuStripWorkGroups.Items.Add(new ToolStripSeparator());

                        // Host-file actions for the workgroup, separated from the move targets
                        // above.
                        ctsb = new ToolStripButton();
                        ctsb.Text = "Populate Hosts files (network without DNS server)";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsPopulateHostFile_Click);
                        contextMenuStripWorkGroups.Items.Add(ctsb);

                        ctsb = new ToolStripButton();
                        ctsb.Text = "Clear Hosts files (network with DNS Server)";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsCleanHostFile_Click);
                        contextMenuStripWorkGroups.Items.Add(ctsb);

                        contextMenuStripWorkGroups.Items.Add(new ToolStripSeparator());
                        
                        // Log actions: fetch two kinds of logs and clear logs, all for the clients
                        // of this workgroup.
                        ctsb = new ToolStripButton();
                        ctsb.Text = "Get All TORBETOR Logs";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsmiGetAllTORBETORLogs_Click);
                        contextMenuStripWorkGroups.Items.Add(ctsb);

                        ctsb = new ToolStripButton();
                        ctsb.Text = "Get All IPDirector Logs";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsmiGetAllIPDirectorLogs_Click);
                        contextMenuStripWorkGroups.Items.Add(ctsb);

                        ctsb = new ToolStripButton();
                        ctsb.Text = "Clear All IPDirector Logs";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsmiClearAllLogs_Click);
                        contextMenuStripWorkGroups.Items.Add(ctsb);

                        contextMenuStripWorkGroups.Items.Add(new ToolStripSeparator()); 

                        // The machine restart item is placed last, after its own separator.
                        ctsb = new ToolStripButton();
                        ctsb.Text = "Restart All Machine";
                        ctsb.Tag = workgroup;
                        ctsb.Click += new EventHandler(tsmiRestartAllMachine_Click);
                        contextMenuStripWorkGroups.Items.Add(ctsb);


                    }
                    else
                        e.Cancel = true;
                }
                else
                    e.Cancel = true;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(this.m_LogType, exc);
            }
        }

        /// <summary>
        /// Returns the workgroup names of m_alUCClient, sorted, each in the casing of the first
        /// client of its run.
        /// </summary>
        public string[] GetAllWorkGroups()
        {
            List<String> alListWorkGroup = new List<string>();
            
            try
            {
                // Only consecutive duplicates are skipped: a name is added when it differs,
                // ignoring case, from the previous client's workgroup. Example: A, a, B gives A,
                // B; A, B, A gives A, A, B after sorting. Names are unique only when each
                // workgroup's clients are adjacent in the list.
                string sWorkgroup = "";
                lock (this.m_alUCClient)
                {
                    for (int i = 0; i < this.m_alUCClient.Count; i++)
                    {
                        if (this.m_alUCClient[i].WorkGroup.ToLower() != sWorkgroup)
                        {
                            sWorkgroup = this.m_alUCClient[i].WorkGroup.ToLower();
                            alListWorkGroup.Add(this.m_alUCClient[i].WorkGroup);
                        }
                    }
                }

                // Sort uses the default string comparison. After an exception, whatever was
                // gathered is returned, possibly unsorted.
                alListWorkGroup.Sort();
            }
            catch(Exception exc)
            {
                CLog.Log.AddException(this.m_LogType, exc);
            }

            return alListWorkGroup.ToArray();
        }

        /// <summary>
        /// Renames a workgroup: asks for the new name, confirms, then stops and moves every client
        /// of the old workgroup.
        /// </summary>
        private void tsRenameWorkGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is ToolStripButton)
                {
                    // The Tag holds the lowercased name; the loop below recovers the casing used
                    // by the first matching client so the dialog shows it as stored.
                    String sWorkgroup = (String)((ToolStripButton)sender).Tag;
                    lock (this.m_alUCClient)
                    {
                        for (int i = 0; i < this.m_alUCClient.Count; i++)
                        {
                            if (this.m_alUCClient[i].WorkGroup.ToLower() == sWorkgroup.ToLower())
                            {
                                sWorkgroup = this.m_alUCClient[i].WorkGroup;
                                break;
                            }
                        }
                    }

                    frmChooseWorkGroupName cwgn = new frmChooseWorkGroupName();
                    // Centres the dialog on this form. Example: form at X=100 with width 800 and
                    // dialog width 300 gives X = 100 + 400 - 150 = 350; Y is computed the same
                    // way.
                    cwgn.Location = new Point(this.Location.X + this.Width / 2 - cwgn.Width / 2, this.Location.Y + this.Height / 2 - cwgn.Height / 2);
                    cwgn.WorkGroupName = sWorkgroup;

                    if (cwgn.ShowDialog() == DialogResult.OK)
                    {
                        string sNewName = cwgn.WorkGroupName;
                        // Nothing changes unless the new name is confirmed with Yes.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Are you sure you want to change from " + sWorkgroup + " to " + sNewName + " workgroup?\r\nIf Application and Services are running, they will be stopped.", "Change workgroup", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Running clients are stopped before ChangeWorkGroup is called;
                            // clients already stopped are moved directly.
                            lock (this.m_alUCClient)
                            {
                                for (int i = 0; i < this.m_alUCClient.Count; i++)
                                {
                                    if (this.m_alUCClient[i].WorkGroup.ToLower() == sWorkgroup.ToLower())
                                    {
                                        if (this.m_alUCClient[i].ClientStopped == false)
                                            this.m_alUCClient[i].StopAllApplication();
                                        this.m_alUCClient[i].ChangeWorkGroup(sNewName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(this.m_LogType, exc);
            }
        }

        /// <summary>
        /// Moves every client of one workgroup into another workgroup chosen from the context menu.
        /// </summary>
        private void tsmiWorkGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is ToolStripButton)
                {
                    // Text holds the target workgroup as shown; Tag holds the lowercased source
                    // workgroup.
                    string sNewWorkGroup = ((ToolStripButton)sender).Text;
                    string sOldWorkGroup = (string)((ToolStripButton)sender).Tag;

                    // The move happens only after a Yes; running clients are stopped first, as in
                    // the rename.
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Are you sure you want to change from " + sOldWorkGroup + " to " + sNewWorkGroup + " workgroup?\r\nIf Application and Services are running, they will be stopped.", "Change workgroup", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lock (this.m_alUCClient)
                        {
                            for (int i = 0; i < this.m_alUCClient.Count; i++)
                            {
                                if (this.m_alUCClient[i].WorkGroup.ToLower() == sOldWorkGroup.ToLower())
                                {
                                    if (this.m_alUCClient[i].ClientStopped == false)
                                        this.m_alUCClient[i].StopAllApplication();
                                    this.m_alUCClient[i].ChangeWorkGroup(sNewWorkGroup);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(this.m_LogType, exc);
            }
        }

        /// <summary>
        /// Clears the logs of every client in the workgroup held by the button's Tag, without
        /// asking for confirmation.
        /// </summary>
        private void tsmiClearAllLogs_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is ToolStripButton)
                {
                    string sWorkgroup = (string)((ToolStripButton)sender).Tag;

                    lock (this.m_alUCClient)
                    {
                        for (int i = 0; i < this.m_alUCClient.Count; i++)
                        {
                            // Matching ignores case, so clients are found whatever casing they
                            // store.
                            if (this.m_alUCClient[i].WorkGroup.ToLower() == sWorkgroup.ToLower())
                            {
                                this.m_alUCClient[i].ClearLogs();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(this.m_LogType, exc);
            }
        }

        #endregion

        #endregion


    }
}
