/*
 * Builds the parts of an XML transfer job and records the matching queued transfer in the target
 * history table. CreateXMLDocument returns an empty document that has only a UTF-8 declaration.
 * The Add methods each append child elements to the job element they are given, so the caller sets
 * the order of the tags. GetFilePath resolves a source file path and may redirect it to a nearline
 * location. CreateTargetHistoryJob saves a TRANSFERT_IN_QUEUE history row and broadcasts it, or
 * returns null when a matching job is already active or the save fails. Errors are logged through
 * m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using IpdDataObject;
using CLog = Log.CLog;
using CIpRemoteDb;
using IpdUtilities;
using CAVSP;
using EdlManager;
using ScreenManager;
using System.Text;

namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Appends the destination tags for one asset item to jobElem, choosing a layout from the
        /// target type. Exceptions from the body are not caught here: they reach the caller once
        /// the finally block has released the remote database object. xmlDoc must be the document
        /// that owns jobElem, because the new elements are created from it.
        /// </summary>
        private void AddDestinationPathTag(Target _Target, AssetItem _AssetItem, Storage _DestStorage, XmlDocument xmlDoc, XmlElement jobElem)
        {
            // Both are declared outside the try so that the finally block can release whatever was
            // opened. In the code shown, RemoteDB is only queried in the file-path branch, and dR
            // is never assigned.
            CIpRemoteDb.CIpRemoteDb RemoteDB = null;
            SqlDataReader dR = null;
            try
            {
                // This connection is created for every call, even when the branch taken never
                // queries it, so the finally block always has an object to destroy.
                RemoteDB = new CIpRemoteDb.CIpRemoteDb("My Function Name", this.m_LogType);
                object result = null;

                // XT DEST PAGE
                String XTDestPage = "";
                // One digit of this string is sent for the chosen page; page 10 is sent as "0".
                String allXTPage = "1234567890";
                // A null page leaves XTDestPage empty, and then no Job_Dest_Page tag is written. A
                // value of 0 gives "0". Values 1 to 10 pick one character of allXTPage, so 10 also
                // gives "0". Any other value makes Substring throw.
                if (_Target.XT_Dest_Page.IsNull == false)
                {
                    // Page 0 is handled on its own because Substring would get a start index of -1
                    // and throw.
                    if (_Target.XT_Dest_Page.Value == 0)
                    {
                        XTDestPage = "0";
                    }
                    else
                    {
                        // The page value picks a single digit, for example 3 gives "3".
                        XTDestPage = allXTPage.Substring(_Target.XT_Dest_Page.Value - 1, 1);
                    }
                }

                // Braveren targets other than AMA and OMF only carry the transfer manager host and
                // workspace. They get no Job_Dest_File element at all.
                if (_Target.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.BRAVEREN_FILE_MANAGER &&
                    _Target.BraverenType.Value != RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_AMA &&
                    _Target.BraverenType.Value != RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_OMF)
                {
                    // Each of these two tags is written only when its value is non-empty, so a
                    // target can end up with neither.
                    if (!String.IsNullOrEmpty(_Target.TMName.Value))
                    {
                        XmlElement node = xmlDoc.CreateElement("Job_BraverenTM_HostName");
                        node.InnerText = _Target.TMName.Value;
                        jobElem.AppendChild(node);
                    }

                    if (!String.IsNullOrEmpty(_Target.WorkspaceName))
                    {
                        XmlElement node = xmlDoc.CreateElement("Job_BraverenTM_WorkSpace");
                        node.InnerText = _Target.WorkspaceName;
                        jobElem.AppendChild(node);
                    }
                }
                else
                {
                    // XT FTP targets get address, credential and page tags instead of a
                    // Job_Dest_File path.
                    if (_Target.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.XT_FTP_BACKUP)
                    {
                        // When the first address is set it becomes the "1" pair, and the second
                        // address, if set, becomes the "2" pair. Login, password and page follow
                        // only when at least one address is present.
                        if (_Target.XT_IPAddress1.IsNull == false && _Target.XT_IPAddress1.Value != "")
                        {
                            XmlElement node = xmlDoc.CreateElement("Job_Dest_XT_IP_Address1");
                            node.InnerText = _Target.XT_IPAddress1.Value;
                            jobElem.AppendChild(node);

                            node = xmlDoc.CreateElement("Job_Dest_XT_Port1");
                            node.InnerText = _Target.XT_Port1.Value.ToString();
                            jobElem.AppendChild(node);

                            // The second address and port pair is written only together with a
                            // first address. A target with only a second address takes the else-if
                            // branch below.
                            if (_Target.XT_IPAddress2.IsNull == false && _Target.XT_IPAddress2.Value != "")
                            {
                                node = xmlDoc.CreateElement("Job_Dest_XT_IP_Address2");
                                node.InnerText = _Target.XT_IPAddress2.Value;
                                jobElem.AppendChild(node);

                                node = xmlDoc.CreateElement("Job_Dest_XT_Port2");
                                node.InnerText = _Target.XT_Port2.Value.ToString();
                                jobElem.AppendChild(node);
                            }

                            node = xmlDoc.CreateElement("Job_Dest_XT_FTP_Login");
                            node.InnerText = _Target.XT_Login.Value.ToString();
                            jobElem.AppendChild(node);

                            node = xmlDoc.CreateElement("Job_Dest_XT_FTP_Password");
                            node.InnerText = _Target.XT_Password.Value.ToString();
                            jobElem.AppendChild(node);

                            if (XTDestPage.Length > 0)
                            {
                                node = xmlDoc.CreateElement("Job_Dest_Page");
                                node.InnerText = XTDestPage;
                                jobElem.AppendChild(node);
                            }

                        }
                        else if (_Target.XT_IPAddress2.IsNull == false && _Target.XT_IPAddress2.Value != "")
                        {
                            // With no first address, the second address and port are written under
                            // the "1" tag names. The receiver then sees a single address pair, and
                            // no "2" tags are written.
                            XmlElement node = xmlDoc.CreateElement("Job_Dest_XT_IP_Address1");
                            node.InnerText = _Target.XT_IPAddress2.Value;
                            jobElem.AppendChild(node);

                            node = xmlDoc.CreateElement("Job_Dest_XT_Port1");
                            node.InnerText = _Target.XT_Port2.Value.ToString();
                            jobElem.AppendChild(node);

                            node = xmlDoc.CreateElement("Job_Dest_XT_FTP_Login");
                            node.InnerText = _Target.XT_Login.Value.ToString();
                            jobElem.AppendChild(node);

                            node = xmlDoc.CreateElement("Job_Dest_XT_FTP_Password");
                            node.InnerText = _Target.XT_Password.Value.ToString();
                            jobElem.AppendChild(node);

                            if (XTDestPage.Length > 0)
                            {
                                node = xmlDoc.CreateElement("Job_Dest_Page");
                                node.InnerText = XTDestPage;
                                jobElem.AppendChild(node);
                            }
                        }

                        // The destination user number is written whether or not an address was
                        // found, but it is skipped for a null storage or a user number of 0.
                        if (_DestStorage != null && _DestStorage.NumUser.Value != 0)
                        {
                            XmlElement node = xmlDoc.CreateElement("Job_Dest_User_Nb");
                            node.InnerText = _DestStorage.NumUser.Value.ToString();
                            jobElem.AppendChild(node);
                        }
                    }
                    else
                    {
                        // Braveren AMA and OMF targets reach this branch, so they get an NLE block
                        // and also the Job_Dest_File path written below.
                        if (_Target.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.BRAVEREN_FILE_MANAGER)
                        {
                            if (_Target.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_AMA ||
                                _Target.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_OMF)
                            {
                                // empty stays true unless a CheckIn or EDLTargetPath child is
                                // added. This keeps an NLE element with no children out of the
                                // job; an AMA target with a blank AAF path gets no NLE element at
                                // all.
                                bool empty = true;
                                XmlElement NLENode = xmlDoc.CreateElement("NLE");
                                NLENode.SetAttribute("name", "Braveren");

                                if (_Target.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_OMF)
                                {
                                    empty = false;
                                    XmlElement OMFNode = xmlDoc.CreateElement("CheckIn");
                                    OMFNode.SetAttribute("username", _Target.BraverenUser.Value);
                                    OMFNode.SetAttribute("password", _Target.BraverenPassword.Value);
                                    OMFNode.SetAttribute("host", _Target.TMName.Value);
                                    OMFNode.SetAttribute("uri", _Target.WorkspaceName.Value);
                                    NLENode.AppendChild(OMFNode);
                                }

                                // Whitespace-only AAF paths count as blank, but the path is
                                // written untrimmed when it is used.
                                if (_Target.AAFFilePath.Value.Trim() != "")
                                {
                                    empty = false;
                                    XmlElement AAFPathNode = xmlDoc.CreateElement("EDLTargetPath");
                                    AAFPathNode.InnerText = _Target.AAFFilePath.Value;
                                    NLENode.AppendChild(AAFPathNode);
                                }

                                // The NLE element is appended after its children have been built,
                                // so it appears in the job only when it has content.
                                if (!empty)
                                {
                                    jobElem.AppendChild(NLENode);
                                }
                            }
                        }

                        // Every target type that reaches this point, from FTP and local backups to
                        // Clean Edit DB and Braveren AMA/OMF, gets exactly one Job_Dest_File
                        // element.
                        XmlElement destFileElem = xmlDoc.CreateElement("Job_Dest_File");
                        String AutonamePath = "";
                        // NORMAL_MODE items go to the target's main directory, and items in any
                        // other mode go to its low-res path. The same choice is made again when
                        // the history job's Destination is set.
                        if (_AssetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.NORMAL_MODE)
                        {
                            AutonamePath = _Target.Directory.Value;
                        }
                        else
                        {
                            AutonamePath = _Target.LoResPath.Value;
                        }

                        // The clip is loaded by the asset item ID so that its SourceLouthID can be
                        // used to find the media item's source entry for autonaming.
                        IpdDataObject.Clip clip = new IpdDataObject.Clip();
                        clip.IPClipID.Value = _AssetItem.ID.Value;
                        clip.LoadFromDBEx(false);

                        SourceCtrlSourceItem sourceCtrlSource = new SourceCtrlSourceItem();
                        // The lookup goes by the clip's source Louth ID. If the query fails or
                        // returns no integer, sourceCtrlSource stays unloaded and is still passed
                        // to the autonamer below.
                        String sql = "SELECT SourceItemID FROM MediaItem WHERE LouthID=@1";
                        if (RemoteDB.Scalar(ref result, sql, new Object[] { clip.SourceLouthID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only an int result is accepted. Null, DBNull or another numeric type
                            // leaves the source item with its default ID.
                            if (result != null && result != DBNull.Value && result is int)
                            {
                                sourceCtrlSource.ID.Value = (Int32)result;
                                sourceCtrlSource.LoadFromDB(false);
                            }
                        }

                        // A non-empty autoname is appended directly to the directory, so the
                        // directory must already end with a separator for the result to form a
                        // valid path.
                        string Autoname = IpdUtilities.CAutoname.Instance().Autoname(clip, sourceCtrlSource, IpdUtilities.CAutoname.Autoname_Type.DESTINATION);
                        // When autonaming gives nothing, the directory is normalised instead so
                        // that it ends with exactly one backslash, except for FTP URLs.
                        if (Autoname != String.Empty)
                        {
                            AutonamePath += Autoname;
                        }
                        else if (AutonamePath.Length > 0)
                        {
                            // Trailing backslashes are stripped first and trailing slashes second.
                            // For example, "D:\Exports\\" becomes "D:\Exports", which later gets
                            // one backslash back. A path ending in a backslash and then a slash
                            // only loses the slash.
                            while (AutonamePath.EndsWith("\\"))
                                AutonamePath = AutonamePath.Remove(AutonamePath.Length - 1, 1);
                            while (AutonamePath.EndsWith("/"))
                                AutonamePath = AutonamePath.Remove(AutonamePath.Length - 1, 1);

                            if (!AutonamePath.ToLower().StartsWith("ftp://"))
                            {
                                AutonamePath += "\\";
                            }
                        }

                        // An empty directory together with an empty autoname produces an empty
                        // Job_Dest_File element, not a missing one.
                        destFileElem.InnerText = AutonamePath;
                        jobElem.AppendChild(destFileElem);

                        // Clean Edit DB targets always get all three DSN tags. Each one is left
                        // empty when its value is null or whitespace, so the receiver can count on
                        // the tags being present.
                        if (_Target.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.CLEAN_EDIT_DB)
                        {
                            XmlElement dsnElem = xmlDoc.CreateElement("Job_CleanEditDB_DSN_Name");
                            if (_Target.DSN_DB.Value != null && _Target.DSN_DB.Value.Trim() != "")
                                dsnElem.InnerText = _Target.DSN_DB.Value;
                            jobElem.AppendChild(dsnElem);
                            dsnElem = xmlDoc.CreateElement("Job_CleanEditDB_DSN_User");
                            if (_Target.DSN_User.Value != null && _Target.DSN_User.Value.Trim() != "")
                                dsnElem.InnerText = _Target.DSN_User.Value;
                            jobElem.AppendChild(dsnElem);
                            dsnElem = xmlDoc.CreateElement("Job_CleanEditDB_DSN_Password");
                            if (_Target.DSN_Pwd.Value != null && _Target.DSN_Pwd.Value.Trim() != "")
                                dsnElem.InnerText = _Target.DSN_Pwd.Value;
                            jobElem.AppendChild(dsnElem);
                        }
                    }
                }
            }
            finally
            {
                // Cleanup failures are logged and swallowed, so they cannot hide an exception
                // thrown from the main body or add one of their own.
                try
                {
                    if (dR != null)
                    {
                        dR.Close();
                        dR = null;
                    }

                    // Destroy is called and the reference cleared, so RemoteDB is released exactly
                    // once, however the try block ended.
                    if (RemoteDB != null)
                    {
                        RemoteDB.Destroy();
                        RemoteDB = null;
                    }
                }
                catch (Exception exceptionRemoteDBNull)
                {
                    // Logging here replaces any exception from the cleanup calls, and the method
                    // otherwise returns normally.
                    CLog.Log.AddException(this.m_LogType, exceptionRemoteDBNull);
                }
            }
        }

        /// <summary>
        /// Returns a document holding only an XML declaration, with no root element. Callers must
        /// add their root element afterwards.
        /// </summary>
        private XmlDocument CreateXMLDocument()
        {
            XmlDocument xmlDoc = new XmlDocument();
            //Declaration de l'encoding du XML
            XmlDeclaration xmldecl;
            // Encoding.UTF8.BodyName supplies the encoding name written into the declaration.
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
            // DocumentElement is still null at this point, and InsertBefore with a null reference
            // node adds the declaration at the end of the child list. The document is empty, so
            // the declaration becomes its first node.
            xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
            return xmlDoc;
        }

        /// <summary>
        /// Writes the source identification tags for a transfer read from an XT server. The five
        /// clip identifiers are always written; the source address and FTP credentials are added
        /// only for non-zero backup unit types that have at least one address.
        /// </summary>
        private void AddXTIdentificationTags(AssetItem _AssetItem, Storage _Storage, XMLUnit _XmlUnit, XmlDocument _XmlDoc, XmlElement _JobElem)
        {
            // Information present uniquement dans les XFM vers XT
            XmlElement node = _XmlDoc.CreateElement("Job_Src_User_Nb");
            // The numeric identifiers are converted with ToString, while the material ID and Louth
            // ID are written as they stand.
            node.InnerText = _AssetItem.LsmNum.Value.ToString();
            _JobElem.AppendChild(node);

            node = _XmlDoc.CreateElement("Job_Src_Clip_Nb");
            node.InnerText = _AssetItem.LsmID.Value.ToString();
            _JobElem.AppendChild(node);

            node = _XmlDoc.CreateElement("Job_Src_Cam");
            node.InnerText = _AssetItem.Camera.Value.ToString();
            _JobElem.AppendChild(node);

            node = _XmlDoc.CreateElement("Job_Src_Id_Material");
            node.InnerText = _AssetItem.ClipMaterialID.Value;
            _JobElem.AppendChild(node);

            node = _XmlDoc.CreateElement("Job_Src_Id");
            node.InnerText = _AssetItem.ClipLouthID.Value;
            _JobElem.AppendChild(node);

            // A BackupUnitType of 0 skips every address and credential tag, leaving only the five
            // clip identifiers.
            if (_XmlUnit.BackupUnitType.Value != 0) // LSM ou BACKUP
            {
                // Port1Written records whether the first address pair was used, so that the second
                // address can move into the "1" tags when it is the only one.
                Boolean Port1Written = false;
                // Login and password are written only when at least one of the two addresses is
                // non-empty, so credentials never appear without an address.
                if (_Storage.IpAddress.IsNull == false && _Storage.IpAddress.Value != "" || _Storage.IpAddress2.IsNull == false && _Storage.IpAddress2.Value != "")
                {
                    if (_Storage.IpAddress.IsNull == false && _Storage.IpAddress.Value != "")
                    {
                        node = _XmlDoc.CreateElement("Job_Src_XT_IP_Address1");
                        node.InnerText = _Storage.IpAddress.Value;
                        _JobElem.AppendChild(node);

                        node = _XmlDoc.CreateElement("Job_Src_XT_Port1");
                        node.InnerText = _Storage.Port.Value.ToString();
                        _JobElem.AppendChild(node);
                        Port1Written = true;
                    }

                    // If only IpAddress2 is set, it is written as Address1/Port1 with Port2's
                    // value. If both are set, it is written as Address2/Port2.
                    if (_Storage.IpAddress2.IsNull == false && _Storage.IpAddress2.Value != "")
                    {
                        if (Port1Written == false)
                        {
                            node = _XmlDoc.CreateElement("Job_Src_XT_IP_Address1");
                        }
                        else
                        {
                            node = _XmlDoc.CreateElement("Job_Src_XT_IP_Address2");
                        }

                        node.InnerText = _Storage.IpAddress2.Value;
                        _JobElem.AppendChild(node);

                        if (Port1Written == false)
                        {
                            node = _XmlDoc.CreateElement("Job_Src_XT_Port1");
                        }
                        else
                        {
                            node = _XmlDoc.CreateElement("Job_Src_XT_Port2");
                        }

                        node.InnerText = _Storage.Port2.Value.ToString();
                        _JobElem.AppendChild(node);
                    }

                    node = _XmlDoc.CreateElement("Job_Src_XT_FTP_Login");
                    node.InnerText = _Storage.User.Value.ToString();
                    _JobElem.AppendChild(node);

                    node = _XmlDoc.CreateElement("Job_Src_XT_FTP_Password");
                    node.InnerText = _Storage.Pass.Value.ToString();
                    _JobElem.AppendChild(node);
                }
            }
        }

        /// <summary>
        /// Adds one Job_Src_File tag holding the resolved source path. The tag is still written,
        /// empty, when GetFilePath cannot load the media item.
        /// </summary>
        private void AddFileIdentificationTags(AssetItem _AssetItem, XmlDocument _XmlDoc, XmlElement _JobElem)
        {
            XmlElement node = _XmlDoc.CreateElement("Job_Src_File");
            node.InnerText = GetFilePath(_AssetItem);
            _JobElem.AppendChild(node);
        }

        /// <summary>
        /// Describes the machine that created the job under an Initiator_Device element: the
        /// product name with the executing assembly's version, the machine name and, when an XML
        /// unit is given, its name. Exceptions are logged and swallowed, so some of these children
        /// may be missing.
        /// </summary>
        private void AddInitiatorDeviceTag(XMLUnit _xmlUnit, System.Xml.XmlDocument _xmlDoc, System.Xml.XmlElement _JobElem)
        {
            try
            {
                // The Initiator_Device node and its children are all obtained through
                // CreateOrUseExistingNode, which is given a parent, a tag name and true.
                XmlElement deviceNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _JobElem, "Initiator_Device", true);

                // name
                XmlElement nameNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, deviceNode, "Name", true);
                // The version comes from the running assembly, not from the job or the unit.
                string name = string.Format("IPDirector {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
                RenlaNix.XmlTools.SetElementValue(nameNode, name);

                // machine name
                XmlElement machineNameNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, deviceNode, "MachineName", true);
                RenlaNix.XmlTools.SetElementValue(machineNameNode, Environment.MachineName);
                // xml unit name
                if (_xmlUnit != null)
                {
                    // The unit name child is added only for a non-null unit, so jobs without a
                    // unit carry only Name and MachineName.
                    XmlElement xmlNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, deviceNode, "XML_Unit_Name", true);
                    RenlaNix.XmlTools.SetElementValue(xmlNode, _xmlUnit.Name.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads the asset item's media item by MediaItemID and resolves its path with the overload
        /// below. It returns an empty string when the load reports failure or throws; a throw is
        /// logged first.
        /// </summary>
        private string GetFilePath(AssetItem _assetItem)
        {
            string filePath = "";
            try
            {   // Go fetch the mediaitem
                MediaItem localvar = new MediaItem();
                localvar.ID.Value = _assetItem.MediaItemID.Value;
                // When LoadFromDB returns false the overload is not called, and the empty default
                // path is returned.
                if (localvar.LoadFromDB(true))
                {
                    filePath = GetFilePath(localvar, _assetItem);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so callers always get a string back.
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return filePath;
        }

        /// <summary>
        /// Starts from the media item's full path and swaps in a SAN nearline path when the asset
        /// item that governs it is COMPUTED or DIFFUSED and its storage has a nearline postfix. Any
        /// exception is logged, and the path reached so far is returned.
        /// </summary>
        private string GetFilePath(MediaItem _mediaItem, AssetItem _assetItem)
        {
            string filePath = "";

            try
            {   // Adjust path location if cliptod is a diffused clip
                // The plain full path is the default result. Each later step either keeps it or
                // replaces it.
                filePath = _mediaItem.FullPath.Value;

                // Here we will do a lot of arithmetic to determine if the req assetitem is a diffusion
                // Unfortunately the input structure is not exactly normalized and requires a certain amount 
                // of assumptions
                AssetItem diffusionAssetItem;
                // A NORMAL item, or one marked as the DIFFUSION master, carries its own diffusion
                // status. Any other item defers to the media item's MasterAssetItem.
                if (_assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NORMAL ||
                    _assetItem.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.DIFFUSION)
                {   // Use our original assetitem
                    diffusionAssetItem = _assetItem;
                }
                else
                {   // The assetitem is jsut a mask, grab the actual diffusion
                    diffusionAssetItem = _mediaItem.MasterAssetItem;
                }

                // after all this we should have an assetitem
                if (diffusionAssetItem != null)
                {   // the diffusion has undergone diffStatus changes for the xt
                    // A null MasterAssetItem skips this block, so the full path is returned
                    // unchanged.
                    int diffStatus = diffusionAssetItem.DiffStatus.Value;

                    // Only these two statuses redirect the path; every other status keeps the
                    // original full path.
                    if (diffStatus == (int)RenlaNix.CIPRemoteConstants.DiffusedStatus.COMPUTED ||
                        diffStatus == (int)RenlaNix.CIPRemoteConstants.DiffusedStatus.DIFFUSED)
                    {
                        // The postfix is looked up by the media item's storage ID. A null or empty
                        // postfix means that storage has no nearline copy, and the path is left as
                        // it is.
                        string postfix = Storage.GetSanNearlinePostfix(_mediaItem.StorageID.Value);
                        if (!string.IsNullOrEmpty(postfix))
                        {
                            filePath = MediaItem.GetSanNearlinePath(filePath, postfix);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A throw after FullPath was read returns that full path, not an empty string.
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return filePath;
        }

        /// <summary>
        /// Builds a target history row describing one transfer of an asset item and saves it as
        /// TRANSFERT_IN_QUEUE. It returns null, without saving, when an active job already matches,
        /// and also returns null when saving fails or any exception occurs. Callers must treat null
        /// as "no job queued".
        /// </summary>
        private TargetHistoryJob CreateTargetHistoryJob(Target _Target, AssetItem _AssetItem, Storage _SourceStorage, Storage _DestinationStorage, XMLUnit _XmlUnit, ArchiveThreadParameters _Parameters)
        {
            TargetHistoryJob targetHistoryJob = null;
            List<TargetHistoryJob> ExistingJobs = null;
            Boolean isTimeline = false;

            try
            {
                // For NORMAL items the job counts as a timeline only when a TcIn or TcOut is
                // given.
                if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NORMAL)
                {
                    if ((_Parameters.TcIn != null) && (_Parameters.TcIn.IsNull == false))
                    {
                        isTimeline = true;
                    }
                    else if ((_Parameters.TcOut != null) && (_Parameters.TcOut.IsNull == false))
                    {
                        isTimeline = true;
                    }
                }
                else
                {
                    // Non-NORMAL items are also treated as timelines when IsMaster is NO or
                    // MASTER, even with no timecodes. So only a diffusion-master item with no
                    // timecodes stays a non-timeline job.
                    if ((_Parameters.TcIn != null) && (_Parameters.TcIn.IsNull == false))
                    {
                        isTimeline = true;
                    }
                    else if ((_Parameters.TcOut != null) && (_Parameters.TcOut.IsNull == false))
                    {
                        isTimeline = true;
                    }
                    else if (_AssetItem.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.NO || _AssetItem.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.MASTER)
                    {
                        isTimeline = true;
                    }
                }

                // Create TargetHistoryJob
                targetHistoryJob = new TargetHistoryJob();

                // Every job starts as a CLIP element. DIFFUSION items switch it to ONAIR below.
                targetHistoryJob.ElementID.Value = _AssetItem.ID.Value;
                targetHistoryJob.ElementType.Value = RenlaNix.CIPRemoteConstants.DragDropItemType.CLIP;
                targetHistoryJob.ElementName.Value = _AssetItem.Name.Value;

                // Diffusion items are described by their media item's full path. The media item is
                // loaded without checking the result, so a failed load leaves the description as
                // whatever FullPath holds.
                if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.DIFFUSION)
                {   // Diffusion and/or subtitle
                    MediaItem mediaSource = new MediaItem();
                    mediaSource.ID.Value = _AssetItem.MediaItemID.Value;
                    mediaSource.LoadFromDB(false);

                    targetHistoryJob.ElementType.Value = RenlaNix.CIPRemoteConstants.DragDropItemType.ONAIR;
                    targetHistoryJob.SourceType.Value = RenlaNix.CIPRemoteConstants.TargetSourceType.SOURCE_CLIP;
                    targetHistoryJob.SourceDescription.Value = mediaSource.FullPath.Value;
                    targetHistoryJob.SourceLouthID.Value = _AssetItem.ClipLouthID.Value;
                    targetHistoryJob.SourceMaterialID.Value = _AssetItem.ClipMaterialID.Value;
                }
                else
                {
                    // Non-diffusion items are described by their LSM fields.
                    targetHistoryJob.SourceType.Value = RenlaNix.CIPRemoteConstants.TargetSourceType.LSM_CLIP;
                    targetHistoryJob.SourceSerialNum.Value = _AssetItem.LsmSerialNum.Value;
                    targetHistoryJob.SourceNumUser.Value = _AssetItem.LsmNum.Value;
                    targetHistoryJob.SourceCamera.Value = _AssetItem.Camera.Value;
                    targetHistoryJob.SourceLsmID.Value = _AssetItem.LsmID.Value;
                    // LsmID is padded to three digits and LsmNum to two, with the camera between
                    // them. For example, LsmID 12 and LsmNum 3 give "012", then the camera value,
                    // then "/03".
                    targetHistoryJob.SourceDescription.Value = String.Format("{0:D3}{1}/{2:D2}", _AssetItem.LsmID.Value, _AssetItem.Camera.Value, _AssetItem.LsmNum.Value);
                }

                // Storage IDs are set only for the storages that were given, so a null source or
                // destination leaves its ID unset.
                if (_SourceStorage != null)
                {
                    targetHistoryJob.SourceStorageID.Value = _SourceStorage.ID.Value;
                }

                if (_DestinationStorage != null)
                {
                    targetHistoryJob.DestinationStorageID.Value = _DestinationStorage.ID.Value;
                }

                // These are set for every asset type, so non-diffusion jobs also record the clip's
                // Louth and material IDs.
                targetHistoryJob.SourceLouthID.Value = _AssetItem.ClipLouthID.Value;
                targetHistoryJob.SourceMaterialID.Value = _AssetItem.ClipMaterialID.Value;

                targetHistoryJob.TargetType.Value = _Target.Type.Value;
                targetHistoryJob.TargetID.Value = _Target.ID.Value;
                if (_XmlUnit != null)
                {
                    targetHistoryJob.XMLUnitID.Value = _XmlUnit.ID.Value;
                }
                targetHistoryJob.TargetName.Value = _Target.Name.Value;

                // Chooses the transfer type, job type and destination from the target type. Asset
                // types other than NORMAL and DIFFUSION get no transfer or job type under the
                // Braveren and backup cases. Target types not listed set none of these fields.
                switch (_Target.Type.Value)
                {
                    case RenlaNix.CIPRemoteConstants.XFileBackupType.BRAVEREN_FILE_MANAGER:
                        // Braveren DATABASE targets use the database-synchronisation job types.
                        // All other Braveren targets use the file-manager job types.
                        if (_Target.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.DATABASE)
                        {
                            if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NORMAL)
                            {
                                targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.EXPORT;
                                if (isTimeline)
                                {
                                    targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_DATABASE_SYNCHRO_TIMELINE;
                                }
                                else
                                {
                                    targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_DATABASE_SYNCHRO;
                                }
                            }
                            else if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.DIFFUSION)
                            {
                                targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.ONAIR_EXPORT;
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_DATABASE_SYNCHRO_DIFFUSION;
                            }
                        }
                        else
                        {
                            if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NORMAL)
                            {
                                targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.EXPORT;
                                if (isTimeline)
                                {
                                    targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_FILE_MANAGER_TIMELINE;
                                }
                                else
                                {
                                    targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_FILE_MANAGER;
                                }
                            }
                            else if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.DIFFUSION)
                            {
                                targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.ONAIR_EXPORT;
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_FILE_MANAGER_DIFFUSION;
                            }
                        }
                        break;

                    // FTP, Clean Edit DB and local backups share the Braveren file-manager job
                    // types, and also record a destination directory.
                    case RenlaNix.CIPRemoteConstants.XFileBackupType.FTP_BACKUP:
                    case RenlaNix.CIPRemoteConstants.XFileBackupType.CLEAN_EDIT_DB:
                    case RenlaNix.CIPRemoteConstants.XFileBackupType.LOCAL_BACKUP:
                        if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NORMAL)
                        {
                            targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.EXPORT;
                            if (isTimeline)
                            {
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_FILE_MANAGER_TIMELINE;
                            }
                            else
                            {
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_FILE_MANAGER;
                            }
                        }
                        else if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.DIFFUSION)
                        {
                            targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.ONAIR_EXPORT;
                            targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.BRAVEREN_FILE_MANAGER_DIFFUSION;
                        }
                        // The destination uses the same mode choice as the Job_Dest_File tag, so
                        // the history row matches the XML job.
                        if (_AssetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.NORMAL_MODE)
                        {
                            targetHistoryJob.Destination.Value = _Target.Directory.Value;
                        }
                        else
                        {
                            targetHistoryJob.Destination.Value = _Target.LoResPath.Value;
                        }

                        break;

                    // XT FTP jobs are recorded as imports. NORMAL items use XT_IMPORT, and all
                    // other asset types use ONAIR_IMPORT.
                    case RenlaNix.CIPRemoteConstants.XFileBackupType.XT_FTP_BACKUP:
                        if (_AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NORMAL)
                        {
                            targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.XT_IMPORT;
                            if (isTimeline)
                            {
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.OTHER_XTFTP_FILE_MANAGER_TIMELINE;
                            }
                            else
                            {
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.OTHER_XTFTP;
                            }
                        }
                        else
                        {
                            targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.ONAIR_IMPORT;
                            if (isTimeline || _Target.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.XT_FTP_BACKUP)
                            {
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.ONAIR_XTFTP_FILE_MANAGER_TIMELINE;
                            }
                            else
                            {
                                targetHistoryJob.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.ONAIR_XTFTP;
                            }
                        }

                        if (_DestinationStorage != null)
                        {
                            // The destination shows four literal question marks, a slash and the
                            // user number padded to two digits. For example, user 5 gives
                            // "????/05". It is set only when a destination storage is given.
                            targetHistoryJob.Destination.Value = "????/" + _DestinationStorage.NumUser.Value.ToString("D2");
                            targetHistoryJob.DestinationSerialNum.Value = _DestinationStorage.SerialNumber.Value;
                            targetHistoryJob.DestinationNumUser.Value = _DestinationStorage.NumUser.Value;
                        }
                        break;

                    // XT file manager jobs set only the IMPORT transfer type and the directory. No
                    // XFileJobType is assigned here.
                    case RenlaNix.CIPRemoteConstants.XFileBackupType.XT_FILE_MANAGER:
                        targetHistoryJob.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.IMPORT;
                        targetHistoryJob.Destination.Value = _Target.Directory.Value;
                        break;
                }

                // Deleted is set to false before the lookup, so the job filled in so far,
                // including this flag, is what SelectFromDB is called on.
                targetHistoryJob.UserID.Value = _Parameters.UserID;
                // Do not add blocked clip nor strike off clips in progress nor queues.
                targetHistoryJob.Deleted.Value = false;
                // The returned jobs are used only for the duplicate check below. Nothing from them
                // is copied into the new job.
                ExistingJobs = targetHistoryJob.SelectFromDB<TargetHistoryJob>(true);

                if ((ExistingJobs != null) && (ExistingJobs.Count > 0))
                {
                    for (int pCpt = 0; pCpt < ExistingJobs.Count; ++pCpt)
                    {
                        // A single returned job that is started, pending or already queued is
                        // enough to refuse the new one. Finished or failed jobs do not block it.
                        if ((ExistingJobs[pCpt].Status.Value == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.TRANSFERT_STARTED) ||
                            (ExistingJobs[pCpt].Status.Value == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.TRANSFERT_PENDING) ||
                            (ExistingJobs[pCpt].Status.Value == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.TRANSFERT_IN_QUEUE))
                        {
                            // In silent mode the duplicate is refused without reporting an error.
                            // Otherwise the error gets LsmID followed by the camera, and LsmNum
                            // padded to two digits; for example, 3 gives "03".
                            if (_Parameters.SilentMode == false)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CLIPALREADYINQUEUE", _AssetItem.LsmID.Value.ToString() + _AssetItem.Camera.Value, _AssetItem.LsmNum.Value.ToString("00"));
                            }
                            // Nothing is saved or broadcast for a duplicate.
                            return null;
                        }
                    }
                }

                // create local date
                targetHistoryJob.CreationDate.Value = StatusPollingII.StatusPollingClient.GetSDTIDateTime();

                targetHistoryJob.StartTime.Value = targetHistoryJob.CreationDate.Value;
                targetHistoryJob.LastUpdate.Value = targetHistoryJob.CreationDate.Value;
                targetHistoryJob.StartTime.Value = targetHistoryJob.CreationDate.Value;
                // Status is set last, after the duplicate check, so the new row enters the queue
                // only once it has passed that check.
                targetHistoryJob.Status.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.TRANSFERT_IN_QUEUE;

                // A failed save returns null, and no notification is sent for a row that was never
                // stored.
                if (targetHistoryJob.SaveIntoDB(false) == false)
                {
                    targetHistoryJob = null;
                }
                else
                {
                    // The broadcast happens only after a successful save, so listeners are told
                    // only about jobs that exist in the database.
                    m_AVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(targetHistoryJob);
                }
            }
            catch (Exception exc)
            {
                // Any exception turns the result into null, even after the job was saved, so a
                // caller cannot tell a failure before saving from one after it.
                CLog.Log.AddException(this.m_LogType, exc);
                targetHistoryJob = null;
            }
            return targetHistoryJob;
        }

    }
}
