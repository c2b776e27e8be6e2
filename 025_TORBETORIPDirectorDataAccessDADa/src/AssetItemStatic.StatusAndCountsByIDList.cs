/*
 * Answers status, name and count questions about asset items by querying the remote database, with
 * a new connection opened and destroyed on each call. Most methods first reject an empty or
 * non-positive input, then create a connection through InfraFactoryDataAccess, run one Scalar or
 * Select, copy the outcome into the result and destroy the connection in a finally block.
 * Exceptions are logged through InfraStaticPublic and never rethrown, so callers learn of failure
 * only from the returned value, whose code starts as NOT_OK. Single-ID lookups pass the ID as
 * parameter @1, while the list-based methods write the integer IDs straight into the SQL text. No
 * state is shared between calls apart from m_LogType, which tags every connection and log entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        #region IDAAssetItemStatic Interface

        /// <summary>
        /// Allow to check if the asset is missing protected status on XT close or far
        /// </summary>
        /// <param name="_assetId"></param>
        /// <returns></returns>
        public bool IsMissingProtectedStatusOnXt(int _assetId)
        {
            // The result stays false unless every step succeeds. A failed connection, a failed
            // query, an empty result and an exception all return false, so a caller cannot tell
            // "not missing" apart from "could not check".
            bool bStatus = false;
            // The outer try only catches what the inner catch and finally let escape, so a fault
            // during cleanup still never reaches the caller.
            try
            {
                string strRequest = string.Empty;
                IInfraRemoteDb oInfraRemoteDb = null;
                ReturnCode eReturnCode = ReturnCode.NOT_OK;
                try
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsMissingProtectedStatusOnXt", m_LogType);

                    // If the connection is not up, no query runs and bStatus stays false. Unlike
                    // the ReturnCodeGeneric methods below, there is no distinct "no database"
                    // result here.
                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The asset matches only when it has both kinds of online media item at
                        // once: at least one whose ProtectedStatus lacks the LOCALLY_SECURED bit,
                        // and at least one that has it. A NULL ProtectedStatus counts as lacking
                        // the bit, because a NULL bitwise AND would match neither test. An asset
                        // whose media items are all secured, or all unsecured, returns no row.
                        strRequest =  "SELECT 1 FROM Asset WHERE Asset.Id = @1" + //AssetId
                                      " AND EXISTS (SELECT 1 FROM AssetItem WHERE AssetId = Asset.Id AND AssetItem.Online = @2 AND AssetItem.[Type] = @3 AND (AssetItem.ProtectedStatus IS NULL OR AssetItem.ProtectedStatus & @4 = 0))" + //media far not secured
                                      " AND EXISTS (SELECT 1 FROM AssetItem WHERE AssetId = Asset.Id AND AssetItem.Online = @2 AND AssetItem.[Type] = @3 AND (AssetItem.ProtectedStatus & @4 <> 0))"; //media close secured

                        object objectResult = null;

                        // Parameters bind in order to @1..@4. @2, @3 and @4 are used by both
                        // EXISTS subqueries, so both subqueries filter on the same online flag and
                        // media type.
                        eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest,
                            _assetId,
                            (byte)CIPRemoteConstants.AssetItemOnline.ONLINE, //assetitem online
                            (byte)CIPRemoteConstants.AssetItemType.MEDIA, //assetitem type
                            (byte)CIPRemoteConstants.AssetItemProtectedStatus.LOCALLY_SECURED); //assetitem protect status

                        // SELECT 1 comes back as a boxed int, so the type test passes when a row
                        // exists. When no row exists, Scalar leaves objectResult null and the
                        // result is false.
                        bStatus = ((eReturnCode == ReturnCode.OK) && (objectResult != null) && (objectResult is int) && ((int)objectResult == 1));
                    }
                }
                catch (Exception Ex)
                {
                    // Logged and swallowed; bStatus keeps whatever it held, which is false unless
                    // the final assignment already ran.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
                finally
                {
                    try
                    {
                        // The null check covers a factory call that threw before returning, in
                        // which case there is nothing to destroy.
                        if (oInfraRemoteDb != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                            oInfraRemoteDb = null;
                        }
                    }
                    catch (Exception Ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            // The result is true only when the asset has a secured and an unsecured online media
            // item at the same time.
            return bStatus;
        }

        // Gets the AssetItemProtectedStatus from an Asset item follow by the AssetItem ID
        public ReturnCodeGeneric<short> GetAssetItemProtectedStatus(int _assetItemID)
        {
            // The default is NOT_OK with value 0. An ID of zero or less returns this unchanged
            // without opening a connection.
            ReturnCodeGeneric<short> eAssetItemProtectedStatus = new ReturnCodeGeneric<short>(ReturnCode.NOT_OK, (short)0);

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            object objectResult = null;

            try
            {
                if (_assetItemID > 0)
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemProtectedStatus", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The online and present filters are written into the SQL text from enum
                        // values, and only the item ID is a parameter. An item that is offline or
                        // not present therefore gives no row, just like an unknown ID.
                        strRequest = "SELECT ProtectedStatus FROM AssetItem WHERE Online = " 
                                    + (int)CIPRemoteConstants.AssetItemOnline.ONLINE + " AND Status = " 
                                    + (int)CIPRemoteConstants.AssetItemStatus.PRESENT + " AND ID=@1";

                        eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest, _assetItemID);
                        // The query's code is copied first, so a failed Scalar comes back with its
                        // own code and value 0.
                        eAssetItemProtectedStatus.ReturnCode = eReturnCode;

                        if (eReturnCode == ReturnCode.OK)
                        {
                            // ProtectedStatus must come back as a 16-bit integer. A missing row
                            // (null), a NULL column (DBNull) or any other type downgrades an OK
                            // query to NOT_OK, and the value stays 0.
                            if ((objectResult != null) && (objectResult != DBNull.Value) && (objectResult is Int16))
                            {
                                eAssetItemProtectedStatus.ReturnValue = (Int16)objectResult;
                            }
                            else
                            {
                                eAssetItemProtectedStatus.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                    }
                    else
                    {
                        // A dedicated code lets callers tell an unreachable database apart from an
                        // item that was not found.
                        eAssetItemProtectedStatus.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                // An exception is logged, and the result keeps whatever code and value were set
                // before it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            // On success the value is the raw ProtectedStatus bit field. Callers test bits such as
            // LOCALLY_SECURED on it, as IsMissingProtectedStatusOnXt does in SQL.
            return eAssetItemProtectedStatus;
        }

        // Gets the Status from an Asset item follow by the AssetItem ID
        public ReturnCodeGeneric<CIPRemoteConstants.SQLStatus> GetAssetItemStatus(int _assetItemID)
        {
            // The default value is PERMANENT_LOSS with NOT_OK. A caller that ignores the code
            // therefore sees a lost item, not a healthy one, whenever the lookup fails.
            ReturnCodeGeneric<CIPRemoteConstants.SQLStatus> eAssetItemStatus = new ReturnCodeGeneric<CIPRemoteConstants.SQLStatus>(ReturnCode.NOT_OK, CIPRemoteConstants.SQLStatus.PERMANENT_LOSS);

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            object objectResult = null;

            try
            {
                if (_assetItemID > 0)
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemProtectedStatus", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Unlike the other single-item lookups, this query has no online or
                        // present filter, so it reports the status of any existing item, including
                        // one that has been lost.
                        strRequest = "SELECT Status FROM AssetItem WHERE ID=@1";

                        eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest, _assetItemID);
                        eAssetItemStatus.ReturnCode = eReturnCode;

                        if (eReturnCode == ReturnCode.OK)
                        {
                            // The Status column is read as a byte and cast to SQLStatus. Any other
                            // CLR type, a NULL column or no row gives NOT_OK and keeps
                            // PERMANENT_LOSS.
                            if ((objectResult != null) && (objectResult != DBNull.Value) && (objectResult is byte))
                            {
                                eAssetItemStatus.ReturnValue = (CIPRemoteConstants.SQLStatus)(byte)objectResult;
                            }
                            else
                            {
                                eAssetItemStatus.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                    }
                    else
                    {
                        // The value stays PERMANENT_LOSS here as well; only the code tells this
                        // case apart from a lookup failure.
                        eAssetItemStatus.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return eAssetItemStatus;
        }

        public ReturnCodeGeneric<string> GetAssetItemNameByID(int _assetItemID)
        {
            // The default is an empty name with NOT_OK, which is what an ID of zero or less gets.
            ReturnCodeGeneric<string> eAssetItemName = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, "");

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            SqlDataReader myReader = null;

            try
            {
                if (_assetItemID > 0)
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemNameByID", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The same online and present filters as the protected-status lookup
                        // apply, so a name is returned only for an item that is currently usable.
                        // The four columns are read by position below, so their order here must
                        // not change.
                        strRequest = "SELECT Name,LsmID,Camera,LsmNum FROM AssetItem WHERE Online = " 
                                     + (int)CIPRemoteConstants.AssetItemOnline.ONLINE + " AND Status = " 
                                     + (int)CIPRemoteConstants.AssetItemStatus.PRESENT + " AND ID=@1";

                        // Select hands back an open reader that this method owns. It must be
                        // closed before the connection is destroyed, which both the success path
                        // and the finally block do.
                        eReturnCode = oInfraRemoteDb.Select(ref myReader, strRequest, _assetItemID);
                        eAssetItemName.ReturnCode = eReturnCode;

                        if (eReturnCode == ReturnCode.OK)
                        {
                            // Only the first row is read. Because ID identifies a single item,
                            // more than one row is not expected.
                            if (myReader.Read())
                            {
                                eAssetItemName.ReturnValue = myReader.GetString(0).Trim();
                                // The label is built from the LSM number padded to three digits,
                                // the trimmed camera text and the second number padded to two
                                // digits. For example, Name "Goal ", LsmID 7, Camera "A" and
                                // LsmNum 3 give "Goal (007A/03) ", including the trailing space.
                                eAssetItemName.ReturnValue += " (" + myReader.GetInt16(1).ToString("000") + myReader.GetString(2).Trim() + "/" + myReader.GetByte(3).ToString("00") + ") ";
                            }
                            else
                            {
                                // No matching row means an unknown, offline or absent item; the
                                // code becomes NOT_OK and the name stays empty.
                                eAssetItemName.ReturnCode = ReturnCode.NOT_OK;
                            }
                            if (myReader != null)
                            {
                                myReader.Close();
                                // Setting the reader to null stops the finally block from closing
                                // it a second time.
                                myReader = null;
                            }
                        }
                    }
                    else
                    {
                        eAssetItemName.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    // This closes the reader when an exception skipped the close above. The reader
                    // is closed before the connection is destroyed, because it depends on that
                    // connection.
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return eAssetItemName;
        }

        public ReturnCodeGeneric<List<int>> GetAssetIDFromAssetItemIDList(List<int> _AssetItemIDList)
        {
            // The list starts empty, so callers always receive a list instance, even on failure.
            ReturnCodeGeneric<List<int>> eAssetIDList = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            SqlDataReader myReader = null;

            try
            {
                // A null or empty list returns NOT_OK without connecting. It also keeps the
                // trimming below from running on an "in (" string with no trailing ", ".
                if ((_AssetItemIDList != null) && (_AssetItemIDList.Count > 0))
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDFromAssetItemIDList", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The IDs are written into the SQL as integers rather than as parameters,
                        // so one query serves a list of any length.
                        strRequest = "select AssetID from AssetItem where AssetItem.Id in (";
                        foreach (int Id in _AssetItemIDList)
                        {
                            strRequest += Id + ", ";
                        }
                        // This strips the final ", " and closes the list. For example, [4, 9]
                        // builds "...in (4, 9, ", which becomes "...in (4, 9)".
                        strRequest = strRequest.Substring(0, strRequest.Length - 2) + ")";

                        eReturnCode = oInfraRemoteDb.Select(ref myReader, strRequest);
                        eAssetIDList.ReturnCode = eReturnCode;

                        if (eReturnCode == ReturnCode.OK)
                        {
                            // Rows come back in whatever order the database chooses, with no ORDER
                            // BY. IDs that match nothing add nothing, and one asset appears once
                            // for each of its items found in the list, so the same asset ID can
                            // repeat.
                            while (myReader.Read())
                            {
                                eAssetIDList.ReturnValue.Add(myReader.GetInt32(0));
                            }
                            // This close runs only after a successful Select. If an exception is
                            // thrown mid-loop, the finally block closes the reader instead.
                            if (myReader != null)
                            {
                                myReader.Close();
                                myReader = null;
                            }
                        }
                    }
                    else
                    {
                        eAssetIDList.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            // An OK code with an empty list means the query ran but none of the IDs exist.
            return eAssetIDList;
        }

        /// <summary>
        /// Get the asset items from the AssetID and order them by mode
        /// </summary>
        /// <param name="_assetID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemModeTypeByAssetID(int _assetID)
        {
            // The item list starts empty, so callers can iterate it on any outcome.
            ReturnCodeGeneric<List<IDAAssetItem>> eAssetItemModeTypeList = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, new List<IDAAssetItem>());

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            SqlDataReader myReader = null;
            IDAAssetItem oDAAssetItem = null;

            try
            {
                if (_assetID > 0)
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemModeTypeByAssetID", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // ORDER BY MODE gives callers the items grouped by mode in ascending
                        // order. Within one mode the order is not set.
                        strRequest = "SELECT ID, Mode, Type, isMaster,MediaItemID FROM AssetItem WHERE AssetID = @1 ORDER BY MODE";

                        eReturnCode = oInfraRemoteDb.Select(ref myReader, strRequest, _assetID);
                        eAssetItemModeTypeList.ReturnCode = eReturnCode;

                        if (eReturnCode == ReturnCode.OK)
                        {
                            // A new item is made for each row. Reusing one instance would fill the
                            // list with repeated references to the last row.
                            while (myReader.Read())
                            {
                                //we create a blank DAAssetItem
                                oDAAssetItem = DataAccess.DAFactory.Instance.CreateIDAAssetItem("GetAssetItemModeTypeByAssetID");

                                // Each column is checked for NULL before it is read, because the
                                // typed getters throw on DBNull. A NULL column leaves that
                                // property as the freshly created item set it.
                                if (!myReader.IsDBNull(0))
                                {
                                    oDAAssetItem.ID.Value = myReader.GetInt32(0);
                                }
                                if (!myReader.IsDBNull(1))
                                {
                                    // Mode, Type and IsMaster are stored as single bytes and cast
                                    // straight to their enums, so a stored value outside an enum's
                                    // members still passes through unchanged.
                                    oDAAssetItem.Mode.Value = (CIPRemoteConstants.Mode)myReader.GetByte(1);
                                }
                                if (!myReader.IsDBNull(2))
                                {
                                    oDAAssetItem.Type.Value = (CIPRemoteConstants.AssetItemType)myReader.GetByte(2);
                                }
                                if (!myReader.IsDBNull(3))
                                {
                                    oDAAssetItem.IsMaster.Value = (CIPRemoteConstants.AssetItemMaster)myReader.GetByte(3);
                                }
                                if (!myReader.IsDBNull(4))
                                {
                                    oDAAssetItem.MediaItemID.Value = myReader.GetInt32(4);
                                }
                                // Every row becomes an entry, so an asset with N items yields N
                                // entries. An unknown asset yields OK and an empty list.
                                eAssetItemModeTypeList.ReturnValue.Add(oDAAssetItem);
                            }
                            if (myReader != null)
                            {
                                myReader.Close();
                                myReader = null;
                            }
                        }
                    }
                    else
                    {
                        eAssetItemModeTypeList.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return eAssetItemModeTypeList;
        }

        public ReturnCodeGeneric<Int32> GetCountAssetItemsNotLinkedFromAssetIDList(List<int> _AssetItemIDList)
        {
            // The count starts at 0 with NOT_OK and stays 0 on any failure, so a 0 means something
            // only when the code is OK.
            ReturnCodeGeneric<Int32> eAssetIDCount = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            Object objectResult = 0;

            try
            {
                if ((_AssetItemIDList != null) && (_AssetItemIDList.Count > 0))
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItemsNotLinkedFromAssetIDList", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // An item is counted when its asset has no MSListID, it is online and
                        // present, and IsTrain is not 1. Under SQL comparison rules, a row whose
                        // IsTrain is NULL fails "<> 1" and is not counted.
                        strRequest = "SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID " 
                                    +"AND Asset.MSListID IS NULL AND AssetItem.Online = " + (int)CIPRemoteConstants.AssetItemOnline.ONLINE 
                                    + " AND AssetItem.Status = " + (int)CIPRemoteConstants.AssetItemStatus.PRESENT 
                                    + " AND AssetItem.IsTrain <> 1 AND AssetItem.ID IN (";
                        // As in GetAssetIDFromAssetItemIDList, the IDs are written in as integers
                        // and the last ", " is replaced with ")". Because of IN, an ID listed
                        // twice is counted once.
                        foreach (int Id in _AssetItemIDList)
                        {
                            strRequest += Id + ", ";
                        }
                        strRequest = strRequest.Substring(0, strRequest.Length - 2) + ")";

                        eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest);
                        eAssetIDCount.ReturnCode = eReturnCode;

                        // COUNT returns an int, so the type test passes on success. The extra
                        // checks only guard against a non-OK Scalar leaving objectResult unset.
                        if ((eReturnCode == ReturnCode.OK) && (objectResult != null) && (objectResult != DBNull.Value) && (objectResult is int))
                        {
                            // The result lies between 0 and the number of distinct IDs in the
                            // list.
                            eAssetIDCount.ReturnValue = Convert.ToInt32((int)objectResult);
                        }
                    }
                    else
                    {
                        eAssetIDCount.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return eAssetIDCount;
        }

        /// <summary>
        /// We count only the items in lsm
        /// asset.MSListID == null, lsmID == 0 & Type == 0 -> audio + video embed
        /// asset.MSListID == null, lsmID != 0 & Type == 0 -> audio + video
        /// asset.MSListID == null, lsmID == 0 & Type == 1 -> video
        /// asset.MSListID == null, lsmID == 0 & Type == 2 -> audio
        /// asset.MSListID != null, lsmID != 0 & Type == 0 -> audio no video
        /// </summary>
        /// <param name="_AssetItemIDList"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Int32> GetCountAssetItemsLinkedFromAssetItemIDList(List<int> _AssetItemIDList)
        {
            // The count is a running sum that starts at 0, and NOT_OK stays in place if the list
            // is empty or null.
            ReturnCodeGeneric<Int32> eAssetIDCount = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            Object objectResult = 0;

            try
            {
                if ((_AssetItemIDList != null) && (_AssetItemIDList.Count > 0))
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItemsLinkedFromAssetItemIDList", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        bool bQueryFailed = false;
                        // Each ID runs its own query, so the work grows with the list length. An
                        // ID listed twice is counted twice, unlike the IN-based counts, where it
                        // is counted once.
                        foreach (int Id in _AssetItemIDList)
                        {
                            strRequest = ""; 
                            // An item is counted when its asset has an MSListID or a FillAndKeyID,
                            // the item is online and present, and it is not the case that LsmID is
                            // 0 and Type is 1 together. For example, an item with LsmID 0 and Type
                            // 2 is counted, while one with LsmID 0 and Type 1 is not.
                            strRequest += " SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID "
                                                    + "AND (Asset.MSListID IS NOT NULL OR Asset.FillAndKeyID IS NOT NULL ) "
                                                    + "AND AssetItem.Online = " + (int)CIPRemoteConstants.AssetItemOnline.ONLINE
                                                    + " AND AssetItem.Status = " + (int)CIPRemoteConstants.AssetItemStatus.PRESENT
                                                    + " AND (AssetItem.LsmID <> 0 OR AssetItem.Type <> 1)"
                                                    + " AND AssetItem.ID = " + Id;

                            // objectResult is reused across passes, which is why the test below
                            // also requires an OK code before adding. Otherwise a failed pass
                            // could add the previous pass's count again.
                            eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest);
                            // ReturnCode keeps the first failing query's code once one fails,
                            // while ReturnValue sums every pass that succeeded.
                            if (!bQueryFailed)
                            {
                                eAssetIDCount.ReturnCode = eReturnCode;
                                bQueryFailed = (eReturnCode != ReturnCode.OK);
                            }

                            // Each successful pass adds 0 or 1. For example, IDs [5, 5, 8], all
                            // matching, give 3, and if only the query for 8 fails the sum is 2
                            // with 8's failing code.
                            if ((eReturnCode == ReturnCode.OK) && (objectResult != null) && (objectResult != DBNull.Value) && (objectResult is int))
                            {
                                eAssetIDCount.ReturnValue += Convert.ToInt32((int)objectResult);
                            }
                        }
                    }
                    else
                    {
                        // The sum stays 0 when no connection is available.
                        eAssetIDCount.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            // The sum can exceed the number of distinct IDs because duplicates are counted per
            // occurrence.
            return eAssetIDCount;
        }
        /// <summary>
        /// We count only the items in lsm
        /// </summary>
        /// <param name="_AssetItemIDList"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Int32> GetCountCanCopyAssetsFromAssetItemIDList(List<int> _AssetItemIDList)
        {
            // The count starts at 0 with NOT_OK, following the same pattern as the other counts.
            ReturnCodeGeneric<Int32> eAssetIDCount = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            Object objectResult = 0;

            try
            {
                if ((_AssetItemIDList != null) && (_AssetItemIDList.Count > 0))
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountCanCopyAssetsFromAssetItemIDList", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // An item is counted when its asset has no MSListID, it is online and
                        // present, and its LsmID is not 0. Items with an LsmID of 0 are never
                        // counted here.
                        strRequest = "SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID "
                                    + "AND Asset.MSListID IS NULL AND AssetItem.Online = " + (int)CIPRemoteConstants.AssetItemOnline.ONLINE
                                    + " AND AssetItem.Status = " + (int)CIPRemoteConstants.AssetItemStatus.PRESENT
                                    + " AND AssetItem.LsmID <> 0"
                                    + " AND AssetItem.ID IN (";
                        // The IDs are joined into an IN list, so duplicates collapse and a
                        // repeated ID adds at most 1.
                        foreach (int Id in _AssetItemIDList)
                        {
                            strRequest += Id + ", ";
                        }
                        strRequest = strRequest.Substring(0, strRequest.Length - 2) + ")";

                        eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest);
                        eAssetIDCount.ReturnCode = eReturnCode;

                        // A non-int or missing result leaves the count at 0, while the code still
                        // shows the query's outcome.
                        if ((eReturnCode == ReturnCode.OK) && (objectResult != null) && (objectResult != DBNull.Value) && (objectResult is int))
                        {
                            eAssetIDCount.ReturnValue = Convert.ToInt32((int)objectResult);
                        }
                    }
                    else
                    {
                        eAssetIDCount.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return eAssetIDCount;
        }

        public ReturnCodeGeneric<Int32> GetCountClipSelectedFromAssetItemIDList(List<int> _AssetItemIDList)
        {
            // The count starts at 0 with NOT_OK and is replaced only by a successful COUNT.
            ReturnCodeGeneric<Int32> eAssetIDCount = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);

            string strRequest = string.Empty;
            IInfraRemoteDb oInfraRemoteDb = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            Object objectResult = 0;

            try
            {
                if ((_AssetItemIDList != null) && (_AssetItemIDList.Count > 0))
                {
                    // Create a new connection
                    oInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountClipSelectedFromAssetItemIDList", m_LogType);

                    if (oInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // This query does not join Asset, so it counts online, present items with
                        // IsTrain equal to 0 whatever their asset's lists hold. NULL IsTrain
                        // values fail "= 0" and are not counted.
                        strRequest = "SELECT COUNT(AssetItem.ID) FROM AssetItem WHERE Online = " + (int)CIPRemoteConstants.AssetItemOnline.ONLINE
                                    + " AND Status = " + (int)CIPRemoteConstants.AssetItemStatus.PRESENT
                                    + " AND IsTrain = 0 AND ID IN (";
                        // The IDs are joined the same way as in the other list counts, giving one
                        // query with an IN list that has no trailing comma.
                        foreach (int Id in _AssetItemIDList)
                        {
                            strRequest += Id + ", ";
                        }
                        strRequest = strRequest.Substring(0, strRequest.Length - 2) + ")";

                        eReturnCode = oInfraRemoteDb.Scalar(ref objectResult, strRequest);
                        eAssetIDCount.ReturnCode = eReturnCode;

                        // This is the same result check as the other counts: only an OK query with
                        // an int result replaces the 0.
                        if ((eReturnCode == ReturnCode.OK) && (objectResult != null) && (objectResult != DBNull.Value) && (objectResult is int))
                        {
                            eAssetIDCount.ReturnValue = Convert.ToInt32((int)objectResult);
                        }
                    }
                    else
                    {
                        eAssetIDCount.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (oInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDb);
                        oInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return eAssetIDCount;
        }

        /// <summary>
        /// Return the assetitemID from the assetID
        /// </summary>
        /// <param name="_AssetIDList"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetIDList(List<int> _AssetIDList)
        {
            // This forwards to the two-argument overload with Mode.PRIMARY, so only primary-mode
            // asset item IDs are requested. Input checks and result handling belong to that
            // overload.
            return GetAssetItemIDFromAssetIDList(_AssetIDList, CIPRemoteConstants.Mode.PRIMARY);
        }
        #endregion
    }
}
