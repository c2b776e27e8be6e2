/*
 * Looks up assets and asset items in the database. It can resolve an asset from an item's LSM
 * identity, from item IDs or from item GUIDs; test whether items or assets have a train item;
 * build a clip's display text; check whether an aux clip is available and where it lives; load
 * autocomplete values; and clear exclusion flags on an asset. The asset lookups go through a
 * private asset object from FactoryPrivate and its SelectFromDB, while the other methods open
 * their own IInfraRemoteDb from InfraFactoryDataAccess. Each method creates its helper, runs one
 * statement and destroys the helper in a finally block whose own exceptions are only logged. All
 * methods except the two DoesElemsContainTrain overloads catch and log exceptions through
 * m_LogType, so their callers learn of failure only from the returned code or a default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Runtime.InteropServices; //used by signature
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        /// <summary>
        /// Finds the asset that owns the item matching the given LSM ID, camera and serial number,
        /// with Online and Type both bound to 1. A value is returned only when exactly one asset
        /// row comes back, so zero or several matches leave ReturnValue null.
        /// </summary>
        public ReturnCodeGeneric<IDAAsset> GetByAssetItemID(IDAIDLSMEx _idLsm)
        {
            ReturnCodeGeneric<IDAAsset> returnCode = new ReturnCodeGeneric<IDAAsset>(null);
            IDAPrivateAsset privateAsset = null;
            try
            {
                privateAsset = FactoryPrivate.Instance.CreateAsset();
                ReturnCodeGeneric<List<IDAAsset>> internalReturnCode = privateAsset.SelectFromDB("SELECT Asset.* FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID " +
                    "WHERE LsmID=@1 AND Camera=@2 AND LsmSerialNum=@3 AND Online=@4 AND Type=@5", new object[] { _idLsm.LsmID.Value,
                         _idLsm.Camera.Value, _idLsm.LsmSerialNum.Value, (byte)1, (byte)1 });
                // The select's status is copied before the count check, so a query that succeeds
                // but matches nothing still reports that status, with a null value.
                returnCode.ReturnCode = (ReturnCode)internalReturnCode;

                if (internalReturnCode.ReturnValue.Count == 1)
                {
                    returnCode.ReturnValue = internalReturnCode.ReturnValue[0];
                }

            }
            catch (Exception ex)
            {
                // An exception skips the status copy or the value assignment, so the caller gets
                // whatever returnCode held when the exception was thrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (privateAsset != null)
                    {
                        // The private asset goes back to the factory on every path, including a
                        // failed select. A failure inside Destroy is only logged, so it cannot
                        // replace the result being returned.
                        FactoryPrivate.Instance.Destroy(privateAsset);
                        privateAsset = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Returns the assets referenced by the given item IDs. DISTINCT in the subquery, together
        /// with IN on Asset.ID, means an asset shared by several of the items is listed once.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAsset>> GetAssetFromAssetItemID(List<int> _assetItemIDs)
        {
            ReturnCodeGeneric<List<IDAAsset>> returnCode = new ReturnCodeGeneric<List<IDAAsset>>(null);

            IDAPrivateAsset privateAsset = null;
            try
            {
                // The IDs are joined into a comma list that is placed directly in the IN clause.
                // For example, [4, 9, 12] becomes "4,9,12".
                string assetItemIds = String.Join(",", _assetItemIDs);
                privateAsset = FactoryPrivate.Instance.CreateAsset();
                // The whole result from SelectFromDB replaces the initial null-valued return code,
                // so the caller receives its status and list unchanged.
                returnCode = privateAsset.SelectFromDB("SELECT Asset.* FROM Asset WHERE ID IN (SELECT DISTINCT AssetID FROM AssetItem WHERE ID IN ("+assetItemIds+"))");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (privateAsset != null)
                    {
                        FactoryPrivate.Instance.Destroy(privateAsset);
                        privateAsset = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Tells whether any of the given item GUIDs belongs to an asset item with Type and Online
        /// bound to 1 and IsTrain bound to true. Only the count is read, so one match is enough.
        /// With no catch block here, an exception reaches the caller after the connection has been
        /// destroyed.
        /// </summary>
        public ReturnCodeGeneric<bool> DoesElemsContainTrain(List<Guid> _elems)
        {
            ReturnCodeGeneric<bool> returnCode = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DoesElemsContainTrain", m_LogType);
                // When the database is not connected, no query runs and the caller gets false with
                // NONE_DATABASE_CONNECTED.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Each GUID is formatted with Guid's default string form and wrapped in single
                    // quotes, so two GUIDs give 'x','y' inside the IN list.
                    string sCommand = "SELECT COUNT(0) FROM Asset "
                    + "INNER JOIN AssetItem ON AssetItem.AssetID = Asset.ID "
                    + "WHERE AssetItem.Type=@1 AND AssetItem.IsTrain=@2 AND AssetItem.Online=@3 AND AssetItem.Guid "
                    + "IN (" + String.Join(",", _elems.Select(g => "'" + g + "'")) + ")";

                    // The positional arguments bind in order to @1, @2 and @3.
                    ReturnCodeGeneric<int> rcCount = infraRemoteDb.Scalar<int>(sCommand, (byte)1, true, (byte)1);
                    // This assignment relies on a conversion from ReturnCodeGeneric<int> to
                    // ReturnCode, so the count's status becomes this result's status.
                    returnCode.ReturnCode = rcCount;
                    // For example, a count of 3 gives true and 0 gives false. The boolean only
                    // means something when the copied status reports success.
                    returnCode.ReturnValue = (rcCount.ReturnValue > 0);
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Same check as the GUID overload, but matched on AssetItem.ID, with the integers placed
        /// unquoted in the IN list (for example 5,8).
        /// </summary>
        public ReturnCodeGeneric<bool> DoesElemsContainTrain(List<int> _ids)
        {
            ReturnCodeGeneric<bool> returnCode = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DoesElemsContainTrain", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sCommand = "SELECT COUNT(0) FROM Asset "
                    + "INNER JOIN AssetItem ON AssetItem.AssetID = Asset.ID "
                    + "WHERE AssetItem.Type=@1 AND AssetItem.IsTrain=@2 AND AssetItem.Online=@3 AND AssetItem.ID "
                    + "IN (" + String.Join(",", _ids) + ")";

                    ReturnCodeGeneric<int> rcCount = infraRemoteDb.Scalar<int>(sCommand, (byte)1, true, (byte)1);
                    returnCode.ReturnCode = rcCount;
                    returnCode.ReturnValue = (rcCount.ReturnValue > 0);
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }


        /// <summary>
        /// Reports whether the asset with this GUID has a train item and, if so, that item's name.
        /// TOP 1 with ORDER BY Mode ASC picks the matching item with the lowest Mode. Unlike the
        /// count methods, this method does not test the connection status before selecting.
        /// </summary>
        public ReturnCodeGeneric<IDAIsTrainTrainName> AssetIsATrain(Guid _elem)
        {
            ReturnCodeGeneric<IDAIsTrainTrainName> returnCode = new ReturnCodeGeneric<IDAIsTrainTrainName>(null);
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader reader = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssetIsATrain", m_LogType);
                string sCommand = "SELECT TOP 1 AssetItem.Name FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID WHERE "
                                 + "Asset.Guid=@1 AND AssetItem.Type=@2 AND AssetItem.IsTrain=@3 AND AssetItem.Online=@4 ORDER BY AssetItem.Mode ASC";

                // @1 is the asset GUID, @2 and @4 are bound to 1, and @3 to true.
                ReturnCode rc = infraRemoteDb.Select(out reader, sCommand, _elem, (byte)1, true, (byte)1);
                returnCode.ReturnCode = rc;
                // rc is tested as a boolean here. On a failed select, ReturnValue stays null
                // rather than becoming an object with IsTrain false, so callers must check for
                // null.
                if (rc)
                {
                    returnCode.ReturnValue = DAFactory.Instance.CreateIDAIsTrainTrainName("DADataObject:AssetIsATrain");
                    // les vidéos sans train (AssetItem.ID < 10) ne sont pas complétement gérés par le update d'assetItem
                    // donc l'information IsTrain peut être non positionnée dans la DB
                    if (reader.Read())
                    {
                        // le trigger de synchronisation s'occupe de mettre à jour le flag trainID 
                        returnCode.ReturnValue.IsTrain = true;
                        // A NULL name leaves TrainName at whatever the factory object starts with,
                        // while IsTrain is still set to true.
                        if (!reader.IsDBNull(0)) returnCode.ReturnValue.TrainName = reader.GetString(0);
                    }
                    else
                    {
                        returnCode.ReturnValue.IsTrain = false;
                    }
                }
                // On the normal path the reader is closed and nulled here, so the finally block
                // skips it. The finally block covers the exception path.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception turns the result into NOT_OK, even if a value had already been
                // filled in.
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Same lookup as the GUID overload, but matched on Asset.ID instead of Asset.Guid.
        /// </summary>
        public ReturnCodeGeneric<IDAIsTrainTrainName> AssetIsATrain(int _elem)
        {
            ReturnCodeGeneric<IDAIsTrainTrainName> returnCode = new ReturnCodeGeneric<IDAIsTrainTrainName>(null);
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader reader = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssetIsATrain", m_LogType);
                string sCommand = "SELECT TOP 1 AssetItem.Name FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID WHERE "
                                 + "Asset.ID=@1 AND AssetItem.Type=@2 AND AssetItem.IsTrain=@3 AND AssetItem.Online=@4 ORDER BY AssetItem.Mode ASC";

                ReturnCode rc = infraRemoteDb.Select(out reader, sCommand, _elem, (byte)1, true, (byte)1);
                returnCode.ReturnCode = rc;
                if (rc)
                {
                    returnCode.ReturnValue = DAFactory.Instance.CreateIDAIsTrainTrainName("DADataObject:AssetIsATrain");
                    // les vidéos sans train (AssetItem.ID < 10) ne sont pas complétement gérés par le update d'assetItem
                    // donc l'information IsTrain peut être non positionnée dans la DB
                    if (reader.Read())
                    {
                        // le trigger de synchronisation s'occupe de mettre à jour le flag trainID 
                        returnCode.ReturnValue.IsTrain = true;
                        if (!reader.IsDBNull(0)) returnCode.ReturnValue.TrainName = reader.GetString(0);
                    }
                    else
                    {
                        returnCode.ReturnValue.IsTrain = false;
                    }
                }
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        public ReturnCodeGeneric<List<IDAAsset>> GetAssetFromAssetItemGuid(List<Guid> _assetItemsGuid)
        {
            // Starting from NOT_OK with a null value means that an exception before or inside the
            // select returns a failure code. GetAssetFromAssetItemID, by contrast, starts from a
            // null-only result.
            ReturnCodeGeneric<List<IDAAsset>> returnCode = new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
            
            IDAPrivateAsset privateAsset = null;
            try
            {
                // distinct collapses an asset reached through several of the given item GUIDs into
                // a single row. Each GUID is quoted in the same way as in DoesElemsContainTrain.
                string sCommand = "SELECT distinct Asset.* FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID WHERE AssetItem.Guid IN (" + String.Join(",", _assetItemsGuid.Select(g => "'" + g + "'")) + ")";
                privateAsset = FactoryPrivate.Instance.CreateAsset();
                returnCode = privateAsset.SelectFromDB(sCommand);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (privateAsset != null)
                    {
                        FactoryPrivate.Instance.Destroy(privateAsset);
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// StorageName du 1er disque d'enregistrement de la vidéo affichée dans l'écran. 
        /// S'il n'y a pas de vidéo : Aucun de la listeID dans les resources sera affiché, etc.
        /// </summary>
        public string GetDisplayLsmKey(string _clipLouthID)
        {
            string sqString = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            InfraLibrary.ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            // textSource starts empty. The caller gets this empty string when the database is not
            // connected, when the select fails or when an exception occurs. Only a successful
            // select turns a missing row into the NONE resource string.
            string textSource = "";

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDisplayLsmID", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sqString = "SELECT DisplayLsmKey, Name FROM AssetItem WHERE ClipLouthID = @1";
                    // Only the first row for this ClipLouthID is read. Any other rows with the
                    // same ClipLouthID are ignored.
                    rc = infraRemoteDb.Select(out reader, sqString, _clipLouthID);

                    if (rc == InfraLibrary.ReturnCode.OK)
                    {
                        // The text is the trimmed Name followed by the trimmed DisplayLsmKey in
                        // parentheses. For example, Name "Cam A " and key "K1" give "Cam A  (
                        // K1)". GetString throws on a NULL column, which lands in the catch and
                        // leaves textSource empty.
                        if (reader.Read())
                            textSource = reader.GetString(1).Trim() + "  ( " + reader.GetString(0).Trim() + ")";


                        // The concatenation above always adds "  ( ", so this test is true only
                        // when no row was read.
                        if (textSource == "") // the source is not found.
                            textSource = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NONE");
                    }

                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return textSource;
        }

        /// <summary>
        /// Returns true only when the scalar succeeds and yields a positive int for an item with
        /// this ClipLouthID and Status bound to 1, stored on a Storage row matched by serial number
        /// with Type 1 and State 2. Every other outcome gives false, including a disconnected
        /// database and an exception.
        /// </summary>
        public bool GetAuxClipAvailable(string _ClipLouthID)
        {
            string sqString = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            InfraLibrary.ReturnCode rc = ReturnCode.NOT_OK;
            bool isAuxClipAvailable = false;
            object _object = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("funcGetAuxClipAvailabletionName", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sqString = "SELECT AssetItem.ID FROM AssetItem, Storage WHERE ClipLouthID = @1 and Status = @2 and Storage.SerialNumber = AssetItem.LsmSerialNum and Storage.Type=@3 AND Storage.State=@4";
                    // @1 is the clip ID, and @2, @3 and @4 are bound to 1, 1 and 2.
                    rc = infraRemoteDb.Scalar(out _object, sqString, _ClipLouthID, (byte)1, (byte)1, (byte)2);
                    // The DBNull and type checks guard the unboxing cast. A null, DBNull or
                    // non-int result makes the method return false instead of throwing.
                    if (rc == InfraLibrary.ReturnCode.OK && _object != DBNull.Value && _object is int && (int)_object > 0)
                        isAuxClipAvailable = true;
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return isAuxClipAvailable;
        }

        /// <summary>
        /// Builds the LSM identity (serial number, LSM ID and camera) of an aux clip. It uses items
        /// with Mode 0 on storages that pass the same Status, Type and State filters as
        /// GetAuxClipAvailable.
        /// </summary>
        public ReturnCodeGeneric<IDAIDLSMEx> GetAuxClipIDLsmEx(uint _serialNumber, string _ClipLouthID)
        {
            ReturnCodeGeneric<IDAIDLSMEx> returnCode = new ReturnCodeGeneric<IDAIDLSMEx>(null);
            string sqString = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            InfraLibrary.ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            int readSerialNumber = 0;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAuxClipIDLsmEx", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sqString = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera FROM AssetItem, Storage WHERE ClipLouthID = @1 and Status = @2 and Storage.SerialNumber = AssetItem.LsmSerialNum and Storage.Type=@3 AND Storage.State=@4 AND AssetItem.Mode=@5";
                    rc = infraRemoteDb.Select(out reader, sqString, _ClipLouthID, (byte)1, (byte)1, (byte)2, (byte)0);

                    if (rc == InfraLibrary.ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            if (readSerialNumber == 0 || reader.GetInt32(0) == (int)_serialNumber)
                            {
                                // A new identity object is created for each accepted row, so a
                                // later accepted row replaces an earlier one.
                                returnCode.ReturnValue = DAFactory.Instance.CreateIDAIDLSMEx("GetAuxClipIDLsmEx");
                                // LsmSerialNum is read as an int and cast to uint, and LsmID is
                                // read as a 16-bit integer.
                                returnCode.ReturnValue.LsmSerialNum.Value = (uint)reader.GetInt32(0);
                                returnCode.ReturnValue.LsmID.Value = reader.GetInt16(1);
                                // Camera keeps only the first character of the stored string; for
                                // example, "B" gives 'B'.
                                returnCode.ReturnValue.Camera.Value = reader.GetString(2)[0];
                                // OK is set only when a row is accepted. With no matching rows,
                                // the result keeps the code from its constructor and a null value.
                                returnCode.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }

                    // On the normal path the reader is closed here, so the finally block only
                    // closes it after an exception.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Get the auto complete Values of the asset. 
        /// </summary>
        /// <param name="_id">Optional parameter for query a specified asset</param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAAutoCompleteAsset>> GetAutoCompleteValues(int? _id = null)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<List<IDAAutoCompleteAsset>> returnCode = new ReturnCodeGeneric<List<IDAAutoCompleteAsset>>(null);
            SqlDataReader reader = null;
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sCommand = "SELECT ID, Name, VirtualSourceName, VirtualVarID, TapeID, StorageNameOnline, StorageNameOffline FROM Asset";
                    // Without an ID the query returns every asset. With an ID, the WHERE clause
                    // narrows it to that one asset.
                    if (_id.HasValue)
                        sCommand += " WHERE ID = @1";

                    // When _id is null the query has no parameter, yet 0 is still passed as its
                    // first argument.
                    InfraLibrary.ReturnCode rcSelectValues = infraRemoteDb.Select(out reader, sCommand, _id.HasValue ? _id.Value : 0);
                    if (rcSelectValues == ReturnCode.OK)
                    {
                        var dbValues = new List<IDAAutoCompleteAsset>();
                        while (reader.Read())
                        {
                            // One object from FactoryPrivate is filled per row. A NULL text column
                            // leaves the matching property at its initial value.
                            var Values = FactoryPrivate.Instance.CreateIDAAutoCompleteAsset();
                            Values.ID = reader.GetInt32(0);
                            if (!reader.IsDBNull(1)) Values.Name = reader.GetString(1);
                            if (!reader.IsDBNull(2)) Values.SourceName = reader.GetString(2);
                            if (!reader.IsDBNull(3)) Values.VarID = reader.GetString(3);
                            if (!reader.IsDBNull(4)) Values.TapeID = reader.GetString(4);
                            // Storage prefers StorageNameOffline (column 6) and falls back to
                            // StorageNameOnline (column 5). If both are NULL, Storage is left
                            // unset.
                            if (!reader.IsDBNull(6))
                                Values.Storage = reader.GetString(6);
                            else if (!reader.IsDBNull(5))
                                Values.Storage = reader.GetString(5);
                            dbValues.Add(Values);
                        }
                        // ReturnValue is set only after a successful select, and it may be an
                        // empty list. On a failed select or when not connected it stays null.
                        returnCode.ReturnValue = dbValues;
                        returnCode.ReturnCode = ReturnCode.OK;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }


        /// <summary>
        /// Enables all the functionnalities and sets Exclude functionnalities to zero for an asset.
        /// </summary>
        public ReturnCode SetAssetReal(int _assetID)
        {
            IInfraRemoteDb infraRemoteDb = null;
            InfraLibrary.ReturnCode rv = ReturnCode.NOT_OK;
           
            try
            {
                // Clears the three Exclude flags for one asset. An ID that matches no row still
                // runs the update, and the result code comes straight from Update.
                string updateCommand = "UPDATE Asset SET ExcludeAssociationLog=0, ExcludeBinRules=0, ExcludeAssociationVarID=0 WHERE ID=@1";

                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetAssetReal", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    rv = infraRemoteDb.Update(updateCommand, _assetID);
                }
                else
                {
                    // Without a connection no update is attempted, and the caller gets
                    // NONE_DATABASE_CONNECTED.
                    rv = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // An exception while creating the connection or running Update gives NOT_OK, after
                // the exception is logged.
                rv = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        // The connection is destroyed on every path, and a failure inside Destroy
                        // is only logged, so the code already in rv is still returned.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return rv;
        }

    }
}
