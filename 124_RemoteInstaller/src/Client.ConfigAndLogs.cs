/*
 * Installs files, merges XML configuration, picks the newest version folder, runs package scripts,
 * downloads and launches a new installer, and collects logs for one client. Long operations report
 * progress by queuing Protocol.Reply.Info.RunningOp packets through EnQueueCommand, which carry a
 * message plus a current and total count, and end with a StopRunningOp packet. The download shares
 * state with the rest of the class through m_Mode, m_VerifyReceptionWait,
 * m_LastMulticastReceivedPackage and m_ThreadReceiveRIVersion, and zipping keeps its file total in
 * m_NbFileToZip. The path helpers turn a mapped drive path into a UNC path by reading
 * Win32_LogicalDisk through WMI. Most methods log and swallow their exceptions rather than pass
 * them to the caller.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;


using CLog = Log.CLog;
using RemoteProtocol;

namespace Remote_Installer
{
    internal partial class Client
    {
		#region Methodes
		///<summary>
		/// Copy Directory and Sub directory.
		/// </summary>
		private ulong CopyRecursive( DirectoryInfo _from , DirectoryInfo _to , string _Msg , ulong _pbVal , ulong _NbFiles)
		{
			// Counting starts from the value the caller has already reached, so progress runs on
			// across the whole tree. The count is also returned so the parent can carry on from
			// it. For example, a parent at 3 that recurses into a folder holding 2 files gets 5
			// back.
			ulong			v_NbFiles = _pbVal;
			DirectoryInfo	v_DirTmp;
			FileInfo[]		v_Files;
			DirectoryInfo[] v_SubDirs;


            v_Files = _from.GetFiles();
			v_SubDirs = _from.GetDirectories();
			foreach( FileInfo v_FileTmp in v_Files)
			{
				// A file that already exists in the target is left untouched, but it still
				// advances the progress count below.
				if(! System.IO.File.Exists( _to.FullName + @"\" + v_FileTmp.Name))
				{
					// The name is compared in lower case. The file named evsserial32.dll is never
					// copied into the target folder; it goes to the system folder with overwrite
					// instead.
					if(v_FileTmp.Name.ToLower() != "evsserial32.dll")
					{
						v_FileTmp.CopyTo( _to.FullName + @"\" + v_FileTmp.Name , false);
					}
					else
					{
						try
						{
							// A failed copy to the system folder is only logged, and the source
							// file is still deleted on the next step.
							v_FileTmp.CopyTo( Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\" + v_FileTmp.Name , true);
						}
						catch(Exception ex)
						{
                            CLog.Log.AddError(m_LogType, "Failed to Copy evsserial32.dll file. See Exceptions for more information");
                            Log.CLog.Log.AddException(m_LogType, ex);
						}

						// The source copy of evsserial32.dll is deleted whether or not the copy
						// above succeeded.
						v_FileTmp.Delete();
					}
				}

				// The count is incremented before it is sent, so the first file reports 1 of
				// _NbFiles rather than 0.
				EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp , _Msg , ++v_NbFiles , _NbFiles));
			}

            foreach (DirectoryInfo v_SubDirTmp in v_SubDirs)
			{
				// A sub-folder is created in the target only when the existence check reports it
				// missing. Otherwise the existing folder is wrapped in a DirectoryInfo and reused.
				if(! RenlaNix.CPing.Ping.DirectoryExist(_to.FullName + @"\" + v_SubDirTmp.Name, false, false))
				{
					v_DirTmp = Directory.CreateDirectory(_to.FullName + @"\" + v_SubDirTmp.Name);
				}
				else
				{
					v_DirTmp = new DirectoryInfo(_to.FullName + @"\" + v_SubDirTmp.Name);
				}

				// The running count goes into the recursion and comes back updated, so files in
				// sub-folders keep numbering from where the parent stopped.
				v_NbFiles = this.CopyRecursive( v_SubDirTmp , v_DirTmp , _Msg , v_NbFiles , _NbFiles);
			}	
			
			return v_NbFiles;
        }

        /// <summary>
        /// Brings new entries from the install config into the current config without overwriting
        /// values already present. When the current file is missing, the install file is copied as
        /// is. Otherwise, each element under the install root is matched by name, ignoring case,
        /// against the current root. The children of a matched element are merged, missing elements
        /// are copied in whole, and the result replaces the current file. Every exception is
        /// swallowed, so the caller cannot tell whether the merge happened.
        /// </summary>
        private void MergeConfig(string _InstallFile, string _CurrentFile)
        {
            try
            {
                XmlDocument v_Install = new XmlDocument();
                XmlDocument v_Current = new XmlDocument();
                // File.Copy is called without overwrite, so it throws if the file appears between
                // the check and the copy. The outer catch then hides the error.
                if (!System.IO.File.Exists(_CurrentFile))
                    System.IO.File.Copy(_InstallFile, _CurrentFile);
                else
                {
                    v_Install.Load(_InstallFile);
                    try
                    {
                        // A current file that cannot be parsed leaves v_Current empty. Its
                        // LastChild is then null, so the first install element examined throws,
                        // and the outer catch ends the merge without saving anything.
                        v_Current.Load(_CurrentFile);
                    }
                    catch (Exception ex)
                    {
                        //nothing to do here
                    }

                    bool v_Found = false;
                    XmlNode v_xmlNodeFounded_CurrentFile = null;
                    // LastChild is the document's last top-level node, which is the root element
                    // when the file ends with it.
                    foreach (XmlNode v_Node in v_Install.LastChild.ChildNodes)
                    {
                        if (v_Node is XmlElement)
                        {
                            // Both flags are reset for every install element, so a match found for
                            // one element never carries over to the next.
                            v_Found = false;
                            v_xmlNodeFounded_CurrentFile = null;
                            foreach (XmlNode v_NodeSearch in v_Current.LastChild.ChildNodes)
                            {
                                // The inner search does not stop at the first match. If the
                                // current file holds several elements with the same name, each one
                                // is merged, and the flags reflect the last one.
                                if (v_NodeSearch is XmlElement && v_NodeSearch.Name.ToLower() == v_Node.Name.ToLower())
                                {
                                    v_xmlNodeFounded_CurrentFile = v_NodeSearch;

                                    // For section declarations, children are matched by their name
                                    // attribute, ignoring case. A missing one is appended as a new
                                    // section element that copies only the name and type
                                    // attributes.
                                    if (v_Node.Name.ToLower() == "configsections")
                                    {
                                        foreach (XmlNode v_NodeSearchSection in v_Node.ChildNodes)
                                            if (v_NodeSearchSection is XmlElement)
                                            {
                                                //Add The sections in the current doc
                                                v_Found = false;
                                                foreach (XmlNode v_NodeFoundedChild in v_NodeSearch.ChildNodes)
                                                    if (v_NodeFoundedChild is XmlElement && ((XmlElement)v_NodeFoundedChild).GetAttribute("name").ToLower() == ((XmlElement)v_NodeSearchSection).GetAttribute("name").ToLower())
                                                    {
                                                        v_Found = true;
                                                        break;
                                                    }
                                                if (!v_Found)
                                                {
                                                    XmlElement v_Tmp = v_Current.CreateElement("section");
                                                    v_Tmp.SetAttribute("name", ((XmlElement)v_NodeSearchSection).GetAttribute("name"));
                                                    v_Tmp.SetAttribute("type", ((XmlElement)v_NodeSearchSection).GetAttribute("type"));
                                                    v_NodeSearch.AppendChild(v_Tmp);
                                                }
                                            }
                                    }
                                    else if (v_Node.Name.ToLower() == "nearlinesupportedextensions")
                                    {
                                        // For the extension list, children are matched by their
                                        // inner XML, ignoring case. A missing one is appended as
                                        // an Extension element with the same inner XML.
                                        foreach (XmlNode v_NodeSearchSection in v_Node.ChildNodes)
                                            if (v_NodeSearchSection is XmlElement)
                                            {
                                                //Add The sections in the current doc
                                                v_Found = false;
                                                foreach (XmlNode v_NodeFoundedChild in v_NodeSearch.ChildNodes)
                                                    if (v_NodeFoundedChild is XmlElement && ((XmlElement)v_NodeFoundedChild).InnerXml.Equals(((XmlElement)v_NodeSearchSection).InnerXml, StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        v_Found = true;
                                                        break;
                                                    }
                                                if (!v_Found)
                                                {
                                                    XmlElement v_Tmp = v_Current.CreateElement("Extension");
                                                    v_Tmp.InnerXml = ((XmlElement)v_NodeSearchSection).InnerXml;
                                                    v_NodeSearch.AppendChild(v_Tmp);
                                                }
                                            }
                                    }
                                    else
                                        foreach (XmlNode v_NodeSearchKeys in v_Node.ChildNodes)
                                            if (v_NodeSearchKeys is XmlElement)
                                            {
                                                //Add The keys in the current doc
                                                v_Found = false;
                                                // All other elements are merged by their key
                                                // attribute, ignoring case. A key already present
                                                // keeps its current value. For example, install
                                                // key="Port" value="80" against current key="port"
                                                // value="81" counts as found, so 81 stays.
                                                foreach (XmlNode v_NodeFoundedChild in v_NodeSearch.ChildNodes)
                                                    if (v_NodeFoundedChild is XmlElement && ((XmlElement)v_NodeFoundedChild).GetAttribute("key").ToLower() == ((XmlElement)v_NodeSearchKeys).GetAttribute("key").ToLower())
                                                    {
                                                        v_Found = true;
                                                        break;
                                                    }
                                                if (!v_Found)
                                                {
                                                    // A new entry copies only key and value, so any
                                                    // other attributes on the install element are
                                                    // dropped.
                                                    XmlElement v_Tmp = v_Current.CreateElement("add");
                                                    v_Tmp.SetAttribute("key", ((XmlElement)v_NodeSearchKeys).GetAttribute("key"));
                                                    v_Tmp.SetAttribute("value", ((XmlElement)v_NodeSearchKeys).GetAttribute("value"));
                                                    v_NodeSearch.AppendChild(v_Tmp);
                                                }
                                            }
                                    // The matched system.diagnostics element is removed from the
                                    // current file, and v_Found is set to false. This makes the
                                    // block below re-add the install version, which replaces the
                                    // current one entirely.
                                    if (v_NodeSearch.Name.ToLower() == "system.diagnostics")
                                    {
                                        //we do not want to take care of the system diagnostics.
                                        //remove it from current doc
                                        //will be added at the end
                                        v_Current.LastChild.RemoveChild(v_NodeSearch);
                                        v_Found = false;
                                    }
                                    else
                                        v_Found = true;
                                }
                            }
                        }
                        // An install element with no match, or the system.diagnostics element just
                        // removed, is deep-copied into the current document and appended at the
                        // end of its root.
                        if (!v_Found && v_Node is XmlElement)
                        {
                            //the node was not found int the current doc we have to add it
                            XmlElement v_De = null;
                            RecursiveAddNode(v_Current, (XmlElement)v_Node, out v_De);
                            if (v_De != null)
                                v_Current.LastChild.AppendChild(v_De);
                        }
                        else if (v_xmlNodeFounded_CurrentFile != null && v_xmlNodeFounded_CurrentFile.Name == "NearlineSupportedExtensions")
                        {
                            bool v_NullExtensionFound = false;
                            for (int i = 0; i < v_xmlNodeFounded_CurrentFile.ChildNodes.Count; i++)
                            {
                                // An element child with no child nodes, such as an empty
                                // Extension, marks the list for rebuilding.
                                if (v_xmlNodeFounded_CurrentFile.ChildNodes[i] is XmlElement && v_xmlNodeFounded_CurrentFile.ChildNodes[i].ChildNodes.Count == 0)
                                {
                                    v_NullExtensionFound = true;
                                    break;
                                }
                            }

                            if (v_NullExtensionFound)
                            {
                                ((XmlElement)v_xmlNodeFounded_CurrentFile).RemoveAll();
                                foreach (XmlNode v_XmlNode in v_Node.ChildNodes)
                                {
                                    if (v_XmlNode is XmlElement)
                                    {
                                        XmlElement v_De = null;
                                        RecursiveAddNode(v_Current, (XmlElement)v_XmlNode, out v_De);
                                        if (v_De != null)
                                            v_xmlNodeFounded_CurrentFile.AppendChild(v_De);
                                    }
                                }
                            }
                        }
                    }
                    // The existing file is deleted before the merged document is saved under the
                    // same name.
                    if (System.IO.File.Exists(_CurrentFile))
                        System.IO.File.Delete(_CurrentFile);
                    v_Current.Save(_CurrentFile);
                }
            }
            catch (Exception ex)
            {
                //not a problem to ignore this error
            }
        }

        /// <summary>
        /// Deep-copies a source element into the destination document: element name, every
        /// attribute, and element children recursively. Comments are skipped. The out value stays
        /// null only if CreateElement itself throws. A failure after that leaves the partly built
        /// element in it, and the exception is swallowed.
        /// </summary>
        private void RecursiveAddNode(XmlDocument _DestinationFile, XmlElement _SourceElement, out XmlElement _DestinationElement)
        {
            _DestinationElement = null;
            try
            {
                _DestinationElement = _DestinationFile.CreateElement(_SourceElement.Name);
                foreach (XmlAttribute v_Att in _SourceElement.Attributes)
                {
                    _DestinationElement.SetAttribute(v_Att.Name, v_Att.Value);
                }
                if (_SourceElement.ChildNodes.Count > 0)
                {
                    foreach (XmlNode v_Node in _SourceElement.ChildNodes)
                    {
                        if (v_Node is XmlElement)
                        {
                            XmlElement v_De = null;
                            RecursiveAddNode(_DestinationFile, (XmlElement)v_Node, out v_De);
                            if (v_De != null)
                                _DestinationElement.AppendChild(v_De);
                        }
                        else if (!(v_Node is XmlComment))
                        {
                            // The first child that is neither an element nor a comment replaces
                            // all content with the source's whole InnerText and stops the loop.
                            // For example, in a source element holding an empty element b followed
                            // by the text 'text', b is copied first and then discarded when
                            // InnerText is set to 'text'.
                            _DestinationElement.InnerText = _SourceElement.InnerText;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns the folder whose name is three dot-separated integers with the highest value,
        /// comparing the first part, then the second, then the third, as numbers. For example,
        /// among 2.9.5 and 2.10.1 it picks 2.10.1 because 9 is less than 10. Equal versions keep
        /// the first one seen. The list is not changed. An empty list returns null. A three-part
        /// name with a non-numeric part makes int.Parse throw, which is logged, and null is
        /// returned.
        /// </summary>
        private DirectoryInfo GetLatestVersion(ref ArrayList _versions)
        {
            try
            {
                int v_latestVersionS = -1;
                int v_latestVersionV = -1;
                int v_latestVersionP = -1;
                int v_idirs = -1;
                string[] v_currentVersion;
                DirectoryInfo v_toReturn = null;
                while (_versions.Count != 0)
                {
                    v_idirs = 0;
                    for (; v_idirs < _versions.Count; v_idirs++)
                    {
                        v_currentVersion = ((DirectoryInfo)_versions[v_idirs]).Name.Split('.');


                        // Names that do not split into exactly three parts are ignored.
                        if (v_currentVersion.Length == 3) //make sure tho that the folder structure is a version
                        {
                            if (v_latestVersionS < int.Parse(v_currentVersion[0]))
                            {
                                v_toReturn = ((DirectoryInfo)_versions[v_idirs]);
                                v_latestVersionS = int.Parse(v_currentVersion[0]);
                                v_latestVersionV = int.Parse(v_currentVersion[1]);
                                v_latestVersionP = int.Parse(v_currentVersion[2]);
                            }
                            else if (v_latestVersionS == int.Parse(v_currentVersion[0]) && v_latestVersionV < int.Parse(v_currentVersion[1]))
                            {
                                v_toReturn = ((DirectoryInfo)_versions[v_idirs]);
                                v_latestVersionS = int.Parse(v_currentVersion[0]);
                                v_latestVersionV = int.Parse(v_currentVersion[1]);
                                v_latestVersionP = int.Parse(v_currentVersion[2]);
                            }
                            else if (v_latestVersionS == int.Parse(v_currentVersion[0]) && v_latestVersionV == int.Parse(v_currentVersion[1]) && v_latestVersionP < int.Parse(v_currentVersion[2]))
                            {
                                v_toReturn = ((DirectoryInfo)_versions[v_idirs]);
                                v_latestVersionS = int.Parse(v_currentVersion[0]);
                                v_latestVersionV = int.Parse(v_currentVersion[1]);
                                v_latestVersionP = int.Parse(v_currentVersion[2]);
                            }
                        }
                    }
                    // This return sits inside the while loop, so the loop body runs at most once.
                    return v_toReturn;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;

        }
  
        /// <summary>
        /// Returns true, ignoring case, for four fixed file names, for any .layout extension, and
        /// for names ending in .EXE.CONFIG that are longer than that suffix. For example,
        /// App.exe.config (14 characters) ends with the 11-character suffix, so it returns true. A
        /// file named exactly .exe.config returns false.
        /// </summary>
        private bool CheckConfigFile(FileInfo _f)
        {
            string v_sInstallerAffix = ".EXE.CONFIG";
            try
            {
                if (_f.Name.ToUpper() == "RoutingService.TXT".ToUpper() ||
                    _f.Name.ToUpper() == "ChannelManagement.config".ToUpper() ||
                    _f.Name.ToUpper() == "matriceUsb.config".ToUpper() ||
                    _f.Name.ToUpper() == "ipd_bck.jpg".ToUpper() ||
                    _f.Extension.ToUpper() == ".layout".ToUpper() ||
                    (_f.Name.ToUpper().Length > v_sInstallerAffix.Length && _f.Name.Substring(_f.Name.Length - v_sInstallerAffix.Length, v_sInstallerAffix.Length).ToUpper() == v_sInstallerAffix.ToUpper()))
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        private void UpdateRoutingConfig(DirectoryInfo _CurrentVersion)
        {
        }

        private void RecurciveUpdateRoutingConfig(XmlNodeList _nodes)
        {
        }

        /// <summary>
        /// Resolve the specified local path to a remote UNC
        /// </summary>
        /// <param name="pPath">Path to be evaluated</param>
        /// <returns>Remote UNC if resolved</returns>
        public string ResolveToUNC(string pPath)
        {
            // The empty string is what callers receive when resolution fails.
            string result = "";

            try
            {
                // Determine if the given path is unc already
                if (pPath.StartsWith(@"\\"))
                {
                    result = pPath;
                }
                else
                {
                    // Get Root UNC
                    string rootUNC = ResolveToRootUNC(pPath);

                    // A local drive's root is its own drive root, such as C:\, so local paths come
                    // back unchanged. A mapped drive's root is its provider path, which the local
                    // path does not start with.
                    if (pPath.StartsWith(rootUNC))
                    {
                        // The local path is mapped to a folder within a share
                        result = pPath;
                    }
                    else
                    {
                        // The local path is mapped to the root of a share
                        result = pPath.Replace(GetDriveLetter(pPath), rootUNC);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        /// <summary>
        /// Resolve a local path to the server's root UNC share
        /// </summary>
        /// <param name="pPath">Path to be evaluated</param>
        /// <returns>UNC form of path</returns>
        public string ResolveToRootUNC(string pPath)
        {
            string result = "";

            try
            {
                System.Management.ManagementObject mo = new System.Management.ManagementObject();
                // Check to see if path is already UNC
                if (pPath.StartsWith(@"\\"))
                {
                    // extract computer name from UNC
                    result = System.IO.Directory.GetDirectoryRoot(pPath);
                }
                else
                {
                    string driveLetter = GetDriveLetter(pPath);

                    // The WMI object path is keyed by the drive with its colon, as returned by
                    // GetDriveLetter, for example Win32_LogicalDisk='Z:'. The properties are read
                    // on the next lines; an unknown drive throws there and the result stays empty.
                    mo.Path = new System.Management.ManagementPath(System.String.Format("Win32_LogicalDisk='{0}'", driveLetter));

                    uint driveType = System.Convert.ToUInt32(mo["DriveType"]);
                    string providerName = System.Convert.ToString(mo["ProviderName"]);
                    mo = null;

                    // See if mapped drive 
                    if (driveType == 4) /* Mapped drive */
                    {
                        // Use providerName to build UNC
                        result = providerName;
                    }
                    else
                    {
                        // Just return local unc
                        result = driveLetter + System.IO.Path.DirectorySeparatorChar;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        /// <summary>
        /// Determine if a specific local path is mapped to a remote share
        /// </summary>
        /// <param name="pPath">Path to be evaluated</param>
        /// <returns>True if a mapped drive</returns>
        public bool isNetworkDrive(string pPath)
        {
            bool result = false;

            try
            {
                System.Management.ManagementObject mo = new System.Management.ManagementObject();

                // A UNC path counts as network without querying WMI. Any failure in the query
                // leaves the result false.
                if (pPath.StartsWith(@"\\"))
                {
                    result = true;
                }
                else
                {
                    // Parse out drive letter ie: C:\myfolder
                    string driveLetter = GetDriveLetter(pPath);

                    // Create object path to check the DriveType propery of the Win32_LogicalDisk object
                    mo.Path = new System.Management.ManagementPath(System.String.Format("Win32_LogicalDisk='{0}'", driveLetter));

                    uint driveType = System.Convert.ToUInt32(mo["DriveType"]);

                    mo = null;

                    // Only DriveType 4 counts as a network drive. Local, removable and optical
                    // drives all give false.
                    result = (driveType == 4); /* Drive is mapped to network share */
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        /// <summary>
        /// Extract drive letter from local file path
        /// </summary>
        /// <param name="pPath">Path from which the drive letter is extracted</param>
        /// <returns>Drive letter</returns>
        public string GetDriveLetter(string pPath)
        {
            string result;

            try
            {
                if (pPath.StartsWith(@"\\"))
                {
                    throw (new System.ArgumentException("A UNC path was passed to GetDriveLetter"));
                }

                // The result keeps the colon. For example, C:\myfolder has the root C:\, which
                // becomes C: once the separator is removed. A UNC path is rejected above, then
                // logged, and an empty string is returned.
                result = System.IO.Directory.GetDirectoryRoot(pPath).Replace(System.IO.Path.DirectorySeparatorChar.ToString(), "");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return "";
            }
            return result;
        }


        /// <summary>
        /// This method install the last versions of the packages.
        /// </summary>
        /// <param name="_setupsFolder">Root setups folder.</param>
        private void InstallOtherPackages(string _setupsFolder)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "InstallOtherPackages : _setupsFolder = " + _setupsFolder);

                if (_setupsFolder != null && _setupsFolder != string.Empty)
                {
                    // A mapped drive is turned into its UNC form before listing. If resolution
                    // fails, the empty result makes GetDirectories throw, and the outer catch logs
                    // it.
                    string v_rootPackageFolder = ResolveToUNC(_setupsFolder);
                    CLog.Log.AddLog(m_LogType, "InstallOtherPackages : _setupsFolder UNC = " + v_rootPackageFolder);
                    string[] v_packageFolders = Directory.GetDirectories(v_rootPackageFolder);
                    if (v_packageFolders != null)
                    {
                        CLog.Log.AddLog(m_LogType, "InstallOtherPackages : _setupsFolder nb Folders = " + v_packageFolders.Length);

                        for (int n = 0; n < v_packageFolders.Length; n++)
                        {
                            if (v_packageFolders[n] != string.Empty)
                            {
                                string v_packageToInstall = new DirectoryInfo(v_packageFolders[n]).Name;
                                CLog.Log.AddLog(m_LogType, "InstallOtherPackages : packageToInstall = " + v_packageToInstall);

                                string[] v_setupFiles = Directory.GetFiles(v_packageFolders[n]);
                                if (v_setupFiles != null)
                                {
                                    CLog.Log.AddLog(m_LogType, "InstallOtherPackages : packageToInstall nb Files = " + v_setupFiles.Length);

                                    for (int i = 0; i < v_setupFiles.Length; i++)
                                    {
                                        if (v_setupFiles[i] != string.Empty)
                                        {
                                            string v_setupFile = new FileInfo(v_setupFiles[i]).Name;
                                            if (v_setupFile.ToLower() == v_packageToInstall.ToLower() + ".bat")
                                            {
                                                v_setupFile = v_setupFiles[i];
                                                CLog.Log.AddLog(m_LogType, "InstallOtherPackages : packageToInstall = " + v_packageToInstall + " - setupFile found = " + v_setupFile);

                                                try
                                                {
                                                    // The progress message is queued with a count of 1
                                                    // of 1.
                                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Installing package\r\n" + v_packageToInstall, 1, 1));
                                                    // The thread blocks for six seconds between queuing
                                                    // the message and starting the script.
                                                    System.Threading.Thread.Sleep(6000);
                                                    ProcessStartInfo processToRun = new ProcessStartInfo();
                                                    processToRun.FileName = v_setupFile;
                                                    processToRun.Arguments = "";
                                                    // The working directory is the script's own folder,
                                                    // so relative paths inside the script resolve
                                                    // against the package folder.
                                                    processToRun.WorkingDirectory = new FileInfo(v_setupFiles[i]).DirectoryName;
                                                    CLog.Log.AddLog(m_LogType, "ProcessStartInfo : FileName = " + processToRun.FileName + " - WorkingDirectory = " + processToRun.WorkingDirectory);

                                                    Process setupRunning = Process.Start(processToRun);
                                                    // The wait is capped at 60 seconds. A script still
                                                    // running after that is left running, and its return
                                                    // value is not checked before the next package
                                                    // starts.
                                                    setupRunning.WaitForExit(60000);
                                                    // Only the first matching script in a folder is
                                                    // considered, whether it started or failed.
                                                    break;
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType, ex);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    CLog.Log.AddLog(m_LogType, "InstallOtherPackages : packageToInstall = " + v_packageToInstall + " - error no installation file (.BAT) not found");
                                }
                            }
                        }
                    }
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, "InstallOtherPackages : _setupsFolder = " + _setupsFolder + " - error folder not found");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Runs on its own thread. The packet carries the installer file name in Arg1, the TCP port
		/// in Arg2 and the byte length in Arg3. The method connects back to the sender's address on
		/// that port, writes exactly that many bytes to tmp\ under the startup folder, and reports
		/// progress along the way. It then starts "Auto Installer" with the base directory and the
		/// downloaded file, and closes the start form. The mode is Downloading during the transfer
		/// and is set back to Connected in the finally block.
		/// </summary>
		private void DoReceiveRIVersion(object _arg)
		{
			Packet v_packet				= null;
			string v_tempInstallerFile	= "";
			int v_serverPort			= -1;
			long v_packageLength		= 0;
			Socket v_socketClient		= null;
			long v_bytesReceived		= 0;
			int v_BufferSize			= 1000000;
			int v_interpackageTimeout	= 0;
			bool v_continue				= true;

			m_Mode = enumModeClient.Downloading;
            try
            {
                if (_arg is Packet)
                {
                    /*we need to read the answer from our transmitter*/
                    v_packet = (Packet)_arg;
                    v_tempInstallerFile = (string)v_packet.Arg1;
                    v_serverPort = (int)v_packet.Arg2;
                    // Arg3 is boxed as a ulong. Unboxing it straight to long would throw
                    // InvalidCastException, so it is unboxed to ulong first and then converted.
                    v_packageLength = (long)(ulong)v_packet.Arg3;

                    // The trailing separator is added so that a sibling folder such as tmp2 cannot
                    // pass the prefix test below.
                    string v_tmpFolder = Path.GetFullPath(Application.StartupPath + "\\tmp").TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                    string v_targetPath = Path.GetFullPath(v_tmpFolder + v_tempInstallerFile);
                    // A name that resolves outside tmp throws before anything is written. For
                    // example, ..\x.exe resolves to the startup folder itself and is rejected.
                    if (!v_targetPath.StartsWith(v_tmpFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("Installer file name is outside the tmp folder: " + v_tempInstallerFile);
                    }


                    m_LastMulticastReceivedPackage = DateTime.Now;
                    // The flag stays set until the first bytes of a full chunk arrive. At that
                    // point the "Waiting" message is replaced by "Downloading".
                    m_VerifyReceptionWait = true;
                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Waiting for latest\r\nRemote Installer Version", (ulong)0, (ulong)v_packageLength));



                    //Save the file in the tmp folder
                    if (Directory.Exists(Application.StartupPath + "\\tmp"))
                    {
                        if (File.Exists(Application.StartupPath + "\\tmp\\" + v_tempInstallerFile))
                        {
                            File.Delete(Application.StartupPath + "\\tmp\\" + v_tempInstallerFile);
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\tmp");
                    }

                    if (v_continue)
                    {
                        FileInfo v_TransferedFile = new FileInfo(Application.StartupPath + "\\tmp\\" + v_tempInstallerFile);

                        using (FileStream v_fileStream = new FileStream(v_TransferedFile.FullName, FileMode.Create, FileAccess.Write))
                        {
                            try
                            {
                                v_socketClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                // The server address is the one the request packet came from. Only
                                // the port comes from the packet, and only IPv4 is used.
                                IPEndPoint ep = new IPEndPoint(((IPEndPoint)v_packet.RemoteEndPoint).Address, v_serverPort);
                                v_socketClient.Connect(ep);

                                using (NetworkStream n = new NetworkStream(v_socketClient))
                                {
                                    byte[] v_itmpCount;
                                    int v_itrueBytesRead = 0;
                                    int v_itotalBytesRead = 0;
                                    while (v_bytesReceived < v_packageLength)
                                    {
                                        // Full 1,000,000-byte chunks are filled with repeated
                                        // reads, because Read may return fewer bytes than asked.
                                        // The remainder goes through the else branch. For example,
                                        // 2,500,000 bytes gives two full chunks and then 500,000
                                        // bytes. If one read there returns only 300,000, the outer
                                        // loop runs the else branch again for the remaining
                                        // 200,000.
                                        if (v_bytesReceived + v_BufferSize <= v_packageLength)
                                        {
                                            v_itmpCount = new byte[v_BufferSize];
                                            v_itrueBytesRead = 0;
                                            v_itotalBytesRead = 0;
                                            while (v_itotalBytesRead < v_BufferSize)
                                            {
                                                v_itrueBytesRead = n.Read(v_itmpCount, v_itotalBytesRead, v_BufferSize - v_itotalBytesRead);
                                                // A zero-byte read means the peer closed the
                                                // connection. Throwing skips the installer launch
                                                // below and goes to the outer catch, which leaves
                                                // the partial file in tmp.
                                                if (v_itrueBytesRead == 0)
                                                    throw new IOException("Connection closed before the Remote Installer version was fully received");
                                                v_itotalBytesRead += v_itrueBytesRead;

                                                // Only full-chunk reads refresh this time and clear
                                                // the waiting flag. A package under 1,000,000 bytes
                                                // goes straight to the remainder branch.
                                                m_LastMulticastReceivedPackage = DateTime.Now;
                                                if (m_VerifyReceptionWait)
                                                {
                                                    m_VerifyReceptionWait = false;
                                                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Downloading latest\r\nRemote Installer Version", (ulong)0, (ulong)v_packageLength));
                                                }
                                            }
                                            v_fileStream.Write(v_itmpCount, 0, v_itotalBytesRead);
                                            v_bytesReceived += v_itotalBytesRead;
                                        }
                                        else
                                        {
                                            v_itmpCount = new byte[v_packageLength - v_bytesReceived];
                                            v_itotalBytesRead = n.Read(v_itmpCount, 0, (int)(v_packageLength - v_bytesReceived));
                                            if (v_itotalBytesRead == 0)
                                                throw new IOException("Connection closed before the Remote Installer version was fully received");
                                            v_fileStream.Write(v_itmpCount, 0, v_itotalBytesRead);
                                            v_bytesReceived += v_itotalBytesRead;
                                        }

                                        v_interpackageTimeout++;

                                        v_fileStream.Flush();
                                        // Progress is reported after every chunk, whether full or
                                        // partial, with the byte counts received so far.
                                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Downloading latest\r\nRemote Installer Version", (ulong)v_bytesReceived, (ulong)v_packageLength));
                                        v_interpackageTimeout = 0;
                                    }
                                    n.Close();
                                }
                            }
                            finally
                            {
                                try
                                {
                                    v_fileStream.Flush();
                                    v_fileStream.Close();
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                            }
                        }
                        // On success, StopRunningOp is sent here and again by the outer finally
                        // block.
                        EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
                    }
                    m_VerifyReceptionWait = false;
                    {
                        //open and execute autoinstaller file
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        {
                            /*remove the \ at the end*/
                            string v_basedir = Paths.BaseDir.FullName;
                            // The trailing backslash is removed so that, under the usual Windows
                            // argument parsing, it does not combine with the closing quote into an
                            // escaped quote.
                            if (v_basedir.EndsWith("\\")) v_basedir = v_basedir.Substring(0, v_basedir.Length - 1);
                            startInfo.FileName = "Auto Installer";
                            // Two quoted arguments are passed: the base directory first, then the
                            // full path of the downloaded file.
                            startInfo.Arguments = "\"" + v_basedir + "\" " + @"""" + Application.StartupPath + "\\tmp\\" + v_tempInstallerFile + @"""";

                            Process.Start(startInfo);
                            // BeginInvoke runs Close on the form's UI thread, because this method
                            // runs on a worker thread.
                            frmStart.Instance.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(frmStart.Instance.Close));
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
                // The finally block runs on every path. It clears the flag, ends the progress
                // display, sets the mode back to Connected and closes the socket, and logs any
                // error from the close.
                m_VerifyReceptionWait = false;
                EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));

                m_Mode = enumModeClient.Connected;

                try
                {
                    if (v_socketClient != null)
                    {
                        if (v_socketClient.Connected)
                            v_socketClient.Shutdown(SocketShutdown.Both);
                        v_socketClient.Close();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

            }
            m_ThreadReceiveRIVersion = null;
        }
        /// <summary>
        /// Deletes each sub-folder of the log directory recursively, each in its own try, so one
        /// locked folder does not stop the rest. Files lying directly in the log directory are
        /// kept.
        /// </summary>
        private void ClearLogs()
        {
            try
            {
                string[] v_Modules = Directory.GetDirectories(CLog.Log.DefaultTORBETORLogDirectory);
                for (int i = 0; i < v_Modules.Length; i++)
                {
                    try
                    {
                        Directory.Delete(v_Modules[i], true);
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /*this method zips the ip director logs and sends the dir share name to the ip director
         * then puts it in the right place (in the sharedlogs folder)*/
        private void ZipIPDirectorLogs(object _originalPacket)
        {
            try
            {
                ZipLogs(_originalPacket, true);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /*this method zips the torbetor logs and sends the dir share name to the ip director
         * then puts it in the right place (in the sharedlogs folder)*/
        private void ZipTORBETORLogs(object _originalPacket)
        {
            try
            {
                ZipLogs(_originalPacket, false);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }


        /*this method zips the logs (either ipdirector or whole torbetor logs)*/
        private void ZipLogs(object _originalPacket, bool _OnlyIPDirectorLogs)
        {
            try
            {
                ICSharpCode.SharpZipLib.Zip.ZipOutputStream v_OutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(CLog.Log.DefaultTORBETORLogDirectory + @"\Logs.zip"));
                string v_startDir = CLog.Log.DefaultTORBETORLogDirectory + @"\";
                if (_OnlyIPDirectorLogs)
                {
                    v_startDir += @"IP-Director\";
                }
                string v_DirOffset = "";

                // Level 1 gives the least compression among the non-zero levels.
                v_OutputStream.SetLevel(1); // 0-9, 9 being the highest level of compression

                EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Zipping Logs"));
                DateTime v_lastTimeOut = DateTime.Now;
                int v_counter = 0;

                /*start the recursive call to zip all the directories and subdirectories*/
                string[] v_Directories = System.IO.Directory.GetDirectories(v_startDir);

                // The total counts every file under the start folder, including files lying
                // directly in it. Those are not zipped, because only sub-folders are walked below.
                // The final packet therefore sends total of total, so the progress display ends
                // full.
                m_NbFileToZip = System.IO.Directory.GetFiles(v_startDir, "*.*", System.IO.SearchOption.AllDirectories).Length;

                foreach (string v_Dir in v_Directories)
                {
                    string v_Name = Path.GetFileNameWithoutExtension(v_Dir);
                    ZipDirectoryRecursive(v_OutputStream, v_startDir, v_DirOffset + v_Name + @"\", ref v_lastTimeOut, ref v_counter);
                }
                EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Zipping Logs", (ulong)m_NbFileToZip, (ulong)m_NbFileToZip));

                //After everything is added to the zip stream close and flush it
                v_OutputStream.Finish();
                v_OutputStream.Close();

                Thread.Sleep(500);
                //send the directory to the ipdirector

                string v_shareLogsDirToSendTo = @"\\" + System.Environment.MachineName + @"\" + CLog.Log.DefaultTORBETORLogDirectoryShareName + @"\Logs.zip";
                EnQueueCommand(new Packet(Protocol.Reply.Action.ZipLogs, System.Environment.MachineName, 1, v_shareLogsDirToSendTo));

            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }
        }



        /// <summary>
        /// Adds the files of BaseDirectory + DirectoryOffset under entry names relative to
        /// BaseDirectory, then recurses into each sub-folder. _counter is passed by reference, so
        /// files are numbered across the whole tree for progress. Errors other than IOException are
        /// logged and end the current folder, including its remaining files and sub-folders.
        /// </summary>
        void ZipDirectoryRecursive(ICSharpCode.SharpZipLib.Zip.ZipOutputStream stream, string BaseDirectory, string DirectoryOffset, ref DateTime _lastTimeOut, ref int _counter)
        {
            try
            {
                /*first add all the files in the directory*/
                string[] v_Files = System.IO.Directory.GetFiles(BaseDirectory + DirectoryOffset);
                byte[] data = new byte[4096];
                foreach (string v_File in v_Files)
                {
                    _counter = _counter + 1;

                    string v_sFileZipOffset = DirectoryOffset + Path.GetFileName(v_File);

                    try
                    {
                        FileStream v_fReader;
                        v_fReader = System.IO.File.OpenRead(v_File);

                        ICSharpCode.SharpZipLib.Zip.ZipEntry v_ZipEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(v_sFileZipOffset);
                        stream.PutNextEntry(v_ZipEntry);

                        // The value 4096 starts the loop and also serves as the size of the next
                        // request. For a 5,000-byte file, the reads return 4096, then 904, then 0,
                        // which ends the loop.
                        int v_iRead = 4096;
                        while (v_iRead > 0)
                        {
                            v_iRead = v_fReader.Read(data, 0, v_iRead);
                            if (v_iRead > 0)
                                stream.Write(data, 0, v_iRead);
                            // A progress packet is sent after every block, including the final
                            // zero-byte read.
                            this.EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Zipping Logs", (ulong)_counter, (ulong)m_NbFileToZip));
                        }

                        v_fReader.Close();
                    }
                    catch (IOException ex)
                    {
                        // A file that cannot be opened or read with an IOException, such as one
                        // locked by another process, is recorded as an empty entry whose name ends
                        // in " - File unavailable".
                        ICSharpCode.SharpZipLib.Zip.ZipEntry ze = new ICSharpCode.SharpZipLib.Zip.ZipEntry(v_sFileZipOffset + " - File unavailable");
                        stream.PutNextEntry(ze);
                    }
                }
                /*then add all the subdirs to the zip stream too.*/
                {
                    string[] v_SubDirs = System.IO.Directory.GetDirectories(BaseDirectory + DirectoryOffset);
                    foreach (string v_SubDir in v_SubDirs)
                    {
                        string v_SubDirName = Path.GetFileNameWithoutExtension(v_SubDir);
                        // CleanName turns backslashes into forward slashes, and the trailing slash
                        // marks the entry as a directory.
                        ICSharpCode.SharpZipLib.Zip.ZipEntry v_ZipSubEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(ICSharpCode.SharpZipLib.Zip.ZipEntry.CleanName(DirectoryOffset + v_SubDirName + @"\"));
                        // The directory entry is written only when the sub-folder holds files
                        // directly. Its contents are still walked either way.
                        if (System.IO.Directory.GetFiles(v_SubDir).Length > 0)
                        {
                            stream.PutNextEntry(v_ZipSubEntry);
                        }
                        ZipDirectoryRecursive(stream, BaseDirectory, DirectoryOffset + v_SubDirName + @"\", ref _lastTimeOut, ref _counter);
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Creates a fixed set of folders under C:\ when they are missing. Parents are listed
        /// before their children, and CreateDirectory also creates any missing parents. One try
        /// surrounds the whole loop, so the first failure is logged and stops the remaining
        /// folders.
        /// </summary>
        private void ConfigureFolders()
        {
            try
            {
                string v_RootFolder = @"C:\";
                string[] v_SubFolders = new string[]
                {
                    "Thumbnails",
                    @"Thumbnails\Clips",
                    @"Thumbnails\Logs",
                    @"Thumbnails\PlaylistElems",
                    @"Thumbnails\Grabs",
                    "XMLHistory",
                    "IPScheduler",
                    @"IPScheduler\torbetor_to_todo",
                    @"IPScheduler\torbetor_to_treated",
                    @"IPScheduler\torbetor_from_todo",
                    @"IPScheduler\torbetor_from_treated"
                };

                foreach (string v_SubFolder in v_SubFolders)
                {
                    string v_Folder = v_RootFolder + v_SubFolder;
                    if (!Directory.Exists(v_Folder))
                        Directory.CreateDirectory(v_Folder);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		#endregion
    }
}
