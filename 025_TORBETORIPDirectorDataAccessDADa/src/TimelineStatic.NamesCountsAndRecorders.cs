/*
 * Renames asset records and reads counts, IDs and recorder lists from a remote database. Every
 * method follows the same pattern: it gets a fresh IInfraRemoteDb from InfraFactoryDataAccess,
 * runs SQL only if its Status is CONNECTED, passes values as positional @1, @2, @3 parameters,
 * logs failures under the class's m_LogType and gives the handle back to the factory in a finally
 * block. The three rename methods write the AssetItem row first, then read that row's AssetId and
 * write the same name to the Asset row. When an update reports zero rows they wait 500 ms and
 * retry it once. Errors come back as ReturnCode or ReturnCodeGeneric values, not as exceptions.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class TimelineStatic : IDATimelineStatic
    {
        /// <summary>
        /// Renames the AssetItem that has this ClipLouthID, then the Asset it points to. Each step
        /// runs even if an earlier one failed. The result is OK only when no step logged an error.
        /// It is NOT_OK after any failed update, a failed lookup or an exception, and
        /// NONE_DATABASE_CONNECTED when the handle is not connected.
        /// </summary>
        public ReturnCode updateAssetItemName(string _louthID, string _name)
        {
            // Created inside the try and released in the finally; it stays null if creation
            // throws, so the finally skips the release.
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCode lReturnCode = ReturnCode.NOT_OK;
            // Collects failures across all steps so that later steps still run; it is turned into
            // the return code only at the end.
            bool lFailed = false;
            ReturnCodeGeneric<int> lReturnCodeUpdate = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);


            String lSQLQuery;

            try
            {
                // Each call builds and later destroys its own handle, so no connection state is
                // kept between methods.
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateAssetItemName", m_LogType);

                // Any status other than CONNECTED skips every query and returns
                // NONE_DATABASE_CONNECTED.
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    lSQLQuery = "update AssetItem set Name = @1 where ClipLouthID = @2";
                    // The update result is compared directly with a ReturnCode, and its
                    // ReturnValue is used as the affected-row count.
                    lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _name, _louthID);
                    if (lReturnCodeUpdate != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating AssetItem - " + _louthID);
                        lFailed = true;
                    }
                    else if (lReturnCodeUpdate.ReturnValue == 0)
                    {
                        // An OK update that touched zero rows gets one retry after a 500 ms pause.
                        // A second zero is not counted as a failure; only a non-OK retry sets
                        // lFailed.
                        System.Threading.Thread.Sleep(500);
                        lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _name, _louthID);
                        if (lReturnCodeUpdate != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthID);
                            lFailed = true;
                        }
                    }

                    // The AssetId read here is the link from the AssetItem row to the Asset row
                    // updated next. Scalar fills o through its ref argument.
                    lSQLQuery = "Select AssetId from AssetItem where ClipLouthID = @1";
                    object o = null;
                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, _louthID) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while selecting AssetItem - " + _louthID);
                        lFailed = true;
                    }
                    else
                    {
                        // Uses the AssetId from the lookup as the Asset ID parameter.
                        lSQLQuery = "update Asset set Name = @1 where ID = @2";
                        lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _name, o);
                        if (lReturnCodeUpdate != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthID);
                            lFailed = true;
                        }
                        // A zero row count triggers one retry after 500 ms. The retry's result is
                        // checked only for lFailed and does not replace lReturnCodeUpdate.
                        if (lReturnCodeUpdate.ReturnValue == 0)
                        {
                            System.Threading.Thread.Sleep(500);
                            if (_infraRemoteDb.Update(lSQLQuery, _name, o) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthID);
                                lFailed = true;
                            }
                        }

                    }

                    // Combines the errors from all steps into one code. For example, if the
                    // AssetItem update fails but the Asset update succeeds, the result is still
                    // NOT_OK.
                    lReturnCode = lFailed ? ReturnCode.NOT_OK : ReturnCode.OK;
                }
                else
                {
                    lReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception _e)
            {
                // An exception from any step is logged and sets NOT_OK, whatever was decided
                // before it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                lReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // This nested try stops an exception during release from leaving the finally
                // block, where it would replace the return value.
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        // Gives the handle back to the factory that created it instead of dropping
                        // it.
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Writes _newName to the AssetItem with this ClipLouthID only when the stored name
        /// differs, then writes it to the linked Asset row. Note the order of the arguments: name
        /// first, then ID. ReturnValue is true when the AssetItem update changed at least one row.
        /// ReturnCode is OK whenever the handle is connected and nothing throws; logged errors do
        /// not change it.
        /// </summary>
        public ReturnCodeGeneric<bool?> updateAssetItemNameIfDifferent(string _newName, string _louthId)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<bool?> lReturnCode = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null);
            ReturnCodeGeneric<int> lReturnCodeUpdate = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);


            String lSQLQuery;

            try
            {
                // Set inside the try, so "not connected" and exception paths both report false
                // with a non-null value.
                lReturnCode.ReturnValue = false;
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateAssetItemNameIfDifferent", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The "Name != @1" condition turns an unchanged name into a zero-row update.
                    // Under standard SQL null semantics, a row whose Name is NULL does not match
                    // either.
                    lSQLQuery = "update AssetItem set Name = @1 where ClipLouthID = @2 and Name != @1";
                    lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _newName, _louthId);
                    if (lReturnCodeUpdate != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while updating AssetItem - " + _louthId);
                    }
                    else if (lReturnCodeUpdate.ReturnValue == 0)
                    {
                        // Zero rows can mean the name was already equal or that no row matched.
                        // Either way, the update is retried once after 500 ms.
                        System.Threading.Thread.Sleep(500);
                        lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _newName, _louthId);
                        if (lReturnCodeUpdate != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while updating Asset - " + _louthId);
                        }
                        // Example: the first update changes 0 rows and the retry changes 1 row, so
                        // the result is true. If the retry also changes 0 rows, the result is
                        // false. A failed retry also gives false.
                        lReturnCode.ReturnValue = lReturnCodeUpdate.ReturnCode == ReturnCode.OK && lReturnCodeUpdate.ReturnValue > 0;
                    }
                    else
                    {
                        // The first update changed one or more rows, so the name really changed.
                        lReturnCode.ReturnValue = true;
                    }

                    // The Asset step runs whatever the AssetItem step returned. Its errors are
                    // only logged and do not affect ReturnValue or ReturnCode.
                    lSQLQuery = "Select AssetId from AssetItem where ClipLouthID = @1";
                    object o = null;
                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, _louthId) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while selecting AssetItem - " + _louthId);
                    }
                    else
                    {
                        // This Asset update has no "Name !=" condition, so the Asset name is
                        // written even when the AssetItem name already matched.
                        lSQLQuery = "update Asset set Name = @1 where ID = @2";
                        lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _newName, o);
                        if (lReturnCodeUpdate != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthId);
                        }
                        if (lReturnCodeUpdate.ReturnValue == 0)
                        {
                            System.Threading.Thread.Sleep(500);
                            if (_infraRemoteDb.Update(lSQLQuery, _newName, o) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthId);
                            }
                        }

                    }
                    // Set to OK after all steps, even if some of them only logged errors. Callers
                    // learn about a change only through ReturnValue.
                    lReturnCode.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    lReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                lReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }


        /// <summary> 
        /// mis at jour le nom de l'asset d un timelineElem a partir de son identifiant.
        /// </summary> 
        public ReturnCodeGeneric<bool?> updateAssetItemNameIfDifferent(int _elemID, string _newName, string _louthIdCmd)
        {
            // Finds the clip ID from a TimelineElem row first, then follows the same
            // AssetItem-then-Asset rename as the overload that takes a ClipLouthID.
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<bool?> lReturnCode = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null);
            ReturnCodeGeneric<int> lReturnCodeUpdate = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);


            String lSQLQuery;

            try
            {
                // Makes every early return below, except a failed lookup, report false rather than
                // null.
                lReturnCode.ReturnValue = false;
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateAssetItemNameIfDifferent", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only elements whose SynchronizeGUID is NULL qualify. A null result below is
                    // treated as "no eligible element".
                    lSQLQuery = "select ClipLouthID from TimelineElem where ID = @1 and SynchronizeGUID IS NULL";
                    object o = null;
                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, _elemID) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while selecting Timelineelem - " + _elemID);
                        lReturnCode.ReturnCode = ReturnCode.NOT_OK;
                        // A failed lookup stops here with NOT_OK. The finally block still runs and
                        // releases the handle.
                        return lReturnCode;
                    }

                    // When no element qualifies, the method reports OK with false and writes
                    // nothing.
                    if (o == null)
                    {
                        lReturnCode.ReturnValue = false;
                        lReturnCode.ReturnCode = ReturnCode.OK;
                        return lReturnCode;
                    }

                    // An element whose clip ID equals this literal sentinel is left alone and
                    // reported as OK with false.
                    if (o.ToString() == "@BLKCLP!")
                    {
                        lReturnCode.ReturnValue = false;
                        lReturnCode.ReturnCode = ReturnCode.OK;
                        return lReturnCode;
                    }

                    lSQLQuery = "update AssetItem set Name = @1 where ClipLouthID = @2 and Name != @1";
                    // The clip ID object read from the database is passed straight back as the
                    // parameter, without conversion.
                    lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _newName, o);
                    if (lReturnCodeUpdate != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while updating AssetItem - " + o);
                    }
                    else if (lReturnCodeUpdate.ReturnValue == 0)
                    {
                        System.Threading.Thread.Sleep(500);
                        lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _newName, o);
                        if (lReturnCodeUpdate != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while updating Asset - " + o);
                        }
                        // Same rule as the overload that takes a ClipLouthID: true only if the
                        // retry succeeded and changed at least one row.
                        lReturnCode.ReturnValue = lReturnCodeUpdate.ReturnCode == ReturnCode.OK && lReturnCodeUpdate.ReturnValue > 0;
                    }
                    else
                    {
                        lReturnCode.ReturnValue = true;
                    }

                    lSQLQuery = "Select AssetId from AssetItem where ClipLouthID = @1";
                    object o2 = null;
                    // The clip ID object o is used again to find the AssetId, which is held in o2
                    // so that o stays available for the log messages.
                    if (_infraRemoteDb.Scalar(ref o2, lSQLQuery, o) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while selecting AssetItem - " + o);
                    }
                    else
                    {
                        lSQLQuery = "update Asset set Name = @1 where ID = @2";
                        // Like the other overloads, this writes the Asset name with no "differs"
                        // check.
                        lReturnCodeUpdate = _infraRemoteDb.Update(lSQLQuery, _newName, o2);
                        if (lReturnCodeUpdate != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + o);
                        }
                        if (lReturnCodeUpdate.ReturnValue == 0)
                        {
                            System.Threading.Thread.Sleep(500);
                            if (_infraRemoteDb.Update(lSQLQuery, _newName, o2) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + o);
                            }
                        }

                    }
                    // OK as long as the method gets this far; failures in the rename steps show
                    // only in the log and in ReturnValue.
                    lReturnCode.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    lReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                lReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Looks up a keyword's ID without regard to case by upper-casing both the stored Value and
        /// the argument. "top 1 … ORDER BY ID DESC" picks the highest ID among matches; for
        /// example, rows "News" with ID 4 and "NEWS" with ID 9 give 9. A null _keyword throws at
        /// ToUpper; the exception is caught and the method returns NOT_OK with a null value.
        /// </summary>
        public ReturnCodeGeneric<int?> getKeywordID(string _keyword)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<int?> lReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            object o = null;
            String lSQLQuery;

            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getKeywordID", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    lSQLQuery = "SELECT top 1 ID FROM KeyWord WHERE UPPER(Value) = @1 ORDER BY ID DESC";

                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, _keyword.ToUpper()) == ReturnCode.OK)
                    {
                        //Determine if the request is Ok
                        if (o != null && o is int && (int)o > 0)
                        {
                            // Only a positive int counts as found. A missing row, a non-int value
                            // or zero leaves ReturnValue null and sets NOT_OK.
                            lReturnCode.ReturnCode = ReturnCode.OK;
                            lReturnCode.ReturnValue = Convert.ToInt32(o);
                        }
                        else
                        {
                            lReturnCode.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        // A failed Scalar call returns the initial NOT_OK with a null value; the
                        // finally block still releases the handle.
                        return lReturnCode;
                    }
                }
                else
                {
                    lReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return lReturnCode;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // An exception also returns the initial NOT_OK with a null value, because nothing
                // was assigned yet.
                return lReturnCode;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Counts playlist items with SQLStatus 1 for one serial number and playlist number. A
        /// count of zero is reported as NOT_OK, so an OK result always carries a value of 1 or
        /// more.
        /// </summary>
        public ReturnCodeGeneric<int?> getPlaylistCount(uint _serialNum, int _lsmTimeLineNum)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<int?> lReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            object o = null;
            String lSQLQuery;

            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getPlaylistCount", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Every parameter is typed by its C# argument: the serial is an Int32, the
                    // playlist number an int and the status a byte.
                    lSQLQuery = "Select count(0) from IpdBasedPlaylistItem where LsmSerialNum = @1 AND LsmPlaylistNum = @2 and SQLStatus = @3";

                    // The uint serial is cast to Int32 in the default unchecked context, so values
                    // above int.MaxValue wrap around: 3000000000 becomes -1294967296. The stored
                    // LsmSerialNum values must follow the same mapping.
                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, (Int32)_serialNum, _lsmTimeLineNum, (byte)1) == ReturnCode.OK)
                    {
                        //Determine if the request is Ok
                        if (o != null && o is int && (int)o > 0)
                        {
                            lReturnCode.ReturnCode = ReturnCode.OK;
                            lReturnCode.ReturnValue = Convert.ToInt32(o);
                        }
                        else
                        {
                            lReturnCode.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        return lReturnCode;
                    }
                }
                else
                {
                    lReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return lReturnCode;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return lReturnCode;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Returns the ID of the IpdBasedPlaylistItem with SQLStatus 1 for this serial number and
        /// playlist number. It uses the same filter and serial cast as getPlaylistCount.
        /// </summary>
        public ReturnCodeGeneric<int?> getPlaylistID(uint _serialNum, int _lsmTimeLineNum)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<int?> lReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            object o = null;
            String lSQLQuery;

            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getPlaylistID", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    lSQLQuery = "Select ID from IpdBasedPlaylistItem where LsmSerialNum = @1 AND LsmPlaylistNum = @2 and SQLStatus = @3";

                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, (Int32)_serialNum, _lsmTimeLineNum, (byte)1) == ReturnCode.OK)
                    {
                        //Determine if the request is Ok
                        if (o != null && o is int && (int)o > 0)
                        {
                            // Only a positive int ID counts. No row, or an ID of zero or below,
                            // gives NOT_OK with a null value.
                            lReturnCode.ReturnCode = ReturnCode.OK;
                            lReturnCode.ReturnValue = Convert.ToInt32(o);
                        }
                        else
                        {
                            lReturnCode.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        return lReturnCode;
                    }
                }
                else
                {
                    lReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return lReturnCode;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return lReturnCode;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Counts Timeline rows with SQLStatus 1 for this serial number and timeline number. A
        /// count of zero gives NOT_OK, as in getPlaylistCount.
        /// </summary>
        public ReturnCodeGeneric<int?> getTimelineCount(uint _serialNum, int _lsmTimeLineNum)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<int?> lReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            object o = null;
            String lSQLQuery;

            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTimelineCount", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Filters on LsmTimeLineNum in Timeline, where the playlist queries filter on
                    // LsmPlaylistNum.
                    lSQLQuery = "Select count(0) from Timeline where LsmSerialNum = @1 AND LsmTimeLineNum = @2 and SQLStatus = @3";

                    if (_infraRemoteDb.Scalar(ref o, lSQLQuery, (Int32)_serialNum, _lsmTimeLineNum, (byte)1) == ReturnCode.OK)
                    {
                        //Determine if the request is Ok
                        if (o != null && o is int && (int)o > 0)
                        {
                            lReturnCode.ReturnCode = ReturnCode.OK;
                            lReturnCode.ReturnValue = Convert.ToInt32(o);
                        }
                        else
                        {
                            lReturnCode.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        return lReturnCode;
                    }
                }
                else
                {
                    lReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return lReturnCode;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return lReturnCode;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Builds the list of source items that can record, joined to Storage by serial number.
        /// Each match becomes an IDASourceItem that fills itself from its ID. _allXT chooses
        /// between all storages and only the one with _serialNumber. The caller's clause narrows
        /// the result further. On success ReturnValue holds the list, which is empty when nothing
        /// matches.
        /// </summary>
        public ReturnCodeGeneric<List<IDASourceItem>> GetAvailableRecorder(Boolean _allXT, uint _serialNumber, string _SourceItemClause)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            System.Data.SqlClient.SqlDataReader _SqlDataReader = null;
            List<IDASourceItem> _sourceItemList = new List<IDASourceItem>();
            // Starts as NOT_OK with a null list; an exception leaves it like this, and any items
            // already built are dropped.
            ReturnCodeGeneric<List<IDASourceItem>> _returnCode = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK, null);
            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTimelineCount", m_LogType);

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // A row qualifies through either of two branches: an online item with the
                    // fixed Status, ChannelType, Type and Mode values, or an online item with a
                    // NULL ChannelType on a storage flagged AccessOnlyViaSDTI. The outer
                    // parentheses keep the clauses added later applying to both branches.
                    string _query =
                    "SELECT SourceItem.ID, SourceItem.Name " +
                    "FROM SourceItem " +
                    "INNER JOIN Storage " +
                    "ON SourceItem.LsmSerialNum = Storage.SerialNumber  " +
                    "WHERE (((SourceItem.Online = 1) AND (SourceItem.Status = 1) AND (SourceItem.ChannelType = 0) AND (SourceItem.Type = 2) AND (SourceItem.Mode = 0)) OR " +
           " (Storage.AccessOnlyViaSDTI = 1 AND SourceItem.ChannelType is NULL AND SourceItem.Online = 1)) ";



                    // With _allXT true the query has no @1, but the serial number is still passed
                    // as a parameter at the Select call.
                    if (!_allXT)
                        _query += " and (LsmSerialNum = @1) ";

                    
                    // The caller's clause is appended as raw SQL after AND. It must be a complete
                    // boolean expression; an empty string would leave a dangling AND and make the
                    // Select fail.
                    _query += " AND " + _SourceItemClause;
                    // Results are sorted by the storage's NumUser first and the source item's Num
                    // second.
                    _query += " ORDER BY Storage.NumUser, SourceItem.Num";

                    // Select hands back an open SqlDataReader through its ref argument; the
                    // finally block closes it.
                    if (_infraRemoteDb.Select(ref _SqlDataReader, _query, (Int32)_serialNumber) == ReturnCode.OK)
                    {
                        // If Select returns OK but no reader, ReturnCode is OK and ReturnValue
                        // stays null, so callers must check both.
                        if (_SqlDataReader != null)
                        {
                            while (_SqlDataReader.Read())
                            {
                                // Rows with a NULL ID are skipped. Only the ID column is read; the
                                // rest of each item comes from LoadFromDB.
                                if (!_SqlDataReader.IsDBNull(0))
                                {
                                    IDASourceItem _sourceItem = DAFactory.Instance.CreateIDASourceItem("GetAvailableRecorder");

                                    _sourceItem.ID.Value = _SqlDataReader.GetInt32(0);

                                    // Each item loads its own data from its ID, which costs a
                                    // separate load per row while the reader is still open.
                                    _sourceItem.LoadFromDB(false);
                                    _sourceItemList.Add(_sourceItem);
                                }
                            }
                            // Assigned after the loop, so an empty result gives an empty list, not
                            // a null.
                            _returnCode.ReturnValue = _sourceItemList;
                        }
                        _returnCode.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        _returnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the handle that produced it is destroyed. Both
                    // steps share one try, so an error while closing skips the handle release and
                    // is only logged.
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return _returnCode;
        }
    }
}
