/*
 * Imports a media item's metadata XML file into the database and, when needed, writes pending
 * changes back to that file. The method first reads the storage's nearline managing mode and the
 * operations found in the XML. In IngesterActiveManagingDb mode it also reads the operations
 * already recorded in the database. MediaItemOperationMatrix.Solve reconciles the two lists into
 * per-asset results, which either remove an asset from the XML or feed ImportMetadata. Pending
 * changes are saved back only under a CLocker lock and only if the file's last-write time has not
 * changed since the start. Success clears the MediaItem error columns, while any failure uses up
 * one XML import retry and either queues another attempt or skips open history.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using Log;
using ErrorManager;

using RenlaNix;
using IpdDataObject;


using System.Data.SqlClient;
using System.Threading;


namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        /// <summary>
        /// Returns true only when retVal stays true and _errorCode stays 0 through every stage;
        /// _errorCode otherwise holds a KeyCode from the resource manager. _revision starts at -1
        /// and is then set by GetMediaItemOperationInXML and ImportMetadata. Passing
        /// _ignoreDBRevision as true forces the reconciliation to run even with no XML operations,
        /// and marks every database operation as Skipped before solving. The media item's error and
        /// retry columns are updated on every path, including failures.
        /// </summary>
        public bool ImportXmlFileOnDisk(String _xmlFilename, String _avFileName, MediaItem _mediaItem, Int32 _storageID, bool _ignoreDBRevision, out Int32 _revision, out Int32 _errorCode)
        {
            // Starts true, and every failing stage sets it false. Later stages test it before
            // running, so a failure skips the rest of the work but still reaches the finally
            // block, which records the error on the media item.
            bool retVal = true;
            _revision = -1;
            _errorCode = 0;
            XmlDocument xmlDoc = null;
            DateTime beforeReadLastWrite;

            XmlElement nodeMetadatas = null;

            String sql;

            // The connection is opened at the start and released only in the innermost finally
            // block. Every early exit and every thrown exception therefore still destroys it.
            CIpRemoteDb.CIpRemoteDb dbIpRemote = null;
            SqlDataReader dataReader = null;
            // Operations read from the XML file and from the database, each grouped under a Guid
            // key. Both are handed to the matrix solver, which returns the per-asset results held
            // in opsResultOfMematrix.
            Dictionary<Guid, List<MediaItemHistory>> opsInXML = null;
            Dictionary<Guid, List<MediaItemHistory>> opsInDB = null;
            List<MediaItemOperationMatrix.OperationResume> opsResultOfMematrix = null;

            RenlaNix.CIPRemoteConstants.NearlineManagingMode nlmMode = new RenlaNix.CIPRemoteConstants.NearlineManagingMode();

            List<ThirdPartyMetadataManager.OperationResume> resume = null;
            List<XMLReturnCode> retValue;
            Int32 nRow;
            // Becomes true as soon as ImportMetadata has been called, even if it failed. When
            // true, both the success UPDATE and the failure UPDATE leave MediaItem.ErrorCode (and,
            // on failure, ImportStatus) untouched.
            bool needChild = false;
            bool modificationPending;
            // Only an unparseable file sets this; a locked or foreign file leaves it false, so the
            // recovery below is skipped for those.
            bool xmlIsCorrupted = false;

            DateTime beforeDateTime;

            try
            {
                dbIpRemote = new CIpRemoteDb.CIpRemoteDb("ThirdPartyMetadataManager.ImportXmlFileOnDisk", m_LogType);
                // Start time of the whole import; the elapsed milliseconds are logged once the
                // import block finishes.
                beforeDateTime = DateTime.Now;
                // Snapshot of the file's last-write time before anything reads it. Before saving,
                // the same value is compared again, so any write made to the file during the
                // import makes the save step refuse with FILEWASMODIFIED.
                beforeReadLastWrite = new FileInfo(_xmlFilename).LastWriteTime;

                //on prend n'importe quel némonique de la bd
                if (!GetNearlineManagingModeByStorageID(dbIpRemote, _storageID, out nlmMode))
                {
                    // Without a managing mode nothing else is attempted. The finally block still
                    // consumes a retry and writes the error code.
                    _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_GENERALERROR").KeyCode;
                    retVal = false;
                    Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - Could not retreive NearlineManagingMode from storage " + _storageID);
                }
                else
                {
                    // On failure, xmlIsCorrupted tells a file that would not parse apart from one
                    // that was locked or not a TORBETOR_Metadatas file. Only the corrupt case tries
                    // the recovery below.
                    if (!GetMediaItemOperationInXML(dbIpRemote, _mediaItem, _xmlFilename, _ignoreDBRevision, nlmMode, out opsInXML, out _revision, out xmlIsCorrupted))
                    {
                        // The same BADMETADATAFILE code is reported whether the file was corrupt
                        // or just unreadable; only the log entries differ.
                        _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADMETADATAFILE").KeyCode;

                        retVal = false;

                        if (xmlIsCorrupted) //test if the file is truncated to create the history
                        {
                            Log.CLog.Log.AddCritical(m_LogType, String.Format("ImportXmlFileOnDisk {0}: Corrupt XML file detected", _xmlFilename));
                            Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - Corrupt XML file detected");
                            // The corrupt file is inspected only while holding this lock. If Lock
                            // does not succeed, the whole recovery is skipped and only the earlier
                            // error logs remain.
                            CLocker locker = new CLocker(_xmlFilename, CLocker.MutexOwnershipPolicy.ForceDeletion, 30000);
                            try
                            {
                                if (locker.Lock() == CLocker.LockError.Success)
                                {//file was found and locked
                                    Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: Corrupt XML file locked", _xmlFilename));


                                    // Reloads the file under the lock. If it parses now, the only
                                    // effect is a log line: retVal stays false and no write
                                    // operation is queued.
                                    try
                                    {
                                        //corrupt file to open as xml file test
                                        xmlDoc = new XmlDocument();
                                        // A null XmlResolver keeps XmlDocument from resolving any
                                        // external resources referenced by the file.
                                        xmlDoc.XmlResolver = null;
                                        xmlDoc.Load(_xmlFilename);
                                        Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: Corrupt XML file successfully opened", _xmlFilename));

                                    }
                                    catch (XmlException xmlex)
                                    {
                                        try
                                        {
                                            Log.CLog.Log.AddError(227, "Import file '" + _avFileName+"' Unsuccessful - XML Import Failed - XML File corrupted. Will try to recreate it if when already have the assetitem in Database");
                                            Log.CLog.Log.AddException(m_LogType, xmlex);
                                            // Returns a single 1 only when the media item has at
                                            // least one AssetItem with Normal status. With no such
                                            // row the scalar is null, which the type check below
                                            // treats as "no asset".
                                            sql = "SELECT 1 WHERE EXISTS (SELECT 1 FROM AssetItem WHERE MediaItemID=@1 AND Status=@2)";
                                            object queryScalar = null;
                                            if (dbIpRemote.ExecScalar(ref queryScalar,
                                                sql, true,
                                                _mediaItem.ID.Value,
                                                (byte)RenlaNix.CIPRemoteConstants.Status.Normal) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                // Guards against null (no row), DBNull and any
                                                // non-int result before the cast. Each of these
                                                // counts as no associated asset.
                                                if (queryScalar != null &&
                                                    queryScalar != DBNull.Value &&
                                                    queryScalar is int)
                                                {
                                                    if (1 == (int)queryScalar)//has at least one
                                                    {

                                                        // Queues one WriteXmlFileFromIpRemoteMetadatas
                                                        // operation with an empty asset Guid, Acknowledged
                                                        // status and the item's current XMLRevision. Whether
                                                        // it was added is only logged; the method's result
                                                        // stays a failure either way.
                                                        List<MediaItemHistory> ops = new List<MediaItemHistory>();
                                                        MediaItemHistory op = new MediaItemHistory();
                                                        //il va falloir appliquer les metadatas a partir de la DB car le fichier est corrompu
                                                        op.MediaItemID.Value = _mediaItem.ID.Value;
                                                        op.Operation.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.WriteXmlFileFromIpRemoteMetadatas;
                                                        op.AssetItemGuid.Value = Guid.Empty;
                                                        op.Status.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Acknowledged;
                                                        op.ModifiedInRevision.Value = _mediaItem.XMLRevision.Value;
                                                        op.Username.Value = "Corrupt file";
                                                        ops.Add(op);

                                                        if (MediaItemHistory.AddOperation(ops, true))
                                                        {
                                                            Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: Write XML operation has been added", _xmlFilename));
                                                        }
                                                        else
                                                        {
                                                            Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: Coundn't add Write XML operation", _xmlFilename));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: No assetItem are associated to this mediaItem->won't write XML", _xmlFilename));
                                                    }
                                                }
                                                else
                                                {
                                                    Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: No assetItem are associated to this mediaItem->won't write XML", _xmlFilename));
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.CLog.Log.AddException(m_LogType, ex);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, ex);
                                    }

                                    // The unlock result here is only logged. A failed unlock does
                                    // not change retVal, unlike the unlock after a save further
                                    // down.
                                    if (locker.Unlock() == CLocker.LockError.Success)
                                    {
                                        Log.CLog.Log.AddLog(m_LogType, String.Format("ImportXmlFileOnDisk {0}: Corrupt XML file unlocked", _xmlFilename));
                                    }
                                }


                            }
                            finally
                            {
                                // Dispose runs whether or not Lock succeeded, releasing the
                                // CLocker in every case.
                                if (locker != null) locker.Dispose();
                            }
                        }
                        else
                        {
                            // A file that is locked or is not a TORBETOR_Metadatas document gets
                            // no recovery attempt, only this log entry.
                            Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - Could not read '" + _xmlFilename + "' File Locked or not an TORBETOR_Metadatas file ?");
                        }
                    }

                    // Reaching here with retVal true means the managing mode and the XML
                    // operations were both obtained.
                    if (retVal)
                    {
                        // With no XML operations and no override, this whole block is skipped.
                        // retVal stays true and _errorCode stays 0, so the finally block reports
                        // success, while the check after the block logs why nothing was imported.
                        if (opsInXML.Count > 0 || _ignoreDBRevision)
                        {
                            //on a des opération à faire .. injustice ou pas on lance la MatriceOperation
                            //on va tentatïvement prendre les opérations dans la bd pour le MediaItem courant

                            if (nlmMode == RenlaNix.CIPRemoteConstants.NearlineManagingMode.IngesterActiveManagingDb)
                            {
                                // Failing to read the database operations blocks Solve and
                                // everything after it, because each later stage tests retVal.
                                if (retVal && !GetMediaItemOperationInDB(_mediaItem, out opsInDB))
                                {
                                    Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - Unable to find import operation in DB");
                                    _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_UNABLEGETOPERATIONINDB").KeyCode;
                                    retVal = false;
                                }
                            }

                            // Every stored operation is marked Skipped and written back one by
                            // one. The dictionary is then cleared, so Solve receives an empty set
                            // instead of the database's history.
                            if (_ignoreDBRevision && opsInDB != null)
                            {
                                foreach (KeyValuePair<Guid, List<MediaItemHistory>> pair in opsInDB)
                                {
                                    foreach (MediaItemHistory op in pair.Value)
                                    {
                                        op.Status.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Skipped;

                                        op.UpdateInDB(false);
                                    }
                                }
                                opsInDB.Clear();
                            }

                            // Solve builds opsResultOfMematrix from both operation sets. It is
                            // called only while retVal is still true, so it never runs after a
                            // failed database read.
                            if (retVal && !MediaItemOperationMatrix.Instance.Solve(_mediaItem, opsInDB, opsInXML, nlmMode, out opsResultOfMematrix))
                            {
                                Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - Unable to solve operation in DB");
                                _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_UNABLESOLVEMATRIXOPERATION").KeyCode;
                                retVal = false;
                            }

                            // The file is loaded again here for editing. Only XmlException is
                            // handled locally; any other load error, such as an I/O failure, goes
                            // to the outer catch and becomes GENERALERROR.
                            try
                            {
                                xmlDoc = new XmlDocument();
                                xmlDoc.XmlResolver = null;
                                xmlDoc.Load(_xmlFilename);
                                // nodeMetadatas may come back null. The loop below then skips its
                                // removal check and sends every result to the resume list.
                                nodeMetadatas = RenlaNix.XmlTools.SelectNode(xmlDoc, "TORBETOR_Metadatas");
                            }
                            catch (XmlException)
                            {
                                Log.CLog.Log.AddError(227, "Import file '" + _avFileName+"' Unsuccessful - XML Import Failed - Bad metadata XML File... Could not read it");
                                _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADMETADATAFILE").KeyCode;
                                retVal = false;
                            }

                            // Runs only when the matrix produced results and the document loaded,
                            // so opsResultOfMematrix is set whenever it is iterated.
                            if (retVal) //loads
                            {
                                resume = new List<ThirdPartyMetadataManager.OperationResume>();
                                // Each matrix result becomes one entry in resume, except removals.
                                // Removals are applied straight to the loaded XML and then
                                // skipped. A failed removal sets CANNOTDELETEFILE and retVal
                                // false, but the loop goes on and the remaining entries are still
                                // imported below.
                                foreach (MediaItemOperationMatrix.OperationResume res in opsResultOfMematrix)
                                {
                                    if (nodeMetadatas != null)
                                    {
                                        // A removal wins if any of the three operation slots (ID,
                                        // timecode, metadata) asks for it; the other slots of that
                                        // result are then ignored.
                                        if (res.OperationForID == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.RemoveAssetInMediaItemMetadatasXml ||
                                            res.OperationForTC == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.RemoveAssetInMediaItemMetadatasXml ||
                                            res.OperationForMetadata == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.RemoveAssetInMediaItemMetadatasXml)
                                        { //if need to remove an asset -> remove directly in XML
                                            if (DoRemoveClipInDB(xmlDoc, nodeMetadatas, _mediaItem, res.AssetItemGuid))
                                            {
                                                continue; //go to next operation
                                            }
                                            else
                                            {
                                                _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_CANNOTDELETEFILE").KeyCode;
                                                retVal = false;
                                                continue;
                                            }
                                        }
                                    }

                                    // Copies the asset identity fields as they are, then maps each
                                    // operation slot. ImportMetadatasFromXmlFile and
                                    // AcknowledgeXmlFileUpdateInDb both become Import, the slot's
                                    // Apply* type becomes Update, and any other value leaves the
                                    // slot at its default. Example: ID =
                                    // AcknowledgeXmlFileUpdateInDb and TC =
                                    // ApplyNewTimecodesFromXmlFile give Import for ID and Update
                                    // for TC.
                                    OperationResume r = new OperationResume();
                                    r.AssetItemGuid = res.AssetItemGuid;
                                    r.AssetItemGuidIsNew = res.AssetItemGuidIsNew;
                                    r.AssetItemVarID = res.AssetItemVarID;
                                    r.AssetItemUmID = res.AssetItemUmID;
                                    r.NeedBreakAsset = res.NeedBreakAsset;
                                    if (res.OperationForID == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ImportMetadatasFromXmlFile ||
                                        res.OperationForID == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeXmlFileUpdateInDb)
                                    {
                                        r.OperationForID = OperationResume.OperationType.Import;
                                    }
                                    else if (res.OperationForID == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ApplyNewIdsFromXmlFile)
                                    {
                                        r.OperationForID = OperationResume.OperationType.Update;
                                    }

                                    // Same mapping for timecodes, where the Update trigger is
                                    // ApplyNewTimecodesFromXmlFile rather than
                                    // ApplyNewIdsFromXmlFile.
                                    if (res.OperationForTC == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ImportMetadatasFromXmlFile ||
                                        res.OperationForTC == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeXmlFileUpdateInDb)
                                    {
                                        r.OperationForTC = OperationResume.OperationType.Import;

                                    }
                                    else if (res.OperationForTC == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ApplyNewTimecodesFromXmlFile)
                                    {
                                        r.OperationForTC = OperationResume.OperationType.Update;
                                    }

                                    // Same mapping for metadata, where the Update trigger is
                                    // ApplyNewMetadatasFromXmlFile.
                                    if (res.OperationForMetadata == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ImportMetadatasFromXmlFile ||
                                        res.OperationForMetadata == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeXmlFileUpdateInDb)
                                    {
                                        r.OperationForMetadata = OperationResume.OperationType.Import;

                                    }
                                    else if (res.OperationForMetadata == RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ApplyNewMetadatasFromXmlFile)
                                    {
                                        r.OperationForMetadata = OperationResume.OperationType.Update;
                                    }

                                    resume.Add(r);
                                }

                                // An empty resume, for example when every result was a removal, is
                                // only logged. retVal is not changed, and needChild stays false,
                                // so the success UPDATE also clears ErrorCode.
                                if (resume != null && resume.Count > 0)
                                {
                                    // ImportMetadata applies the resume entries from the metadata
                                    // node to the item identified by storage, path and ID. It sets
                                    // _revision, returns per-entry error codes in retValue, and
                                    // reports through modificationPending whether the XML now
                                    // differs from the file on disk.
                                    if (!ImportMetadata(nodeMetadatas, _mediaItem.StorageID.Value, _mediaItem.FullPath.Value, _mediaItem.ID.Value, resume,
                                        RenlaNix.CIPRemoteConstants.TorbetorMetadataParseMode.DefaultMode,
                                        nlmMode,
                                        out _revision, out retValue, out modificationPending))
                                    {
                                        retVal = false;
                                        String ret = "";
                                        // Joins the returned codes with " --- " separators, none
                                        // after the last one. Three codes A, B, C give "A --- B
                                        // --- C"; an empty list gives an empty string.
                                        for (int i = 0; i < retValue.Count; i++)
                                        {
                                            ret += retValue[i];
                                            if (i + 1 < retValue.Count) { ret += " --- "; }
                                        }
                                        Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - Errors : " + ret);
                                    }

                                    // Set even when the import failed, so from here on neither
                                    // UPDATE path touches MediaItem.ErrorCode.
                                    needChild = true;

                                    if (retVal)
                                    {
                                        // The file is written back only when there are pending
                                        // changes and the database is actively managed by the
                                        // ingester. In other modes pending changes are not saved
                                        // to disk.
                                        if (modificationPending && nlmMode == RenlaNix.CIPRemoteConstants.NearlineManagingMode.IngesterActiveManagingDb)
                                        {
                                            bool revisionMustBeChange = true;
                                            Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: Modif pending ", _xmlFilename));
                                            // The document that owns nodeMetadatas is the one
                                            // loaded above and passed to ImportMetadata; this is
                                            // what gets saved.
                                            XmlDocument doc = nodeMetadatas.OwnerDocument;

                                            CLocker locker = new CLocker(_xmlFilename, CLocker.MutexOwnershipPolicy.ForceDeletion, 30000);
                                            try
                                            {
                                                if (locker.Lock() == CLocker.LockError.Success)
                                                {//file was found and locked
                                                    Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: File locked ", _xmlFilename));

                                                    // A new FileInfo reads the current timestamp from
                                                    // disk, so it can differ from the snapshot taken at
                                                    // the start.
                                                    FileInfo fi = new FileInfo(_xmlFilename);
                                                    DateTime afterReadLastWrite = fi.LastWriteTime;

                                                    // Requires exact equality. Any write since the
                                                    // start, even one that leaves the content the same,
                                                    // blocks the save and fails the import.
                                                    if (beforeReadLastWrite.CompareTo(afterReadLastWrite) == 0)
                                                    {//file wasn't modified since last read

                                                        Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: File was untouched, ready to save ", _xmlFilename));

                                                        RenlaNix.XmlDocumentExtender.SaveTorbetor(doc, _xmlFilename);

                                                        if (retVal)
                                                        {
                                                            try
                                                            {
                                                                // Reloads the freshly written file to check that it
                                                                // parses. On failure it logs the full InnerXml,
                                                                // saves once more and checks again. Neither failed
                                                                // check changes retVal; both are only logged as
                                                                // critical.
                                                                XmlDocument xmlTry1 = new XmlDocument();
                                                                xmlTry1.XmlResolver = null;
                                                                xmlTry1.Load(_xmlFilename);
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                try
                                                                {
                                                                    Log.CLog.Log.AddException(m_LogType, ex);
                                                                    Log.CLog.Log.AddCritical(m_LogType, String.Format("ImportFileOnDisk {0}: !!!GENERATED FILE IS NOT VALID 1st try!!! innertext:{1}", _xmlFilename, doc.InnerXml));
                                                                    

                                                                    if (xmlDoc != null)
                                                                    {
                                                                        RenlaNix.XmlDocumentExtender.SaveTorbetor(doc, _xmlFilename);
                                                                        try
                                                                        {
                                                                            XmlDocument xmlTry2 = new XmlDocument();
                                                                            xmlTry2.XmlResolver = null;
                                                                            xmlTry2.Load(_xmlFilename);
                                                                        }
                                                                        catch (Exception ex2)
                                                                        {
                                                                            Log.CLog.Log.AddException(m_LogType, ex2);
                                                                            Log.CLog.Log.AddCritical(m_LogType, String.Format("ImportFileOnDisk {0}: !!!GENERATED FILE IS NOT VALID 2st try!!!", _xmlFilename));
                                                                        }

                                                                    }
                                                                }
                                                                catch (Exception ex1)
                                                                {
                                                                    Log.CLog.Log.AddException(m_LogType, ex1);
                                                                }
                                                            }
                                                        }

                                                        // Unlike the corrupt-file path, a failed unlock here
                                                        // fails the import with CANNOTUNLOCKXMLFILE, which
                                                        // also stops the revision from being stored.
                                                        if (locker.Unlock() != CLocker.LockError.Success)
                                                        {
                                                            _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_CANNOTUNLOCKXMLFILE").KeyCode;
                                                            retVal = false;
                                                        }
                                                        else
                                                        {
                                                            Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: File unlocked ", _xmlFilename));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The file changed on disk during the import.
                                                        // Nothing is saved, and the new revision is not
                                                        // stored on the media item.
                                                        _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_FILEWASMODIFIED").KeyCode;
                                                        retVal = false;
                                                        Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: File was modified ", _xmlFilename));
                                                    }
                                                }
                                                else
                                                {
                                                    // Lock failure leaves the file untouched. The
                                                    // revision is not stored, and the history entry is
                                                    // recorded with Acknowledged status.
                                                    _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_CANNOTLOCKFILE").KeyCode;
                                                    retVal = false;
                                                    Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: Cannot lock file ", _xmlFilename));
                                                }
                                            }
                                            finally
                                            {
                                                if (locker != null) locker.Dispose();
                                            }



                                            // The new revision is copied onto the media item only
                                            // after a successful locked save and unlock. If that
                                            // database update fails, the import fails.
                                            if (modificationPending)
                                            {
                                                if (retVal)
                                                {
                                                    if (revisionMustBeChange)
                                                    {
                                                        _mediaItem.XMLRevision.Value = _revision;
                                                        if (!_mediaItem.UpdateInDB(false))
                                                        {
                                                            Log.CLog.Log.AddLog(m_LogType, String.Format("ImportFileOnDisk {0}: Cannot update revision after update (rev:{1})", _xmlFilename, _revision));
                                                            retVal = false;
                                                        }
                                                    }
                                                }
                                            }

                                            // Recorded whether the save succeeded or not:
                                            // OperationFinishedSuccessfully on success,
                                            // Acknowledged on failure, both at the new revision.
                                            // The result of InsertInDB is not checked.
                                            if (_revision > 1)
                                            {//si _revision == -1 il y a une erreur, si 0 c'est qu'il n'y a rien de changé .. donc si 1 c'était le premier import.. rien à changer
                                                if (retVal)
                                                {
                                                    MediaItemHistory newOp = new MediaItemHistory();
                                                    newOp.MediaItemID.Value = _mediaItem.ID.Value;
                                                    newOp.Operation.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeModificationsAsXmlFile;
                                                    newOp.AssetItemGuid.Value = Guid.Empty;
                                                    newOp.Status.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.OperationFinishedSuccessfully;
                                                    newOp.ModifiedInRevision.Value = _revision;
                                                    newOp.Username.Value = "ImportXML : AssetGuid change";
                                                    newOp.InsertInDB(false);
                                                }
                                                else
                                                {
                                                    MediaItemHistory newOp = new MediaItemHistory();
                                                    newOp.MediaItemID.Value = _mediaItem.ID.Value;
                                                    newOp.Operation.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeModificationsAsXmlFile;
                                                    newOp.AssetItemGuid.Value = Guid.Empty;
                                                    newOp.Status.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Acknowledged;
                                                    newOp.ModifiedInRevision.Value = _revision;
                                                    newOp.Username.Value = "ImportXML : AssetGuid change";
                                                    newOp.InsertInDB(false);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - No resume to execute");
                                }
                            }

                            // Both conditions are needed. An error code set by a step that also
                            // cleared retVal, such as a failed removal, lands in the else branch.
                            if (retVal && _errorCode == 0)
                            {
                                if (needChild)
                                {
                                    // Differs from the other statement only in leaving ErrorCode
                                    // alone. Both stamp XMLLastUpdate with the database server's
                                    // GetDate() and clear the update and import retry columns.
                                    sql = "UPDATE MediaItem SET XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, XMLLastUpdate=GetDate(), XMLImportRetryLeft=NULL WHERE ID=@1";
                                }
                                else
                                {
                                    sql = "UPDATE MediaItem SET ErrorCode=NULL, XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, XMLLastUpdate=GetDate(), XMLImportRetryLeft=NULL WHERE ID=@1";
                                }

                                if (dbIpRemote.Update(out nRow,
                                    sql,
                                    _mediaItem.ID.Value
                                    ) == TorvoLinReturnCode.General.Default.OK)
                                {//clear history for this media item

                                    // After a successful import, earlier OperationFailed history
                                    // rows of the six XML-import operation types for this item are
                                    // set to OperationFinishedSuccessfully. If this update fails,
                                    // the import counts as failed with GENERALERROR.
                                    if (dbIpRemote.Update(out nRow,
                                        "UPDATE MediaItemHistory SET Status=@3 WHERE MediaItemID=@1 AND Status=@2 AND Operation IN (@4,@5,@6,@7,@8,@9)",
                                        _mediaItem.ID.Value, (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.OperationFailed,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.OperationFinishedSuccessfully,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeXmlFileUpdateInDb,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ImportMetadatasFromXmlFile,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.RemoveAssetInMediaItemMetadatasXml,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ApplyNewIdsFromXmlFile,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ApplyNewTimecodesFromXmlFile,
                                        (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.ApplyNewMetadatasFromXmlFile
                                        ) != TorvoLinReturnCode.General.Default.OK)
                                    {
                                        _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_GENERALERROR").KeyCode;
                                        retVal = false;
                                    }
                                }
                                else
                                {//update de l'erreur à échouer
                                    _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_GENERALERROR").KeyCode;
                                    retVal = false;
                                }
                            }
                            else
                            {//lever l'erreur ..l'erreur devrait deja etre dans le mediaitem ?
                                // Forces retVal false so the finally block consumes a retry and
                                // records the error, whatever code is already in _errorCode.
                                retVal = false;
                            }

                            // Elapsed time from the start of the method, logged whether the import
                            // block succeeded or not.
                            TimeSpan passed = DateTime.Now - beforeDateTime;
                            Log.CLog.Log.AddLog(m_LogType, String.Format("Time to read Xml File : {0} (ms):{1}", _avFileName, passed.TotalMilliseconds));
                        }
                    }

                    // Matches exactly the case where the import block was skipped, logging both
                    // inputs to that decision.
                    if (opsInXML.Count <= 0 && !_ignoreDBRevision)
                    {
                        Log.CLog.Log.AddError(227, "Import file '" + _avFileName + "' Unsuccessful - XML Import Failed - retVal && (opsInXML.Count > 0 || _ignoreDBRevision) == false ---- opsInXML.Count > 0 == " + (opsInXML.Count > 0) + " ---- _ignoreDBRevision == " + _ignoreDBRevision);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception is reported as GENERALERROR and still goes through the
                // failure bookkeeping in finally.
                _errorCode = JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_GENERALERROR").KeyCode;
                retVal = false;
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Failure bookkeeping starts here. A null XMLImportRetryLeft starts at 3 and
                    // each failure takes one: the first failure gives 2, the second 1, and the
                    // third 0. The first two failures each queue another import attempt; the third
                    // skips all open history instead.
                    if (!retVal || _errorCode != 0)
                    {//on met l'erreur dans le media item


                        if (_mediaItem.XMLImportRetryLeft.IsNull)
                        {//set to 3
                            _mediaItem.XMLImportRetryLeft.Value = 3;
                        }

                        if (_mediaItem.XMLImportRetryLeft.Value > 0)
                        {//still can retry
                            _mediaItem.XMLImportRetryLeft.Value -= 1;
                        }

                        // The message is looked up even when _errorCode is 0, which happens when
                        // retVal was cleared by a step that set no code.
                        String strError = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(_errorCode);
                        Log.CLog.Log.AddError(m_LogType, String.Format("ImportXmlFileOnDisk file:{0} retVal:{1} error:'{2}' retryLeft:{3}",
                            _avFileName, retVal, strError,
                            _mediaItem.XMLImportRetryLeft.IsNull ? "NULL" : _mediaItem.XMLImportRetryLeft.Value.ToString()));

                        
                        if (_mediaItem.XMLImportRetryLeft.Value > 0)
                        {//still can retry
                            // Queues one AcknowledgeXmlFileUpdateInDb operation at revision 0 with
                            // an empty asset Guid, through the same connection, as a new import
                            // attempt. The result of AddOperation is ignored.
                            List<MediaItemHistory> ops = new List<MediaItemHistory>();
                            MediaItemHistory op = new MediaItemHistory();
                            op.MediaItemID.Value = _mediaItem.ID.Value;
                            op.Operation.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AcknowledgeXmlFileUpdateInDb;
                            op.AssetItemGuid.Value = Guid.Empty;
                            op.Status.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Acknowledged;
                            op.Username.Value = "recover XML import error";
                            op.ModifiedInRevision.Value = 0;
                            ops.Add(op);

                            MediaItemHistory.AddOperation(dbIpRemote, ops, false);
                        }
                        else
                        {//no more retry

                            if (dbIpRemote.Update(
                                out nRow,
                                "UPDATE MediaItemHistory SET Status=@2 WHERE MediaItemID=@1 AND Status IN (@3,@4,@5)",
                                _mediaItem.ID.Value,
                                (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Skipped,
                                (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Acknowledged,
                                (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.ToDo,
                                (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.OperationFailed
                                ) != TorvoLinReturnCode.General.Default.OK)
                            {
                                retVal = false;
                            }
                        }
                        //update l'error Code dans le mediaitem
                        if (needChild)
                        {
                            // When ImportMetadata was reached, only the XML update columns are
                            // cleared, the metadata source is set to SEAMLESS_SAN_FILE and the
                            // remaining retry count is stored. ErrorCode and ImportStatus keep
                            // their current values.
                            sql = "UPDATE MediaItem SET XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, MetadataSource=@2, XMLImportRetryLeft=@3 WHERE ID=@1";
                            if (dbIpRemote.Update(
                                   out nRow,
                                   sql,
                                   _mediaItem.ID.Value,
                                   (byte)RenlaNix.CIPRemoteConstants.MediaMetadataSource.SEAMLESS_SAN_FILE,
                                   _mediaItem.XMLImportRetryLeft.Value
                                   ) != TorvoLinReturnCode.General.Default.OK)
                            {
                                retVal = false;
                            }
                        }
                        else
                        {
                            // Before ImportMetadata the item itself is marked as failed: ErrorCode
                            // gets _errorCode and ImportStatus becomes Error, together with the
                            // metadata source and the remaining retries.
                            sql = "UPDATE MediaItem SET ErrorCode=@2, XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, ImportStatus=@3, MetadataSource=@4, XMLImportRetryLeft=@5 WHERE ID=@1";
                            if (dbIpRemote.Update(
                                out nRow,
                                sql,
                                _mediaItem.ID.Value,
                                _errorCode,
                                (byte)RenlaNix.CIPRemoteConstants.MediaImportStatus.Error,
                                (byte)RenlaNix.CIPRemoteConstants.MediaMetadataSource.SEAMLESS_SAN_FILE,
                                _mediaItem.XMLImportRetryLeft.Value
                                ) != TorvoLinReturnCode.General.Default.OK)
                            {
                                retVal = false;
                            }
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, String.Format("ImportXmlFileOnDisk file:{0} success", _avFileName));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions in the bookkeeping are only logged; retVal keeps whatever value
                    // it had.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    // The connection is destroyed last, after every bookkeeping statement that
                    // uses it.
                    if (dbIpRemote != null)
                    {
                        dbIpRemote.Destroy();
                        dbIpRemote = null;
                    }
                }
            }

            // false on any failure recorded above, including a failed database update inside the
            // finally block.
            return retVal;
        }

    }
}
