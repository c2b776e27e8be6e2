/*
 * Handles archiving and XML job sending for the XFile manager. It starts playlist and timeline
 * copy threads and marks clips for default archive in the remote database. It also checks whether
 * an XFile unit can be used, resolves a unit's backup directory with its fallback, and writes
 * queued XML documents to disk on a worker thread. ArchiveDefault, GetXFileDirectory and
 * GetBackupUnits all lock the shared m_IpRemoteDb object, so their database work runs one at a
 * time. The sender thread empties a high-priority queue before each normal-priority item and
 * pauses a configured number of seconds after each normal item, while most public methods log
 * exceptions instead of passing them to the caller.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

using CAVSP;

using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CPing;

using CIpRemoteDb;

using ZensaRo = TORVOLINMessageBox.ZensaRo;

using ErrorManager;

using IpdDataObject;

using IpdUtilities;
using IPClipManager;
using CIpDbParamManager;

using CLog = Log.CLog;

using MonitoringManager;

using ScreenManager;

using JalreDor;

using ThirdPartyMetadataManager;

using UserManager;

using VirtuelPlaylistElemManager;

using PriorityManager;

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region API
        /// <summary>
        /// Forwards with _isTimeline false, so the IDs are handled as playlists.
        /// </summary>
        public void CopyPlToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _IDs)
        {
            CopyPlTlToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, false, _IDs);
        }
        /// <summary>
        /// Same path as CopyPlToGigabit with _isTimeline true, so the IDs are handled as timelines.
        /// </summary>
        public void CopyTlToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _IDs)
        {
            CopyPlTlToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, true, _IDs);
        }

        /// <summary>
        /// Each call builds one ArchiveThreadParameters for a CopyGbEth destination, stamps it with
        /// the current user ID and starts a dedicated thread on ArchivePlayListThread with it. The
        /// call returns without waiting for the copy to finish.
        /// </summary>
        private void CopyPlTlToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, bool _isTimeline, params int[] _IDs)
        {
            try
            {
                // The thread is created and started while holding this lock, so the start is
                // ordered with other code that locks m_ArchiveThreadParametersQueue.
                lock (m_ArchiveThreadParametersQueue)
                {
                    ArchiveThreadParameters ATP = new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.CopyGbEth, _DestinationSerialNum, _DestinationPage, _DestinationBank, _isTimeline, _IDs);
                    // The user ID is taken here on the calling thread, so the request carries the
                    // user who was active when it was made, even if the user changes while the
                    // thread runs.
                    ATP.UserID = CUserManager.UserManager.UserID;

                    System.Threading.Thread myThread = new Thread(ArchivePlayListThread);
                    myThread.Start(ATP);
                }
            }
            catch (System.Exception Ex)
            {
                // Failures to build or start the thread are only logged, and the caller gets no
                // indication.
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Forwards with user-rights verification turned on.
        /// </summary>
        public void ArchiveDefault(params int[] _ClipIDs)
        {
            try
            {
                ArchiveDefault(true,_ClipIDs);
            }
            catch (System.Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// For each clip ID, reads the clip's LSM key, status, name, asset and category, then
        /// writes the status back through CIPClipManager with the archive-default flag set. A null
        /// or empty array does nothing. All of it runs under the m_IpRemoteDb lock, and a failure
        /// on one clip is logged without stopping the others.
        /// </summary>
        public void ArchiveDefault(bool _VerifyUserRights, params int[] _ClipIDs)
        {
            lock( m_IpRemoteDb )
            {
                SqlDataReader Reader = null;
                CIPClipManager ClipManager = null;
                try
                {
                    if (_ClipIDs != null && _ClipIDs.Length > 0)
                    {
                        List<int> ClipIDsAlreadyExist = new List<int>();
                        List<int> ClipIDs = new List<int>();
                        ClipIDs.AddRange(_ClipIDs);
                        // The copied list is passed to GetFillKeyClips before the loop, so the
                        // loop works on the list as it stands after that call, and the caller's
                        // array is left untouched.
                        GetFillKeyClips(ClipIDs);

                        // One clip manager serves every update in the loop and is disposed in the
                        // finally block.
                        ClipManager = new CIPClipManager(null, "XFileManager", "");

                        // @1 is bound to the current clip ID. The join pairs the AssetItem row
                        // with its Asset to get Category. Columns are read by position 0 to 6
                        // below, so their order here must match.
                        string SqlQuery = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.XFileStatus, AssetItem.Name, AssetItem.AssetID, Asset.Category " +
                            " FROM AssetItem, Asset " +
                            "WHERE  (Asset.ID = AssetItem.AssetID and AssetItem.ID = @1)";

                        for (int i = 0; i < ClipIDs.Count; i++)
                        {
                            try
                            {
                                if (m_IpRemoteDb.Select(ref Reader, SqlQuery, new object[] { ClipIDs[i] }) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    IDLSMEx ClipKey = null;
                                    IpdDataObject.Clip TheClip = null;

                                    if (Reader.Read())
                                    {
                                        ClipKey = new IDLSMEx();
                                        TheClip = new IpdDataObject.Clip();

                                        ClipKey.LsmSerialNum.Value = Reader.GetInt32(0);
                                        ClipKey.LsmID.Value = Reader.GetInt16(1);
                                        // Only the first character of the Camera column is kept.
                                        // An empty string throws here, and the clip is then
                                        // skipped through the per-clip catch.
                                        ClipKey.Camera.Value = Reader.GetString(2)[0];

                                        System.Byte XFileStatus = Reader.GetByte(3);

                                        TheClip.LsmSerialNum.Value = ClipKey.LsmSerialNum.Value;
                                        TheClip.LsmID.Value = ClipKey.LsmID.Value;
                                        TheClip.Camera.Value = ClipKey.Camera.Value;

                                        TheClip.IPClipName.Value = Reader.GetString(4);

                                        int AssetID = Reader.GetInt32(5);

                                        // ClipIDsAlreadyExist holds asset IDs. The first clip of
                                        // an asset sets the status and is updated, while a later
                                        // clip of the same asset has its key cleared, so the
                                        // update below is skipped for it.
                                        if (ClipIDsAlreadyExist.Contains(AssetID) == false)
                                        {
                                            ClipIDsAlreadyExist.Add(AssetID);

                                            // Clears the EXTREMITY_UPDATED bit and sets
                                            // ARCHIVE_DEFAULT, leaving every other bit as it was
                                            // read. For a flag inside the byte, ~ turns it into a
                                            // negative int whose low byte has every bit set except
                                            // that flag. The unchecked cast keeps just that byte
                                            // for the AND.
                                            XFileStatus &= unchecked((System.Byte)(~(int)XFileLinkStatus.EXTREMITY_UPDATED));
                                            XFileStatus |= (System.Byte)XFileLinkStatus.ARCHIVE_DEFAULT;

                                            TheClip.XFileStatus.Value = XFileStatus;
                                        }
                                        else
                                        {
                                            ClipKey = null;
                                        }

                                        // Category is optional. When it is NULL, the clip's
                                        // Category field is left unset.
                                        if (Reader.IsDBNull(6) == false)
                                        {
                                            TheClip.Category.Value = Reader.GetInt32(6);
                                        }
                                    }
                                    // The reader is closed before the update and set to null, so
                                    // the finally block does not close it again.
                                    Reader.Close();
                                    Reader = null;

                                    if (ClipKey != null)
                                    {
                                        // _VerifyUserRights is passed through, so callers using
                                        // the two-argument overload can skip the rights check.
                                        ClipManager.updateAssetItem(TheClip, _VerifyUserRights);
                                    }
                                }
                            }
                            catch (System.Exception Ex)
                            {
                                CLog.Log.AddException(m_LogType, Ex);
                            }
                        }
                    }
                }
                catch (System.Exception Ex)
                {
                    CLog.Log.AddException(m_LogType, Ex);
                }
                finally
                {
                    // Cleanup failures are logged on their own, so they cannot escape the method
                    // or replace an exception that was already logged.
                    try
                    {
                        if (Reader != null)
                        {
                            Reader.Close();
                            Reader = null;
                        }

                        if (ClipManager != null)
                        {
                            ClipManager.Dispose();
                        }
                    }
                    catch (System.Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the add-target dialog modally next to _Sender. The locator matrix's shortcuts are
        /// turned off while the dialog is open and turned back on in finally, so the matrix gets
        /// them back even when showing the dialog throws.
        /// </summary>
        public void AddArchiveTarget( Control _Sender )
        {
            IMatrix LocatorMatrix = StaticMatrixFunction.Function.FindIMatrix( _Sender );

            try
            {
                LocatorMatrix.DeactivateShortcut();
                frmNewTarget AddArchiveTar = new frmNewTarget(m_IpRemoteDb);
                ScreenManager.ScreenManager.SetFormLocation(AddArchiveTar, _Sender);
                AddArchiveTar.ShowDialog( _Sender );
                if( AddArchiveTar != null )
                {
                    AddArchiveTar.Dispose();
                }
            }
            catch( Exception Ex )
            {
                CLog.Log.AddException( m_LogType, Ex );
            }
            finally
            {
                try
                {
                    LocatorMatrix.ActivateShortcut();
                }
                catch( Exception Ex )
                {
                    CLog.Log.AddException( m_LogType, Ex );
                }
            }
        }

        /// <summary>
        /// Shows the remove-target dialog modally next to _Sender. Unlike AddArchiveTarget, it
        /// leaves the matrix shortcuts untouched.
        /// </summary>
        public void RemoveArchiveTarget( Control _Sender )
        {
            try
            {
                frmRemoveTarget RemoveArchiveTarget = new frmRemoveTarget(m_IpRemoteDb);
                ScreenManager.ScreenManager.SetFormLocation(RemoveArchiveTarget, _Sender);
                RemoveArchiveTarget.ShowDialog( _Sender );
                if( RemoveArchiveTarget != null )
                {
                    RemoveArchiveTarget.Dispose();
                }
            }
            catch( Exception Ex )
            {
                CLog.Log.AddException( m_LogType, Ex );
            }
        }

        /// <summary>
        /// Tears down in a fixed order: leaves monitoring, destroys the database link, disposes the
        /// AVSP object, stops the worker thread, then detaches the notification and user-change
        /// handlers. All steps share one try, so an exception in an earlier step leaves the later
        /// ones undone and is only logged.
        /// </summary>
        public void Dispose()
        {
            try
            {
                MonitorManager.Instance.UnRegisterMe( this );
                m_IpRemoteDb.Destroy();

                m_AVSP.Dispose();
                StopThread();

                // Removing the handlers from the static CAVSP events drops their references to
                // this instance, so later notifications no longer reach it.
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= Event_IpClientAssetItemNotify;
                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived -= Event_IpClientTargetHistoryJobNotify;
                CAVSP.IpClientXMLUnitNotify.Event_DataReceived -= Event_IpClientXMLUnitNotify;
                
                CUserManager.UserManager.UserHasChanged -= UserManager_UserHasChanged;
            }
            catch( Exception Ex )
            {
                CLog.Log.AddException( m_LogType, Ex );
            }
        }

        public bool IsXFileAccessible() // Accept IPUnit
        {
            try
            {
                // -1 names no specific unit, so the lookup goes straight to the default XFile
                // unit.
                return IsXFileAccessible( -1 );
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return false;
        }
        public bool IsXFileAccessible(int _xFileID) // Accept IPUnit
        {
            try
            {
                string DefaultXFileDirectory = "";
                // _AcceptIPUnit is true here, so an IP unit keeps its own directory instead of
                // having it swapped for its fallback's. The result is true once this lookup
                // returns.
                GetXFileDirectory(true, _xFileID, out DefaultXFileDirectory );
                return true;
            }
            catch (Exception Ex)
            {
				CLog.Log.AddException(m_LogType, Ex);
            }
            return false;
        }
        public XMLUnit GetDefaultXMLUnit()
        {
            try
            {
                // The unit flagged as default is found by selecting with Default set to true, and
                // the first unit returned is used if several match. When none matches, a
                // user-facing error is raised and null is returned. Null is also returned after an
                // exception.
                XMLUnit XmlDoc = new XMLUnit();
                XmlDoc.Default.Value = true;
                List<XMLUnit> Units = XmlDoc.SelectFromDB<XMLUnit>(false);

                if (Units.Count > 0)
                {
                    return Units[0];
                }
                else
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NODEFAULTXMLUNIT");
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the unit named by _xmlUnit's FallbackXFile. It returns null when that field is
        /// null, when the load fails, or when _xmlUnit is null, in which case the resulting
        /// exception is logged.
        /// </summary>
        public XMLUnit GetFallbackXMLUnit( XMLUnit _xmlUnit )
        {
            try
            {
                XMLUnit TheTargetUnit = new XMLUnit();
                if (_xmlUnit.FallbackXFile.IsNull == false )
                {
                    TheTargetUnit.ID.Value = _xmlUnit.FallbackXFile.Value;
                    if (TheTargetUnit.LoadFromDB(false))
                    {
                        return TheTargetUnit;
                    }
                }
            }
            catch(Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return null;
        }

        /// <summary>
        /// With no storage, the storage-specific checks at the end pass. Errors are raised to the
        /// user unless _launchXFileError is false.
        /// </summary>
        public bool IsXFileAccessible(XMLUnit _xmlUnit)
        {
            return IsXFileAccessible(_xmlUnit, null);
        }
        public bool IsXFileAccessible(XMLUnit _xmlUnit, Storage _storage)
        {
            return IsXFileAccessible(_xmlUnit, _storage, true);
        }
        /// <summary>
        /// The error code and arguments are discarded, and only the boolean reaches the caller.
        /// </summary>
        public bool IsXFileAccessible(XMLUnit _xmlUnit, Storage _storage, bool _launchXFileError)
        {
            string ErrorCode;
            object[] ErrorArgs = null;
            return IsXFileAccessible(_xmlUnit, _storage, _launchXFileError, out ErrorCode, out ErrorArgs);
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure: unit alive, backup path
        /// non-empty, directory exists, directory writable, then a check by unit type against
        /// _storage. A failure fills _errCode, and also _errArgs when the message has a %1
        /// placeholder. It then either raises the error through CErrorManager or, with
        /// _launchXFileError false, only logs the message with %1 filled in. Unit types other than
        /// the three handled below end with false and no error code.
        /// </summary>
        public bool IsXFileAccessible(XMLUnit _xmlUnit, Storage _storage, bool _launchXFileError, out string _errCode, out object[] _errArgs)
        {
            bool IsAccessible = false;
            // Outputs start as null, so a caller sees a null error code when the result is true or
            // when an exception was caught before any code was set.
            _errCode = null;
            _errArgs = null;
            try
            {
                // Test if FileAlive
                if (_xmlUnit.XFileAlive.Value)
                {
                    // Test If XFilePath is empty
                    if (_xmlUnit.BackupPath.Value.Length > 0)
                    {
                        // Test is XFilePath exist
                        if (Ping.DirectoryExist(_xmlUnit.BackupPath.Value, true))
                        {
                            // Check if the directory is writable for the current user
                            if (Ping.DirectoryWritable(_xmlUnit.BackupPath.Value))
                            {
                                // If it's an IPUnit XT must be IP
                                if (_xmlUnit.BackupUnitType.Value == XFileBackupUnitType.IPUnit)
                                {
                                    // An IP unit is accepted with no storage, with a VDR storage,
                                    // or with a storage whose first or second address is set
                                    // together with a non-zero port. For example, an empty
                                    // IpAddress with IpAddress2 set and Port2 non-zero passes.
                                    // IpAddress set with Port 0 and no second pair fails.
                                    if (_storage == null || _storage.Type.Value == StorageType.VDR || (_storage.IpAddress.IsNull == false && _storage.IpAddress.Value.Length > 0 && _storage.Port.IsNull == false && _storage.Port.Value != 0) || ((_storage.IpAddress2.IsNull == false && _storage.IpAddress2.Value.Length > 0 && _storage.Port2.IsNull == false && _storage.Port2.Value != 0)))
                                    {
                                        IsAccessible = true;
                                    }
                                    else
                                    {
                                        // This message takes no argument, so it is logged without
                                        // substitution.
                                        _errCode = "XFILEMANAGER_ERROR_XTDOESNOTHAVEIP";
                                        _errArgs = null;

                                        if (_launchXFileError)
                                        {
                                            CErrorManager.ErrorManager.AddError(null, _errCode, _errArgs);
                                        }
                                        else
                                        {
                                            CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage(_errCode));
                                        }
                                    }
                                }
                                // If it's a diskBaseUnit or a GPI/LocalXT
                                else if (_xmlUnit.BackupUnitType.Value == XFileBackupUnitType.DiskBaseUnit || _xmlUnit.BackupUnitType.Value == XFileBackupUnitType.LocXT)
                                {
                                    // TestSkipped ends true when one of the unit's LSM serial
                                    // numbers is in the storage's physical network. For example, a
                                    // network of 101 and 205 checked against unit serials 300 and
                                    // 205 matches on 205 and stops the scan.
                                    bool TestSkipped = false;
                                    if (_storage != null)
                                    {
                                        // Test if the XT server is on the same switch than the archieve disk
                                        List<XMLUnitSerialNumber> xmlUnitSNs = _xmlUnit.GetSerialNumbers();
                                        List<UInt32> networkElements = SdtiNetworkClient.Instance.GetPhysicalNetwork((UInt32)_storage.SerialNumber.Value, false);
                                        for (int i = 0; i < xmlUnitSNs.Count; i++)
                                        {
                                            if (networkElements.Contains((UInt32)xmlUnitSNs[i].LSMSerialNum.Value))
                                            {
                                                TestSkipped = true;
                                                break;
                                            }
                                        }
                                    }

                                    // Without storage there is nothing to compare, so the unit is
                                    // accepted.
                                    if (_storage == null || TestSkipped)
                                    {
                                        IsAccessible = true;
                                    }
                                    else
                                    {
                                        _errCode = "XFILEMANAGER_ERROR_XMLUNITNOTINTHESAMEPHYSICALNETWORKTHANXT";
                                        _errArgs = null;

                                        if (_launchXFileError)
                                        {
                                            CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITNOTINTHESAMEPHYSICALNETWORKTHANXT");
                                        }
                                        else
                                        {
                                            CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage(_errCode));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                _errCode = "XFILEMANAGER_ERROR_XMLUNITDIRECTORYNOTWRITABLE";
                                _errArgs = new object[] { _xmlUnit.BackupPath.Value };
                                if (_launchXFileError)
                                {
                                    CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITDIRECTORYNOTWRITABLE", _xmlUnit.BackupPath.Value);
                                }
                                else
                                {
                                    // For the log line, %1 is replaced with the backup path, the
                                    // same value AddError receives as its argument.
                                    CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage(_errCode).Replace("%1", _errArgs[0].ToString()));
                                }
                            }
                        }
                        else
                        {
                            _errCode = "XFILEMANAGER_ERROR_XMLUNITDIRECTORYINVALID";
                            _errArgs = new object[] { _xmlUnit.BackupPath.Value };
                            if (_launchXFileError)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITDIRECTORYINVALID", _xmlUnit.BackupPath.Value);
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage(_errCode).Replace("%1", _errArgs[0].ToString()));
                            }
                        }
                    }
                    else
                    {
                        _errCode = "XFILEMANAGER_ERROR_XMLUNITDIRECTORYEMPTY";
                        _errArgs = null;
                        if (_launchXFileError)
                        {
                            CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITDIRECTORYEMPTY");
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage(_errCode));
                        }
                    }
                }
                else
                {
                    _errCode = "XFILEMANAGER_ERROR_XMLUNITNOTALIVE";
                    _errArgs = new object[] { _xmlUnit.Name.Value };
                    if (_launchXFileError)
                    {
                        CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITNOTALIVE", _xmlUnit.Name.Value);
                    }
                    else
                    {
                        // Here the unit name fills %1.
                        CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage(_errCode).Replace("%1", _errArgs[0].ToString()) );
                    }
                }
            }
            catch (Exception Ex)
            {
				// An exception leaves IsAccessible false and keeps any error code that was already
				// set.
				CLog.Log.AddException(m_LogType, Ex);
            }

            return IsAccessible;
        }

        #endregion API
        #region XFile Directory
        // Redirect to multi-Xfile version
        private void GetXFileDirectory( bool _AcceptIPUnit, int _xFileID, out string _XFileDirectory)
        {
            // Resolves only the primary directory and drops the unit type and fallback outputs.
            // Any exception is logged here, leaving an empty string.
            _XFileDirectory = "";
            string FallBackDirectory = "";
            XFileBackupUnitType BackupUnitType = default(XFileBackupUnitType);
            XFileBackupUnitType FallBackBackupUnitType = default(XFileBackupUnitType);

            try
            {
                GetXFileDirectory(_AcceptIPUnit, _xFileID, out _XFileDirectory, out BackupUnitType, true, out FallBackDirectory, out FallBackBackupUnitType);
            }
            catch( Exception Ex )
            {
                CLog.Log.AddException( m_LogType, Ex );
            }
        }

        /// <summary>
        /// Used when the unit type is needed, and the fallback outputs are discarded.
        /// </summary>
        private void GetXFileDirectory(bool _AcceptIPUnit, int _xFileID, out string _XFileDirectory, out XFileBackupUnitType _BackupUnitType)
        {
            string FallBackDirectory;
            XFileBackupUnitType FallBackBackupUnitType;
            GetXFileDirectory( _AcceptIPUnit, _xFileID, out _XFileDirectory, out _BackupUnitType, false, out FallBackDirectory, out FallBackBackupUnitType);
        }

        /// <summary>
        /// Adds the fallback directory and type to the outputs, while the fallback ID and both
        /// prefixes are dropped.
        /// </summary>
        private void GetXFileDirectory(bool _AcceptIPUnit, int _xFileID, out string _XFileDirectory, out XFileBackupUnitType _BackupUnitType, bool _SearchAfterFallBack, out string _FallBackDirectory, out XFileBackupUnitType _FallBackBackupUnitType)
        {
            int FallBackXFileID;
            string XMLFilePrefix;
            string FallBackXMLFilePrefix;
            GetXFileDirectory(_AcceptIPUnit, _xFileID, out _XFileDirectory, out _BackupUnitType, out XMLFilePrefix, true, out FallBackXFileID, out _FallBackDirectory, out _FallBackBackupUnitType, out FallBackXMLFilePrefix);
        }
        // Multi-Xfile version
        private void GetXFileDirectory(bool _AcceptIPUnit, int _xFileID, out string _XFileDirectory, out XFileBackupUnitType _BackupUnitType, out string _XMLFilePrefix, bool _SearchAfterFallBack, out int _FallBackXFileID, out string _FallBackDirectory, out XFileBackupUnitType _FallBackBackupUnitType, out string _FallBackXMLFilePrefix)
        {
            // Under the database lock, the lookup loads the unit by ID when one is given. It uses
            // the default unit when that gives no directory, and loads the fallback unit when one
            // is named. Last, if IP units are not accepted and the chosen unit is one, it swaps in
            // the fallback's directory, type and prefix. Every output is reset first, so a failed
            // lookup leaves empty strings, -1 and default unit types.
            lock (m_IpRemoteDb)
            {
                _FallBackXFileID = -1;
                _XFileDirectory = string.Empty;
                _FallBackDirectory = string.Empty;
                _BackupUnitType = default(XFileBackupUnitType);
                _FallBackBackupUnitType = default(XFileBackupUnitType);
                _XMLFilePrefix = string.Empty;
                _FallBackXMLFilePrefix = string.Empty;

                int GiXFileId = _xFileID;
                int GiFallBackXFileId = -1;

                bool bWasUsed = false;

                try
                {
                    XMLUnit TheTargetUnit = new XMLUnit();
                    if (GiXFileId != -1)
                    {
                        TheTargetUnit.ID.Value = GiXFileId;
                        if (TheTargetUnit.LoadFromDB(m_IpRemoteDb, true))
                        {
                            // A unit with a null BackupPath counts as not found, so the default
                            // unit is used instead.
                            if (TheTargetUnit.BackupPath.IsNull == false )
                            {
                                _XFileDirectory = TheTargetUnit.BackupPath.Value;
                                _BackupUnitType = TheTargetUnit.BackupUnitType.Value;
                                if (TheTargetUnit.FallbackXFile.IsNull == false)
                                {
                                    GiFallBackXFileId = TheTargetUnit.FallbackXFile.Value;
                                }
                                _XMLFilePrefix = TheTargetUnit.XMLFilePrefix.Value;
                            }
                        }
                    }

                    // Reached for -1, for an unknown ID, or for a unit without a path. Only the
                    // path, fallback ID and prefix come from the default unit, and _BackupUnitType
                    // keeps the value set before.
                    if (_XFileDirectory == "")
                    {
                        bWasUsed = true;

                        // The same object is reused as the select template, so its change flags
                        // are reset before Default is set.
                        TheTargetUnit.ResetAllWasChanged();
                        TheTargetUnit.Default.Value = true;
                        List<XMLUnit> Units = TheTargetUnit.SelectFromDB<XMLUnit>(m_IpRemoteDb, false);
                        if (Units != null && Units.Count > 0)
                        {
                            _XFileDirectory = Units[0].BackupPath.Value;

                            if (Units[0].FallbackXFile.IsNull == false)
                            {
                                GiFallBackXFileId = Units[0].FallbackXFile.Value;
                            }
                            _XMLFilePrefix = Units[0].XMLFilePrefix.Value;
                        }
                        Units = null;
                    }

                    // The fallback named by either the requested unit or the default unit is
                    // loaded. Its details are returned even when they are not swapped in below.
                    if (GiFallBackXFileId != -1)
                    {
                        TheTargetUnit.ResetAllWasChanged();
                        TheTargetUnit.ID.Value = GiFallBackXFileId;
                        if (TheTargetUnit.LoadFromDB(m_IpRemoteDb, true))
                        {
                            _FallBackXFileID = GiFallBackXFileId;
                            _FallBackDirectory = TheTargetUnit.BackupPath;
                            _FallBackBackupUnitType = TheTargetUnit.BackupUnitType.Value;
                            _FallBackXMLFilePrefix = TheTargetUnit.XMLFilePrefix.Value;
                        }
                    }

                    // Example: with _AcceptIPUnit false, a primary IP unit whose fallback is a
                    // disk unit with a path is replaced by that fallback. If the fallback is also
                    // an IP unit or has no path, the IP unit's values stay.
                    if (_BackupUnitType == XFileBackupUnitType.IPUnit && _AcceptIPUnit == false)
                    {
                        if (GiFallBackXFileId != -1 && _FallBackDirectory != "" && _FallBackBackupUnitType != XFileBackupUnitType.IPUnit)
                        {
                            _BackupUnitType = _FallBackBackupUnitType;
                            _XFileDirectory = _FallBackDirectory;
                            _XMLFilePrefix = _FallBackXMLFilePrefix;
                        }
                    }
                    TheTargetUnit = null;

                    // An empty result is logged but not thrown, so callers have to check for an
                    // empty directory themselves.
                    if (_XFileDirectory == "")
                    {
                        CLog.Log.AddError(m_LogType, "CXFileManager --- Archive() --- No XFile found");
                    }
                }
                catch (Exception Ex)
                {
                    CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        #endregion XFile Directory
        #region Worker threads
        /// <summary>
        /// Body of the sender thread, which loops forever and wakes when m_XMLDocEvent is
        /// signalled. Each wake first empties the high-priority queue. It then pops normal items
        /// one by one, emptying the high-priority queue again before each and sleeping
        /// m_SendToInterval seconds after each.
        /// </summary>
        private void sendXMLFiles()
        {
            try
            {
                // The interval is read once when the thread starts. A failure here is swallowed,
                // and the field keeps its previous value.
                m_SendToInterval = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.SendToInterval;
                CLog.Log.AddLog(m_LogType, "SendXMLFiles : started");
            }
            catch
            {
            }

            while (true)
            {
                try
                {
                    m_XMLDocEvent.WaitOne();
                    // The event is reset right after the wait. Items pushed while the loop runs
                    // are still picked up, because the queue lengths are checked again on each
                    // pass.
                    m_XMLDocEvent.Reset();

                    SendHiPriorityFiles();

                    while (m_XMLDocQueue.Length > 0)
                    {
                        SendHiPriorityFiles();

                        DoSendFile(m_XMLDocQueue.Pop());

                        // The pause is in seconds, so an interval of zero sends the files one
                        // after another without waiting.
                        Thread.Sleep(m_SendToInterval * 1000);
                    }
                }
                catch (ThreadAbortException)
                {
                    // On abort, this only logs and clears the thread field. The runtime rethrows
                    // ThreadAbortException at the end of this catch, which ends the loop.
                    CLog.Log.AddLog(m_LogType, "SendXMLFiles : stopped");
                    m_sendXMLDocThread = null;
                }
                catch (Exception Ex)
                {
                    // Any other exception is logged, and the loop goes back to waiting.
                    CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        /// <summary>
        /// Empties the high-priority queue. An exception stops the draining, and the items left are
        /// handled on a later call.
        /// </summary>
        private void SendHiPriorityFiles()
        {
            try
            {
                while (m_XMLDocHiPriorityQueue.Length > 0)
                {
                    DoSendFile(m_XMLDocHiPriorityQueue.Pop());
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Writes one queued document to disk under a timestamped name, then records a pending
        /// archive entry in the job history. Xfile jobs go into the Jobs_Incoming subfolder of the
        /// directory, which is created if missing, while other data goes straight into the
        /// directory.
        /// </summary>
        private void DoSendFile(PriorityQueueElement<QueueData> _QueueDataPriority)
        {
            QueueData TheSenddata;
            int lnFreeCounter = -1;
            string FileName = "";
            try
            {
                TheSenddata = _QueueDataPriority.Element;

                System.DateTime TheDateTimeOfTheSend = System.DateTime.Now;

                // Sends with the same DateTime as the previous send use a running counter as the
                // starting suffix, so they do not produce the same name. For example, the first
                // send leaves the counter at 0 with no suffix, the second equal timestamp starts
                // at 1, and a third starts at 2 and tries ' (002)' first.
                if ( TheDateTimeOfTheSend.Equals( m_LastestFileSend ))
                {
                    m_LastestFileSendCounter++;
                    lnFreeCounter = m_LastestFileSendCounter;
                }
                else
                {
                    m_LastestFileSendCounter = 0;
                    lnFreeCounter = -1;
                    m_LastestFileSend = TheDateTimeOfTheSend;
                }

                // Is it a job
                if (TheSenddata.QueueDataType == QueueDataTypes.Xfile)
                {
                    // The name is made of Prefix, '_IPDP_', the two-digit day and month, the
                    // four-digit year, '_', the two-digit hour, minute and second, then the full
                    // tick count and '.xml'.
                    FileName = TheSenddata.Prefix + "_IPDP_" + String.Format("{0:D2}", TheDateTimeOfTheSend.Day) + String.Format("{0:D2}", TheDateTimeOfTheSend.Month) + String.Format("{0:D4}", TheDateTimeOfTheSend.Year) + "_" + String.Format("{0:D2}", TheDateTimeOfTheSend.Hour) + String.Format("{0:D2}", TheDateTimeOfTheSend.Minute) + String.Format("{0:D2}", TheDateTimeOfTheSend.Second) + TheDateTimeOfTheSend.Ticks + ".xml";

                    // Create directory if it doesn't exist
                    if (Ping.DirectoryExist(TheSenddata.Directory + "Jobs_Incoming\\", true) == false)
                    {
                        System.IO.Directory.CreateDirectory(TheSenddata.Directory + "Jobs_Incoming\\");
                    }

                    // Increment filename's counter if it already exist
                    if (Ping.FileExist(TheSenddata.Directory + "Jobs_Incoming\\" + FileName) || lnFreeCounter > -1)
                    {
                        if (lnFreeCounter >= 0)
                        {
                            lnFreeCounter = lnFreeCounter;
                        }
                        else
                        {
                            lnFreeCounter = 0;
                        }

                        while (Ping.FileExist(TheSenddata.Directory + "Jobs_Incoming\\" + FileName.Replace(".xml", " (" + lnFreeCounter.ToString("000") + ").xml")))
                        {
                            lnFreeCounter++;
                        }
                        FileName = FileName.Replace(".xml", " (" + lnFreeCounter.ToString("000") + ").xml");
                    }

                    // Empty namespace declarations are stripped from the document before it is
                    // saved.
                    XmlTools.RemoveXmlEmptyNamespace(TheSenddata.doc.DocumentElement);
                                            
                    XmlDocumentExtender.SaveTorbetor(TheSenddata.doc, TheSenddata.Directory + "Jobs_Incoming\\" + FileName);

                    CLog.Log.AddLog(m_LogType, "File '" + TheSenddata.Directory + "Jobs_Incoming\\" + FileName + "' sent");

                    // The history entry points at the file just written and carries the task ID,
                    // the document and a pending status.
                    JobHistory.ArchiveXMLFile(TheSenddata.Directory + "Jobs_Incoming\\" + FileName, JobHistory.BackupDirectoryType.XFILE, operationType.IP_CLIP_SENT_TO_TARGET, JobHistoryStatus.IP_CLIP_ARCHIVE_PENDING, true, "Send xmlFile " + FileName, TheSenddata.TaskID, TheSenddata.doc);
                }
                else
                {
                    // Uses the same naming and suffix rules as the Xfile case, but the file is
                    // written directly under Directory joined with a backslash, and no directory
                    // is created.
                    FileName = TheSenddata.Prefix + "_IPDP_" + String.Format("{0:D2}", TheDateTimeOfTheSend.Day) + String.Format("{0:D2}", TheDateTimeOfTheSend.Month) + String.Format("{0:D4}", TheDateTimeOfTheSend.Year) + "_" + String.Format("{0:D2}", TheDateTimeOfTheSend.Hour) + String.Format("{0:D2}", TheDateTimeOfTheSend.Minute) + String.Format("{0:D2}", TheDateTimeOfTheSend.Second) + TheDateTimeOfTheSend.Ticks + ".xml";

                    // Increment filename's counter if it already exist
                    if (Ping.FileExist(TheSenddata.Directory + @"\" + FileName) || lnFreeCounter > -1)
                    {
                        if (lnFreeCounter >= 0)
                        {
                            lnFreeCounter = lnFreeCounter;
                        }
                        else
                        {
                            lnFreeCounter = 0;
                        }

                        while (Ping.FileExist(TheSenddata.Directory + @"\" + FileName.Replace(".xml", " (" + lnFreeCounter.ToString("000") + ").xml")))
                        {
                            lnFreeCounter++;
                        }
                        FileName = FileName.Replace(".xml", " (" + lnFreeCounter.ToString("000") + ").xml");
                    }

                    XmlTools.RemoveXmlEmptyNamespace(TheSenddata.doc.DocumentElement);

                    XmlDocumentExtender.SaveTorbetor(TheSenddata.doc, TheSenddata.Directory + @"\" + FileName);

                    CLog.Log.AddLog(m_LogType, "File '" + TheSenddata.Directory + @"\" + FileName + "' sent");

                    // The history entry here is built with the same path under Directory where
                    // the file itself was saved.
                    JobHistory.ArchiveXMLFile(TheSenddata.Directory + @"\" + FileName, JobHistory.BackupDirectoryType.XFILE, operationType.IP_CLIP_SENT_TO_TARGET, JobHistoryStatus.IP_CLIP_ARCHIVE_PENDING, true, "Send xmlFile " + FileName, TheSenddata.TaskID, TheSenddata.doc);
                }
            }
            catch (Exception Ex)
            {
                // A failed write or history entry is only logged. The caller has already popped
                // the item, and it is not put back.
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion Worker threads
        #region CXFileManager backup units
        /// <summary>
        /// Variant ordered by name that returns an empty array if the inner call throws.
        /// </summary>
        public CBackupUnit[] GetBackupUnits()
        {
            try
            {
                return GetBackupUnits( false );
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            return new CBackupUnit[0];
        }

        /// <summary>
        /// Ordering of the cached m_BackupUnits, compared on each call to decide whether the cached
        /// array can be returned.
        /// </summary>
        private bool m_BackupUnitsOrderByType;

        public CBackupUnit[] GetBackupUnits(bool _OrderByType)
        {
            // The cache lock is held for the whole load, so concurrent callers wait and then get
            // the newly cached array. The database lock is taken inside it.
            lock( m_BackupUnitsLockObj )
            {
                // The target list is cached after a successful load, together with its ordering.
                // A call with a different _OrderByType reloads it, and the user clause applies as
                // it was at load time.
                if( m_BackupUnits == null || m_BackupUnitsOrderByType != _OrderByType )
                {
                    lock( m_IpRemoteDb )
                    {
                        SqlDataReader Reader = null;
                        List<CBackupUnit> TargetLst = null;
                        try
                        {
                            TargetLst = new List<CBackupUnit>();
                            // Rows are limited by the current user's AllTypeTargetClause, which is
                            // appended as text after WHERE.
                            string SqlStatement = "SELECT ID,Name,Type,XMLUnitID FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause;
                            if( _OrderByType )
                            {
                                SqlStatement += " ORDER BY Type, Name";
                            }
                            else
                            {
                                SqlStatement += " ORDER BY Name";
                            }
                            if (m_IpRemoteDb.Select(ref Reader, SqlStatement) == TorvoLinReturnCode.General.Default.OK)
                            {
                                CBackupUnit newTarget;
                                while (Reader.Read())
                                {
                                    newTarget = new CBackupUnit();
                                    newTarget.ID = Reader.GetInt32(0);
                                    // Names are trimmed, Type is the stored byte cast to
                                    // XFileBackupType, and XFileID is only set when the column is
                                    // not NULL.
                                    newTarget.Name = Reader.GetString(1).Trim();
                                    newTarget.Type = (XFileBackupType)Reader.GetByte(2);
                                    if( Reader.IsDBNull( 3 ) == false )
                                    {
                                        newTarget.XFileID = Reader.GetInt32( 3 );
                                    }
                                    TargetLst.Add(newTarget);
                                }
                                Reader.Close();
                                Reader = null;
                                // The array is cached and returned as it is, so every caller gets
                                // the same instance.
                                m_BackupUnits = TargetLst.ToArray();
                                m_BackupUnitsOrderByType = _OrderByType;
                                return m_BackupUnits;
                            }
                            // When the select does not return OK, the empty result is not cached.
                            return TargetLst.ToArray();
                        }
                        catch (Exception Ex)
                        {
                            CLog.Log.AddException(m_LogType, Ex);
                        }
                        finally
                        {
                            if (Reader != null)
                            {
                                Reader.Close();
                                Reader = null;
                            }
                        }
                        // Reached after an exception. The empty array is not cached, so the next
                        // call tries the load again.
                        return new CBackupUnit[0];
                    }
                }
                else
                {
                    return m_BackupUnits;
                }
            }
        }

        #endregion CXFileManager backup units
        #region Grab

        public void GrabToFile(TimeCode _TC, string _DestinationFile, int _IPClipID, bool _GrabOnAllGangedClips)
        {
            // Grabs with no playlist item or timeline, so all three trailing values are -1.
            GrabToFile(_TC, _DestinationFile, _IPClipID, _GrabOnAllGangedClips,-1,-1,-1);
        }

        public void GrabToFile(TimeCode _TC, string _DestinationFile, int _IPClipID, bool _GrabOnAllGangedClips, int _playlistItemID)
        {
            // Grabs for a playlist item, with the timeline LSM number and serial number set to -1.
            GrabToFile(_TC, _DestinationFile, _IPClipID, _GrabOnAllGangedClips, _playlistItemID, -1, -1);
        }

        public void GrabToFile(TimeCode _TC, string _DestinationFile, int _IPClipID, bool _GrabOnAllGangedClips, int _timeLineLsmNum, int _timeLineSN)
        {
            // Grabs for a timeline LSM number and serial number, with the playlist item set to -1.
            GrabToFile(_TC, _DestinationFile, _IPClipID, _GrabOnAllGangedClips, -1, _timeLineLsmNum, _timeLineSN);
        }
        #endregion Grab
    }
}
