/*
 * Resolves asset items and assets between their database IDs, GUIDs, VarID and SourceLouthID
 * strings, media paths and camera positions, and detaches an asset from its fill-and-key group.
 * Every method except a transaction-bound GetIDByGuid opens its own IInfraRemoteDb through
 * InfraFactoryDataAccess, runs its SQL, and releases any reader and the connection in a finally
 * block whose own errors are logged and swallowed. Exceptions never leave these methods; they are
 * logged under m_LogType and turned into a result. The result is a NOT_OK ReturnCode for the
 * ReturnCodeGeneric methods, or a sentinel for the others: Guid.Empty, int.MinValue or an empty
 * string. UnlinkFillKey combines reads, Asset updates and MediaItemHistoryStatic calls in a fixed
 * order, described at each step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region AssetItemStatic
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Detaches _asset from the fill-and-key group it belongs to and returns the asset items of
        /// the whole group as they were before the change. If the group has two assets or fewer,
        /// the group is dissolved; otherwise only this asset leaves and the later members move down
        /// one position. Keyframe_unlink "Synchro" history operations of group assets that have
        /// clip items are collected first and handed back to MediaItemHistoryStatic afterwards. The
        /// ReturnCode is OK unless an exception was thrown.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> UnlinkFillKey(IDAClip _clip, IDAAsset _asset)
        {
            var out_buff = string.Empty;
            var db = default(IInfraRemoteDb);
            var rs = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.OK, new List<IDAAssetItem>());
            SqlDataReader reader = null;
            try
            {
                // This connection serves the count, the clip lookup and every update below, and is
                // destroyed in the finally block.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlinkFillKey", m_LogType);

                // The asset-item object is only used as a query runner for SelectFromDB; it is not
                // saved or changed here.
                var storage = DAFactory.Instance.CreateIDAAssetItem("SetFillAndKey") as IDAPrivateAssetItem;

                //Keys are a set, only on 1 asset and ordered. NO direct delete allowed in PDMS.
                var returnUnlinkedAssetItems = storage.SelectFromDB("Select AssetItem.* from AssetItem, Asset where AssetItem.AssetID = Asset.ID and Asset.FillAndKeyID = @1", new object[] { _asset.FillKeyID.Value }, false);

                // The group's items are read before any Asset row is updated, so they describe the
                // group before unlinking. If this select fails, rs keeps its empty list and still
                // reports OK.
                if ((bool)returnUnlinkedAssetItems.ReturnCode)
                      rs.ReturnValue = returnUnlinkedAssetItems.ReturnValue;
                   

                var request = "";
                // Position and group ID are copied now because the asset's fields are set to null
                // further down, and the position shift at the end still needs both old values.
                int currentPos = _asset.FillKeyPos.Value;
                int fillkeyId = _asset.FillKeyID.Value;

                object linkCount = null;
                // The number of assets sharing the group decides below whether the whole group is
                // cleared or only this asset is removed.
                request = "Select count(*) from Asset where FillAndKeyID = @1";
                if (db.Scalar(ref linkCount, request, new object[] { _asset.FillKeyID.Value }))
                {
                    //Count of Assets for a given FillAndKeyID
                    if (linkCount != DBNull.Value)
                    {
                        // Collects history operations across all group assets, so that they can be
                        // submitted in a single call after the Asset rows change.
                        var mediaItemHistoryTableViewToBeDeleted = new List<IDAMediaItemHistory>();

                        // Only assets in the group that own at least one Clip-type asset item are
                        // visited; DISTINCT keeps each asset ID to one row.
                        if (db.Select(ref reader, "SELECT DISTINCT ID FROM Asset where FillAndKeyID = @1 AND Exists(SELECT 0 FROM AssetItem WHERE AssetID=Asset.ID AND Type=@2)", new object[] { _asset.FillKeyID.Value, (byte)CIPRemoteConstants.AssetItemType.Clip }))
                        {
                            //While HistorySynchroOperation 26 (synchro) is in MediaItemTableView, The keyframe can't be supressed
                            //Every assets contains in one M.S can contains KeyFrame. The signal is sent for all Assets on this M.S
                            while (reader.Read())
                            {
                                // Each visited asset adds its Keyframe_unlink operations tagged
                                // "Synchro" to the shared list; an asset with none adds nothing.
                                var historyList = DAStatic.Instance.MediaItemHistoryStatic.GetOperationForAsset(reader.GetInt32(0), CIPRemoteConstants.XmlUpdateOperationType.Keyframe_unlink, "Synchro");
                                mediaItemHistoryTableViewToBeDeleted.AddRange(historyList);
                            }
                            //Close reader
                            reader.Close();
                            // Setting the reader to null stops the finally block from closing it a
                            // second time.
                            reader = null;
                        }

                        //Some KeyFrames are in MediaItemTableView. We have to supress it before.
                        if (int.Parse(linkCount.ToString()) <= 2)
                        {
                            // With two assets or fewer, removing one would leave at most one
                            // member, so every asset in the group loses its group ID, position and
                            // GUID. For example, with a count of 2 both assets are cleared by this
                            // one update.
                            request = "Update Asset set FillAndKeyID = NULL, FillAndKeyPos = NULL, FillAndKeyGuid = NULL where FillAndKeyID = @1";
                            // The update runs only when the asset still holds a group ID, so a
                            // repeated call on an already detached asset changes nothing here.
                            if (_asset.FillKeyID.IsNull == false)
                            {
                                db.Update(request, new object[] { _asset.FillKeyID.Value });
                                // The in-memory asset is cleared to match the row just updated, so
                                // callers holding _asset see it detached without reloading it.
                                _asset.FillKeyID.SetToNull();
                                _asset.FillKeyPos.SetToNull();
                                _asset.FillKeyGuid.SetToNull();
                            }
                        }
                        else
                        {
                            // With three or more assets, only this asset's row is detached,
                            // selected by its own ID, and the rest of the group stays linked.
                            request = "Update Asset set FillAndKeyID = NULL, FillAndKeyPos = NULL, FillAndKeyGuid = NULL where ID = @1";
                            if (_asset.FillKeyID.IsNull == false)
                            {
                                // Clearing the three fields afterwards keeps the object consistent
                                // with the database, as in the dissolve branch.
                                db.Update(request, new object[] { _asset.ID.Value });
                                _asset.FillKeyID.SetToNull();
                                _asset.FillKeyPos.SetToNull();
                                _asset.FillKeyGuid.SetToNull();
                            }
                            // Closes the gap left by the removed asset. For example, with members
                            // at positions 1, 2, 3 and 4 and the asset at 2 removed, 3 becomes 2
                            // and 4 becomes 3. The update uses the ID and position saved before
                            // the fields were nulled, and it runs whether or not the previous
                            // update ran.
                            request = "Update Asset set FillAndKeyPos = FillAndKeyPos -1 where FillAndKeyID = @1 and FillAndKeyPos > @2";
                            db.Update(request, new object[] { fillkeyId, currentPos });
                        }

                        //If signal in MediaItemTableView, supress it
                        if (mediaItemHistoryTableViewToBeDeleted != null && mediaItemHistoryTableViewToBeDeleted.Count > 0)
                        {
                            // Runs only after the Asset updates, and only when at least one
                            // operation was collected; the collected operations are passed back
                            // with both flags set to false.
                            DAStatic.Instance.MediaItemHistoryStatic.AddOperation(mediaItemHistoryTableViewToBeDeleted, false, false);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and the return code is set to NOT_OK, so callers can
                // tell from it that the unlink did not complete.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                // rs.ReturnValue is not reset here, so it may still hold the item list read before
                // the failure.
                rs.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is still open here only if an exception interrupted the clip loop.
                // The nested try keeps a failure during cleanup from replacing the return value.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            // The ReturnValue holds the pre-unlink item list whenever the first select succeeded,
            // even if later steps failed.
            return rs;
        }

        /// <summary>
        /// Get ID for a given GUID of asset item 
        /// </summary>
        /// <param name="_Guid">GUID to perform the request</param>
        /// <returns>returncode</returns>
        public ReturnCodeGeneric<int?> GetIDByGuid(Guid _Guid)
        {
            // Passing a null transaction makes the overload open and destroy a connection of its
            // own.
            return GetIDByGuid(null, _Guid);
        }

        /// <summary>
        /// Get ID for a given GUID of asset item 
        /// </summary>
        /// <param name="_Guid">GUID to perform the request</param>
        /// <returns>returncode</returns>
        public ReturnCodeGeneric<int?> GetIDByGuid(IDADBTransaction _transaction, Guid _Guid)
        {
            // If sql execution is included in a transaction, use the transaction connection, otherwise open a new connection
            ReturnCodeGeneric<int?> retval = new ReturnCodeGeneric<int?>();

            // This holds either the caller's transaction connection, which is borrowed, or a
            // connection created here, which is owned; the finally block relies on that
            // difference.
            IInfraRemoteDb
                tempIInfraRemoteDb = null;

            try
            {
                // Guid.Empty is rejected without touching the database and yields NOT_OK.
                if (_Guid != Guid.Empty)
                {
                    if (_transaction != null)
                    {
                        // The transaction must be a PrivateDBTransaction; any other implementation
                        // of IDADBTransaction throws InvalidCastException here, which the catch
                        // turns into NOT_OK.
                        tempIInfraRemoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                    }
                    else
                    {
                        tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);
                    }

                    // TOP 1 without ORDER BY means that if several rows share the GUID, SQL Server
                    // returns one of them in no guaranteed order. The result object from Scalar
                    // replaces retval as a whole.
                    retval = tempIInfraRemoteDb.Scalar<int?>("SELECT TOP 1 ID FROM AssetItem WHERE Guid = @1", new object[] { _Guid });
                }
                else
                    retval.ReturnCode = ReturnCode.NOT_OK;

            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                retval.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Only a connection created here is destroyed; a transaction's connection
                    // stays open for the caller to commit or roll back.
                    if (_transaction == null && tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return retval;
        }

        /// <summary>
        /// Get Array IDs
        /// </summary>
        /// <param name="_Guids">GUID to perform the request</param>
        /// <returns>returncode</returns>
        public ReturnCodeGeneric<List<int>> GetIDsByGuids(List<string> _Guids)
        {
            // The result starts as NOT_OK with an empty list, so a null or empty input list
            // returns NOT_OK rather than OK with no IDs.
            var out_value = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
            var sqlSelectStatment = String.Empty;
            var tempIInfraRemoteDb = default(IInfraRemoteDb);
            SqlDataReader tempDataReader = null;
            try
            {
                if (_Guids != null && _Guids.Count > 0)
                {
                    sqlSelectStatment = "SELECT ID FROM AssetItem WHERE Guid IN (";
                    // This is only an initial capacity guess; the StringBuilder grows on its own
                    // if the quoted GUIDs need more room.
                    StringBuilder sbGuids = new StringBuilder(38 * (_Guids.Count + 2));
                    for (int i = 0; i < _Guids.Count; i++)
                    {
                        // Each string is parsed with new Guid and written back in its canonical
                        // 36-character form, so only that form is placed between the quotes. A
                        // malformed string throws FormatException before any SQL runs, and the
                        // catch then returns NOT_OK.
                        sbGuids.Append("'").Append(new Guid(_Guids[i]).ToString()).Append("',");
                    }
                    // TrimEnd drops the comma after the last entry. For two GUIDs g1 and g2 the
                    // statement becomes SELECT ID FROM AssetItem WHERE Guid IN ('g1','g2').
                    sqlSelectStatment += sbGuids.ToString().TrimEnd(new[] { ',' }) + ")";

                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
                    // The ReturnCode of the select becomes the method's ReturnCode directly.
                    out_value.ReturnCode = tempIInfraRemoteDb.Select(ref tempDataReader, sqlSelectStatment);

                    if (out_value.ReturnCode == ReturnCode.OK)
                    {
                        // IDs come back in reader order, not in input order. A GUID with no row
                        // adds nothing, so the list can be shorter than the input.
                        out_value.ReturnValue = new List<int>();
                        while (tempDataReader.Read())
                        {
                            out_value.ReturnValue.Add(tempDataReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                // Whatever IDs were read before the exception are discarded, and an empty list is
                // returned with NOT_OK.
                out_value = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>(0));
            }
            finally
            {
                // The reader and the connection are released in separate try blocks, so a failure
                // closing the reader does not stop the connection from being destroyed.
                try
                {
                    if
                        (tempDataReader != null)
                    {
                        tempDataReader.Close();
                        tempDataReader = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }

                try
                {
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return out_value;
        }

        /// <summary>
        /// Get GUID for a given ID of asset item, return empty guid if not found
        /// </summary>
        /// <param name="_ID">ID to perform the request</param>
        /// <returns>GUID</returns>
        public Guid GetGuidByID(int _ID)
        {
            // Scalar fills out_value by reference; it stays null if nothing is returned.
            Object out_value = null;
            Guid ret = Guid.Empty;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                // Non-positive IDs return Guid.Empty without a query. Guid.Empty therefore covers
                // no row, a NULL column, a bad ID and any exception alike.
                if (_ID > 0)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);

                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT Guid FROM AssetItem WHERE ID = @1", new object[] { _ID })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            // The value is converted through its string form, so any column value
                            // that prints as a GUID string can be parsed.
                            ret = new Guid(out_value.ToString());
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception is only logged; the caller receives Guid.Empty, the same value as
                // for not found.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get SourceLouthID for a given ID of asset item, return empty string if not found
        /// </summary>
        /// <param name="_ID">ID to perform the request</param>
        /// <returns>SourceLouthID</returns>
        public string GetSourceLouthIDByID(int _ID)
        {
            // An empty string is returned for a non-positive ID, no row, a NULL column or an
            // exception.
            Object out_value = null;
            string ret = string.Empty;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                if (_ID > 0)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceLouthIDByID", m_LogType);

                    // Reads SourceLouthID from AssetItem, the table keyed by _ID here.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT SourceLouthID FROM AssetItem WHERE ID = @1", new object[] { _ID })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            // A stored empty string and a missing row both produce string.Empty,
                            // so callers cannot tell them apart.
                            ret = out_value.ToString();
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get AssetID for a given GUID of asset, return Int.MinValue if not found
        /// </summary>
        /// <param name="_Guid">Guid to perform the request</param>
        /// <returns>AssetID</returns>
        public int GetAssetIDByAssetGuid(Guid _Guid)
        {
            // int.MinValue is the not-found sentinel, so a valid ID of 0 or a negative ID is still
            // distinguishable from a miss.
            Object out_value = null;
            int ret = int.MinValue;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                // Guid.Empty skips the query and returns int.MinValue.
                if (_Guid != Guid.Empty)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDByAssetGuid", m_LogType);

                    // This queries the Asset table, not AssetItem, so the GUID must be an asset's
                    // GUID.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT ID FROM Asset WHERE Guid = @1", new object[] { _Guid })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            // Converting through the string form accepts any numeric column type
                            // that prints as an integer; text that does not parse as an int throws
                            // and ends in int.MinValue.
                            ret = Convert.ToInt32(out_value.ToString());
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get Asset guid for a given ID of asset, return Guid empty if not found
        /// </summary>
        /// <param name="_ID">ID to perform the request</param>
        /// <returns>GUID</returns>
        public Guid GetAssetGuidByAssetID(int _ID)
        {
            // Guid.Empty is returned for a non-positive ID, no row, a NULL value or an exception.
            Object out_value = null;
            Guid ret = Guid.Empty;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                if (_ID > 0)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);

                    // This is the Asset-table counterpart of GetGuidByID, which reads AssetItem.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT Guid FROM Asset WHERE ID = @1", new object[] { _ID })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            ret = new Guid(out_value.ToString());
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get AssetID for a given GUID of asset item, return Int.MinValue if not found
        /// </summary>
        /// <param name="_Guid">Guid to perform the request</param>
        /// <returns>AssetID</returns>
        public int GetAssetIDByAssetItemGuid(Guid _Guid)
        {
            // Returns the ID of the asset that owns the asset item with this GUID, or
            // int.MinValue.
            Object out_value = null;
            int ret = int.MinValue;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                if (_Guid != Guid.Empty)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDByAssetGuid", m_LogType);

                    // The join follows AssetItem.AssetID to Asset.ID, so an item whose AssetID
                    // matches no asset yields no row and int.MinValue.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT Asset.ID FROM Asset, AssetItem WHERE Asset.ID = AssetItem.AssetID AND AssetItem.Guid = @1", new object[] { _Guid })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            ret = Convert.ToInt32(out_value.ToString());
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get Asset ITem ID by MediaItem FullPath
        /// </summary>
        /// <param name="_FullPath">MediaItem Path</param>
        /// <param name="_Type">Asset Item Type</param>
        /// <returns>ID</returns>
        public int GetAssetItemIDByMediaITemFullPath(string _FullPath, CIPRemoteConstants.AssetItemType _Type)
        {
            // int.MinValue means no match, an empty path, or an exception.
            Object out_value = null;
            int ret = int.MinValue;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                // Only the empty string skips the query; any other value, including null, is
                // passed on as the parameter.
                if (_FullPath != string.Empty)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDByMediaITemFullPath", m_LogType);

                    // Matches on the media item's full path and the asset item's type, so the same
                    // path can resolve to different items for different types.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT AssetItem.ID FROM AssetItem,MediaItem WHERE AssetItem.MediaItemID = MediaItem.ID AND MediaItem.FullPath = @1 AND AssetItem.[Type] = @2", new object[] { _FullPath, _Type })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            ret = Convert.ToInt32(out_value.ToString());
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get IP Director AssetItem ID for a given VARIDSM
        /// </summary>
        /// <param name="_VarID">VarID to perform the request</param>
        /// <returns>ID</returns>
        public List<int> GetIDByVarID(string _VarID)
        {
            // The return value stays null if creating the connection throws, because the list is
            // only created after the connection.
            IInfraRemoteDb db = null;
            SqlDataReader rs = null;
            List<int> retList = null;
            string request = string.Empty;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByVarID", m_LogType);
                // Once created, the list is returned even if the select fails, so an empty list
                // means either no match or a failed query.
                retList = new List<int>();

                // VarID is not assumed unique; every matching item ID is collected.
                request = "SELECT ID FROM AssetItem WHERE VarID = @1";
                if (db.Select(ref rs, request, new object[] { _VarID }) == ReturnCode.OK)
                {
                    while (rs.Read())
                    {
                        // Rows with a NULL ID are skipped.
                        if (!rs.IsDBNull(0))
                        {
                            // The direct unboxing cast requires the column to arrive as a 32-bit
                            // int; any other numeric type throws, and the catch returns the IDs
                            // collected so far.
                            retList.Add((int)rs[0]);
                        }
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
                    if (rs != null)
                    {
                        rs.Close();
                        rs = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return retList;
        }

        /// <summary>
        /// Get IPD SourceLouth VarID for a given ID of asset item 
        /// </summary>
        /// <param name="_ID">VarID to perform the request</param>
        /// <returns>ID</returns>
        public string GetVarIDByID(int _ID)
        {
            // An empty string is returned for a non-positive ID, no row, a NULL VarID or an
            // exception.
            Object out_value = null;
            string ret = string.Empty;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                if (_ID > 0)
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVarIDByID", m_LogType);

                    // This is the reverse of GetIDByVarID for a single item.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT VarID FROM AssetItem WHERE ID = @1", new object[] { _ID })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            ret = out_value.ToString();
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }


        /// <summary>
        /// Get ID of an asset item in the right power on a given camera of a given Lsm
        /// </summary>
        /// <param name="_SerialNum">Lsm Serial Num</param>
        /// <param name="_Camera">Name of camera</param>
        /// <returns>ID</returns>
        public int GetAssetItemID(uint _SerialNum, int _LsmID, string _Camera)
        {
            // int.MinValue is returned when the inputs fail the checks, no item matches, or an
            // exception occurs.
            Object out_value = null;
            int ret = int.MinValue;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                // The serial number must be positive and the camera non-empty, while an LsmID of 0
                // is accepted.
                if (_SerialNum > 0 && _LsmID >= 0 && !string.IsNullOrEmpty(_Camera))
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemID", m_LogType);

                    // Besides the LSM serial, LsmID and camera, the item must be of type Monobloc
                    // and marked Online, so offline or other-typed items at the same position are
                    // ignored.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND [Type] = @4 AND Online = @5", new object[] { _SerialNum, _LsmID, _Camera, CIPRemoteConstants.AssetItemType.Monobloc, CIPRemoteConstants.OnlineStatus.Online })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            // Unlike the Convert-based lookups, this uses a direct unboxing cast;
                            // a non-int column value throws InvalidCastException and the result is
                            // int.MinValue.
                            ret = (int)out_value;
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get Guid of an asset item in the right power on a given camera of a given Lsm
        /// </summary>
        /// <param name="_SerialNum">Lsm Serial Num</param>
        /// <param name="_Camera">Name of camera</param>
        /// <returns>Guid</returns>
        public Guid GetGuid(int _SerialNum, int _LsmID, string _Camera)
        {
            // Guid.Empty is returned when the inputs fail the checks, no item matches, or an
            // exception occurs.
            Object out_value = null;
            Guid ret = Guid.Empty;

            IInfraRemoteDb
                tempIInfraRemoteDb = null;
            try
            {
                // Same input checks as GetAssetItemID, but the serial number here is a signed int,
                // so negative values are rejected by the > 0 check.
                if (_SerialNum > 0 && _LsmID >= 0 && !string.IsNullOrEmpty(_Camera))
                {
                    tempIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);

                    // Uses the same Monobloc and Online filter as GetAssetItemID, so both methods
                    // resolve the same item and return its ID or its GUID.
                    if (tempIInfraRemoteDb.Scalar(ref out_value, "SELECT Guid FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND [Type] = @4 AND Online = @5", new object[] { _SerialNum, _LsmID, _Camera, CIPRemoteConstants.AssetItemType.Monobloc, CIPRemoteConstants.OnlineStatus.Online })
                        == ReturnCode.OK)
                    {
                        if (out_value != null && out_value != DBNull.Value)
                        {
                            ret = new Guid(out_value.ToString());
                        }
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
                    if (tempIInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tempIInfraRemoteDb);
                        tempIInfraRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get Assets ID from a list of AssetItems ID
        /// </summary>
        /// <param name="_assetItemIDs">List of AssetItems ID to perform the request</param>
        /// <returns>List of IDAAssetItemAsset</returns>
        public ReturnCodeGeneric<List<IDAAssetItemAsset>> GetAssetIDFromAssetItemID(List<int> _assetItemIDs)
        {
            // The result starts as NOT_OK with a null list, which is what a null or empty input
            // list returns.
            ReturnCodeGeneric<List<IDAAssetItemAsset>> retVal = new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.NOT_OK, null);
            var request = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader reader = null;

            try
            {
                if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                {
                    // The connection status is checked before querying; see the comment below.
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDFromAssetItemID", m_LogType);

                    // The query runs only when the connection reports CONNECTED. Any
                    // other status returns NONE_DATABASE_CONNECTED.
                    if (db.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The IDs are integers joined by commas, so the statement contains only
                        // digits, minus signs and commas. For example, [5, 9] gives SELECT ID,
                        // AssetID FROM AssetItem where ID IN (5,9).
                        request = "SELECT ID, AssetID FROM AssetItem where ID IN (" + string.Join(",", _assetItemIDs) + ")";

                        // On a failed select the ReturnCode stays NOT_OK and the value stays null.
                        rc = db.Select(ref reader, request);
                        if (rc == ReturnCode.OK)
                        {
                            List<IDAAssetItemAsset> list = new List<IDAAssetItemAsset>();
                            while (reader.Read())
                            {
                                // Each row pairs an item ID with its asset ID. Requested IDs with
                                // no row are left out, and row order follows the reader.
                                list.Add(FactoryPrivate.Instance.CreateAssetItemAsset(reader.GetInt32(0), reader.GetInt32(1)));
                            }
                            retVal.ReturnValue = list;
                            retVal.ReturnCode = ReturnCode.OK;
                        }

                        // The reader is closed on the normal path; the finally block covers the
                        // path where the loop throws.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }
                    else
                    {
                        retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // After an exception the value is null.
                retVal.ReturnValue = null;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get the number of AssetItems for a given Asset with the Online and Status flags set to true and the Protected Flag set to True
        /// </summary>
        /// <param name="_assetID">the given Asset</param>
        /// <returns>ReturncodeGeneric int</returns>
        public ReturnCodeGeneric<int> GetCountAssetItemIpProtectedByAssetID(int _assetID)
        {
            // Scalar fills out_value by reference.
            Object out_value = null;
            var request = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode rc = ReturnCode.NOT_OK;
            // The count defaults to 0 with NOT_OK, which is returned unchanged for a non-positive
            // asset ID or an exception.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                if (_assetID > 0)
                {
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItemIpProtectedByAssetID", m_LogType);

                    // Any connection status other than CONNECTED yields NONE_DATABASE_CONNECTED
                    // with a count of 0.
                    if (db.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The numeric literals are concatenated into the text, giving WHERE Online
                        // = 1 AND Status = 1 AND ProtectedStatus & 1 = 1 AND ( Type = 1 OR TYPE =
                        // 2) AND IsTrain = 0 AND AssetID = @1. The bitwise test checks only the
                        // lowest bit: a ProtectedStatus of 3 passes and 2 does not.
                        request = "SELECT COUNT(ID) FROM AssetItem WHERE Online = " + 1 +
                                  " AND Status = " + 1 +
                                  " AND ProtectedStatus & 1 = 1" +
                                  " AND ( Type = " + 1 +
                                  " OR TYPE = " + 2 + ")" +
                                  " AND IsTrain = 0" +
                                  " AND AssetID = @1";

                        rc = db.Scalar(ref out_value, request, new object[] { _assetID });
                        // The scalar's ReturnCode is passed through even when the value check
                        // below fails, so OK with 0 is possible.
                        retVal.ReturnCode = rc;
                        // The count is taken only if it arrives boxed as an int; any other type
                        // leaves the value at 0.
                        if (rc == ReturnCode.OK && out_value != null && out_value != DBNull.Value && out_value is int)
                        {
                            retVal.ReturnValue = (int)out_value;
                        }
                    }
                    else
                    {
                        retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // The ReturnCode tells apart a bad ID (NOT_OK), no connection
            // (NONE_DATABASE_CONNECTED) and a real count, including a count of 0 with OK.
            return retVal;
        }
    }
    #endregion

}
