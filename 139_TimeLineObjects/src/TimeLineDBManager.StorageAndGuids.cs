/*
 * Reads and writes the shared database tables behind timelines, storage units, player channels and
 * timeline elements. Each method either builds its own CIpRemoteDb or IpdConnection and releases
 * it in a finally block, or uses a CIpRemoteDb passed in by the caller and leaves its lifetime to
 * that caller. Queries always pass values as numbered @n parameters. Every method catches
 * exceptions and writes them to the log with m_LogType instead of rethrowing, so callers see only
 * a fallback value (0, 255, an empty string, HIGH, true or null) or no effect. The synchronization
 * methods keep the SynchronizeGUID and Label columns of TimeLineElem aligned between a source and
 * a destination timeline, where rows are matched by IRQIn and track number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Windows.Forms;

using CIpRemoteDb;
using CLog = Log.CLog;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.General;
using TorvoLinReturnCode.AdoDatabase;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;

using EdlManager;
using XFileManager;
using JalreDor;
using UserManager;
using IPClipManager;
using ErrorManager;
using TORVOLINMessageBox;

using IpdDataObject;
using IpdConnection;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    using CIpRemoteDb = global::CIpRemoteDb.CIpRemoteDb;
    using IpdConnection = global::IpdConnection.IpdConnection;

    public partial class TimeLineDBManager
    {
        //On publie la TimeLine (timeline + clips 'user')
        public void PublishTimeline(int _timelineID, int[] _publishGroupID)
        {
            // Both locals start as null so the finally block can tell what was created;
            // pDataReader is only ever checked and closed there.
            CIpRemoteDb CIpRemoteDb = null;
            SqlDataReader pDataReader = null;
            try
            {
                // This connection is owned by the method and is destroyed in the finally block,
                // even when an insert fails or throws.
                CIpRemoteDb = new CIpRemoteDb("PublishTimeline", m_LogType);



                // rowsAffected is only an out target for each statement; its value is never read.
                int rowsAffected = -1;
                TorvoLinCode rc;

                // i and j are shared by the group loop and the nested clip loop, so each loop
                // resets them before use.
                Int32 i = 0;
                Int32 j = 0;

                // 1 - Suppresion des accès pour ce timeline
                if (CIpRemoteDb.Delete(out rowsAffected, "DELETE FROM TimeLineAccess WHERE TimeLineID=@1 AND IsProprio=@2", _timelineID, false) == (TorvoLinCode)Default.OK)
                {

                    // 2 - Ajout des accès pour ce timeline
                    if (_publishGroupID != null && _publishGroupID.Length > 0)
                    {
                        // Each group gets one non-owner access row; a failed insert is only
                        // logged, and the loop goes on to the next group.
                        for (i = 0; i < _publishGroupID.Length; i++)
                        {
                            // Step 1 removed only rows with IsProprio false, so owner rows survive
                            // it, and these inserts recreate the non-owner access list from
                            // _publishGroupID.
                            if (CIpRemoteDb.Insert(out rowsAffected, "INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3)", _timelineID, _publishGroupID[i], false) != (TorvoLinCode)Default.OK)
                            {
                                // Non Synchro de la table de pilotage - Ecriture en erreur uniquement
                                CLog.Log.AddError(m_LogType, "Timeline publish group Error -- INSERT INTO TimelineAccess(TiemlineID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + _timelineID + " UserID:" + _publishGroupID[i]);
                            }
                        }

                        // Partage de tous the clips du timeline (clips bin)
                        ArrayList _array = GetClipIDs(_timelineID);

                        // Clips are shared only when at least one group was given, because this
                        // block sits inside the group check.
                        if (_array.Count > 0)
                        {
                            // Every clip is granted to every group, so the insert count is clips
                            // times groups; for example, 3 clip IDs and 2 groups give 6
                            // AssetItemAccess inserts.
                            string _query = "";
                            for (i = 0; i < _array.Count; ++i)
                            {
                                // The query text is the same on every pass and only the parameters
                                // change.
                                _query = "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                for (j = 0; j < _publishGroupID.Length; j++)
                                {
                                    // Each item of the ArrayList is unboxed with an int cast,
                                    // which throws if GetClipIDs put any other type in the list.
                                    rc = CIpRemoteDb.Insert(out rowsAffected, _query, (int)_array[i], _publishGroupID[j], false);

                                    // A clip can already be shared with a group, so duplicate-key
                                    // and duplicate-unique-index results count as success and only
                                    // other codes are logged.
                                    if (rc != (TorvoLinCode)Default.OK &&
                                        rc != (TorvoLinCode)Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX
                                        && rc != (TorvoLinCode)Database.ERROR_INSERT_DUPLICATE_KEY)
                                    {
                                        // Non Synchro de la table de pilotage - Ecriture en erreur uniquement
                                        CLog.Log.AddError(m_LogType, "TimelineController  -- Insert publish group for clip of bin -- " + _query + " Elem:" + (int)_array[i] + " UserID:" + _publishGroupID[j]);
                                    }
                                }
                            }
                        }
                    }
                    // Partage du timeline pour le propriétaire

                    string query = "INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3)";

                    // The owner row always uses the current user's ID with IsProprio true, and it
                    // is inserted whenever the delete succeeded, even with no groups.
                    rc = CIpRemoteDb.Insert(out rowsAffected, query, _timelineID, UserManager.CUserManager.UserManager.UserID, true);

                    // A failed owner insert is only logged, so the caller cannot tell a partial
                    // publish from a full one.
                    if (rc != (TorvoLinCode)Default.OK)
                    {
                        // Non Synchro de la table de pilotage - Ecriture en erreur uniquement
                        CLog.Log.AddError(m_LogType, "Timeline publish user Error -- INSERT INTO TimelineAccess(TimelineID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + _timelineID + " UserID:" + UserManager.CUserManager.UserManager.UserID);
                    }
                }
            }
            finally
            {
                // Cleanup has its own try so an error in Destroy or Close is logged and never
                // replaces an exception from the main block.
                try
                {
                    if (CIpRemoteDb != null)
                    {
                        CIpRemoteDb.Destroy();
                        CIpRemoteDb = null;
                    }
                    if (pDataReader != null)
                    {
                        pDataReader.Close();
                        pDataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

        }

        /// <summary>
        /// Returns the AudioType byte of the storage whose SerialNumber matches, using the caller's
        /// connection, which it does not destroy.
        /// </summary>
        public Byte getStorageAudioType(int _serialNumber, CIpRemoteDb _pRemoteDb)
        {
            string _query;
            object _result;
            try
            {
                _query = " SELECT AudioType " +
                         " FROM Storage " +
                         " WHERE SerialNumber = @1";
                _result = null;

                // Scalar fills _result by ref and returns a TorvoLinCode; the value is used only
                // when that code is OK.
                if (((_pRemoteDb.Scalar(ref _result, _query, _serialNumber)) == (TorvoLinCode)Default.OK))
                {
                    // If the scalar comes back as null, Convert.ToByte gives 0 rather than the
                    // fallback, so 0 and 255 have different meanings here.
                    return Convert.ToByte(_result);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Byte.MaxValue (255) is returned when the query does not return OK or the conversion
            // throws.
            return Byte.MaxValue;
        }

        /// <summary>
        /// Returns the Name of the storage with this serial number through the caller's connection.
        /// </summary>
        public string getStorageName(int _serialNumber, CIpRemoteDb _pRemoteDb)
        {
            string _query;
            object _result;
            try
            {

                _query = " SELECT Name " +
                         " FROM Storage " +
                         " WHERE SerialNumber = @1";
                _result = null;

                // Same scalar pattern as getStorageAudioType, with the result turned into a
                // string.
                if (((_pRemoteDb.Scalar(ref _result, _query, _serialNumber)) == (TorvoLinCode)Default.OK))
                {
                    return Convert.ToString(_result);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // An empty string is returned on a failed query or an exception, so callers cannot
            // tell it apart from a storage whose name is empty.
            return "";
        }

        //Use to check if it is a HD or an SD side
        public Mode getStorageHighLowMode(int _serialNumber, CIpRemoteDb _pRemoteDb)
        {
            string _query;
            object _result;
            try
            {

                // The Mode column is read for one storage, identified by SerialNumber.
                _query = " SELECT Mode " +
                         " FROM Storage " +
                         " WHERE SerialNumber = @1";

                _result = null;

                if (((_pRemoteDb.Scalar(ref _result, _query, _serialNumber)) == (TorvoLinCode)Default.OK))
                {
                    // This is a direct cast of the boxed scalar; if the stored type does not unbox
                    // to Mode, the cast throws, the exception is logged, and HIGH is returned.
                    return (Mode)_result;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // HIGH is the fallback for a failed query or a failed cast.
            return Mode.HIGH;
        }

        /// <summary>
        /// Unlike the storage getters above, this one opens its own IpdConnection instead of taking
        /// a CIpRemoteDb.
        /// </summary>
        public Int16 getStorageSDTINetworkID(int _serialNumber)
        {
            IpdConnection _pIpdConnection = null;
            string _query;
            object _result;
            try
            {
                // The connection is disposed in the finally block on every path, including the
                // early return of the value.
                _pIpdConnection = new IpdConnection("getStorageSDTINetworkID", m_LogType);

                _query = " SELECT SdtiNetworkId " +
                         " FROM Storage " +
                         " WHERE SerialNumber = @1";

                _result = null;

                if (((_pIpdConnection.pIpRemoteDb.Scalar(ref _result, _query, _serialNumber)) == (TorvoLinCode)Default.OK))
                {
                    // SdtiNetworkId is narrowed to Int16; a value outside the Int16 range makes
                    // Convert throw, and the method then logs it and returns 0.
                    return Convert.ToInt16(_result);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (_pIpdConnection != null)
                {
                    _pIpdConnection.Dispose();
                }
            }
            // 0 is returned both when the query fails and when an exception is caught.
            return 0;
        }

        /// <summary>
        /// Reads the AccessOnlyViaSDTI flag of a storage with a private IpdConnection, following
        /// the same pattern as getStorageSDTINetworkID.
        /// </summary>
        public Byte getStorageAccessOnlyViaSdti(int _serialNumber)
        {
            IpdConnection _pIpdConnection = null;
            string _query;
            object _result;
            try
            {
                _pIpdConnection = new IpdConnection("getStorageSDTINetworkID", m_LogType);

                _query = " SELECT AccessOnlyViaSDTI " +
                         " FROM Storage " +
                         " WHERE SerialNumber = @1";

                _result = null;

                if (((_pIpdConnection.pIpRemoteDb.Scalar(ref _result, _query, _serialNumber)) == (TorvoLinCode)Default.OK))
                {
                    // The flag is converted to a byte; callers cannot tell a failure (0) from a
                    // stored 0.
                    return Convert.ToByte(_result);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (_pIpdConnection != null)
                {
                    _pIpdConnection.Dispose();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the two channels that follow _ChannelStartIndex on a given device; for example, a
        /// start index of 0 checks Num 1 and Num 2.
        /// </summary>
        public bool checkChannelsOnline(int _serialNumber, int _ChannelStartIndex)
        {
            CIpRemoteDb _pRemoteDb = null;
            SqlDataReader _pRemoteReader = null;
            // The result starts as true, so it stays true when the select does not return OK or
            // when no PlayerItem rows match.
            bool _ret = true;
            try
            {
                _pRemoteDb = new CIpRemoteDb("checkChannelsOnline", m_LogType);

                        string _query = " SELECT Online " +
                                        " FROM PlayerItem " +
                                        " WHERE LsmSerialNum = @1 and (Num = @2 OR Num = @3)";

                        // Both channel numbers are computed here as start+1 and start+2 and passed
                        // as @2 and @3.
                        if (((_pRemoteDb.Select(ref _pRemoteReader, _query, _serialNumber, _ChannelStartIndex + 1, _ChannelStartIndex + 2)) == (TorvoLinCode)Default.OK))
                        {
                            while (_pRemoteReader.Read())
                            {
                                if (!_pRemoteReader.IsDBNull(0))
                                {
                                    // Only an Online value of exactly 1 counts as online; any
                                    // other value makes the result false and stops the scan.
                                    if (((Byte)_pRemoteReader.GetByte(0)) != 1)
                                    {
                                        _ret = false;
                                        break;
                                    }
                                }
                                else
                                {
                                     // A NULL Online value also gives false, but the loop keeps
                                     // reading the remaining rows, which cannot turn the result
                                     // back to true.
                                     _ret = false;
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
                // The reader is closed before the connection is destroyed, and errors in either
                // step are logged without reaching the caller.
                try
                {
                    if (_pRemoteReader != null)
                    {
                        _pRemoteReader.Close();
                        _pRemoteReader = null;
                    }
                    if (_pRemoteDb != null)
                    {
                        _pRemoteDb.Destroy();
                        _pRemoteDb = null;
                    }                  
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _ret;
        }

        //Used to synchronize the lists - Oblige a faire avant de Modifier la GUID des elems en DB
        public void updateElemGUIDAndLabel(UInt32 _IRQIn, string _GUID, string _Label, Int16 _timelineNumDestination, Int32 _serialNumberDestination, UInt16 _trackNumberSource, CIpRemoteDb _pRemoteDb)
        {
            // Copies a GUID and label onto the destination timeline's elements, matched by IRQIn
            // within the tracks of that timeline that have this track number.
            try
            {
                // On ne met pas Dans Patch l'IRQIN du Track car pas bon
                string query = "update TimeLineElem set SynchronizeGUID = @1, Label = @2 where IRQIn = @3 AND (TrackID IN (SELECT TimeLineTrack.ID FROM " +
                               " TimeLine INNER JOIN TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID WHERE (TimeLine.LsmTimeLineNum = @4) " +
                               " AND  (TimeLine.LsmSerialNum = @5) AND (TimeLineTrack.TrackNumber = @6)))";                

                int rowsAffected = 0;
                // The timeline is picked by its device timeline number and serial number, and the
                // track by TrackNumber; any number of rows, including none, may be updated, and
                // rowsAffected is not checked.
                if (_pRemoteDb.Update(out rowsAffected, query, _GUID, _Label, _IRQIn, _timelineNumDestination, _serialNumberDestination, _trackNumberSource) != (TorvoLinCode)Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "updateElemGUIDAndLabel - Error while updating Elem GUID ");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //Used to synchronize the lists - Oblige a faire avant de Modifier la GUID des elems en DB
        public void updateElemGUID(UInt32 _IRQIn, string _GUID, Int16 _timelineNumDestination, Int32 _serialNumberDestination, UInt16 _trackNumberSource, CIpRemoteDb _pRemoteDb)
        {
            // Same IRQIn and track match as updateElemGUIDAndLabel, but only the GUID is written
            // and only timelines with SQLStatus 1 are considered.
            try
            {
                // On ne met pas Dans Patch l'IRQIN du Track car pas bon
                string query = "update TimeLineElem set SynchronizeGUID = @1 where IRQIn = @2 AND (TrackID IN (SELECT TimeLineTrack.ID FROM " +
                               " TimeLine INNER JOIN TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID WHERE (TimeLine.LsmTimeLineNum = @3)" +
                               " AND (TimeLine.SQLStatus = 1) AND  (TimeLine.LsmSerialNum = @4) AND (TimeLineTrack.TrackNumber = @5)))";                

                int rowsAffected = 0;
                // A failed update is only logged, so callers continue as if the GUID had been set.
                if (_pRemoteDb.Update(out rowsAffected, query, _GUID, _IRQIn, _timelineNumDestination, _serialNumberDestination, _trackNumberSource) != (TorvoLinCode)Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "updateElemGUID - Error while updating Elem GUID ");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        //Used to synchronize the lists - Oblige a faire avant de Modifier la GUID des elems en DB
        public void updateElemGUID(TimelineElem _elem, string _GUID, CIpRemoteDb _pRemoteDb)
        {
            // Identifies the element by its database ID and also writes its LsmID and
            // LsmSerialNum, so those fields must hold values before the call.
            try
            {
                // On ne met pas Dans Patch l'IRQIN du Track car pas bon
                string query = "update TimeLineElem set SynchronizeGUID = @1, LsmID = @2, LsmSerialNum = @3 where ID = @4";

                int rowsAffected = 0;
                // The values are read through .Value on the element's fields, so they are written
                // as they stand on the object.
                if (_pRemoteDb.Update(out rowsAffected, query, _GUID, _elem.LsmID.Value, _elem.LsmSerialNum.Value, _elem.ID.Value) != (TorvoLinCode)Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "updateElemGUID - Error while updating Elem GUID ");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //Used to synchronize the lists - Oblige a faire avant de Modifier la GUID des elems en DB
        public void updateElemGUID(TimelineElem _elem, int _IrqIn, string _GUID)
        {
            // This overload matches by the element's track ID and the IRQIn passed in, not by the
            // element's own ID, and it opens and disposes its own connection.
            IpdConnection _pIpdConnection = null;
            try
            {
                _pIpdConnection = new IpdConnection("updateElemGUID", m_LogType);

                string query = "update TimeLineElem set SynchronizeGUID = @1 where TrackID = @2 and IRQIn = @3";

                int rowsAffected = 0;
                // _elem.Track must be set; a null Track throws here, and the exception is logged
                // and the update skipped.
                if (_pIpdConnection.pIpRemoteDb.Update(out rowsAffected, query, _GUID, _elem.Track.ID.Value, _IrqIn) != (TorvoLinCode)Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "updateElemGUID - Error while updating Elem GUID ");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (_pIpdConnection != null)
                {
                    _pIpdConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists the live elements of one timeline that have no SynchronizeGUID, then enriches each
        /// one with clip information.
        /// </summary>
        public List<TimelineElem> getElemsWithNoGUID(int _timelineNum, int _serialNum)
        {
            SqlDataReader _pRemoteReader = null;
            // The connection is created before the try, and the finally block disposes it on both
            // the success and the exception paths.
            IpdConnection _pIpdConnection = new IpdConnection("getElemsWithNoGUID", m_LogType);

            List<TimelineElem> _elems;
            try
            {
                _elems = new List<TimelineElem>();

                // The three tables are joined by track and timeline ID, and the same @3 status
                // filters all of them. A NULL or empty GUID counts as missing, and two fixed
                // ClipLouthID values are left out.
                string query = "SELECT TimeLineElem.ID, TimeLineElem.IRQIn, TimeLineElem.ClipLouthID, TimeLineTrack.ID, " +
            "TimeLineTrack.TrackNumber, TimeLineTrack.LsmTrackNum, " +
            " TimeLineElem.FieldShortIn, TimeLineElem.FieldShortOut, TimeLineElem.TCIn, TimeLineElem.TCOut, " +
            " TimeLineElem.TcTypeTransmitted " +
            " FROM TimeLineElem, TimeLineTrack, TimeLine where TimeLineTrack.ID = TimeLineElem.TrackID AND TimeLineTrack.TimeLineID = TimeLine.ID" +
            " AND  TimeLine.LsmTimeLineNum = @1 and TimeLine.LsmSerialNum = @2 AND TimeLineTrack.SQLStatus = @3 and TimeLineElem.SQLStatus = @3 and TimeLine.SQLStatus = @3" +
            " AND  (SynchronizeGUID IS NULL OR SynchronizeGUID = '') AND  TimeLineElem.ClipLouthID != '@BLKCLP!' AND  TimeLineElem.ClipLouthID != '@WHTCLP!'";

                // SQLStatus.NORMAL is passed once and used for every @3 in the query.
                if (_pIpdConnection.pIpRemoteDb.Select(ref _pRemoteReader, query, _timelineNum, _serialNum, SQLStatus.NORMAL) == (TorvoLinCode)Default.OK)
                {
                    while (_pRemoteReader.Read())
                    {
                        // The columns are read by ordinal in SELECT order, so any change to the
                        // column list must keep these indexes in step.
                        TimelineElem _elem = new TimelineElem();
                        _elem.ID.Value = _pRemoteReader.GetInt32(0);
                        _elem.IRQIn.Value = ((UInt32)_pRemoteReader.GetInt32(1));
                        _elem.ClipLouthID.Value = _pRemoteReader.GetString(2);
                        _elem.Track = new TimelineTrack();
                        _elem.Track.ID.Value = _pRemoteReader.GetInt32(3);
                        _elem.Track.TrackNumber.Value = ((UInt16)_pRemoteReader.GetInt16(4));
                        _elem.Track.LsmTrackNum.Value = ((UInt16)_pRemoteReader.GetInt16(5));
                        _elem.FieldShortIn.Value = (UInt32)_pRemoteReader.GetInt32(6);
                        _elem.FieldShortOut.Value = (UInt32)_pRemoteReader.GetInt32(7);
                        // Both timecodes get a fresh TimeCode first, so a NULL database value
                        // leaves a default TimeCode and not a null reference.
                        _elem.TCIn.Value = new TimeCode();
                        _elem.TCOut.Value = new TimeCode();
                        // Only TCIn and TCOut are null-checked; a NULL in another read column
                        // makes its getter throw, and the method then returns null.
                        if (!_pRemoteReader.IsDBNull(8))
                        {
                            _elem.TCIn.Value.FromDB((UInt64)_pRemoteReader.GetInt64(8));
                        }
                        if (!_pRemoteReader.IsDBNull(9))
                        {
                            _elem.TCOut.Value.FromDB((UInt64)_pRemoteReader.GetInt64(9));
                        }
                        _elem.TcTypeTransmitted.Value = (TC_PRIMARY)_pRemoteReader.GetByte(10);
                        // The track's device timeline number is not in the query, so it is filled
                        // in from the argument.
                        _elem.Track.LsmTimeLineNum.Value = ((UInt16)_timelineNum);
                        _elems.Add(_elem);
                    }
                }
                // The reader is closed before the loop so that no reader stays open while
                // getClipInfoForElem queries the same pIpRemoteDb.
                if (_pRemoteReader != null)
                {
                    _pRemoteReader.Close();
                    _pRemoteReader = null;
                }

                if (_elems != null && _elems.Count > 0)
                {
                    foreach (TimelineElem _item in _elems)
                    {
                        // Each element is passed by reference to getClipInfoForElem, which uses
                        // the connection this method owns.
                        getClipInfoForElem(_item, _pIpdConnection.pIpRemoteDb);
                    }
                }
                // An empty list means nothing matched or the select failed; null means an
                // exception was caught.
                return _elems;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                if (_pRemoteReader != null)
                {
                    _pRemoteReader.Close();
                    _pRemoteReader = null;
                }

                if (_pIpdConnection != null)
                {
                    _pIpdConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets the element's SynchronizeGUID to NULL by ID using the caller's connection;
        /// getElemsWithNoGUID will then list it again.
        /// </summary>
        public void removeElemGUID(TimelineElem _elem, CIpRemoteDb _pRemoteDb)
        {
            try
            {
                string query = "Update TimeLineElem set SynchronizeGUID = null where ID = @1";

                int rowsAffected = 0;
                if (_pRemoteDb.Update(out rowsAffected, query, _elem.ID.Value) != (TorvoLinCode)Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "removeElemGUID - Error while removing GUID for elem id = " + _elem.ID.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A convenience overload that opens a CIpRemoteDb, delegates to the two-argument version
        /// and destroys the connection afterwards.
        /// </summary>
        public byte getFirstTrainVideoFormat(int _serialNum)
        {
            CIpRemoteDb _pRemoteDb = null;

            try
            {
                _pRemoteDb = new CIpRemoteDb("getFirstTrainVideoFormat", m_LogType);
                return getFirstTrainVideoFormat(_serialNum, _pRemoteDb);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Returns 0 here only when creating the connection or the inner call throws,
                // because the inner method catches its own exceptions.
                return 0;
            }
            finally
            {
                if (_pRemoteDb != null)
                {
                    _pRemoteDb.Destroy();
                    _pRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Returns the VideoFormat of the first online train clip on the given device.
        /// </summary>
        public byte getFirstTrainVideoFormat(int _serialNum, CIpRemoteDb _pRemoteDb)
        {
            SqlDataReader _pRemoteReader = null;
            byte _value = 0;
            try
            {
                string query = " SELECT VideoFormat" +
                          " FROM AssetItem " +
                          " WHERE (IsTrain = @1)" +
                          " AND (LsmSerialNum = @2)" +
                          " AND (Online = @3)";

                ClipInfo _ci = new ClipInfo();
                // The query has no ORDER BY, so when several online train clips match, the
                // database decides which row comes first.
                if (_pRemoteDb.Select(ref _pRemoteReader, query, 1, _serialNum, OnlineStatus.ONLINE) == (TorvoLinCode)Default.OK)
                {
                    // Only the first row is read; with no row, _value stays 0.
                    if (_pRemoteReader.Read())
                    {
                        _value = _pRemoteReader.GetByte(0);
                    }
                    _pRemoteReader.Close();
                    _pRemoteReader = null;
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "getClipInfo - Error while getting videoformat - serialnum:" + _serialNum);
                    // A failed select returns 0, the same value as an empty result.
                    return 0;
                }
                return _value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // An exception returns 1, unlike the other failure paths, which return 0.
                return 1;
            }
            finally
            {
                if (_pRemoteReader != null)
                {
                    _pRemoteReader.Close();
                    _pRemoteReader = null;
                }
            }
        }

        /// <summary>
        /// Loads the source timeline with its tracks and elements, then pushes each element's GUID
        /// and label to the destination timeline's matching element.
        /// </summary>
        public void resynchronizeElem(Int16 _timelineNumSource, Int32 _serialNumberSource, Int16 _timelineNumDestination, Int32 _serialNumberDestination)
        {
            CIpRemoteDb _pRemoteDb = new CIpRemoteDb("resynchronizeElem", m_LogType);
            
            try
            {
                // The source timeline's database ID is looked up from its serial and timeline
                // numbers before it is loaded.
                int timelineID = getTimeLineIDFromLsmNum(_serialNumberSource, _timelineNumSource);
                // Loading and all the updates share one connection, which this method destroys in
                // the finally block.
                Timeline _tmpTimeline = doLoadTimeLine(timelineID, _pRemoteDb);
                if (_tmpTimeline != null)
                {
                    foreach (TimelineTrack _track in _tmpTimeline.Tracks)
                    {
                        foreach (TimelineElem _elem in _track.Elems)
                        {
                            // Each element is matched at the destination by its IRQIn and its
                            // source track number; for example, an element with IRQIn 500 on track
                            // 2 updates the destination elements with IRQIn 500 on track 2.
                            updateElemGUIDAndLabel(_elem.IRQIn.Value, _elem.SynchronizeGUID.Value, _elem.ElemLabel.Value, _timelineNumDestination, _serialNumberDestination, _elem.Track.TrackNumber.Value, _pRemoteDb);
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
                if (_pRemoteDb != null)
                {
                    _pRemoteDb.Destroy();
                    _pRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Gives every listed element the same GUID, one update per element ID.
        /// </summary>
        public void SynchronizeElems(List<TimelineElem> _elems, string _guid)
        {
            CIpRemoteDb _pRemoteDb = new CIpRemoteDb("SynchronizeElems", m_LogType);
            
            try
            {
                int rowsAffected = 0;
                string query = "Update TimeLineElem set SynchronizeGUID = @1 where ID = @2";
                // A null or empty list leaves the database untouched, but the connection is still
                // created and destroyed.
                if (_elems != null && _elems.Count > 0)
                {
                    foreach (TimelineElem _el in _elems)
                    {
                        // A failed update is logged and the loop moves on; an exception stops the
                        // remaining updates.
                        if (_pRemoteDb.Update(out rowsAffected, query, _guid, _el.ID.Value) != (TorvoLinCode)Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Timeline - SynchronizeElems - Error while Updating timelineElem id=" + _el.ID.Value);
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
                if (_pRemoteDb != null)
                {
                    _pRemoteDb.Destroy();
                    _pRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Looks up the SourceID of source channel _num on a device, keeping only rows whose Status
        /// is 1.
        /// </summary>
        public int getSourceId(int _serialNum, byte _num, CIpRemoteDb _pRemoteDb)
        {
            string _query;
            object _result;
            try
            {

                _query = " SELECT SourceID " +
                         " FROM SourceItem " +
                         " WHERE LsmSerialNum = @1 AND Num = @2 AND Status = @3";

                _result = null;

                if (((_pRemoteDb.Scalar(ref _result, _query, _serialNum, _num, 1)) == (TorvoLinCode)Default.OK))
                {
                    // Convert.ToInt32 turns the scalar into an int; 0 below is the fallback for
                    // failure or an exception.
                    return Convert.ToInt32(_result);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return 0;
        }

        /// <summary>
        /// Applies one label to each element ID in the list, using the caller's connection.
        /// </summary>
        public void updateElemLabel(List<int> _elemID, string _label, CIpRemoteDb _pRemoteDb)
        {
            try
            {
                int rowsAffected = 0;

                string _query = " Update TimeLineElem set Label = @1 where ID = @2";

                // A null list throws here, and the catch below logs it; an exception partway
                // through leaves the earlier labels already written.
                foreach (int _id in _elemID)
                {
                    if (_pRemoteDb.Update(out rowsAffected, _query, _label, _id) != (TorvoLinCode)Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "TimelineDBManager - updateElemLabel - Error while updating elem id = " + _id);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }            
        }
    }
}
