/*
 * Updates an installed application from a zip archive and shows its progress as tray balloons. The
 * constructor logs its arguments, kills running processes whose names contain certain substrings,
 * and sets the target directory to the parent of the startup folder. Form1_Load then starts
 * AutoInstall on a worker thread. AutoInstall extracts the archive entries that
 * IsInsideDestination accepts, merges new settings into the existing config through MergeConfig,
 * and in its finally block restarts "Remote Installer" and closes the form. Failures are appended
 * to AutoInstall_Error.log in the working directory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using System.Diagnostics;
using System.Xml;

namespace Auto_Installer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Worker that runs AutoInstall, so the form's thread stays free to run the delegates that
        /// AutoInstall passes to Invoke.
        /// </summary>
        Thread thAutoInstall;
        /// <summary>
        /// Holds either the literal "RESTART", which skips extraction and only relaunches, or the
        /// directory that entries are extracted into.
        /// </summary>
        private string Destination;
        /// <summary>
        /// Assigned only when Destination is not "RESTART"; it is "" when Program passes one
        /// argument, and AutoInstall then has nothing to extract.
        /// </summary>
        private string ZipFileName;

        public Form1(string _Destination, string _ZipFileName)
        {
            try
            {
                // Appends the raw arguments to the log before any other work; a failure to write
                // the log is ignored.
                using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                {
                    sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + _Destination + "---" + _ZipFileName);
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
            
            }
            

            InitializeComponent();

            System.Threading.Thread.Sleep(5000);

            // The process list is read once, and names are matched by substring, so every process
            // whose name contains one of the three strings is killed, with a one-second pause
            // after each kill.
            Process[] processes = Process.GetProcesses();
            try
            {
                foreach (Process process in processes)
                {
                    // a process that has ended since the list was taken has no name any more
                    string name;
                    try { name = process.ProcessName; } catch (InvalidOperationException) { continue; }
                    //stop User Manager before upgrade
                    if (name.Contains("User Manager"))
                    {
                        niRemoteInstall.ShowBalloonTip(5000, "Remote Installer - Auto Installation", "Stopping User Manager", ToolTipIcon.Info);
                        // If Kill throws, the outer catch logs it, the remaining processes are not
                        // checked, and the field assignments below never run, which leaves both
                        // fields null.
                        process.Kill();
                        System.Threading.Thread.Sleep(1000);
                    }
                    if (name.Contains("Remote Installer"))
                    {
                        niRemoteInstall.ShowBalloonTip(5000, "Remote Installer - Auto Installation", "Stopping Remote Installer", ToolTipIcon.Info);
                        process.Kill();
                        System.Threading.Thread.Sleep(1000);
                    }
                    if (name.Contains("AppSmallSetupConfigurator"))
                    {
                        niRemoteInstall.ShowBalloonTip(5000, "Remote Installer - Auto Installation", "Stopping Easy Setup Configurator", ToolTipIcon.Info);
                        process.Kill();
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                System.Threading.Thread.Sleep(2500);


                this.Destination = _Destination;

                // For an install, the passed destination is only compared with "RESTART"; the real
                // target is the parent of the startup folder, so a StartupPath of C:\App\Installer
                // gives C:\App.
                if (this.Destination != "RESTART")
                {
                    this.ZipFileName = _ZipFileName;
                    this.Visible = false;

                    DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
                    this.Destination = di.Parent.FullName;
                }

                
            }
            catch (Exception exp)
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                    {
                        sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exp.ToString() + " --- " + exp.StackTrace.ToString());
                        sw.Flush();
                        sw.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        private void Form1_Load(object sender, EventArgs e)
        {

            // The second argument caps the new thread's stack at 10 * 1024 bytes; Load runs after
            // the form's handle exists, which the Invoke calls need.
            this.thAutoInstall = new System.Threading.Thread(new ThreadStart(AutoInstall), 10 * 1024);
            this.thAutoInstall.Start();

        }

        void AutoInstall()
        {
            try
            {
                Thread.Sleep(2 * 1000);

                // With "RESTART", control goes straight to the finally block, which relaunches the
                // application.
                if (this.Destination != "RESTART")
                {
                    UInt64 iFilesCopied = 0;
                    UInt64 iFilesToCopy = 0;

                    // An empty ZipFileName skips both extraction and MergeConfig, but the relaunch
                    // still happens.
                    if (this.Destination != "" && this.ZipFileName != "")
                    {
                        ZipInputStream zs = null;
                        ZipFile zf = null;
                        try
                        {
                            try
                            {
                                // A failure to delete this DLL is logged, and extraction goes on.
                                if (File.Exists(this.Destination + "\\" + "TorbetorSerial32.dll") == true)
                                {
                                    File.Delete(this.Destination + "\\" + "TorbetorSerial32.dll");
                                }
                            }
                            catch (Exception exc)
                            {
                                using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                                {
                                    sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exc.ToString() + " --- " + exc.StackTrace.ToString());
                                    sw.Flush();
                                    sw.Close();
                                }
                            }

                            // This ZipFile is opened only to read Size, which becomes the total in
                            // the progress text; the entries are read from the separate
                            // ZipInputStream below, and both are closed in the finally block.
                            zf = new ZipFile(File.OpenRead(this.ZipFileName));
                            iFilesToCopy = Convert.ToUInt64(zf.Size);

                            niRemoteInstall.BalloonTipTitle = "Remote Installer - Auto Installation";
                            // the balloons show from the form's thread: Mono's X11 driver fails when a worker thread opens a window
                            Invoke((MethodInvoker)delegate { niRemoteInstall.ShowBalloonTip(5000, "Remote Installer - Auto Installation", "Starting Copy", ToolTipIcon.Info); });

                            zs = new ZipInputStream(File.OpenRead(this.ZipFileName));

                            ZipEntry theEntry;
                            // GetNextEntry moves past any data left unread in the previous entry,
                            // so a skipped entry needs no explicit read.
                            while ((theEntry = zs.GetNextEntry()) != null)
                            {
                                if (theEntry.IsDirectory)
                                {
                                    string sDirName = Path.Combine(this.Destination, theEntry.Name);
                                    // A directory entry that resolves outside Destination is
                                    // ignored without a message.
                                    if (IsInsideDestination(sDirName) && !Directory.Exists(sDirName))
                                    {
                                        Directory.CreateDirectory(sDirName);
                                    }

                                }
                                else
                                {
                                    string sFileName = Path.Combine(this.Destination, theEntry.Name);
                                    // A file is written only if it lies inside Destination, does
                                    // not end in .exe.config (in any case), has a nonzero size,
                                    // and is not named exactly Paths.ini or IPD_ClientMode.ini;
                                    // Name keeps the archive path, so sub/Paths.ini would still be
                                    // written.
                                    if (IsInsideDestination(sFileName) && theEntry.Name.ToLower().EndsWith(".exe.config") == false && theEntry.Size != 0 && theEntry.Name != "Paths.ini" && theEntry.Name != "IPD_ClientMode.ini")
                                    {

                                        int iSize = 2048;
                                        byte[] abyData = new byte[iSize];

                                        try
                                        {
                                            // Creates the parent folder first, so a file extracts
                                            // even when the archive lists no directory entry for
                                            // it, or lists that entry later.
                                            Directory.CreateDirectory(Path.GetDirectoryName(sFileName));
                                            using (FileStream fsOut = new FileStream(sFileName, FileMode.Create))
                                            {
                                                // Copies in 2048-byte chunks; Read returns 0 at the
                                                // end of the current entry, not the end of the
                                                // archive, and FileMode.Create overwrites an
                                                // existing file.
                                                while ((iSize = zs.Read(abyData, 0, abyData.Length)) > 0)
                                                {
                                                    fsOut.Write(abyData, 0, iSize);
                                                }
                                                fsOut.Flush();
                                                fsOut.Close();
                                            }

                                        }
                                        catch (Exception exp)
                                        {
                                            // A failure on one file is logged and the loop moves
                                            // to the next entry; if writing the log itself throws,
                                            // extraction ends through the catch below.
                                            using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                                            {
                                                sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exp.ToString() + " --- " + exp.StackTrace.ToString());
                                                sw.Flush();
                                                sw.Close();
                                            }
                                        }
                                    }

                                }

                                // Counts every entry, including directories and skipped files, so
                                // a Size of 3 shows 1/3, 2/3 and 3/3; Invoke waits, so the
                                // increment finishes before the next entry is read.
                                Invoke((MethodInvoker)delegate { niRemoteInstall.ShowBalloonTip(5000, "Remote Installer - Auto Installation", "Copying file " + (++iFilesCopied) + "/" + iFilesToCopy, ToolTipIcon.Info); });
                            }
                        }
                        catch (Exception exp)
                        {
                            // An error while opening or reading the archive stops extraction here,
                            // but MergeConfig below still runs.
                            using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                            {
                                sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exp.ToString() + " --- " + exp.StackTrace.ToString());
                                sw.Flush();
                                sw.Close();
                            }
                        }
                        finally
                        {
                            if (zs != null)
                                zs.Close();
                            if (zf != null)
                                zf.Close();
                        }

                        // Both config paths are in StartupPath, not in Destination.
                        this.MergeConfig(Path.Combine(Application.StartupPath, "Remote Installer.INSTALL.config"), Path.Combine(Application.StartupPath, "Remote Installer.exe.config"));

                    }
                }
            }
            catch (Exception exp)
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                    {
                        sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exp.ToString() + " --- " + exp.StackTrace.ToString());
                        sw.Flush();
                        sw.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Runs whether extraction succeeded, failed or was skipped: it shows a balloon,
                // waits 2.5 seconds, starts the application and closes this form.
                try
                {

                    ProcessStartInfo ProcInfo = new ProcessStartInfo();
                    ProcInfo.FileName = "Remote Installer";
                    Invoke((MethodInvoker)delegate { niRemoteInstall.ShowBalloonTip(5000, "Remote Installer - Auto Installation", "Starting Remote Installer", ToolTipIcon.Info); });
                    System.Threading.Thread.Sleep(2500);
                    Process.Start(ProcInfo);
                    
                    // BeginInvoke queues Close on the form's thread without waiting, and closing
                    // this form ends Application.Run; if Process.Start throws, this line is
                    // skipped and the form stays open.
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
                catch (Exception exp)
                {
                    try
                    {
                        using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                        {
                            sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exp.ToString() + " --- " + exp.StackTrace.ToString());
                            sw.Flush();
                            sw.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Compares the two full paths by prefix, ignoring case, after giving the base exactly one
        /// trailing separator, so C:\AppOld does not pass for C:\App. For example, Destination
        /// C:\App with entry ..\x.dll gives C:\x.dll, which is rejected.
        /// </summary>
        private bool IsInsideDestination(string _Path)
        {
            string sBase = Path.GetFullPath(this.Destination).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string sFull = Path.GetFullPath(_Path);
            return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Adds to the current config only what it lacks from the install config, and keeps every
        /// existing value. Both documents are walked under LastChild, and elements match by name,
        /// ignoring case. If the current file is missing, the install file is copied over and
        /// nothing is merged.
        /// </summary>
        private void MergeConfig(string _InstallFile, string _CurrentFile)
        {
            try
            {
                XmlDocument xmlInstall = new XmlDocument();
                XmlDocument xmlCurrent = new XmlDocument();

                if (File.Exists(_CurrentFile) == false)
                {
                    File.Copy(_InstallFile, _CurrentFile);
                    return;
                }

                xmlInstall.Load(_InstallFile);
                xmlCurrent.Load(_CurrentFile);
                bool blnFound = false;

                // Each top-level install element is looked up among the current ones; blnFound
                // ends true if any current element has the same name.
                foreach (XmlNode node in xmlInstall.LastChild.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        blnFound = false;
                        foreach (XmlNode node2 in xmlCurrent.LastChild.ChildNodes)
                        {

                            if (node2 is XmlElement)
                            {
                                if (node2.Name.ToLower() == node.Name.ToLower())
                                {
                                    // Within configSections, children match by their name
                                    // attribute; a missing child is added as a section element
                                    // that carries only name and type, whatever the install
                                    // element was.
                                    if (node.Name.ToLower() == "configsections")
                                    {
                                        foreach (XmlNode node3 in node.ChildNodes)
                                        {

                                            if (node3 is XmlElement)
                                            {
                                                blnFound = false;
                                                foreach (XmlNode node4 in node2.ChildNodes)
                                                {
                                                    if (node4 is XmlElement)
                                                    {
                                                        if (((XmlElement)node4).GetAttribute("name").ToLower() == ((XmlElement)node3).GetAttribute("name").ToLower())
                                                        {
                                                            blnFound = true;
                                                            break;
                                                        }
                                                    }
                                                }

                                                if (blnFound == false)
                                                {
                                                    XmlElement xmlAdditionalSection = xmlCurrent.CreateElement("section");
                                                    xmlAdditionalSection.SetAttribute("name", ((XmlElement)node3).GetAttribute("name"));
                                                    xmlAdditionalSection.SetAttribute("type", ((XmlElement)node3).GetAttribute("type"));
                                                    node2.AppendChild(xmlAdditionalSection);
                                                }
                                            }

                                        }

                                    }
                                    else
                                    {
                                        // Other sections match children by key, as in appSettings:
                                        // if key Port is missing from the current config, an add
                                        // element with Port and its value is appended, and
                                        // existing keys keep their values. GetAttribute gives ""
                                        // when key is absent, so children without a key match one
                                        // another and are not added.
                                        foreach (XmlNode node3 in node.ChildNodes)
                                        {

                                            if (node3 is XmlElement)
                                            {
                                                blnFound = false;
                                                foreach (XmlNode node4 in node2.ChildNodes)
                                                {
                                                    if (node4 is XmlElement)
                                                    {
                                                        if (((XmlElement)node4).GetAttribute("key").ToLower() == ((XmlElement)node3).GetAttribute("key").ToLower())
                                                        {
                                                            blnFound = true;
                                                            break;
                                                        }
                                                    }
                                                }

                                                if (blnFound == false)
                                                {
                                                    XmlElement xmlAdditionalElem = xmlCurrent.CreateElement("add");
                                                    xmlAdditionalElem.SetAttribute("key", ((XmlElement)node3).GetAttribute("key"));
                                                    xmlAdditionalElem.SetAttribute("value", ((XmlElement)node3).GetAttribute("value"));
                                                    node2.AppendChild(xmlAdditionalElem);
                                                }
                                            }
                                        }
                                    }

                                    // The inner loops reuse blnFound for child matches, so it is
                                    // set back to true here to record that the section itself was
                                    // found.
                                    blnFound = true;
                                }
                            }
                        }
                        // A section missing from the current config is rebuilt one level deep,
                        // with its element children and their attributes; the section's own
                        // attributes and anything below its children are not copied.
                        if (blnFound == false && node is XmlElement)
                        {
                            XmlElement xmlAdditionalSection = xmlCurrent.CreateElement(node.Name);
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                if (node2 is XmlElement)
                                {
                                    XmlElement childNode = xmlCurrent.CreateElement(node2.Name);
                                    foreach (XmlAttribute attr in ((XmlElement)node2).Attributes)
                                    {
                                        childNode.SetAttribute(attr.Name, attr.Value);
                                    }
                                    xmlAdditionalSection.AppendChild(childNode);
                                }

                            }

                            xmlCurrent.LastChild.AppendChild(xmlAdditionalSection);
                        }

                    }

                }

                if (File.Exists(_CurrentFile))
                {
                    File.Delete(_CurrentFile);
                }
                xmlCurrent.Save(_CurrentFile);

            }
            catch (Exception exp)
            {
                // This log write is not guarded, so if it fails, the exception passes up to the
                // outer catch in AutoInstall.
                using (StreamWriter sw = new StreamWriter("AutoInstall_Error.log", true))
                {
                    sw.WriteLine(DateTime.Now.ToLongTimeString() + " --- " + exp.ToString() + " --- " + exp.StackTrace.ToString());
                    sw.Flush();
                    sw.Close();
                }
            }
        }
    }
}
