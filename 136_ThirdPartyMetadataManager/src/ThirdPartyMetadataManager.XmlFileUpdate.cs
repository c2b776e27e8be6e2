/*
 * Applies a list of clip operations to a media item's metadata XML file and builds the
 * TORBETOR_Metadatas element tree from database records. DoUpdateXMLFile loads the file and bumps
 * the media item's revision. It then sends each operation to DoWriteClipInXML, DoAddClipInXML,
 * DoRemoveClipInXML or DoUpdateClipInXML, and each of these finds or rebuilds one clip element
 * under Clips_Infos. An Update operation with no asset guid instead replaces the whole document
 * through ExportTORBETORMetadata, and every ExportTORBETORMetadata overload ends in the
 * ten-parameter version, which creates the root and appends the general-info and clip-info
 * children. The media item's XMLRevision is changed in memory first and is written to the database
 * only after the file has been saved.
 */
using System;
using System.Xml;
using System.IO;


using CLog = Log.CLog;
using CIpDbParamManager;
using IPClipManager;

using UserManager;

using StatusPollingII;
using JalreDor;
using BinManager;
using ErrorManager;
using IpdDataObject;

using System.Collections.Generic;
using CodecManager;
using RenlaNix;
using System.Xml.Schema;
using System.Text;

using System.Xml.Serialization;

namespace ThirdPartyMetadataManager
{
    #region Class ThirdPartyMetadataManager

    public partial class ThirdPartyMetadataManager
        : IDisposable
    {
        //=====================================================================
        //! Update the mxf file's XML.
        /*!
        //! 
        //!
        //!         @param	_mediaItem			: The media.
        //!         @param	_xmlFilenameLocked	: The Lock XML filePath.
        //!         @param	_operations			: List of the operations to report.
        //! 
        //!         @return	true if operation succeed, false otherwise.
        */                 
        //=====================================================================
        private bool DoUpdateXMLFile(MediaItem _mediaItem, string _xmlFilenameLocked, List<MediaItemOperationMatrix.OperationResume> _operations)
        {
            // bReturn gates the whole update. Once it turns false, later operations are skipped,
            // the file is not rewritten and the revision is not stored in the database.
            bool bReturn = true;

            string revision;
            int revisionVal;
            bool fileExists = false;

            // no need for a fileLock since it's locked thanks to LockFile
            XmlDocument xmlDoc = null;
            // xmlRoot and clipsInfos stay null when the file is empty. That turns off the Add,
            // Remove and per-field update branches in the operation loop.
            XmlElement xmlRoot = null;
            XmlElement clipsInfos = null;

            // Set when the document has been rebuilt from the database. It skips the general-info
            // merge that otherwise runs after the loop.
            bool generateEntireFile = false;

            try
            {
                // OpenOrCreate turns a missing file into an empty stream, which is handled as a
                // new file. The one read/write handle stays open so that the same stream can be
                // truncated and rewritten later.
                using (FileStream xmlFilenameWriteL = new FileStream(_xmlFilenameLocked, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    xmlDoc = new XmlDocument();

                    //Add an XmlDeclaration to the document or create one if not existing or not valid
                    XmlDeclaration newXmlDecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);

                    newXmlDecl.Encoding = Encoding.UTF8.EncodingName;
                    // DocumentElement is still null here, so the declaration becomes the only
                    // child. If the file is loaded below, XmlDocument.Load replaces it with
                    // whatever the file contains.
                    xmlDoc.InsertBefore(newXmlDecl, xmlDoc.DocumentElement);

                    //if file is not empty, check if revision matches
                    if (xmlFilenameWriteL.Length > 0)
                    {
                        // Only the Load call is timed, and the elapsed milliseconds are logged.
                        DateTime StartTime = DateTime.Now;

                        xmlDoc.Load(xmlFilenameWriteL);

                        TimeSpan tsCheckLength = DateTime.Now - StartTime;
                        CLog.Log.AddLog(m_LogType, string.Format("DoUpdateXMLFile Time to load XML (ms):{0}", tsCheckLength.TotalMilliseconds));

                        // If no TORBETOR_Metadatas root is found, the else branch below fails the
                        // update and the file is left as it was.
                        xmlRoot = RenlaNix.XmlTools.SelectNode(xmlDoc, "TORBETOR_Metadatas");

                        if (xmlRoot != null)
                        {
                            // A missing Revision attribute or non-numeric text such as "abc" gives
                            // 0. The value written later comes from the media item, not from this
                            // number.
                            revision = string.Empty;
                            if (xmlRoot.HasAttribute("Revision"))
                            {
                                revision = xmlRoot.GetAttribute("Revision");
                                if (!int.TryParse(revision, out revisionVal))
                                    revisionVal = 0;
                            }
                            else
                            {
                                revisionVal = 0;
                            }

                            // The revision is bumped before any clip is touched. For example, a
                            // stored value of 4 becomes 5 and Revision="5" is written. A null
                            // value starts at 1. This in-memory change remains even if a later
                            // step fails.
                            if (bReturn)
                            {
                                //Update Revision
                                if (_mediaItem.XMLRevision.IsNull)
                                    _mediaItem.XMLRevision.Value = 1;
                                else
                                    _mediaItem.XMLRevision.Value += 1;

                                xmlRoot.SetAttribute("Revision", _mediaItem.XMLRevision.Value.ToString());

                                // clipsInfos is the Clips_Infos element that the add, remove and
                                // update helpers edit in place.
                                clipsInfos = RenlaNix.XmlTools.CreateOrUseExistingNode(xmlDoc, xmlRoot, "Clips_Infos", fileExists);

                            }
                        }
                        else
                        {
                            bReturn = false;
                        }
                    }
                    else
                    {
                        // An empty file restarts the revision at 1, whatever the media item held
                        // before. No root or Clips_Infos is created here.
                        _mediaItem.XMLRevision.Value = 1;
                    }

                    if (bReturn)
                    {
                        //Parsing operation list
                        foreach (MediaItemOperationMatrix.OperationResume op in _operations)
                        {
                            bool bUpdateClip = false;
                            bool bUpdateTC = false;
                            bool bUpdateMetadata = false;
                            // After a failure the loop keeps going, but no further operation is
                            // applied.
                            if (bReturn)
                            {
                                // An empty asset guid marks an operation on the media item as a
                                // whole. Only the Update kind triggers a rebuild. Other kinds fall
                                // through to the per-clip handling below with Guid.Empty.
                                if (op.AssetItemGuid == Guid.Empty)
                                {
                                    if (op.OperationForID == CIPRemoteConstants.XmlUpdateOperationType.Update ||
                                        op.OperationForTC == CIPRemoteConstants.XmlUpdateOperationType.Update ||
                                        op.OperationForMetadata == CIPRemoteConstants.XmlUpdateOperationType.Update)
                                    {
                                        //we need to recreate the full file
                                        xmlRoot = ExportTORBETORMetadata(_mediaItem, xmlDoc, null, ThirdPartyMetadataManager.ExportMode.Normal);
                                        // ExportTORBETORMetadata returns null when it catches an
                                        // exception, and that is treated as a failure of the whole
                                        // update.
                                        if (xmlRoot != null)
                                        {
                                            // The new root was created by xmlDoc but is not yet
                                            // attached. So RemoveAll clears the old root and
                                            // declaration without touching it, and the new root
                                            // then becomes the only element.
                                            xmlDoc.RemoveAll();
                                            xmlDoc.AppendChild(xmlRoot);
                                            // Add <?xml version="1.0" encoding="UTF-8" standalone="no" ?>
                                            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "no");
                                            // The declaration must come before the root, so it is
                                            // inserted ahead of DocumentElement.
                                            xmlDoc.InsertBefore(declaration, xmlDoc.DocumentElement);

                                            generateEntireFile = true;
                                            // The full export already reflects every clip from the
                                            // database, so the remaining operations are not
                                            // applied.
                                            break;
                                        }
                                        else
                                        {
                                            // A failed rebuild ends the loop and leaves the file
                                            // on disk unchanged.
                                            bReturn = false;
                                            break;
                                        }
                                    }
                                }

                                //================
                                // Update or Write
                                //================

                                if (op.OperationForID == CIPRemoteConstants.XmlUpdateOperationType.Update ||
                                    op.OperationForTC == CIPRemoteConstants.XmlUpdateOperationType.Update ||
                                    op.OperationForMetadata == CIPRemoteConstants.XmlUpdateOperationType.Update)
                                {
                                    // Update is tested before Add and Delete. An operation with
                                    // Update in any of its three fields is rewritten as a whole
                                    // clip, even if another field says Add or Delete. This branch
                                    // does not check that clipsInfos exists.
                                    if (!DoWriteClipInXML(xmlDoc, clipsInfos, _mediaItem, op.AssetItemGuid))
                                    {
                                        bReturn = false;
                                    }
                                    continue;
                                }

                                //===========
                                // Add
                                //===========
                                if (xmlRoot != null && clipsInfos != null)
                                {
                                    // Add is tested before Delete. An operation marked Add in one
                                    // field and Delete in another ends up added.
                                    if (op.OperationForID == CIPRemoteConstants.XmlUpdateOperationType.Add ||
                                        op.OperationForTC == CIPRemoteConstants.XmlUpdateOperationType.Add ||
                                        op.OperationForMetadata == CIPRemoteConstants.XmlUpdateOperationType.Add)
                                    {
                                        if (!DoAddClipInXML(xmlDoc, clipsInfos, _mediaItem, op.AssetItemGuid))
                                        {
                                            bReturn = false;
                                        }
                                        continue;
                                    }
                                }

                                //===========
                                // Remove
                                //===========
                                if (xmlRoot != null && clipsInfos != null)
                                {
                                    if (op.OperationForID == CIPRemoteConstants.XmlUpdateOperationType.Delete ||
                                        op.OperationForTC == CIPRemoteConstants.XmlUpdateOperationType.Delete ||
                                        op.OperationForMetadata == CIPRemoteConstants.XmlUpdateOperationType.Delete)
                                    {
                                        // Deletion only changes the XML. The database record is
                                        // not touched here.
                                        if (!DoRemoveClipInXML(xmlDoc, clipsInfos, _mediaItem, op.AssetItemGuid))
                                        {
                                            bReturn = false;
                                        }
                                        continue;
                                    }
                                }

                                //===========
                                // Update
                                //===========
                                if (xmlRoot != null && clipsInfos != null)
                                {
                                    // Each of the three switches looks only at its own field, and
                                    // only the matching value sets a flag: UpdateID for ID,
                                    // UpdateTC for TC, UpdateMetadata for metadata. For example,
                                    // ID=UpdateID, TC=None and Metadata=UpdateMetadata updates the
                                    // clip's ID and metadata parts only. Every other value does
                                    // nothing here.
                                    switch (op.OperationForID)
                                    {
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateID:
                                            {
                                                bUpdateClip = true;
                                                break;
                                            }
                                        case CIPRemoteConstants.XmlUpdateOperationType.None:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.NeedPing:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Add:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.RenameEntireFile:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateTC:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadata:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Update:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Delete:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteTC:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteMetadata:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteEntireFile:
                                            break;
                                        default:
                                            break;
                                    }
                                    switch (op.OperationForTC)
                                    {
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateTC:
                                            {
                                                bUpdateTC = true;
                                                break;
                                            }
                                        case CIPRemoteConstants.XmlUpdateOperationType.None:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.NeedPing:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Add:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateID:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.RenameEntireFile:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadata:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Update:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Delete:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteTC:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteMetadata:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteEntireFile:
                                            break;
                                        default:
                                            break;
                                    }
                                    switch (op.OperationForMetadata)
                                    {
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateMetadata:
                                            {
                                                bUpdateMetadata = true;
                                                break;
                                            }
                                        case CIPRemoteConstants.XmlUpdateOperationType.None:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.NeedPing:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Add:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateID:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.RenameEntireFile:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.UpdateTC:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Update:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.Delete:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteTC:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteMetadata:
                                            break;
                                        case CIPRemoteConstants.XmlUpdateOperationType.DeleteEntireFile:
                                            break;
                                        default:
                                            break;
                                    }
                                    // An operation that sets no flag, such as DeleteTC alone,
                                    // leaves the document unchanged.
                                    if (bUpdateClip || bUpdateTC || bUpdateMetadata)
                                    {
                                        if (!DoUpdateClipInXML(xmlDoc, clipsInfos, _mediaItem, op.AssetItemGuid, bUpdateClip, bUpdateTC, bUpdateMetadata))
                                        {
                                            bReturn = false;
                                        }
                                    }
                                }
                            }
                        }

                        // When the document was not rebuilt, the general info is exported again
                        // with xmlRoot as the element to merge into. The result is passed to
                        // ExportClips_Infos with all three update flags false. This runs even when
                        // bReturn is false or the file was empty.
                        if (!generateEntireFile)
                        {
                            bool merged;
                            {
                                // The seven-argument ExportGeneralInfo passes no asset lists, so
                                // the general info is built from the media item alone.
                                XmlElement exportedGeninfo = ExportGeneralInfo(_mediaItem, null, null, xmlDoc, xmlRoot, out merged, ExportMode.Normal);
                                ExportClips_Infos(null, _mediaItem, xmlDoc,
                                                  string.Empty, string.Empty,
                                                  exportedGeninfo, null, false, false, false,
                                                  out merged, ExportMode.Normal);
                            }
                        }

                        // The stream is truncated before saving, so a document shorter than the
                        // old one leaves none of the old bytes behind. The new revision is then
                        // stored through UpdateInDB. bReturn is already true here, so the database
                        // result does not change the return value.
                        if (bReturn)
                        {
                            //Write to disk
                            xmlFilenameWriteL.SetLength(0);
                            xmlDoc.SaveTorbetor(xmlFilenameWriteL);

                            //Write revision to DB
                            if (_mediaItem.UpdateInDB(false))
                            {
                                bReturn = true;
                            }
                        }
                    }
                }//FileStream guard

                //Revalidate the generated file as valid
                if (bReturn)
                {
                    // The using block has closed the stream, so the file is re-read by path to
                    // check that it parses. On a parse error the full XML is logged, the in-memory
                    // document is saved again by path and parsed once more. The retry's outcome is
                    // only logged, and bReturn stays true.
                    try
                    {
                        XmlDocument xmlDocVal = new XmlDocument();
                        xmlDocVal.Load(_xmlFilenameLocked);
                    }
                    catch (XmlException xmlE)
                    {
                        CLog.Log.AddException(m_LogType, xmlE);
                        CLog.Log.AddCritical(m_LogType, string.Format("DoUpdateXMLFile {0}: !!!GENERATED FILE IS NOT VALID 1st try!!! innertext:{1}", _xmlFilenameLocked, xmlDoc.InnerXml));

                        try
                        {
                            if (xmlDoc != null)
                            {//Regenerating the file
                                xmlDoc.SaveTorbetor(_xmlFilenameLocked);

                                //Revalidate the generated file as valid
                                try
                                {
                                    XmlDocument xmlDocVal = new XmlDocument();
                                    xmlDocVal.Load(_xmlFilenameLocked);
                                }
                                catch (XmlException xmlE1)
                                {
                                    CLog.Log.AddException(m_LogType, xmlE1);
                                    CLog.Log.AddCritical(m_LogType, string.Format("DoUpdateXMLFile {0}: !!!GENERATED FILE IS NOT VALID 2st try!!!", _xmlFilenameLocked));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            CLog.Log.AddException(m_LogType, e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a failure to open the file, makes the method return
                // false. The media item's revision may already have been bumped in memory.
                bReturn = false;
                CLog.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        //=====================================================================
        //! DoAddClipInXML 
        /*!
        //! 
        //!
        //!         @param	_xmlDoc                 : XML document to add Clip into.
        //!         @param	_clipsInfos	            : Clip infos to be appended.
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assetItemGuid          : asset item to add in XML.
        //! 
        //!         @return Operation states.
        */                 
        //=====================================================================
        private bool DoAddClipInXML(XmlDocument _xmlDoc, XmlElement _clipsInfos, MediaItem _mediaItem, Guid _assetItemGuid)
        {
            // Resolves the guid with AssetItem.GetAssetItemByGuid and hands the record to the
            // overload below. An unknown guid is logged and returns false. An exception is logged
            // and also returns false.
            bool bReturn = false;

            try
            {
                AssetItem assetItem = AssetItem.GetAssetItemByGuid(_assetItemGuid);

                if (assetItem != null)
                {
                    bReturn = DoAddClipInXML(_xmlDoc, _clipsInfos, _mediaItem, assetItem);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, string.Format("DoAddClipInXML : cannot find clip in DB (guid:{0})", _assetItemGuid));
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        //=====================================================================
        //! DoAddClipInXML 
        /*!
        //! 
        //!
        //!         @param	_xmlDoc                 : XML document to add Clip into.
        //!         @param	_clipsInfos	            : Clip infos to be appended.
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assetItem              : asset item to add in XML.
        //! 
        //!         @return	Operation states.
        */                 
        //=====================================================================
        private bool DoAddClipInXML(XmlDocument _xmlDoc, XmlElement _clipsInfos, MediaItem _mediaItem, AssetItem _assetItem)
        {
            // Builds a standalone clip element: no parent is passed, so nothing is merged, and all
            // three update flags are true. A master clip goes first. If Clips_Infos is empty,
            // FirstChild is null, and InsertBefore with a null reference node appends, so the
            // master becomes the only child. A null export returns false without logging.
            bool bReturn = false;

            try
            {
                bool merged;
                XmlElement eClipInfo = ExportClip_Infos(null, _mediaItem, _assetItem.Asset, _assetItem, _xmlDoc, string.Empty, string.Empty, null, true, true, true, out merged, ExportMode.Normal, null);
                if (eClipInfo != null)
                {
                    if (_assetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                    {
                        _clipsInfos.InsertBefore(eClipInfo, _clipsInfos.FirstChild);//always first child
                    }
                    else
                    {
                        _clipsInfos.AppendChild(eClipInfo);
                    }
                    bReturn = true;
                }
            }
            catch (Exception e)
            {
                bReturn = false;
                CLog.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        //=====================================================================
        //! DoRemoveClipInXML 
        /*!
        //! 
        //!
        //!         @param	_xmlDoc                 : XML document to remove Clip from.
        //!         @param	clipsInfos	            : Clip infos elem.
        //!         @param	_mediaItem              : media item.
        //!         @param	_assetItemGuid          : guid of the asset item to remove.
        //! 
        //!         @return	Operation states.
        */                 
        //=====================================================================
        private bool DoRemoveClipInXML(XmlDocument _xmlDoc, XmlElement clipsInfos, MediaItem _mediaItem, Guid _assetItemGuid)
        {
            // Looks up the asset with GetAssetItemFromGuid, which is scoped to the media item,
            // unlike the add, write and update paths. Removing a master is logged as critical but
            // still goes ahead. When the database has no record, the XML is searched by guid
            // alone, so an element left over from a deleted record can still be removed.
            bool bReturn = false;
            XmlElement eClipInfo = null;
            try
            {
                //Search in DB
                AssetItem assetItem = GetAssetItemFromGuid(_mediaItem, _assetItemGuid);
                if (assetItem != null)
                {
                    if (assetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                    {
                        CLog.Log.AddCritical(m_LogType, string.Format("Removing master assetItem from XML for {0} (id:{1}, Guid:{2})", assetItem.Name.Value, assetItem.ID.Value, _assetItemGuid));
                    }

                    eClipInfo = GetClipInfosElement(clipsInfos, assetItem);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, string.Format("DoRemoveClipInXML : clip not found in DB still trying to delete (guid:{0})", _assetItemGuid));
                    eClipInfo = GetClipInfosElement(clipsInfos, _assetItemGuid, Guid.Empty, null, null);
                }

                if (eClipInfo != null)
                {
                    // Removing through ParentNode works wherever GetClipInfosElement found the
                    // element, not only directly under clipsInfos. Success is logged, at error
                    // level.
                    eClipInfo.ParentNode.RemoveChild(eClipInfo);
                    bReturn = true;
                    CLog.Log.AddError(m_LogType, string.Format("DoRemoveClipInXML : clip removed in XML (guid:{0})", _assetItemGuid));
                }
                else
                {
                    // Not finding the element returns false, and DoUpdateXMLFile then stops
                    // applying later operations.
                    CLog.Log.AddError(m_LogType, string.Format("DoRemoveClipInXML : cannot find clip in XML guid:{0}", _assetItemGuid));
                }
            }
            catch (Exception e)
            {
                bReturn = false;
                CLog.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        //=====================================================================
        //! DoRemoveClipInDB 
        /*!
        //! 
        //!
        //!         @param	_xmlDoc                 : XML document.
        //!         @param	_metadataElem	        : Unused.
        //!         @param	_mediaItem              : media containing the clip to be removed.
        //!         @param	_assetItemGuid          : asset guid to remove
        //! 
        //!         @return	Operation states.
        */                 
        //=====================================================================
        private bool DoRemoveClipInDB(XmlDocument _xmlDoc, XmlElement _metadataElem, MediaItem _mediaItem, Guid _assetItemGuid)
        {
            // Deletes the asset item through a CIPClipManager. _xmlDoc and _metadataElem are not
            // read. Returns false when the asset is not found, when deleteAssetItem returns
            // anything other than OK, or on an exception.
            bool bReturn = true;

            IPClipManager.CIPClipManager ipClipMgr = null;
            try
            {
                // A manager is created for each call and disposed in the finally block.
                ipClipMgr = new IPClipManager.CIPClipManager(null, "ThirdPartyMetadataManager", string.Empty);

                //Search in DB
                AssetItem assetItem = GetAssetItemFromGuid(_mediaItem, _assetItemGuid);
                if (assetItem != null)
                {
                    if (ipClipMgr.deleteAssetItem(assetItem.ID.Value, 0, false, false) != TorvoLinReturnCode.General.Default.OK)
                        bReturn = false;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception e)
            {
                bReturn = false;
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Exceptions thrown while disposing are logged and swallowed, so they cannot
                // change the result already computed.
                try
                {
                    if (ipClipMgr != null)
                    {
                        ipClipMgr.Dispose();
                        ipClipMgr = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return bReturn;
        }

        //=====================================================================
        //! DoWriteClipInXML 
        /*!
        //! 
        //!
        //!         @param	_xmlDoc                 : XML document to add Clip into.
        //!         @param	_clipsInfos	            : Clip infos elem.
        //!         @param	_mediaItem              : media item.
        //!         @param	_assetItemGuid          : Guid of the asset item to update.
        //! 
        //!         @return	Operation states.
        */                 
        //=====================================================================
        private bool DoWriteClipInXML(XmlDocument _xmlDoc, XmlElement _clipsInfos, MediaItem _mediaItem, Guid _assetItemGuid)
        {
            // Writes the whole clip: a fresh element is exported with all three flags. An existing
            // element is replaced in place, so it keeps its position. Otherwise the new element is
            // placed the same way DoAddClipInXML places it. An unknown guid returns false without
            // logging.
            bool bReturn = false;
            try
            {
                AssetItem assetItem = AssetItem.GetAssetItemByGuid(_assetItemGuid);
                if (assetItem != null)
                {
                    XmlElement eFoundElement = GetClipInfosElement(_clipsInfos, assetItem);

                    bool merged;
                    XmlElement eClipWithUpdatedInfos = ExportClip_Infos(null, _mediaItem, assetItem.Asset, assetItem, _xmlDoc, string.Empty, string.Empty, null, true, true, true, out merged, ExportMode.Normal, null);
                    if (eClipWithUpdatedInfos != null)
                    {
                        if (eFoundElement != null)
                        {
                            // ReplaceChild on the found element's own parent keeps the element's
                            // position among its siblings, so a master already at the front stays
                            // there.
                            eFoundElement.ParentNode.ReplaceChild(eClipWithUpdatedInfos, eFoundElement);
                        }
                        else if (assetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                        {
                            _clipsInfos.InsertBefore(eClipWithUpdatedInfos, _clipsInfos.FirstChild);//always first child for master
                        }
                        else
                        {
                            _clipsInfos.AppendChild(eClipWithUpdatedInfos);
                        }

                        bReturn = true;
                    }
                }
            }
            catch (Exception e)
            {
                bReturn = false;
                CLog.Log.AddException(m_LogType, e);
            }

            return bReturn;
        }

        //=====================================================================
        //! DoUpdateClipInXML 
        /*!
        //! 
        //!
        //!         @param	_xmlDoc                 : XML document containing Clip to be updated.
        //!         @param	_clipsInfos	            : Clip infos elem.
        //!         @param	_mediaItem              : media item.
        //!         @param	_assetItemGuid          : Guid of the asset item to update.
        //!         @param	_updateID               : indicate if need to update ID infos.
        //!         @param	_updateTC               : indicate if need to update TC infos.
        //!         @param	_updateMetadata         : indicate if need to update Metadata infos.
        //! 
        //!         @return	Operation states.
        */                 
        //=====================================================================
        private bool DoUpdateClipInXML(XmlDocument _xmlDoc, XmlElement clipsInfos, MediaItem _mediaItem, Guid _assetItemGuid, bool _updateID, bool _updateTC, bool _updateMetadata)
        {
            // Partial update: ExportClip_Infos receives clipsInfos as the element to merge into
            // and only the requested flags. Success is read from the merged out value, and the
            // returned element is ignored. If the clip has no element yet, the method falls back
            // to DoAddClipInXML, which exports every part.
            bool bReturn = false;
            try
            {
                AssetItem assetItem = AssetItem.GetAssetItemByGuid(_assetItemGuid);
                if (assetItem != null)
                {
                    XmlElement eFoundElement = GetClipInfosElement(clipsInfos, assetItem);
                    if (eFoundElement != null)
                    {
                        bool merged;
                        ExportClip_Infos(null, _mediaItem, assetItem.Asset, assetItem, _xmlDoc, string.Empty, string.Empty, clipsInfos, _updateID, _updateTC, _updateMetadata, out merged, ExportMode.Normal, null);
                        // merged false means the existing element was found but not updated. That
                        // is logged and returns false.
                        if ((eFoundElement != null) && (merged != false))
                        {
                            bReturn = true;
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, string.Format("DoUpdateClipIDInXML : found clip but could not update it (guid:{0})", _assetItemGuid));
                        }
                    }
                    else
                    {
                        // The fallback adds a full clip element rather than a partial one, so
                        // after a missing element the result matches an Add.
                        CLog.Log.AddError(m_LogType, string.Format("DoUpdateClipIDInXML : cannot find clip in XML guid:{0}, generating entire Clip_Infos", _assetItemGuid));
                        if (DoAddClipInXML(_xmlDoc, clipsInfos, _mediaItem, assetItem))
                        {
                            bReturn = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                bReturn = false;
                CLog.Log.AddException(m_LogType, e);
            }
            return bReturn;
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param	_onlyExportTheseClips   : Clips GUID to export into XML metadata (all clip will be exported if null).
        //!         @param	_exportMode             : export mode.
        //! 
        //!         @return	XML metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(MediaItem _mediaItem, XmlDocument _xmlDoc, List<Guid> _onlyExportTheseClips, ExportMode _exportMode)
        {
            // Passes empty prefix and namespace. The full overload ignores both in Normal mode
            // anyway.
            return ExportTORBETORMetadata(_mediaItem, _xmlDoc, string.Empty, string.Empty, _onlyExportTheseClips, _exportMode);
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param  _prefix                 : XML prefix
        //!         @param  _namespaceURI           : XML namespace
        //!         @param	_onlyExportTheseClips   : Clips GUID to export into XML metadata (all clip will be exported if null).
        //!         @param	_exportMode             : export mode.
        //! 
        //!         @return	XML metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(MediaItem _mediaItem, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, List<Guid> _onlyExportTheseClips, ExportMode _exportMode)
        {
            // Resolves which asset items to export and delegates to the nine-argument overload
            // with no storage and no master. Any exception is logged and null is returned.
            XmlElement eReturn = null;
            List<AssetItem> assetItemList = null;
            List<Asset> assetList = null;
            try
            {
                // A null or empty list exports every asset item whose MediaItemID matches the
                // media item. Otherwise each guid is looked up and unknown ones are skipped. For
                // example, [g1, g2] with g2 unknown exports only g1.
                if (_onlyExportTheseClips == null || _onlyExportTheseClips.Count == 0)
                {
                    AssetItem assetItemSelect = new AssetItem();
                    assetItemSelect.MediaItemID.Value = _mediaItem.ID.Value;
                    assetItemList = assetItemSelect.SelectFromDB<AssetItem>(false);
                }
                else
                {
                    assetItemList = new List<AssetItem>();
                    foreach (Guid clipGuid in _onlyExportTheseClips)
                    {
                        AssetItem assetItem = AssetItem.GetAssetItemByGuid(clipGuid);
                        if (assetItem != null)
                        {
                            assetItemList.Add(assetItem);
                        }
                    }
                }

                if (assetItemList != null)
                {
                    // assetList holds one Asset per asset item, in the same order, so the two
                    // lists line up index by index.
                    assetList = new List<Asset>();
                    foreach (AssetItem assetItem in assetItemList)
                    {
                        Asset asset = assetItem.Asset;
                        assetList.Add(asset);
                    }
                }

                eReturn = ExportTORBETORMetadata(null, _mediaItem, assetList, null, assetItemList, _xmlDoc, _prefix, _namespaceURI, _exportMode);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return eReturn;
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_storage                : Storage unit of the media item (as we have it).
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assets                 : Assets of the media item.
        //!         @param	_assetItems             : assets items of the media item.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param	_exportMode             : export mode.
        //! 
        //!         @return	The XML element of metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(
            Storage _storage,
            MediaItem _mediaItem,
            List<Asset> _assets,
            List<AssetItem> _assetItems,
            XmlDocument _xmlDoc,
            ExportMode _exportMode)
        {
            // Storage-based overload without prefix, namespace or master asset item. It delegates
            // with empty strings and a null master.
            return ExportTORBETORMetadata(_storage, _mediaItem, _assets, null, _assetItems, _xmlDoc, string.Empty, string.Empty, _exportMode);
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_storage                : Storage unit of the media item (as we have it).
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assets                 : Assets of the media item.
        //!         @param	_assetItems             : assets items of the media item.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param  _prefix                 : XML prefix
        //!         @param  _namespaceURI           : XML namespace
        //!         @param	_exportMode             : export mode.
        //! 
        //!         @return	The XML element of metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(
            Storage _storage,
            MediaItem _mediaItem,
            List<Asset> _assets,
            List<AssetItem> _assetItems,
            XmlDocument _xmlDoc,
            string _prefix,
            string _namespaceURI,
            ExportMode _exportMode)
        {
            // Same as above but keeps the caller's prefix and namespace, which the full overload
            // uses only outside Normal mode.
            return ExportTORBETORMetadata(_storage, _mediaItem, _assets, null, _assetItems, _xmlDoc, _prefix, _namespaceURI, _exportMode);
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_storage                : Storage unit of the media item (as we have it).
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assets                 : Assets of the media item.
        //!         @param	_assetItems             : assets items of the media item.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param  _prefix                 : XML prefix
        //!         @param  _namespaceURI           : XML namespace
        //!         @param	_exportMode             : export mode.
        //!         @param  _MetadataContext        : Metadata context.
        //! 
        //!         @return	The XML element of metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(
            Storage _storage,
            MediaItem _mediaItem,
            List<Asset> _assets,
            List<AssetItem> _assetItems,
            XmlDocument _xmlDoc,
            string _prefix,
            string _namespaceURI,
            ExportMode _exportMode,
            MetadataContext _MetadataContext)
        {
            // Context-aware overload. It delegates to the full version with no master asset item
            // and the given metadata context.
            return ExportTORBETORMetadata(_storage, _mediaItem, _assets, null, _assetItems, _xmlDoc, string.Empty, string.Empty, _exportMode, _MetadataContext);
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_storage                : Storage unit of the media item (as we have it).
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assets                 : Assets of the media item.
        //!         @param	_masterAssetItem        : the master assetItem (often already in _assetItems).
        //!         @param	_assetItems             : assets items of the media item.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param  _prefix                 : XML prefix
        //!         @param  _namespaceURI           : XML namespace
        //!         @param	_exportMode             : export mode.
        //! 
        //!         @return	The XML element of metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(
            Storage _storage,
            MediaItem _mediaItem,
            List<Asset> _assets,
            AssetItem _masterAssetItem,
            List<AssetItem> _assetItems,
            XmlDocument _xmlDoc,
            string _prefix,
            string _namespaceURI,
            ExportMode _exportMode)
        {
            // Delegates to the full version with a null metadata context.
            return ExportTORBETORMetadata(_storage, _mediaItem, _assets, _masterAssetItem, _assetItems, _xmlDoc, _prefix, _namespaceURI, _exportMode, null);
        }

        //=====================================================================
        //! ExportTORBETORMetadata 
        /*!
        //! 
        //!
        //!         @param	_storage                : Storage unit of the media item (as we have it).
        //!         @param	_mediaItem              : media item to be added.
        //!         @param	_assets                 : Assets of the media item.
        //!         @param	_masterAssetItem        : the master assetItem (often already in _assetItems).
        //!         @param	_assetItems             : assets items of the media item.
        //!         @param	_xmlDoc                 : XML document containing metadata.
        //!         @param  _prefix                 : XML prefix
        //!         @param  _namespaceURI           : XML namespace
        //!         @param	_exportMode             : export mode.
        //!         @param  _MetadataContext        : Metadata context.
        //! 
        //!         @return	The XML element of metadata of the media item in the specified mode.
        */                 
        //=====================================================================
        public XmlElement ExportTORBETORMetadata(
            Storage _storage,
            MediaItem _mediaItem,
            List<Asset> _assets,
            AssetItem _masterAssetItem,
            List<AssetItem> _assetItems,
            XmlDocument _xmlDoc,
            string _prefix,
            string _namespaceURI,
            ExportMode _exportMode,
            MetadataContext _MetadataContext)
        {
            // Creates the root, stamps the revision and appends the general-info and clip-info
            // children in that order. Any exception discards the partial root and returns null,
            // which DoUpdateXMLFile treats as a failed rebuild.
            XmlElement eReturn = null;
            bool merged;

            string prefix = string.Empty;
            string namespaceURI = string.Empty;
            try
            {
                // Prefix and namespace apply only outside Normal mode. In Normal mode the root has
                // neither.
                if (_exportMode != ExportMode.Normal)
                {
                    prefix = _prefix;
                    namespaceURI = _namespaceURI;
                }

                eReturn = _xmlDoc.CreateElement(prefix, "TORBETOR_Metadatas", namespaceURI);

                // Outside Normal mode a fixed default-namespace attribute is also written on the
                // root.
                if (_exportMode != ExportMode.Normal)
                {
                    eReturn.SetAttribute("xmlns", "http://www.metadata-schemas.example/XMLSchema/Metadatas/");
                }

                // The revision comes from the media item. During a rebuild in DoUpdateXMLFile this
                // is the value just incremented, so a rebuilt file carries the same revision the
                // incremental path would write.
                eReturn.SetAttribute("Revision", _mediaItem.XMLRevision.Value.ToString());

                // Child elements get an empty prefix and the chosen namespace. A null merge target
                // means new elements are built rather than merged into existing ones.
                XmlElement eGeneralInfo = ExportGeneralInfo(_mediaItem, _masterAssetItem, _assetItems, _assets, _xmlDoc, string.Empty, namespaceURI, null, out merged, _exportMode);
                // A null child is left out rather than failing the export, so the root can end up
                // with only one of its two children, or none.
                if (eGeneralInfo != null)
                {
                    eReturn.AppendChild(eGeneralInfo);
                }

                // Clip info is built from the given storage, asset lists and context. The master
                // asset item is used only for the general info above.
                XmlElement eClipInfo = ExportClips_Infos(_storage, _mediaItem, _assets, _assetItems, _xmlDoc, string.Empty, namespaceURI, null, out merged, _exportMode, _MetadataContext);
                if (eClipInfo != null)
                {
                    eReturn.AppendChild(eClipInfo);
                }
            }
            catch (Exception e)
            {
                eReturn = null;
                CLog.Log.AddException(m_LogType, e);
            }

            return eReturn;
        }

        //=====================================================================
        //! ExportGeneralInfo 
        /*!
        //! 
        //See ExportGeneralInfo(MediaItem _mediaItem, AssetItem _masterAssetItem, List<AssetItem> _assetItems, List<Asset> _assets, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, out bool _merged, ExportMode _exportMode)
        */                 
        //=====================================================================
        private XmlElement ExportGeneralInfo(MediaItem _mediaItem, List<AssetItem> _assetItems, List<Asset> _assets, XmlDocument _xmlDoc, XmlElement _parentElemToMergeWith, out bool _merged, ExportMode _exportMode)
        {
            // Forwards to the full ExportGeneralInfo with no master asset item and an empty prefix
            // and namespace.
            return ExportGeneralInfo(_mediaItem, null, _assetItems, _assets, _xmlDoc, string.Empty, string.Empty, _parentElemToMergeWith, out _merged, _exportMode);
        }
    }

    #endregion
}
