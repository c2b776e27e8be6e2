/*
 * Reads and writes timeline, media-item, asset-item and access rows in a remote SQL database
 * through short-lived IInfraRemoteDb instances. Each method asks InfraFactoryDataAccess for a new
 * instance labelled with its own name, and queries only if that instance reports CONNECTED. It
 * binds arguments by position to the @1, @2, @3 placeholders and maps the rows, or a single
 * scalar, into a ReturnCodeGeneric or a ReturnCode. A finally block closes any open reader before
 * destroying the instance, and logs errors there instead of throwing. Exceptions are logged under
 * the class's m_LogType and never reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class TimelineStatic : IDATimelineStatic
    {
        #region static methods

        /// <summary>
        /// Finds the SourceItem that a MediaItem row points to and returns it fully loaded. Returns
        /// OK with a null value when there is no such MediaItem row or when its SourceItemID is
        /// NULL.
        /// </summary>
        public ReturnCodeGeneric<IDASourceItem> GetSourceItemFromMediaItemID(int _mediaItemID)
        {
            IInfraRemoteDb instanceIDB = null;
            SqlDataReader SourceItemDR = null;
            IDASourceItem qResult = null;

            // Starts as NOT_OK with no value. An exception thrown before a branch sets the code
            // leaves the caller with this NOT_OK result.
            ReturnCodeGeneric<IDASourceItem> returnCode = new ReturnCodeGeneric<IDASourceItem>(ReturnCode.NOT_OK, null);
            try
            {
                // Each call opens its own database instance, and the finally block always destroys
                // it. No connection is kept between calls.
                instanceIDB =
                    InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                        ("GetSourceItemFromMediaItemID"), m_LogType);
                // If the instance is not connected, no query runs and the result is
                // NONE_DATABASE_CONNECTED.
                if (instanceIDB.Status ==
                    InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string query = "SELECT SourceItemID FROM MediaItem WHERE ID = @1 ";
                    // The media item ID is bound to @1 rather than placed in the SQL text.
                    if (instanceIDB.Select(ref SourceItemDR, query, _mediaItemID) == ReturnCode.OK)
                    {
                        if (SourceItemDR != null)
                        {
                            // If several rows came back, each one would build and load its own
                            // source item, and only the last non-NULL one would remain in qResult.
                            while (SourceItemDR.Read())
                            {
                                if (!SourceItemDR.IsDBNull(0))
                                {
                                    qResult = DAFactory.Instance.CreateIDASourceItem("GetSourceItemFromMediaItemID");
                                    qResult.ID.Value = SourceItemDR.GetInt32(0);
                                    // LoadFromDB fills the new object from the database using the
                                    // ID set just above. If it throws, the catch leaves the code
                                    // at NOT_OK.
                                    qResult.LoadFromDB(false);
                                }
                            }
                            // Runs even when the loop found no usable row, so the value may be
                            // null while the code is OK.
                            returnCode.ReturnValue = qResult;
                        }
                        // Set only after the read loop ends, so the code becomes OK once a select
                        // succeeded and every row was read without an exception.
                        returnCode.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Only logged. The returned code is whatever was set before the throw, which is
                // NOT_OK here.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the instance is destroyed, since the reader was
                    // obtained through that instance.
                    if (SourceItemDR != null)
                    {
                        SourceItemDR.Close();
                        SourceItemDR = null;
                    }
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Lists the IDs of every MediaItem whose SourceItemID matches the given source item. A
        /// match-free query gives OK with an empty list. The caller must pass a non-null item,
        /// because its ID.Value is read directly.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetMediaItemsFromSourceItem(IDASourceItem _sourceItem)
        {
            IInfraRemoteDb instanceIDB = null;
            SqlDataReader mediaItemDR = null;
            List<int> qResult = new List<int>();

            ReturnCodeGeneric<List<int>> returnCode = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            try
            {
                instanceIDB =
                    InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                        ("GetMediaItemsFromSourceItem"), m_LogType);
                if (instanceIDB.Status ==
                    InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The parameter is _sourceItem.ID.Value, so the query follows whatever ID the
                    // object holds at call time.
                    string query = "Select ID from MediaItem where SourceItemID = @1";
                    if (instanceIDB.Select(ref mediaItemDR, query, _sourceItem.ID.Value) == ReturnCode.OK)
                    {
                        // If the select reports OK but hands back no reader, the value stays null
                        // while the code is OK. Callers can therefore see OK with either null or a
                        // list.
                        if (mediaItemDR != null)
                        {
                            while (mediaItemDR.Read())
                            {
                                qResult.Add(mediaItemDR.GetInt32(0));
                            }
                            // The list was created before the try, so a successful read always
                            // returns a list object, possibly empty.
                            returnCode.ReturnValue = qResult;
                        }
                        returnCode.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (mediaItemDR != null)
                    {
                        mediaItemDR.Close();
                        mediaItemDR = null;
                    }
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return returnCode;
        }


        /// <summary>
        /// Collects the IDs of every AssetItem that belongs to any of the given media items.
        /// Building the IN list from the input makes the query length grow with the number of IDs.
        /// A null list throws inside the try and is logged, and the method returns NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetAssetItemsFromMediaItemIDs(List<int> _mediaItemIDs)
        {
            IInfraRemoteDb instanceIDB = null;
            SqlDataReader mediaItemDR = null;
            List<int> qResult = new List<int>();

            ReturnCodeGeneric<List<int>> returnCode = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            try
            {
                instanceIDB =
                    InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                        ("GetAssetItemsFromMediaItemIDs"), m_LogType);
                if (instanceIDB.Status ==
                    InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The IN clause is built as text rather than bound as parameters. This is
                    // possible because each element is an int and is written as its decimal form.
                    string query = "Select ID from AssetItem where MediaItemID IN (";
                    int i;
                    // An empty IN () is not valid SQL, so an empty input returns OK with an empty
                    // list straight away. The finally block still destroys the instance opened
                    // above.
                    if (_mediaItemIDs.Count == 0)
                    {
                        returnCode.ReturnValue = qResult;
                        returnCode.ReturnCode = ReturnCode.OK;
                        return returnCode;
                    }
                    // Appends every ID except the last with a trailing comma and space. For [4, 9,
                    // 12] the loop adds "4, 9, " and leaves i at 2.
                    for (i = 0; i < _mediaItemIDs.Count - 1; i++)
                    {
                        query += _mediaItemIDs[i] + ", ";
                    }
                    // After the loop, i indexes the last element, so [4, 9, 12] produces "... IN
                    // (4, 9, 12)". A single-element list skips the loop and gives "IN (4)".
                    query += _mediaItemIDs[i] + ")";
                    if (instanceIDB.Select(ref mediaItemDR, query) == ReturnCode.OK)
                    {
                        // Duplicate media IDs in the input do not duplicate rows here, because IN
                        // matches each AssetItem row at most once.
                        while (mediaItemDR.Read())
                        {
                            qResult.Add(mediaItemDR.GetInt32(0));
                        }
                        // The reader is closed and cleared here, so the finally block's null check
                        // skips a second Close.
                        mediaItemDR.Close();
                        mediaItemDR = null;
                        returnCode.ReturnValue = qResult;
                        returnCode.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (mediaItemDR != null)
                    {
                        mediaItemDR.Close();
                        mediaItemDR = null;
                    }
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Adds one assetitemaccess row linking a user to an asset item with the given IsProprio
        /// byte. Returns OK, NOT_OK or NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCode InsertAssetItemAccess(int _userID, int _AssetItemID, byte _isProprio)
        {
            IInfraRemoteDb instanceIDB = null;
            ReturnCode qResult = ReturnCode.NOT_OK;
            try
            {
                instanceIDB =
                    InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                        ("InsertAssetItemAccess"), m_LogType);
                if (instanceIDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string query = "insert into assetitemaccess(UserId, AssetItemID, IsProprio) values (@1, @2, @3)";
                    // The insert result is cast to ReturnCode before the comparison, so any value
                    // other than OK counts as failure.
                    if ((ReturnCode)instanceIDB.Insert(query, _userID, _AssetItemID, _isProprio) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType,
                            "InsertAssetItemAccess - Error while inserting AssetItemAccess - " + _AssetItemID);
                        // Returns NOT_OK from inside the try. The finally block still destroys the
                        // database instance.
                        return qResult;
                    }
                    else
                    {
                        qResult = ReturnCode.OK;
                    }
                }
                else
                {
                    qResult = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Unlike the read methods, the exception path sets NOT_OK explicitly.
                qResult = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return qResult;
        }

        /// <summary>
        /// Reports whether bit 0 of an asset item's ProtectedStatus is set. The row must be online,
        /// have Status 1 and a non-zero LsmID. The value is either true or null and is never false:
        /// a clear bit, a missing row or a NULL column all give OK with null.
        /// </summary>
        public ReturnCodeGeneric<bool?> IsIpProtected(int _assetItemID)
        {
            IInfraRemoteDb instanceIDB = null;
            ReturnCodeGeneric<bool?> qResult = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null);
            object rqObject = null;

            try
            {
                // An ID of zero or below opens no connection and returns the initial NOT_OK with a
                // null value.
                if (_assetItemID > 0)
                {
                    StringBuilder query = new StringBuilder();

                    instanceIDB =
                        InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                            ("IsIpProtected"), m_LogType);
                    if (instanceIDB.Status ==
                        InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // The StringBuilder receives one concatenated literal, so the SQL is fixed
                        // apart from the @1 parameter.
                        query.Append("SELECT ProtectedStatus FROM AssetItem WHERE Online = 1" +
                            " AND Status = 1" +
                            " AND LsmID <> 0" +
                            " AND ID=@1");
                        if (instanceIDB.Scalar(ref rqObject, query.ToString(),
                            _assetItemID) == ReturnCode.OK)
                        {
                            // Scalar yields null or DBNull when no row passes the filters or the
                            // column is NULL. Both cases leave the value null with an OK code.
                            if (rqObject != null && rqObject != DBNull.Value)
                            {
                                // The unboxing cast needs the scalar to be a boxed short. Any
                                // other boxed type throws InvalidCastException, which the catch
                                // turns into a true value.
                                short nResult = (short)rqObject;
                                // Tests only the lowest bit. For example, 3 & 1 is 1, giving true,
                                // while 2 & 1 is 0, which leaves the value null.
                                if ((nResult & (short)0x0001) == (short)0x0001)
                                {
                                    qResult.ReturnValue = true;
                                }
                            }
                            // Set after any true value, so a successful scalar always ends as OK
                            // whatever the bit was.
                            qResult.ReturnCode = ReturnCode.OK;
                        }
                        else
                        {
                            qResult.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        qResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any exception the value becomes true while the code stays at whatever was set
                // before, which is NOT_OK if the failure came before the scalar result was
                // handled.
                qResult.ReturnValue = true;
            }
            finally
            {
                try
                {
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return qResult;
        }

        /// <summary>
        /// Returns the Name of every user who has a TimeLineAccess row for the given timeline with
        /// IsProprio equal to 0.
        /// </summary>
        public ReturnCodeGeneric<List<string>> getUsersForPublishedTimeline(int _tlID)
        {
            IInfraRemoteDb instanceIDB = null;
            SqlDataReader UserDR = null;
            List<string> qResult = new List<string>();
            ReturnCodeGeneric<List<string>> returnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            try
            {
                instanceIDB =
                    InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                        ("getUsersForPublishedTimeline"), m_LogType);
                if (instanceIDB.Status ==
                    InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // EXISTS is checked once per Users row, so a user with several matching access
                    // rows still appears once.
                    string query = "SELECT Name FROM Users " +
                        "WHERE EXISTS (SELECT UserID FROM TimeLineAccess WHERE TimeLineAccess.TimeLineID=@1 " +
                                        "AND TimeLineAccess.IsProprio=0" +
                                        " AND Users.ID=TimeLineAccess.UserID)";
                    if (instanceIDB.Select(ref UserDR, query, _tlID) == ReturnCode.OK)
                    {
                        if (UserDR != null)
                        {
                            while (UserDR.Read())
                            {
                                // GetString throws on a NULL Name. The catch then returns NOT_OK,
                                // and the names already read are lost.
                                qResult.Add(UserDR.GetString(0));
                            }
                            returnCode.ReturnValue = qResult;
                        }
                        returnCode.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (UserDR != null)
                    {
                        UserDR.Close();
                        UserDR = null;
                    }
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Looks up a timeline's Name by its Lsm serial and timeline numbers, taking only rows
        /// whose SQLStatus is OK. The code stays NOT_OK with a null value when not connected,
        /// rather than being set to NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<string> GetName(uint _lsmSerialNum, short _lsmTimeLineNum)
        {
            IInfraRemoteDb instanceIDB = null;
            ReturnCodeGeneric<string> qResult = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            try
            {
                instanceIDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(("GetName"), m_LogType);

                if (instanceIDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The Scalar result replaces qResult whole, so both its code and its value
                    // come from the infrastructure call. The uint serial is cast to int with no
                    // overflow check: for example, 3000000000 is sent as -1294967296.
                    qResult = instanceIDB.Scalar<string>("Select TOP 1 Name from TimeLine" +
                    " where LsmTimeLineNum = @1" +
                    " and LsmSerialNum = @2" +
                    " and SQLStatus = @3", _lsmTimeLineNum, (int)_lsmSerialNum, InfraLibrary.CIPRemoteConstants.SQLStatus.OK);
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return qResult;
        }

        /// <summary>
        /// Looks up a timeline's Name by its primary ID. When the instance is not connected it
        /// returns NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<string> GetName(int _id)
        {
            IInfraRemoteDb instanceIDB = null;
            ReturnCodeGeneric<string> qResult = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            try
            {
                instanceIDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(("GetName"), m_LogType);

                if (instanceIDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The result of Scalar<string> is returned as is, with no extra handling of a
                    // missing row.
                    qResult = instanceIDB.Scalar<string>("SELECT TOP 1 Name FROM TimeLine where ID = @1", _id);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            return qResult;
        }

        /// <summary>
        /// Returns the ID and Guid of timeline rows that match the Lsm serial, timeline number and
        /// the SQLStatus given by the caller. The number of rows can be capped. Every failure,
        /// including no connection, comes back as NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDGuid>> GetIdGuid(uint _lsmSerialNum, short _lsmTimeLineNum, InfraLibrary.CIPRemoteConstants.SQLStatus _sqlStatus, int? _maxResultsCount = null)
        {
            IInfraRemoteDb instanceIDB = null;
            SqlDataReader qReader = null;

            try
            {
                instanceIDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(("GetIdGuid"), m_LogType);

                if (instanceIDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The {0} slot holds either nothing or "TOP n". For example, a cap of 5 gives
                    // "SELECT TOP 5 ID, Guid ...", and null gives all matching rows.
                    string sQuery = string.Format("SELECT {0} ID, Guid FROM TimeLine WHERE LsmSerialNum = @1 and LsmTimeLineNum = @2 and SQLStatus = @3",
                                   _maxResultsCount == null ? string.Empty : "TOP " + _maxResultsCount.Value);
                    // The serial goes through the same unchecked uint-to-int cast as in GetName,
                    // so the stored column must use the same signed form.
                    var qReturnCode = instanceIDB.Select(ref qReader, sQuery, (int)_lsmSerialNum, _lsmTimeLineNum, _sqlStatus);
                    if (qReturnCode == ReturnCode.OK)
                    {
                        List<IDAIDGuid> qResult = new List<IDAIDGuid>();
                        while (qReader.Read())
                        {
                            // NULL columns become 0 and Guid.Empty, so the list always has one
                            // entry per row even when a row is incomplete.
                            qResult.Add(FactoryPrivate.Instance.CreateIDGuid(qReader.IsDBNull(0) ? 0 : qReader.GetInt32(0), qReader.IsDBNull(1) ? Guid.Empty : qReader.GetGuid(1)));
                        }

                        // Returning from inside the try builds the result first. The finally block
                        // then closes the reader and destroys the instance.
                        return new ReturnCodeGeneric<List<IDAIDGuid>>(ReturnCode.OK, qResult);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (qReader != null)
                    {
                        qReader.Close();
                        qReader = null;
                    }
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }

            // Reached only on no connection, a non-OK select or a caught exception, and all three
            // look the same to the caller.
            return new ReturnCodeGeneric<List<IDAIDGuid>>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Works like GetIdGuid but also returns Name and VarID for each matching timeline row,
        /// with the same optional TOP cap and the same single NOT_OK failure result.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDGuidName>> GetIdGuidName(uint _lsmSerialNum, short _lsmTimeLineNum, InfraLibrary.CIPRemoteConstants.SQLStatus _sqlStatus, int? _maxResultsCount = null)
        {
            IInfraRemoteDb instanceIDB = null;
            SqlDataReader qReader = null;

            try
            {
                instanceIDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(("GetIdGuidName"), m_LogType);

                if (instanceIDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The column order ID, Guid, Name, VarID sets the ordinals 0 to 3 that are
                    // used in the read loop below.
                    string sQuery = string.Format("SELECT {0} ID, Guid,Name,VarID FROM TimeLine WHERE LsmSerialNum = @1 and LsmTimeLineNum = @2 and SQLStatus = @3",
                                   _maxResultsCount == null ? string.Empty : "TOP " + _maxResultsCount.Value);
                    var qReturnCode = instanceIDB.Select(ref qReader, sQuery, (int)_lsmSerialNum, _lsmTimeLineNum, _sqlStatus);
                    if (qReturnCode == ReturnCode.OK)
                    {
                        List<IDAIDGuidName> qResult = new List<IDAIDGuidName>();
                        while (qReader.Read())
                        {
                            // A NULL ID or Guid becomes 0 or Guid.Empty, and a NULL Name or VarID
                            // becomes a null string. GetString on VarID needs that column to hold
                            // text.
                            qResult.Add(FactoryPrivate.Instance.CreateIDGuidName(qReader.IsDBNull(0) ? 0 : qReader.GetInt32(0),
                                                                                 qReader.IsDBNull(1) ? Guid.Empty : qReader.GetGuid(1),
                                                                                 qReader.IsDBNull(2) ? null : qReader.GetString(2),
                                                                                 qReader.IsDBNull(3) ? null : qReader.GetString(3)));
                        }

                        return new ReturnCodeGeneric<List<IDAIDGuidName>>(ReturnCode.OK, qResult);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (qReader != null)
                    {
                        qReader.Close();
                        qReader = null;
                    }
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }

            return new ReturnCodeGeneric<List<IDAIDGuidName>>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Reads NumberOfTracks for the first matching timeline with SQLStatus OK. The timeline
        /// number here is a ushort, while the GetName overload takes a short.
        /// </summary>
        public ReturnCodeGeneric<short?> GetNumberOfTracks(uint _lsmSerialNum, ushort _lsmTimeLineNum)
        {
            IInfraRemoteDb instanceIDB = null;

            try
            {
                instanceIDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(("GetNumberOfTracks"), m_LogType);

                if (instanceIDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string query = "Select TOP 1 NumberOfTracks from  TimeLine" +
                    " where LsmSerialNum = @1 and" +
                    " LsmTimeLineNum = @2" +
                    " and SQLStatus = @3";
                    // Returns the Scalar result directly, so a missing row or a NULL column is
                    // reported however Scalar<short?> reports it. The finally block still destroys
                    // the instance.
                    return instanceIDB.Scalar<short?>(query, (int)_lsmSerialNum, _lsmTimeLineNum, InfraLibrary.CIPRemoteConstants.SQLStatus.OK);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (instanceIDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(instanceIDB);
                        instanceIDB = null;
                    }
                }
                catch (Exception finalEx)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, finalEx);
                }
            }
            // Returned when the instance is not connected or an exception was caught.
            return new ReturnCodeGeneric<short?>(ReturnCode.NOT_OK, null);
        }

        #endregion static methods
    }
}
