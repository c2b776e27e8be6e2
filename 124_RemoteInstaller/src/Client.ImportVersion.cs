/*
 * Installs a received package. ImportAndActivateVersion kills the applications' processes, deletes
 * old version folders under Destination while keeping TempVersion and CurrentVersion, removes the
 * Windows services, and unzips the package into Destination, skipping .exe.config files and
 * entries that would land outside it. It then reads an optional Versions\<name>.Version file
 * naming the folder to use per application. Next it runs the setups of Setups\SetupsToInstall.txt
 * that the history file in the system directory does not already show at an equal or higher
 * version. Unless the client is an Agent, it then copies the chosen versions into CurrentVersion
 * while keeping configuration files. Progress goes to the server as RunningOp packets, and the
 * finally block reinstalls the services and ends the operation.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;

using RemoteProtocol;

using MonitoringManager;
using CLog = Log.CLog;
using NetConfiguration;

using System.IO;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using RenlaNix;

namespace Remote_Installer
{
    partial class Client
    {
        #region Get Newer and Older Version

        /// <summary>
        /// Destination is the install root and Package the path of the zip file; if either is empty
        /// all the work is skipped, but the finally block still reinstalls the services and sends
        /// StopRunningOp. _FromMulticast only decides whether the outer catch reports the failure
        /// and asks for a resend.
        /// </summary>
        private void ImportAndActivateVersion(string Destination, string Package, bool _FromMulticast)
        {
            // Deletion is step 2 and import step 3, and each activation adds one more; in Both
            // mode the seven activations take Step from 4 to 10.
            int Step = 2;

            try
            {
                // The progress pair of the RunningOp packets: Max becomes the zip's entry count,
                // and Val counts entries, is reset to 0 before the setups, and is then carried
                // through every activation.
                ulong Val = 0;
                ulong Max = 0;
                
                // Both arguments must be non-empty; otherwise the whole body is skipped.
                if (Destination != "" && Package != "")
                {
                    // Kill all IPDirector , IPScheduler, SynchroDB Process
                    try
                    {
                        // Matches process names by substring, case-sensitively for the first five
                        // names and after lower-casing for the rest; for example a process named
                        // IpDirectorHelper is killed too, while one named ipdirector in lower case
                        // is not.
                        Process[] localAll = Process.GetProcesses();
                        foreach (Process OneProc in localAll)
                        {
                            if (OneProc.ProcessName.Contains("IpDirector") ||
                                OneProc.ProcessName.Contains("SynchroDB") ||
                                OneProc.ProcessName.Contains("IpScheduler") ||
                                OneProc.ProcessName.Contains("IpdRouting") ||
                                OneProc.ProcessName.Contains("IPRRouting") ||
                                OneProc.ProcessName.ToLower().Contains("ipschedulerinterface") ||
                                OneProc.ProcessName.ToLower().Contains("synchrodbinterface") ||
                                OneProc.ProcessName.ToLower().Contains("vtrengineinterface") ||
                                OneProc.ProcessName.ToLower().Contains("routinginterface") ||
                                OneProc.ProcessName.ToLower().Contains("softwareplayer"))
                            {
                                // Kill does not wait for the process to exit; an exception on one
                                // process goes to the catch below, and the processes after it in
                                // the list are not tried.
                                OneProc.Kill();
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                    }

                    #region Deleting Old Version

                    // Reused for each application folder in turn, first for counting, then for
                    // deleting.
                    DirectoryInfo packageDir;

                    try
                    {
                        // DeleteMax sums, for each application folder, its subfolder count minus
                        // one; for example IP-Director holding 1.0, 2.0 and CurrentVersion adds 2,
                        // which equals the two folders deleted later.
                        ulong DeleteMax = 0;
                        ulong DeleteVal = 0;

                        // Deleting the package if already in directory

                        // Checking SubFile IPD
                        packageDir = new DirectoryInfo(Destination + "\\IP-Director\\");
                        // A missing folder adds nothing, and the Length > 0 test keeps the
                        // unsigned subtraction from wrapping below zero when a folder is empty.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile SDB
                        packageDir = new DirectoryInfo(Destination + "\\SynchroDB\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile SDB Agent
                        packageDir = new DirectoryInfo(Destination + "\\SynchroDB Agent\\");
                        // The agent folders are counted in DeleteMax like the others, but further
                        // down they are deleted whole without DeleteVal being advanced.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile IPS
                        packageDir = new DirectoryInfo(Destination + "\\IP-Scheduler\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile IPS Agent
                        packageDir = new DirectoryInfo(Destination + "\\IP-Scheduler Agent\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile Routage
                        packageDir = new DirectoryInfo(Destination + "\\Routage\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile Routage Agent
                        packageDir = new DirectoryInfo(Destination + "\\Routage Agent\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile VtrEngine
                        packageDir = new DirectoryInfo(Destination + "\\VtrEngine\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile VtrEngine Agent
                        packageDir = new DirectoryInfo(Destination + "\\VtrEngine Agent\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile RemoteConfiguration
                        packageDir = new DirectoryInfo(Destination + "\\RemoteConfiguration\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile Cdm2Encoder
                        packageDir = new DirectoryInfo(Destination + "\\Cdm2Encoder\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }

                        // Checking SubFile IP Drive
                        packageDir = new DirectoryInfo(Destination + "\\IP Drive\\");
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            if (allDirs.Length > 0)
                            {
                                DeleteMax += ((ulong)(allDirs.Length) - 1);
                            }
                        }


                        // We start deleting all the files
                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", 0UL, DeleteMax));

                        // Remove IPD
                        packageDir = new DirectoryInfo(Destination + "\\IP-Director\\");
                        // Every subfolder of IP-Director is deleted except TempVersion and
                        // CurrentVersion, compared in upper case so any casing is kept; each
                        // deletion sends the new DeleteVal/DeleteMax.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" &&
                                    allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    // Any exception here jumps to the catch at the end of this
                                    // region, so the remaining folders stay in place and the
                                    // import still goes on.
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }

                        // Remove SDB
                        packageDir = new DirectoryInfo(Destination + "\\SynchroDB\\");
                        // Same pass for SynchroDB: version folders are removed, TempVersion and
                        // CurrentVersion are kept.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" &&
                                    allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }

                        // Remove SDB Agent
                        packageDir = new DirectoryInfo(Destination + "\\SynchroDB Agent\\");
                        if (packageDir.Exists)
                        {
                            // The whole SynchroDB Agent folder goes, CurrentVersion included, with
                            // no progress update; its shortcut in the user's Startup folder is
                            // then removed.
                            if (packageDir.Exists)
                                packageDir.Delete(true);

                            try
                            {
                                // A missing shortcut is not an error for File.Delete, and any
                                // other failure here is swallowed.
                                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\SynchroDB Agent.lnk");
                            }

                            catch
                            {

                            }
                        }



                        // Remove IPS
                        packageDir = new DirectoryInfo(Destination + "\\IP-Scheduler\\");
                        // Same pass for IP-Scheduler, keeping TempVersion and CurrentVersion.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" && allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }

                        // Remove IPS Agent
                        packageDir = new DirectoryInfo(Destination + "\\IP-Scheduler Agent\\");
                        // The IP-Scheduler Agent folder and its startup shortcut are removed
                        // entirely.
                        if (packageDir.Exists)
                        {
                            if (packageDir.Exists)
                                packageDir.Delete(true);

                            try
                            {
                                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\IP-Scheduler Agent.lnk");
                            }
                            catch
                            {

                            }
                        }



                        // Remove Routage
                        packageDir = new DirectoryInfo(Destination + "\\Routage\\");
                        // Same pass for Routage, keeping TempVersion and CurrentVersion.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" && allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }

                        // Remove Routage Agent
                        packageDir = new DirectoryInfo(Destination + "\\Routage Agent\\");
                        // The Routage Agent folder is removed entirely, and the startup shortcut
                        // named Routing Agent is deleted.
                        if (packageDir.Exists)
                        {
                            if (packageDir.Exists)
                                packageDir.Delete(true);

                            try
                            {
                                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\Routing Agent.lnk");
                            }
                            catch
                            {

                            }
                        }



                        // Remove VtrEngine
                        packageDir = new DirectoryInfo(Destination + "\\VtrEngine\\");
                        // Same pass for VtrEngine, keeping TempVersion and CurrentVersion.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" && allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }

                        // Remove VtrEngine Agent
                        packageDir = new DirectoryInfo(Destination + "\\VtrEngine Agent\\");
                        // The VtrEngine Agent folder and its startup shortcut are removed
                        // entirely.
                        if (packageDir.Exists)
                        {
                            if (packageDir.Exists)
                                packageDir.Delete(true);

                            try
                            {
                                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\VtrEngine Agent.lnk");
                            }
                            catch
                            {

                            }
                        }


                        // Remove RemoteConfiguration
                        packageDir = new DirectoryInfo(Destination + "\\RemoteConfiguration\\");
                        // RemoteConfiguration is removed entirely, with no progress update.
                        if (packageDir.Exists)
                        {
                            packageDir.Delete(true);
                        }

                        // Remove Plugins files
                        try
                        {
                            // Only the files directly inside Plugins are deleted and its
                            // subfolders stay; the separate try keeps a locked plugin from
                            // stopping the removals that follow.
                            packageDir = new DirectoryInfo(Destination + "\\Plugins\\");
                            if (packageDir.Exists)
                            {
                                FileInfo[] pluginFiles = packageDir.GetFiles();
                                for (int I = 0; I < pluginFiles.Length; I++)
                                {
                                    pluginFiles[I].Delete();
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            CLog.Log.AddException(m_LogType, Ex);
                        }


                        // Remove Cdm2Encoder
                        
                        if (Directory.Exists(Destination + "\\Cdm2Encoder\\"))
                        {
                            // Cdm2Encoder is removed whole, through the path string rather than a
                            // DirectoryInfo.
                            Directory.Delete(Destination + "\\Cdm2Encoder\\", true);
                        }


                        // Remove IP Drive
                        packageDir = new DirectoryInfo(Destination + "\\IP Drive\\");
                        // Same pass for IP Drive, keeping TempVersion and CurrentVersion.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" &&
                                    allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }


                        // Remove IP WebService
                        packageDir = new DirectoryInfo(Destination + "\\IPWebService\\");
                        // Same pass for IPWebService, keeping TempVersion and CurrentVersion.
                        if (packageDir.Exists)
                        {
                            //Search for a folder
                            DirectoryInfo[] allDirs = packageDir.GetDirectories();
                            for (int I = 0; I < allDirs.Length; I++)
                            {
                                if (allDirs[I].Name.ToUpper() != "TEMPVERSION" &&
                                    allDirs[I].Name.ToUpper() != "CURRENTVERSION")
                                {
                                    allDirs[I].Delete(true);
                                    DeleteVal++;

                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nDeleting old Package", DeleteVal, DeleteMax));
                                }
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                    }


                    #endregion

                    // The IpDirector Startup lnk from previous version should be deleted
                    if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\IPDirector Service Manager.lnk"))
                    {
                        // The shortcut sits in the current user's Startup folder; a failure
                        // deleting it is not caught here but in the method's outer catch, which
                        // skips the rest of the install.
                        File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\IPDirector Service Manager.lnk");
                    }


                    Step++;
                    // The import step is only logged at this point; the server first sees step 3
                    // in the RunningOp sent once the zip has been opened.
                    CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Step " + Step + "/" + InstallNumberOfStep + "\r\nImporting Version");


                    #region Importation in .NET with sharpZipLib
                    // The archive is opened twice: ZipFile only to count the entries for Max,
                    // ZipInputStream to read them in order; both are closed in the finally of this
                    // block.
                    ZipInputStream s = null;
                    ZipFile z = null;
                    String path = Package;
                    try
                    {
                        // A missing, unreadable or damaged package fails here, before the manager
                        // process is killed and the services removed; a ZipException leads to the
                        // resend request below.
                        z = new ZipFile(File.OpenRead(path));
                        Max = (ulong)z.Size;
                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nImporting Package", Val, Max));

                        s = new ZipInputStream(File.OpenRead(path));
                        try
                        {
                            // Kill IPDManagerService
                            try
                            {
                                Process[] localAll = Process.GetProcesses();
                                foreach (Process OneProc in localAll)
                                {
                                    // An exact name match after lower-casing, unlike the substring
                                    // tests used earlier.
                                    if (OneProc.ProcessName.ToLower() == "ipdirector service manager")
                                    {
                                        OneProc.Kill();
                                    }
                                }
                            }
                            catch (Exception Ex)
                            {
                                CLog.Log.AddException(m_LogType, Ex);
                            }

                            // The services are stopped and removed before any file is overwritten;
                            // the method's final finally installs them again from CurrentVersion.
                            UnInstallServices();
                        }
                        catch (Exception Ex)
                        {
                            CLog.Log.AddException(m_LogType, Ex);
                        }

                        // A 1,024,000-byte copy buffer; size is then reused to hold the byte count
                        // returned by each Read.
                        int size = 1024000;
                        byte[] data = new byte[size];
                        ZipEntry theEntry;
                        // GetNextEntry moves the stream to the start of the next entry's data, so
                        // the Read loop below copies exactly one entry until Read returns 0.
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            // A directory entry is created only when it is missing and only if its
                            // path stays inside Destination.
                            if (theEntry.IsDirectory)
                            {
                                String localDir = Destination + "\\" + theEntry.Name;
                                // IsInsideFolder resolves .. segments, so an entry such as ..\x is
                                // logged and skipped instead of being written above Destination.
                                if (!IsInsideFolder(Destination, localDir))
                                {
                                    CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Entry skipped : " + theEntry.Name);
                                }
                                else if (!RenlaNix.CPing.Ping.DirectoryExist(localDir, false, false))
                                {
                                    Directory.CreateDirectory(localDir);
                                }
                            }
                            else
                            {

                                // Zip entry names may use forward slashes; Windows path handling
                                // accepts them mixed with backslashes.
                                String localFile = Destination + "\\" + theEntry.Name;

                                // Write & Close the file
                                if (theEntry.Name.ToLower().EndsWith(".exe.config"))
                                {
                                    // Existing configuration files are kept
                                }
                                else if (!IsInsideFolder(Destination, localFile))
                                {
                                    CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Entry skipped : " + theEntry.Name);
                                }
                                else if (theEntry.Size > 0)
                                {
                                    FileStream streamWriter = null;
                                    try
                                    {
                                        // FileMode.Create replaces an existing file; the parent
                                        // folder must already exist, and if it does not, this
                                        // throws and the generic catch below deletes the package
                                        // and asks for a resend.
                                        streamWriter = new FileStream(localFile, FileMode.Create);
                                        while ((size = s.Read(data, 0, data.Length)) > 0)
                                        {
                                            streamWriter.Write(data, 0, size);
                                        }

                                        streamWriter.Flush();
                                    }
                                    finally
                                    {
                                        if (streamWriter != null)
                                        {
                                            streamWriter.Close();
                                        }
                                    }
                                }
                            }
                            // One tick per entry, directories and skipped entries included,
                            // against the same entry count; a 120-entry archive sends 1/120 up to
                            // 120/120.
                            EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nImporting Package", ++Val, (ulong)z.Size));
                        }
                    }
                    catch (ZipException Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                        // A damaged archive is kept on disk; the failure text is sent, then after
                        // 2 seconds the resend request, and the return skips the setups and
                        // activation while the final finally still reinstalls the services.
                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Failed to\r\ndownload package\r\nPlease resend file", 0, 100));

                        Thread.Sleep(2000);
                        // The 2-second pause puts the failure message before the resend request.
                        EnQueueCommand(new Packet(Protocol.Reply.Action.ResendVersion));
                        m_ThreadReceiveVersion = null;

                        return;
                    }
                    catch (Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);

                        // Any other failure also deletes the package file before asking for a
                        // resend; a failed delete is ignored.
                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Failed to\r\ninstall package\r\nPlease resend file", 0, 100));

                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }

                        Thread.Sleep(2000);
                        EnQueueCommand(new Packet(Protocol.Reply.Action.ResendVersion));
                        m_ThreadReceiveVersion = null;

                        return;
                    }
                    finally
                    {
                        // Reached on every path, the two returns above included, so neither reader
                        // stays open.
                        if (s != null)
                        {
                            s.Close();
                        }
                        if (z != null)
                        {
                            z.Close();
                        }
                    }

                    #endregion


                    #region Recup Dossier et Version a Activer

                    String IPD_Version = "";
                    String IPS_Version = "";
                    String Routage_Version = "";
                    String SDB_Version = "";
                    String VtrEngine_Version = "";
                    String IPDrive_Version = "";
                    String IPWebService_Version = "";


                    // We check if version infos are in Setups.XML
                    string VersionName = Package.Substring(Package.LastIndexOf("\\") + 1, Package.Length - Package.LastIndexOf("\\") - 1).ToLower().Replace(".ipd", "");
                    CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Version to activate = " + VersionName);

                    // Without this file each version string stays empty, and every activation
                    // falls back to GetLatestVersion.
                    if (File.Exists(RemoteProtocol.Paths.BaseDir + "\\Versions\\" + VersionName + ".Version"))
                    {
                        using (StreamReader Read = new StreamReader(RemoteProtocol.Paths.BaseDir + "\\Versions\\" + VersionName + ".Version"))
                        {
                            try
                            {
                                string Line = "";
                                while (Read.EndOfStream == false)
                                {
                                    Line = Read.ReadLine();
                                    // Splits on every '=', so a value that itself contains '='
                                    // gives more than two parts and the line is logged as invalid
                                    // and ignored.
                                    string[] Values = Line.Split('=');

                                    if (Values.Length != 2)
                                    {
                                        CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- InvalidLine : " + Values[0]);
                                        continue;
                                    }

                                    // Keys are matched case-sensitively; the Database key and any
                                    // unknown key are ignored.
                                    switch (Values[0])
                                    {
                                        case "IPDirector":
                                            IPD_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- IPDirector Version = " + IPD_Version);
                                            break;

                                        case "IPScheduler":
                                            IPS_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- IPScheduler Version = " + IPS_Version);
                                            break;

                                        case "Routage":
                                            Routage_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Routage Version = " + Routage_Version);
                                            break;

                                        case "VtrEngineService":
                                            VtrEngine_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- VtrEngine Version = " + VtrEngine_Version);
                                            break;

                                        case "SynchroDB":
                                            SDB_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- SynchroDB Version = " + SDB_Version);
                                            break;

                                        case "IP Drive Service":
                                            IPDrive_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- IP Drive Version = " + IPDrive_Version);
                                            break;

                                        case "IP Web Service":
                                            IPWebService_Version = Values[1];
                                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- IP Web Service = " + IPWebService_Version);
                                            break;
                                        case "Database":
                                            continue;

                                        default:
                                            break;
                                    }
                                }
                            }
                            finally
                            {
                                try
                                {
                                    Read.Close();
                                }
                                catch (Exception Ex)
                                {
                                    CLog.Log.AddException(m_LogType, Ex);
                                }
                            }
                        }
                    }


                    #endregion

                    #region Setup script to Install

                    // Setup To Install Script
                    Val = 0;
                    // l_SetupToInstall holds the setups the package asks for and l_SetupInstalled
                    // the parsed history; l_setupInstalled only collects the raw history lines.
                    List<SetupToInstallObject> l_SetupToInstall = new List<SetupToInstallObject>();
                    List<String> l_setupInstalled = new List<string>();
                    List<SetupToInstallObject> l_SetupInstalled = new List<SetupToInstallObject>();

                    try
                    {
                        string line1 = "";
                        // A missing SetupsToInstall.txt throws, the catch at the end of this
                        // region logs it, and no setup runs; activation still follows.
                        using (StreamReader LocalText = new StreamReader(File.OpenRead(RemoteProtocol.Paths.BaseDir.FullName + "\\Setups\\SetupsToInstall.txt")))
                        {
                            try
                            {
                                SetupToInstallObject setupTemp = null;
                                while (!LocalText.EndOfStream)
                                {
                                    line1 = LocalText.ReadLine();

                                    // Each SETUP# line stores the previous record and starts a new
                                    // one, and the other tags fill the current record; for example
                                    // SETUP#a.exe, VERSION#3, SETUP#b.exe gives a.exe at version 3
                                    // and b.exe at the default "0". Tags before the first SETUP#
                                    // are ignored.
                                    if (line1.StartsWith("SETUP#"))
                                    {
                                        if (setupTemp != null)
                                        {
                                            l_SetupToInstall.Add(setupTemp);
                                        }
                                        setupTemp = new SetupToInstallObject();
                                        // Replace removes every occurrence of the tag, not only
                                        // the leading one.
                                        setupTemp.setupToLaunch = line1.Replace("SETUP#", "");
                                    }
                                    else if (line1.StartsWith("ARG#"))
                                    {
                                        if (setupTemp != null)
                                        {
                                            setupTemp.args = line1.Replace("ARG#", "");
                                        }
                                    }
                                    else if (line1.StartsWith("VERSION#"))
                                    {
                                        if (setupTemp != null)
                                        {
                                            setupTemp.version = line1.Replace("VERSION#", "");
                                        }
                                    }
                                    else if (line1.StartsWith("MUSTWAITFOREXIT#"))
                                    {
                                        // Only the exact value 1, after trimming, makes the launch
                                        // wait without a time limit.
                                        if (setupTemp != null && line1.Replace("MUSTWAITFOREXIT#", "").Trim() == "1")
                                        {
                                            setupTemp.MustWaitForExit = true;
                                        }
                                    }
                                }

                                // The last record has no SETUP# line after it, so it is added once
                                // the loop ends.
                                if (setupTemp != null)
                                {
                                    l_SetupToInstall.Add(setupTemp);
                                }
                            }
                            finally
                            {
                                try
                                {
                                    LocalText.Close();
                                }
                                catch (Exception Ex)
                                {
                                    CLog.Log.AddException(m_LogType, Ex);
                                }
                            }
                        }

                        // The history lives in the Windows system directory and is read for its
                        // SETUP# and VERSION# lines only, the format written at the end of this
                        // region.
                        if (File.Exists(Environment.SystemDirectory + "\\IPD_SetupsInstalled.txt"))
                        {
                            using (StreamReader localText = new StreamReader(File.OpenRead(Environment.SystemDirectory + "\\IPD_SetupsInstalled.txt")))
                            {
                                try
                                {
                                    SetupToInstallObject setupTemp = null;
                                    while (!localText.EndOfStream)
                                    {
                                        line1 = localText.ReadLine();
                                        l_setupInstalled.Add(line1);

                                        if (line1.StartsWith("SETUP#"))
                                        {
                                            if (setupTemp != null)
                                            {
                                                l_SetupInstalled.Add(setupTemp);
                                            }
                                            setupTemp = new SetupToInstallObject();
                                            setupTemp.setupToLaunch = line1.Replace("SETUP#", "");
                                        }
                                        else if (line1.StartsWith("VERSION#"))
                                        {
                                            if (setupTemp != null)
                                            {
                                                setupTemp.version = line1.Replace("VERSION#", "");
                                            }
                                        }
                                    }

                                    if (setupTemp != null)
                                    {
                                        l_SetupInstalled.Add(setupTemp);
                                    }
                                }
                                finally
                                {
                                    try
                                    {
                                        localText.Close();
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }
                            }
                        }


                        // We compare the list of setups to Install with the history of the installed ones.
                        for (int i = 0; i < l_SetupToInstall.Count; i++)
                        {
                            // A requested setup whose file name (case-sensitive) appears in the
                            // history at an equal or higher version is dropped as done; at a lower
                            // version the history entry is dropped so that the new one replaces
                            // it. For example, with history a.exe 2 and a request for a.exe 3, the
                            // history loses a.exe 2, and a.exe 3 runs and is recorded. int.Parse
                            // throws on a non-numeric version, which skips the rest of this
                            // region.
                            bool IsOk = false;

                            for (int j = 0; j < l_SetupInstalled.Count; j++)
                            {
                                if (l_SetupInstalled[j].setupToLaunch == l_SetupToInstall[i].setupToLaunch)
                                {
                                    if (int.Parse(l_SetupInstalled[j].version) >= int.Parse(l_SetupToInstall[i].version))
                                    {
                                        IsOk = true;
                                        break;
                                    }
                                    else
                                    {
                                        l_SetupInstalled.RemoveAt(j);
                                        j--;

                                        break;
                                    }
                                }
                            }

                            if (IsOk)
                            {
                                // Removing at i and stepping i back keeps the next setup from
                                // being skipped.
                                l_SetupToInstall.RemoveAt(i);
                                i--;
                            }
                        }


                        // We write the operation history into IPD_SetupsInstalled.log. This file will be deleted each time, whereas IPD_SetupsInstalled.txt won't.
                        using (TextWriter tw = new StreamWriter(RemoteProtocol.Paths.BaseDir.FullName + "\\Setups\\IPD_SetupsInstalled.log", true))
                        {
                            try
                            {
                                // The log under Setups is opened for append, so each install adds
                                // a start line to the earlier ones.
                                tw.WriteLine("Starting Installation " + DateTime.Now.ToString());
                            }
                            finally
                            {
                                try
                                {
                                    tw.Flush();
                                    tw.Close();
                                }
                                catch (Exception Ex)
                                {
                                    CLog.Log.AddException(m_LogType, Ex);
                                }
                            }
                        }


                        // We begin to install the setups that are needed               
                        for (int i = 0; i < l_SetupToInstall.Count; i++)
                        {
                            try
                            {
                                // A requested setup whose file is not in Setups is dropped from
                                // the list, so it is not written to the history and will be
                                // requested again next time.
                                if (File.Exists(RemoteProtocol.Paths.BaseDir + "\\Setups\\" + l_SetupToInstall[i].setupToLaunch))
                                {
                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Installing Setup\r\n" + l_SetupToInstall[i].setupToLaunch, 1, 1));

                                    ProcessStartInfo process = new ProcessStartInfo();
                                    process.FileName = RemoteProtocol.Paths.BaseDir.FullName + "\\Setups\\" + l_SetupToInstall[i].setupToLaunch;
                                    process.Arguments = l_SetupToInstall[i].args;
                                    // The setup runs with the Setups folder as its working
                                    // directory and the ARG# text as its arguments; the command is
                                    // logged before the launch.
                                    process.WorkingDirectory = RemoteProtocol.Paths.BaseDir.FullName + "\\Setups\\";

                                    using (TextWriter tw = new StreamWriter(RemoteProtocol.Paths.BaseDir.FullName + "\\Setups\\IPD_SetupsInstalled.log", true))
                                    {
                                        try
                                        {
                                            tw.WriteLine("Launch Command : " + process.FileName + " - " + process.Arguments + " - " + process.WorkingDirectory);
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                tw.Flush();
                                                tw.Close();
                                            }
                                            catch (Exception Ex)
                                            {
                                                CLog.Log.AddException(m_LogType, Ex);
                                            }
                                        }
                                    }

                                    Process proc = Process.Start(process);
                                    // Waits without limit when MUSTWAITFOREXIT#1 was given,
                                    // otherwise at most 60 seconds, after which the setup keeps
                                    // running and the next one starts.
                                    if (l_SetupToInstall[i].MustWaitForExit)
                                    {
                                        proc.WaitForExit();
                                    }
                                    else
                                    {
                                        proc.WaitForExit(60000);
                                    }
                                }
                                else
                                {
                                    l_SetupToInstall.RemoveAt(i);
                                    i--;
                                }
                            }
                            catch (Exception Ex)
                            {
                                CLog.Log.AddException(m_LogType, Ex);
                                // A setup that fails to start is logged and dropped, so it is not
                                // recorded as installed.
                                l_SetupToInstall.RemoveAt(i);
                                i--;
                            }
                        }

                        // Rewrites the history with the kept entries followed by the setups just
                        // launched; a launched setup is recorded whatever its exit code, since the
                        // code is not read.
                        using (TextWriter tw = new StreamWriter(Environment.SystemDirectory + "\\IPD_SetupsInstalled.txt", false))
                        {
                            try
                            {

                                for (int i = 0; i < l_SetupInstalled.Count; i++)
                                {
                                    tw.WriteLine("SETUP#" + l_SetupInstalled[i].setupToLaunch);
                                    tw.WriteLine("VERSION#" + l_SetupInstalled[i].version);
                                }
                                for (int i = 0; i < l_SetupToInstall.Count; i++)
                                {
                                    tw.WriteLine("SETUP#" + l_SetupToInstall[i].setupToLaunch);
                                    tw.WriteLine("VERSION#" + l_SetupToInstall[i].version);
                                }
                            }
                            finally
                            {
                                try
                                {
                                    tw.Flush();
                                    tw.Close();
                                }
                                catch (Exception Ex)
                                {
                                    CLog.Log.AddException(m_LogType, Ex);
                                }
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                    }

                    #endregion
                    // Then We pick the last version of all of them

                    #region Activing

                    if (ClientMode != ClientModes.Agent)
                    {
                        // Agent clients stop after the setups, and nothing is copied into
                        // CurrentVersion.
                        CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Activing Latest Versions");

                        ArrayList directoryList = new ArrayList();
                        packageDir = new DirectoryInfo(Destination + "\\IP-Director\\");
                        // A missing IP-Director folder gives an empty list instead of throwing.
                        DirectoryInfo[] Dirs = packageDir.Exists ? packageDir.GetDirectories() : new DirectoryInfo[0];

                        // Filtering "temp" version
                        directoryList = new ArrayList();
                        // isDir records whether CurrentVersion already exists, in any casing;
                        // directoryList collects the version folders, leaving out TempVersion and
                        // CurrentVersion.
                        bool isDir = false;
                        foreach (DirectoryInfo oneDir in Dirs)
                        {
                            if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                            {
                                directoryList.Add(oneDir);
                            }
                            else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                            {
                                isDir = true;
                            }
                        }

                        DirectoryInfo sourceDir = null;

                        // With no IPDirector= line in the .Version file, GetLatestVersion picks a
                        // folder from directoryList; otherwise the folder named there is used.
                        if (IPD_Version == "")
                        {
                            sourceDir = GetLatestVersion(ref directoryList);
                        }
                        else
                        {
                            sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + IPD_Version + "\\");
                        }


                        // CurrentVersion is created on a first install so the copy below has a
                        // target.
                        if (!isDir)
                            Directory.CreateDirectory(Destination + "\\IP-Director\\CurrentVersion");
                        DirectoryInfo currentDir = new DirectoryInfo(Destination + "\\IP-Director\\CurrentVersion");

                        if (currentDir == null)
                        {
                            CLog.Log.AddLog(m_LogType, "ImportAndActivateVersion --- Couldn't move to CurrentVersion directory");
                            return;
                        }


                        #region IPD Activating

                        // IP-Director is activated only in Both mode, although its CurrentVersion
                        // folder is prepared in every non-Agent mode.
                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both)
                        {
                            Step++;
                            EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating IP-Director", Val, Max));
                            if (sourceDir != null)
                            {
                                // Files are listed before the subfolders are deleted; subfolders
                                // go whole, while files go one by one, keeping those
                                // CheckConfigFile accepts.
                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    // Attributes are set to Normal before each Delete so a
                                    // read-only entry can be removed; for a folder only its own
                                    // attributes change, not those of its contents.
                                    oneDir.Attributes = FileAttributes.Normal;
                                    // A failure deleting a subfolder is not caught here; it goes
                                    // to the method's outer catch and ends the activation.
                                    oneDir.Delete(true);
                                }

                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        // Each file has its own try, so one locked file is logged
                                        // and the others are still removed.
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating IP-Director", Val, Max);

                                // Merge IpDirector.Install.Config In IpDirector.exe.config
                                MergeConfig(sourceDir.FullName + "\\IpDirector.INSTALL.config", currentDir.FullName + "\\IpDirector.exe.config");
                            }
                        }

                        #endregion

                        #region SDB Activating

                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both)
                        {
                            Step++;
                            directoryList = new ArrayList();
                            packageDir = new DirectoryInfo(Destination + "\\SynchroDB\\");
                            Dirs = packageDir.GetDirectories();

                            // Filtering "temp" version
                            directoryList = new ArrayList();
                            isDir = false;
                            foreach (DirectoryInfo oneDir in Dirs)
                            {
                                if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                                {
                                    directoryList.Add(oneDir);
                                }
                                else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                {
                                    isDir = true;
                                }
                            }

                            // The SynchroDB= line of the .Version file picks the folder; without
                            // it GetLatestVersion chooses.
                            if (SDB_Version == "")
                            {
                                sourceDir = GetLatestVersion(ref directoryList);
                            }
                            else
                            {
                                sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + SDB_Version + "\\");
                            }

                            // CurrentVersion is created before the source test, so it exists even
                            // when no version folder is found.
                            if (!isDir)
                                Directory.CreateDirectory(Destination + "\\SynchroDB\\CurrentVersion");
                            if (sourceDir != null)
                            {
                                currentDir = new DirectoryInfo(Destination + "\\SynchroDB\\CurrentVersion");
                                if (currentDir == null)
                                {
                                    return;
                                }
                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    oneDir.Attributes = FileAttributes.Normal;
                                    oneDir.Delete(true);
                                }

                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating SynchroDB", Val, Max);

                                // A configuration still named SynchroDB.exe.config is renamed
                                // after the service unless SynchroDBService.exe.config already
                                // exists, in which case both files stay; the merge below targets
                                // the service name.
                                if (File.Exists(currentDir.FullName + "\\SynchroDB.exe.config"))
                                {
                                    if (File.Exists(currentDir.FullName + "\\SynchroDBService.exe.config") == false)
                                    {
                                        File.Move(currentDir.FullName + "\\SynchroDB.exe.config", currentDir.FullName + "\\SynchroDBService.exe.config");
                                    }
                                }

                                // Merge SynchroDBService.Install.Config In SynchroDBService.exe.config
                                MergeConfig(sourceDir.FullName + "\\SynchroDBService" + ".INSTALL.config", currentDir.FullName + "\\SynchroDBService.exe.config");
                            }
                        }

                        #endregion

                        #region IPS Activating

                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both)
                        {
                            Step++;
                            directoryList = new ArrayList();
                            packageDir = new DirectoryInfo(Destination + "\\IP-Scheduler\\");
                            Dirs = packageDir.GetDirectories();

                            // Filtering "temp" version
                            directoryList = new ArrayList();
                            isDir = false;
                            foreach (DirectoryInfo oneDir in Dirs)
                            {
                                if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                                {
                                    directoryList.Add(oneDir);
                                }
                                else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                {
                                    isDir = true;
                                }
                            }

                            // The IPScheduler= line picks the folder; without it GetLatestVersion
                            // chooses.
                            if (IPS_Version == "")
                            {
                                sourceDir = GetLatestVersion(ref directoryList);
                            }
                            else
                            {
                                sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + IPS_Version + "\\");
                            }

                            if (!isDir)
                                Directory.CreateDirectory(Destination + "\\IP-Scheduler\\CurrentVersion");
                            if (sourceDir != null)
                            {
                                currentDir = new DirectoryInfo(Destination + "\\IP-Scheduler\\CurrentVersion");
                                if (currentDir == null)
                                {
                                    return;
                                }

                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    oneDir.Attributes = FileAttributes.Normal;
                                    oneDir.Delete(true);
                                }

                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating IP-Scheduler", Val, Max);
                                
                                // As for SynchroDB, an IpScheduler.exe.config is renamed to
                                // IPSchedulerService.exe.config only when the latter is absent,
                                // before the merge targets that name.
                                if (File.Exists(currentDir.FullName + "\\IpScheduler.exe.config"))
                                {
                                    if (File.Exists(currentDir.FullName + "\\IPSchedulerService.exe.config") == false)
                                    {
                                        File.Move(currentDir.FullName + "\\IpScheduler.exe.config", currentDir.FullName + "\\IPSchedulerService.exe.config");
                                    }
                                }
                                
                                // Merge IPSchedulerService.Install.Config In IPSchedulerService.exe.config
                                MergeConfig(sourceDir.FullName + "\\IPSchedulerService" + ".INSTALL.config", currentDir.FullName + "\\IPSchedulerService.exe.config");
                            }
                        }

                        #endregion

                        #region Routage Activating

                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both)
                        {
                            Step++;
                            directoryList = new ArrayList();
                            packageDir = new DirectoryInfo(Destination + "\\Routage\\");
                            Dirs = packageDir.GetDirectories();

                            // Filtering "temp" version
                            directoryList = new ArrayList();
                            isDir = false;
                            foreach (DirectoryInfo oneDir in Dirs)
                            {
                                if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                                {
                                    directoryList.Add(oneDir);
                                }
                                else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                {
                                    isDir = true;
                                }
                            }

                            // The Routage= line picks the folder; without it GetLatestVersion
                            // chooses.
                            if (Routage_Version == "")
                            {
                                sourceDir = GetLatestVersion(ref directoryList);
                            }
                            else
                            {
                                sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + Routage_Version + "\\");
                            }

                            if (!isDir)
                                Directory.CreateDirectory(Destination + "\\Routage\\CurrentVersion");
                            if (sourceDir != null)
                            {
                                currentDir = new DirectoryInfo(Destination + "\\Routage\\CurrentVersion");
                                if (currentDir == null)
                                {
                                    return;
                                }

                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    oneDir.Attributes = FileAttributes.Normal;
                                    oneDir.Delete(true);
                                }
                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Here the rename to RoutingService.exe.config happens before
                                // CopyRecursive, whereas SynchroDB and IP-Scheduler rename after
                                // the copy.
                                if (File.Exists(currentDir.FullName + "\\IpdRouting.exe.config"))
                                {
                                    if (File.Exists(currentDir.FullName + "\\RoutingService.exe.config") == false)
                                    {
                                        File.Move(currentDir.FullName + "\\IpdRouting.exe.config", currentDir.FullName + "\\RoutingService.exe.config");
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating IPD-Routing", Val, Max);
                                
                                // Merge RoutingService.Install.Config In RoutingService.exe.config
                                MergeConfig(sourceDir.FullName + "\\RoutingService.INSTALL.config", currentDir.FullName + "\\RoutingService.exe.config");
                                // Runs after the merge, on the CurrentVersion folder of Routage.
                                UpdateRoutingConfig(currentDir);

                                // We add the Routing.Service to the authorized list of the firewall
                                try
                                {
                                    // The search is case-insensitive on the full path of
                                    // RoutingService.exe, and the program is added only when it is
                                    // not yet listed; the Domain profile is done here and the
                                    // Standard profile in its own try below, so a failure on one
                                    // still tries the other.
                                    Firewall fusLocal = Firewall.CreateInstance(Profiles.Domain);
                                    bool foundApp = false;
                                    foreach (AuthorizedApp _Authorized in fusLocal.GetAuthorizedApp())
                                    {
                                        if (_Authorized.AppPath.ToLower() == (currentDir.FullName + "\\RoutingService.exe").ToLower())
                                        {
                                            foundApp = true;
                                        }
                                    }

                                    if (!foundApp)
                                    {
                                        fusLocal.AddAuthorizedApp(currentDir.FullName + "\\RoutingService.exe", Scopes.Any, true, "IPD-Routing Service");
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    CLog.Log.AddException(m_LogType, Ex);
                                }

                                try
                                {
                                    Firewall fusLocal = Firewall.CreateInstance(Profiles.Standard);
                                    bool foundApp = false;
                                    foreach (AuthorizedApp _Authorized in fusLocal.GetAuthorizedApp())
                                    {
                                        if (_Authorized.AppPath.ToLower() == (currentDir.FullName + "\\RoutingService.exe").ToLower())
                                        {
                                            foundApp = true;
                                        }
                                    }

                                    if (!foundApp)
                                    {
                                        fusLocal.AddAuthorizedApp(currentDir.FullName + "\\RoutingService.exe", Scopes.Any, true, "IPD-Routing Service");
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    CLog.Log.AddException(m_LogType, Ex);
                                }
                            }
                        }

                        #endregion

                        #region VtrEngine Activating

                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both)
                        {
                            Step++;
                            directoryList = new ArrayList();
                            packageDir = new DirectoryInfo(Destination + "\\VtrEngine\\");
                            Dirs = packageDir.GetDirectories();

                            // Filtering "temp" version
                            directoryList = new ArrayList();
                            isDir = false;
                            foreach (DirectoryInfo oneDir in Dirs)
                            {
                                if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                                {
                                    directoryList.Add(oneDir);
                                }
                                else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                {
                                    isDir = true;
                                }
                            }

                            // The VtrEngineService= line picks the folder; without it
                            // GetLatestVersion chooses.
                            if (VtrEngine_Version == "")
                            {
                                sourceDir = GetLatestVersion(ref directoryList);
                            }
                            else
                            {
                                sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + VtrEngine_Version + "\\");
                            }

                            if (!isDir)
                                Directory.CreateDirectory(Destination + "\\VtrEngine\\CurrentVersion");
                            if (sourceDir != null)
                            {
                                currentDir = new DirectoryInfo(Destination + "\\VtrEngine\\CurrentVersion");
                                if (currentDir == null)
                                {
                                    return;
                                }
                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    oneDir.Attributes = FileAttributes.Normal;
                                    oneDir.Delete(true);
                                }

                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating VtrEngine", Val, Max);
                                
                                // Merge VtrEngineService.Install.Config In VtrEngineService.exe.config
                                MergeConfig(sourceDir.FullName + "\\VtrEngineService.INSTALL.config", currentDir.FullName + "\\VtrEngineService.exe.config");
                            }
                        }

                        #endregion

                        #region IP Drive Activating

                        // IP Drive is also activated in IpDrive mode, where it becomes step 4
                        // since the earlier activations are skipped.
                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both || m_RemoteInstallerInfos.ClientMode == ClientModes.IpDrive)
                        {
                            Step++;
                            directoryList = new ArrayList();
                            packageDir = new DirectoryInfo(Destination + "\\IP Drive\\");
                            Dirs = packageDir.GetDirectories();

                            // Filtering "temp" version
                            directoryList = new ArrayList();
                            isDir = false;
                            foreach (DirectoryInfo oneDir in Dirs)
                            {
                                if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                                {
                                    directoryList.Add(oneDir);
                                }
                                else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                {
                                    isDir = true;
                                }
                            }

                            // The IP Drive Service= line picks the folder; without it
                            // GetLatestVersion chooses.
                            if (IPDrive_Version == "")
                            {
                                sourceDir = GetLatestVersion(ref directoryList);
                            }
                            else
                            {
                                sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + IPDrive_Version + "\\");
                            }

                            if (!isDir)
                                Directory.CreateDirectory(Destination + "\\IP Drive\\CurrentVersion");
                            if (sourceDir != null)
                            {
                                currentDir = new DirectoryInfo(Destination + "\\IP Drive\\CurrentVersion");
                                if (currentDir == null)
                                {
                                    return;
                                }
                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    oneDir.Attributes = FileAttributes.Normal;
                                    oneDir.Delete(true);
                                }

                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating IP Drive", Val, Max);

                                // Merge DriveDetectorService.Install.Config In DriveDetectorService.exe.config
                                MergeConfig(sourceDir.FullName + "\\DriveDetectorService.INSTALL.config", currentDir.FullName + "\\DriveDetectorService.exe.config");
                            }
                        }

                        #endregion

                        #region IPAPI Activating

                        // IPAPI mode activates only the web service, as step 4.
                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Both || m_RemoteInstallerInfos.ClientMode == ClientModes.IPAPI)
                        {
                            Step++;
                            directoryList = new ArrayList();
                            packageDir = new DirectoryInfo(Destination + "\\IPWebService\\");
                            Dirs = packageDir.GetDirectories();

                            // Filtering "temp" version
                            directoryList = new ArrayList();
                            isDir = false;
                            foreach (DirectoryInfo oneDir in Dirs)
                            {
                                if (oneDir.Name.ToUpper() != "TEMPVERSION" && oneDir.Name.ToUpper() != "CURRENTVERSION")
                                {
                                    directoryList.Add(oneDir);
                                }
                                else if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                {
                                    isDir = true;
                                }
                            }

                            // The IP Web Service= line picks the folder; without it
                            // GetLatestVersion chooses.
                            if (IPWebService_Version == "")
                            {
                                sourceDir = GetLatestVersion(ref directoryList);
                            }
                            else
                            {
                                sourceDir = new DirectoryInfo(packageDir.FullName + "\\" + IPWebService_Version + "\\");
                            }

                            if (!isDir)
                                Directory.CreateDirectory(Destination + "\\IPWebService\\CurrentVersion");
                            if (sourceDir != null)
                            {
                                currentDir = new DirectoryInfo(Destination + "\\IPWebService\\CurrentVersion");
                                if (currentDir == null)
                                {
                                    return;
                                }
                                FileInfo[] allFiles = currentDir.GetFiles();
                                Dirs = currentDir.GetDirectories();

                                // Remove things including dir
                                foreach (DirectoryInfo oneDir in Dirs)
                                {
                                    oneDir.Attributes = FileAttributes.Normal;
                                    oneDir.Delete(true);
                                }

                                // Remove files keeping configuration file
                                foreach (FileInfo oneFile in allFiles)
                                {
                                    try
                                    {
                                        if (CheckConfigFile(oneFile) == false)
                                        {
                                            oneFile.Attributes = FileAttributes.Normal;
                                            oneFile.Delete();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // Must recopy + Merge the original version
                                Val = CopyRecursive(sourceDir, currentDir, "Step " + Step + "/" + InstallNumberOfStep + "\r\nActivating IP API", Val, Max);

                                // Merge IPWebService.Install.Config In IPWebService.exe.config
                                MergeConfig(sourceDir.FullName + "\\IPWebService.INSTALL.config", currentDir.FullName + "\\IPWebService.exe.config");
                            }
                        }

                        // We change DB Configuration
                        try
                        {
                            // Runs for every non-Agent mode once the activations are done: the
                            // database settings are read from their config file and written back,
                            // and a failure is only logged.
                            RemoteProtocol.DataBase DB1 = new RemoteProtocol.DataBase();
                            DB1.ReadFromConfigFile();
                            DB1.SaveConfigFile();
                        }
                        catch(Exception Ex)
                        {
                            CLog.Log.AddException(m_LogType, Ex);
                        }

                        #endregion

                        try
                        {
                            // In IPAPI mode the web service's configuration in CurrentVersion is
                            // set to start manually, with the auto-complete indexer off.
                            if (m_RemoteInstallerInfos.ClientMode == ClientModes.IPAPI)
                            {
                                // The search pattern is matched without regard to case on Windows,
                                // and the name test below keeps only the CurrentVersion folder
                                // itself.
                                DirectoryInfo[] localDir = RemoteProtocol.Paths.IpAPIDir.GetDirectories("currentversion");
                                foreach (DirectoryInfo oneDir in localDir)
                                {
                                    if (oneDir.Name.ToUpper() == "CURRENTVERSION")
                                    {
                                        if (File.Exists(oneDir.FullName + "\\IPWebService.exe.config"))
                                        {
                                            if (m_IpAPIConfig != null)
                                            {
                                                m_IpAPIConfig.ReadConfigFile(oneDir.FullName + "\\IPWebService.exe.config");

                                                m_IpAPIConfig.StartingMode = CIPRemoteConstants.IPWSState.Manual;
                                                m_IpAPIConfig.StartAutoCompleteIndexer = false;
                                                m_IpAPIConfig.SaveConfigFile(oneDir.FullName + "\\IPWebService.exe.config");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            CLog.Log.AddException(m_LogType, Ex);
                        }

                        // Trick to enable IP drive on new boot 
                        try
                        {
                            // devcon.exe is taken from this program's folder and started hidden
                            // with "disable *MSLOOP"; it is not waited for, and a failure to start
                            // it is only logged.
                            Process proc = Process.Start(new ProcessStartInfo(Application.StartupPath
                                                                                + "\\" + "devcon.exe")
                            {
                                Arguments = "disable *MSLOOP",
                                WindowStyle = ProcessWindowStyle.Hidden,
                                WorkingDirectory = Application.StartupPath
                            });
                        }
                        catch (Exception Ex)
                        {
                            CLog.Log.AddException(m_LogType, Ex);
                        }
                    }

                    #endregion

                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
                // Only a multicast install reports the failure and asks for a resend, while the
                // 2-second pause happens either way; any exception that escapes the steps above
                // ends up here.
                if (_FromMulticast)
                {
                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Failed to\r\ninstall package\r\nPlease resend file", 0, 100));
                }

                Thread.Sleep(2000);
                if (_FromMulticast)
                {
                    EnQueueCommand(new Packet(Protocol.Reply.Action.ResendVersion));
                }
                m_ThreadReceiveVersion = null;
            }
            finally
            {
                // Runs on every path, early returns included: the services in ServicePrograms are
                // installed again from their CurrentVersion folders, then StopRunningOp ends the
                // progress shown on the server.
                InstallServices();
                try
                {
                    EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
                }
                catch (Exception Ex)
                {
                    CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        /// <summary>
        /// Both paths are made absolute with GetFullPath, which resolves . and .. segments, and the
        /// root gets one trailing separator so a sibling such as C:\AppX does not pass as inside
        /// C:\App. The test ignores case, as Windows paths do; for example a base of C:\App and a
        /// candidate of C:\App\..\x.dll resolve to C:\x.dll, which fails.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string candidate)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(candidate);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
