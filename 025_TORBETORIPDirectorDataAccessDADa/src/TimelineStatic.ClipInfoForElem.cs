/*
 * Reads clip records from the AssetItem table, joined with Asset and Storage, through a remote
 * database access obtained from InfraFactoryDataAccess. getClipInfo builds a new clip info object
 * for one AssetItem id. GetClipIDs lists the AssetItem ids whose ClipLouthID appears on any track
 * of a timeline. getClipInfoForElem copies clip data into an existing timeline element and may
 * move its timecodes into the clip's timecode base. Each method creates its own connection, checks
 * that it is CONNECTED, runs one parameterised query, and in its finally block closes the reader
 * before giving the connection back to the factory.
 */
using System;
using System.Collections;
using System.Text;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class TimelineStatic : IDATimelineStatic
    {
        #region I Timeline Static Members

        /// <summary>
        /// Looks up one AssetItem by id and returns a new clip info. NOT_OK with a null value
        /// covers three cases: a failed Select (logged), no matching row (not logged), or a caught
        /// exception. NONE_DATABASE_CONNECTED means the connection never reached CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<IDATimelineClipInfo> getClipInfo(int _id)
        {
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader rdr = null;
            // Starts as NOT_OK with a null value, so every early return and every caught exception
            // reports failure without further code.
            ReturnCodeGeneric<IDATimelineClipInfo> vRet = new ReturnCodeGeneric<IDATimelineClipInfo>(ReturnCode.NOT_OK, null);

            try
            {
                // The connection created here is passed to Destroy in the finally block on every
                // path, including when it did not connect.
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getClipInfo", m_LogType);
                if (infraRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {

                    // The reader calls below index this column list by position. 0 to 3 are TOD
                    // limits and timecodes, 4 to 7 the user ones, 12 is Asset.PrimaryType and 21
                    // is VideoFormat. Adding or reordering a column means renumbering every GetXxx
                    // call. The implicit join needs a matching Asset and Storage row, or no row
                    // comes back.
                    String strRequest = " SELECT AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, " +
                                " AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut, " +
                                " AssetItem.Name, AssetItem.ClipLouthID, AssetItem.DisplayLsmKey, " +
                                " AssetItem.ID, Asset.PrimaryType, AssetItem.Type, AssetItem.Mode, Asset.MSListID, Storage.Type, AssetItem.NbChannelAV, " +
                                " AssetItem.ProtectIn, Storage.TypeMachine, AssetItem.LsmSerialNum, AssetItem.VideoFormat, " +
                                " AssetItem.BorneIn, AssetItem.BorneOut, AssetItem.VarID, AssetItem.DiffStatus, AssetItem.MediaItemID, " +
                                " AssetItem.TCSourceTOD, AssetItem.TCSourceUSR, AssetItem.LsmID, AssetItem.IsLight " +
                                " FROM AssetItem, Asset, Storage " +
                                " WHERE AssetItem.ID = @1 " +
                                " and Asset.ID = AssetItem.AssetID " +
                                " and AssetItem.StorageID = Storage.ID";

                    // The clip info is created before the query runs, but it is handed to the
                    // caller only after a row has been read.
                    IDATimelineClipInfo pClipInfo = DAFactory.Instance.CreateIDATimelineClipInfo("getClipInfo");

                    if (infraRemoteDB.Select(ref rdr, strRequest, new Object[] { _id }) == ReturnCode.OK)
                    {
						// Only the first row is read.
						if (rdr.Read())
						{
                            // VideoFormat must be read before the timecodes below, because each of
                            // them is constructed with it. A NULL here leaves whatever format the
                            // factory-created object already had.
                            if (!rdr.IsDBNull(21)) // video format
                            {
                                pClipInfo.VideoFormat = rdr.GetByte(21);
                            }

							// Column 12 is Asset.PrimaryType. It is read without a null check, so
							// a NULL throws and the method returns NOT_OK. Its value chooses which
							// set of timecode columns is used.
							byte TodMode = rdr.GetByte(12);

                            // Set to 0
                            pClipInfo.LimitIn.Value = new TimeCode(pClipInfo.VideoFormat);
                            pClipInfo.LimitOut.Value = new TimeCode(pClipInfo.VideoFormat);
                            pClipInfo.TCIn.Value = new TimeCode(pClipInfo.VideoFormat);
                            pClipInfo.TCOut.Value = new TimeCode(pClipInfo.VideoFormat);
                            // The source timecodes are reset here too and filled later from
                            // columns 27 and 28, whatever the primary type.
                            pClipInfo.TCSourceTOD.Value = new TimeCode(pClipInfo.VideoFormat);
                            pClipInfo.TCSourceUSR.Value = new TimeCode(pClipInfo.VideoFormat);

							// A value of 0 takes the TOD columns. Any other value takes the user
							// columns 4 to 7. Both branches write into the same LimitIn, LimitOut,
							// TCIn and TCOut properties.
							if (TodMode == 0)   // TOD
							{
								if (!rdr.IsDBNull(0))
								{
									// The stored bigint is reinterpreted as ulong before FromDB
									// decodes it. A NULL column leaves the zero timecode built
									// above.
									pClipInfo.LimitIn.Value.FromDB((ulong)rdr.GetInt64(0));
								}
								if (!rdr.IsDBNull(1))
								{
                                    pClipInfo.LimitOut.Value.FromDB((ulong)rdr.GetInt64(1));
								}
								if (!rdr.IsDBNull(2))
								{
                                    pClipInfo.TCIn.Value.FromDB((ulong)rdr.GetInt64(2));
								}
								if (!rdr.IsDBNull(3))
								{
                                    pClipInfo.TCOut.Value.FromDB((ulong)rdr.GetInt64(3));
								}
                            }
							else  // user
							{
                                if (!rdr.IsDBNull(0))
                                {
                                    pClipInfo.LimitIn.Value.FromDB((ulong)rdr.GetInt64(4));
                                }
                                if (!rdr.IsDBNull(1))
                                {
                                    pClipInfo.LimitOut.Value.FromDB((ulong)rdr.GetInt64(5));
                                }
                                if (!rdr.IsDBNull(2))
                                {
                                    pClipInfo.TCIn.Value.FromDB((ulong)rdr.GetInt64(6));
                                }
                                if (!rdr.IsDBNull(3))
                                {
                                    pClipInfo.TCOut.Value.FromDB((ulong)rdr.GetInt64(7));
                                }
                            }

                            // Columns 8 to 14 are read without IsDBNull checks. A NULL in any of
                            // them throws, is logged, and the result stays NOT_OK.
                            pClipInfo.Name = rdr.GetString(8);
                            pClipInfo.ClipLouthID = rdr.GetString(9);
                            pClipInfo.DisplayLSMKey = rdr.GetString(10);
                            pClipInfo.Id = rdr.GetInt32(11);
                            // Column 12 is read again, now as the TC_PRIMARY enum, so callers see
                            // the same value that chose the timecode branch.
                            pClipInfo.PrimaryType = (CIPRemoteConstants.TC_PRIMARY)rdr.GetByte(12);
                            pClipInfo.Type = (CIPRemoteConstants.AssetItemType)rdr.GetByte(13);
                            pClipInfo.Mode = (CIPRemoteConstants.Mode)rdr.GetByte(14);

							// From here on, each optional column is assigned only when it is not
							// NULL. Otherwise the property keeps the factory default.
							if (!rdr.IsDBNull(15))
							{
								pClipInfo.MSListID = rdr.GetInt32(15);
							}

							if (!rdr.IsDBNull(16))
							{
                                pClipInfo.StorageType = (CIPRemoteConstants.StorageType)rdr.GetByte(16);
							}
							if (!rdr.IsDBNull(17))
							{
                                pClipInfo.NbChannelAV = (CIPRemoteConstants.AssetItemSLSMType)rdr.GetByte(17);
							}
							if (!rdr.IsDBNull(18))
							{
                                pClipInfo.ClipProtectIn = rdr.GetInt32(18);
							}
							if (!rdr.IsDBNull(19))
							{
                                pClipInfo.TypeMachine = (CIPRemoteConstants.TypeMachine)rdr.GetByte(19);
							}
							if (!rdr.IsDBNull(20))
							{
                                // The signed int is cast to uint, so a negative stored value
                                // wraps: -1 becomes 4294967295. BorneIn and BorneOut below are
                                // cast the same way.
                                pClipInfo.LsmSerialNum = (uint)rdr.GetInt32(20);
							}
						
							if (!rdr.IsDBNull(22))
							{
                                pClipInfo.BorneIn = (uint)rdr.GetInt32(22);
							}
							if (!rdr.IsDBNull(23))
							{
                                pClipInfo.BorneOut = (uint)rdr.GetInt32(23);
							}
							if (!rdr.IsDBNull(24))
							{
                                pClipInfo.VarID = rdr.GetString(24);
							}
							if (!rdr.IsDBNull(25))
							{
                                pClipInfo.DiffStatus = rdr.GetByte(25);
							}
							if (!rdr.IsDBNull(26))
							{
                                pClipInfo.MediaItemID = rdr.GetInt32(26);
							}
							if (!rdr.IsDBNull(27))
							{
                                pClipInfo.TCSourceTOD.Value.FromDB((ulong)rdr.GetInt64(27));
							}
							if (!rdr.IsDBNull(28))
							{
                                pClipInfo.TCSourceUSR.Value.FromDB((ulong)rdr.GetInt64(28));
							}
							if (!rdr.IsDBNull(29))
							{
                                pClipInfo.LsmID = rdr.GetInt16(29);
							}
							if (!rdr.IsDBNull(30))
							{
                                pClipInfo.IsLight = rdr.GetBoolean(30);
							}

                            // Code and value are set together only after every column has been
                            // read. A throw partway through still returns NOT_OK with a null
                            // value.
                            vRet.ReturnCode = ReturnCode.OK;
                            vRet.ReturnValue = pClipInfo;
    
						}
                        else
                        {
                            // No matching row returns NOT_OK. The finally block still closes the
                            // reader and destroys the connection.
                            return vRet;
                        }
                        // Nulling rdr after closing it stops the finally block from closing it a
                        // second time.
                        rdr.Close();
                        rdr = null;
                    }
                    else
                    {
                        // Only a failed Select is logged with the id. A missing row is not logged.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "getClipInfo - Error while getting clip id = " + _id);
                        return vRet;
                    }
                }
                else
                {
                    vRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
    
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so the caller sees only the return code.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try/catch, so a failure while closing or destroying is
                // logged and vRet is still returned.
                try
                {
                    // The reader is closed before its connection is destroyed.
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }

                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return vRet;
        }

        /// <summary>
        /// Returns the AssetItem ids whose ClipLouthID is used by any element on any track of the
        /// timeline. Each AssetItem row appears once even when several elements share its
        /// ClipLouthID. Several AssetItem rows with the same ClipLouthID all appear, whatever their
        /// Type.
        /// </summary>
        public ReturnCodeGeneric<ArrayList> GetClipIDs(int _timelineID)
        {
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader rdr = null;
            ReturnCodeGeneric<ArrayList> vRet = new ReturnCodeGeneric<ArrayList>(ReturnCode.NOT_OK, null);
            // The list is created before the query, so a timeline with no elements yields OK with
            // an empty list rather than null.
            ArrayList listID = new ArrayList();

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipIDs", m_LogType);
                if (infraRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {

                    // There is no ORDER BY, so the ids come back in whatever order the server
                    // returns them.
                    String strRequest = "Select ID from AssetItem where ClipLouthID in (select ClipLouthID from TimeLineElem where TrackID in (select ID from TimeLineTrack where TimeLineID = @1))";

                    if (infraRemoteDB.Select(ref rdr, strRequest, new Object[] { _timelineID }) == ReturnCode.OK)
                    {
                        while(rdr.Read())
                        {
                            // NULL ids are skipped. The ArrayList holds boxed ints, so callers
                            // must unbox each entry as int.
                            if (!rdr.IsDBNull(0))
                            {
                                listID.Add(rdr.GetInt32(0));
                            }
                        }
                        vRet.ReturnCode = ReturnCode.OK;
                        vRet.ReturnValue = listID;
                    }
                    else
                    {
                        // A failed Select returns NOT_OK without a log entry.
                        return vRet;
                    }
                }
                else
                {
                    vRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception e)
            {
                // An exception while reading discards the partial list: vRet stays NOT_OK with a
                // null value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }

                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return vRet;
        }

        /// <summary>
        /// Return the infos of the clip [_elem.ClipLouthID] in the database.
        /// </summary>
        /// <param name="_elem">The timeline elem to be updated with the clip info.</param>
        /// <returns>An object providing the status and the information about the exception that might occured.</returns>
        public ReturnCodeGeneric<bool?> getClipInfoForElem(IDATimelineElem _elem)
        {
            // The element is updated in place. The return value reports only success (OK and true)
            // or failure (NOT_OK and null).
            ReturnCodeGeneric<bool?> vRet = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null);

            //if the ClipLouthID = "@BLKCLP!" means that it is a black clip
            if (_elem.ClipLouthID.Value == "@BLKCLP!")
            {
                // A black clip needs no lookup. The element is left unchanged and no connection is
                // opened.
                vRet.ReturnCode = ReturnCode.OK;
                vRet.ReturnValue = true;
                return vRet;
            }

            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader rdr = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getClipInfoForElem", m_LogType);
                if (infraRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Column positions used below: 0 is ID, 1 VideoFormat, 2 and 3 the TOD limits,
                    // 4 and 5 the user limits, 9 and 10 the TOD timecodes, 11 and 12 the user
                    // timecodes, 13 PrimaryType, and 23 Asset.MSListID.
                    String strRequest = "Select AssetItem.ID, " +
                                        "AssetItem.VideoFormat, " +
                                        "AssetItem.AssetItemTodLimitIn, " +
                                        "AssetItem.AssetItemTodLimitOut, " +
                                        "AssetItem.AssetItemUserLimitIn, " +
                                        "AssetItem.AssetItemUserLimitOut, " +
                                        "AssetItem.Name, " +
                                        "AssetItem.DisplayLsmKey, " +
                                        "AssetItem.LsmSerialNum, " +
                                        "AssetItem.AssetItemTodTCIn, " +
                                        "AssetItem.AssetItemTodTCOut, " +
                                        "AssetItem.AssetItemUserTCIn, " +
                                        "AssetItem.AssetItemUserTCOut, " +
                                        "PrimaryType, " +
                                        "NbChannelAV, " +
                                        "AssetItem.ProtectIn, " +
                                        "AssetItem.BorneIn, " +
                                        "AssetItem.BorneOut, " +
                                        "AssetItem.VarID, " +
                                        "AssetItem.DiffStatus, " +
                                        "AssetItem.MediaItemID, " +
                                        "AssetItem.TCSourceTOD, " +
                                        "AssetItem.TCSourceUSR, " +
                                        "Asset.MSListID " +
                                        " from Asset,AssetItem where ClipLouthID = @1 " +
                                        " and Asset.ID = AssetItem.AssetID " +
                                        " AND AssetItem.Type=@2";

                    // Only CLIP-type AssetItems with the element's ClipLouthID match. There is no
                    // ORDER BY, so if several match, whichever row comes first is used.
                    if (infraRemoteDB.Select(ref rdr, strRequest, new Object[] { _elem.ClipLouthID.Value, CIPRemoteConstants.AssetItemType.CLIP }) == ReturnCode.OK)
                    {
                        // No row leaves the element unchanged and the result NOT_OK with a null
                        // value, and nothing is logged.
                        if (rdr.Read())
                        {
                            // The two limit timecodes are rebuilt with the clip's VideoFormat from
                            // column 1. That column is read without a null check.
                            _elem.ClipID.Value = rdr.GetInt32(0);
                            _elem.ClipLimitIn.Value = new TimeCode(rdr.GetByte(1));
                            _elem.ClipLimitOut.Value = new TimeCode(rdr.GetByte(1));

                            // PrimaryType chooses the branch: 0 reads the TOD columns and 1 the
                            // user columns. Any other value leaves the limits as the new timecodes
                            // built above and leaves ClipTCIn, ClipTCOut and the element's own
                            // timecodes untouched.
                            byte bTodMode = rdr.GetByte(13);

                            #region getting the Time Of Door
                            // TodTcIn holds column 9 (AssetItemTodTCIn) and TodTcOut holds column
                            // 11 (AssetItemUserTCIn). Their difference is the offset between the
                            // clip's TOD and user timecode bases. A NULL column leaves a default
                            // TimeCode.
                            TimeCode TodTcIn = new TimeCode();
                            if (!rdr.IsDBNull(9))
                            {
                                TodTcIn.FromDB((ulong)rdr.GetInt64(9));
                            }

                            TimeCode TodTcOut = new TimeCode();
                            if (!rdr.IsDBNull(11))
                            {
                                TodTcOut.FromDB((ulong)rdr.GetInt64(11));
                            }
                            #endregion //getting the Time Of Door



                            if (bTodMode == 0)
                            #region TOD allowed
                            {
                                // Columns 2 and 9 are read without null checks, so a NULL TOD
                                // LimitIn or TCIn throws and the method returns NOT_OK. A NULL out
                                // column sets that property to null instead.
                                _elem.ClipLimitIn.Value.FromDB((ulong)rdr.GetInt64(2));
                                if (!rdr.IsDBNull(3))
                                {
                                    _elem.ClipLimitOut.Value.FromDB((ulong)rdr.GetInt64(3));
                                }
                                else
                                {
                                    _elem.ClipLimitOut.SetToNull();
                                }

                                _elem.ClipTCIn.Value.FromDB((ulong)rdr.GetInt64(9));
                                if (!rdr.IsDBNull(10))
                                {
                                    _elem.ClipTCOut.Value.FromDB((ulong)rdr.GetInt64(10));
                                }
                                else
                                {
                                    _elem.ClipTCOut.SetToNull();
                                }

                                // The element was placed in user timecode but the clip is TOD, so
                                // its TCIn and TCOut are moved by the offset between the bases
                                // while its length is kept. Example: TOD TC in 10:00:00:00 and
                                // user TC in 00:00:00:00 move an element at 00:00:05:00 to
                                // 10:00:05:00.
                                if (_elem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.USER)
                                {
                                    // Get the duration
                                    TimeCode subDur = TimeCode.SubTimeCode(TodTcIn, TodTcOut);
                                    // subIrq is the element's own length, TCOut minus TCIn,
                                    // converted to IRQ units so it can be added back after TCIn
                                    // moves.
                                    TimeCode subIrq = TimeCode.SubTimeCode(_elem.TCOut.Value, _elem.TCIn.Value);
                                    UInt32 elemIrq = subIrq.ToIRQ();

                                    // Compute the new TCIn
                                    _elem.TCIn.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, subDur);
                                    // The moved TCIn is stamped with the clip's video format, and
                                    // the element's VideoFormat is set to match.
                                    _elem.TCIn.Value.VideoFormat = TodTcIn.VideoFormat;
                                    _elem.VideoFormat.Value = (byte)TodTcIn.VideoFormat;

                                    // Compute the new TCOUT
                                    if (!_elem.TCOut.IsNull)
                                    {
                                        // TCOut is rebuilt as the new TCIn plus the saved length,
                                        // not shifted on its own. Example: TCIn 100 and TCOut 150
                                        // give elemIrq 50, so TCOut becomes the moved TCIn plus
                                        // 50. A null TCOut stays null.
                                        _elem.TCOut.Value = _elem.TCIn.Value + elemIrq;
                                        _elem.TCOut.Value.VideoFormat = TodTcIn.VideoFormat;
                                    }
                                    // Marking the element as TOD means a later call with the same
                                    // clip takes no shift, because the types then agree.
                                    _elem.TcTypeTransmitted.Value = CIPRemoteConstants.TC_PRIMARY.TOD;
                                }
                            }
                            #endregion //TOD allowed
                            else if (bTodMode == 1)
                            #region only USER allowed
                            {
                                // Mirrors the TOD branch using the user columns 4, 5, 11 and 12.
                                // Columns 4 and 11 are read without null checks.
                                _elem.ClipLimitIn.Value.FromDB((ulong)rdr.GetInt64(4));
                                if (!rdr.IsDBNull(5))
                                {
                                    _elem.ClipLimitOut.Value.FromDB((ulong)rdr.GetInt64(5));
                                }
                                else
                                {
                                    _elem.ClipLimitOut.SetToNull();
                                }

                                _elem.ClipTCIn.Value.FromDB((ulong)rdr.GetInt64(11));
                                if (!rdr.IsDBNull(12))
                                {
                                    _elem.ClipTCOut.Value.FromDB((ulong)rdr.GetInt64(12));
                                }
                                else
                                {
                                    _elem.ClipTCOut.SetToNull();
                                }


                                // The element was placed in TOD but the clip allows only user
                                // timecode. The SubTimeCode arguments are swapped relative to the
                                // TOD branch, so the shift goes the other way.
                                if (_elem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                                {
                                    // Get the duration
                                    TimeCode subDur = TimeCode.SubTimeCode(TodTcOut, TodTcIn);
                                    TimeCode subIrq = TimeCode.SubTimeCode(_elem.TCOut.Value, _elem.TCIn.Value);
                                    UInt32 elemIrq = subIrq.ToIRQ();

                                    // Compute the new TCIn
                                    _elem.TCIn.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, subDur);
                                    // In this branch the format is taken from TodTcOut, which
                                    // holds the user TC in.
                                    _elem.TCIn.Value.VideoFormat = TodTcOut.VideoFormat;
                                    _elem.VideoFormat.Value = (byte)TodTcOut.VideoFormat;


                                    // Compute the new TCOUT
                                    if (!_elem.TCOut.IsNull)
                                    {
                                        _elem.TCOut.Value = _elem.TCIn.Value + elemIrq;
                                        _elem.TCOut.Value.VideoFormat = TodTcOut.VideoFormat;
                                    }

                                    // Marking the element as USER means a later call with the same
                                    // clip takes no shift.
                                    _elem.TcTypeTransmitted.Value = CIPRemoteConstants.TC_PRIMARY.USER;
                                }
                            }
                            #endregion //only USER allowed


                            // Column 6 (Name) becomes the label only when the element has none or
                            // only whitespace, so an existing label is kept.
                            if (!rdr.IsDBNull(6))
                            {
                                if (_elem.ElemLabel.IsNull || _elem.ElemLabel.Value.Trim().Length == 0)
                                {
                                    _elem.ElemLabel.Value = rdr.GetString(6);
                                }
                            }

                            // ClipName is always overwritten, with an empty string when Name is
                            // NULL.
                            if (!rdr.IsDBNull(6))
                            {
                                _elem.ClipName.Value = rdr.GetString(6);
                            }
                            else
                            {
                                _elem.ClipName.Value = "";
                            }
                            if (!rdr.IsDBNull(7))
                            {
                                _elem.LsmID.Value = rdr.GetString(7);
                            }
                            // A non-NULL LsmSerialNum also marks the element ELEM_STATUS_ON_OK.
                            // When it is NULL, Status keeps its previous value.
                            if (!rdr.IsDBNull(8))
                            {
                                _elem.LsmSerialNum.Value = (uint)rdr.GetInt32(8);
                                _elem.Status.Value = (UInt16)CIPRemoteConstants.ElemStatus.ELEM_STATUS_ON_OK;
                            }
                            if (!rdr.IsDBNull(14))
                            {
                                _elem.NbChannelAV.Value = (CIPRemoteConstants.AssetItemSLSMType)rdr.GetByte(14);
                            }
                            if (!rdr.IsDBNull(15))
                            {
                                _elem.ClipProtectIn.Value = rdr.GetInt32(15);
                            }
                            if (!rdr.IsDBNull(18))
                            {
                                _elem.VarID.Value = rdr.GetString(18);
                            }
                            if (!rdr.IsDBNull(19))
                            {
                                _elem.DiffStatus.Value = rdr.GetByte(19);
                            }
                            if (!rdr.IsDBNull(20))
                            {
                                _elem.MediaItemID.Value = rdr.GetInt32(20);
                            }
                            if (!rdr.IsDBNull(21))
                            {
                                // FromDB decodes into the element's existing TimeCode object, so
                                // TCSourceTOD.Value and TCSourceUSR.Value must already be set, or
                                // this throws.
                                _elem.TCSourceTOD.Value.FromDB((ulong)rdr.GetInt64(21));
                            }
                            if (!rdr.IsDBNull(22))
                            {
                                _elem.TCSourceUSR.Value.FromDB((ulong)rdr.GetInt64(22));
                            }
                            if (!rdr.IsDBNull(23))
                            {
                                _elem.MSListID.Value = rdr.GetInt32(23);
                            }
                            // OK is set only after every field has been copied. An exception
                            // partway through returns NOT_OK, but the element may already be
                            // partly updated.
                            vRet.ReturnCode = ReturnCode.OK;
                            vRet.ReturnValue = true;
                        }
                    }
                    else
                    {
                        // A failed Select returns NOT_OK without a log entry.
                        return vRet;
                    }
                }
                else
                {
                    vRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed. The caller sees only the return code.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try/catch, so a failure to close the reader or destroy the
                // connection is logged and vRet is still returned.
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }

                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return vRet;
        }
        #endregion //I Timeline Static Members
    }
}
