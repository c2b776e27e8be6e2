/*
 * Carries out the clip-level database work behind IDAClipStatic: keeping logsheet links in step
 * for an asset item, reading clip timecodes, detecting Train-type asset items, loading every clip
 * of one LsmSerialNum, comparing clip names and checking whether an asset is referenced by
 * logsheets. Each method opens its own IInfraRemoteDb or IDADBTransaction from a factory and runs
 * parameterized SQL whose @1, @2 … are filled from the trailing arguments in order. Any
 * SqlDataReader is closed and the connection destroyed in finally. Failures are logged under
 * m_LogType and reported through a ReturnCodeGeneric code or a default value.
 * CheckAssetItemWithMediaMatID calls InsertInLogsheetAsset once for each matching logsheet link.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess;


#endregion
// ReSharper disable InconsistentNaming
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ClipStatic : IDAClipStatic
    {
        #region Constructors

        #endregion

        #region private members

        /// <summary>
        /// Category passed with every exception or error logged by this class; several factory
        /// calls also receive it as their name argument.
        /// </summary>
        protected static string m_LogType = "DADataObject";

        #endregion

        #region IDAClipStatic Members

        /// <summary>
        /// Loads the asset item with the given ID and hands it to the overload below. The result is
        /// NOT_OK with value 0 when the load does not return OK or anything throws, so the overload
        /// only runs for an item that exists in the database.
        /// </summary>
        public ReturnCodeGeneric<int> CheckAssetItemWithMediaMatID(int _AssetItemID)
        {
            ReturnCodeGeneric<int> retour = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, default(int));

            try
            {
                IDAAssetItem assetItem = DAFactory.Instance.CreateIDAAssetItem("CheckAssetItemWithMediaMatID");
                assetItem.ID.Value = _AssetItemID;

                if (assetItem.LoadFromDB(true) == ReturnCode.OK)
                {
                    retour = CheckAssetItemWithMediaMatID(assetItem);
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return retour;
        }


        /// <summary>
        /// Makes sure every logsheet holding this asset has a LogsheetAssetMaterielID link for the
        /// clip's LouthID. Then, for every link whose MaterielID equals the clip's material ID, it
        /// lets InsertInLogsheetAsset attach the asset to that logsheet. ReturnValue counts the
        /// logsheets found lacking the link plus the links processed: with 2 missing links and 3
        /// matching link rows it ends at 2 + 3 = 5.
        /// </summary>
        public ReturnCodeGeneric<int> CheckAssetItemWithMediaMatID(IDAAssetItem assetItem)
        {
            object countResult = null;
            ReturnCodeGeneric<int> retour = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, default(int));

            IInfraRemoteDb iInfraRemoteDb = null;
            SqlDataReader dr = null;

            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckAssetItemWithMediaMatID", m_LogType);

                // Counts LogsheetAsset rows for the asset (@2) whose logsheet has no
                // LogsheetAssetMaterielID row with MaterielID @1, the clip's LouthID; the INSERT
                // below selects with the same condition, so it targets the rows counted here.
                string command = "SELECT COUNT(1) FROM LogsheetAsset WHERE AssetID=@2 AND Not EXISTS  ( SELECT 0 from LogsheetAssetMaterielID WHERE LogsheetAsset.LogsheetID=LogsheetID AND MaterielID = @1 )";

                if (iInfraRemoteDb.ExecScalar(ref  countResult,
                                              command,
                                              false,
                                              assetItem.ClipLouthID.Value,
                                              assetItem.AssetID.Value) == ReturnCode.OK &&
                    countResult != null &&
                    countResult != DBNull.Value &&
                    countResult is int)
                {
                    // Only a non-null int reaches this point; any other scalar result leaves the
                    // method returning NOT_OK with 0.
                    Int32 nb = (int)countResult;

                    // From here the code is OK even when no link is missing and no matching link
                    // is found later; the catch block does not reset it.
                    retour.ReturnCode = ReturnCode.OK;

                    if (nb > 0)
                    {
                        command = "INSERT INTO LogsheetAssetMaterielID (LogsheetID,AssetID,MaterielID, ProtectedMedia) SELECT LogsheetID, AssetID, @1, ProtectedMedia FROM LogsheetAsset WHERE AssetID=@2 AND Not EXISTS  ( SELECT 0 from LogsheetAssetMaterielID WHERE LogsheetAsset.LogsheetID=LogsheetID AND MaterielID = @1 )";

                        // The Insert result is not checked; ReturnValue takes the counted number
                        // regardless.
                        iInfraRemoteDb.Insert(command,
                                              assetItem.ClipLouthID.Value,
                                              assetItem.AssetID.Value);

                        retour.ReturnValue = nb;
                    }

                    // Fetches every logsheet linked to the clip's material ID, together with its
                    // ProtectedMedia flag, so the asset can be attached to each of them.
                    command = "Select LogsheetID, ProtectedMedia from LogsheetAssetMaterielID where MaterielID = @1";

                    if (iInfraRemoteDb.Select(ref dr, command, assetItem.ClipMaterialID.Value) == ReturnCode.OK && dr != null)
                    {
                        while (dr.Read())
                        {
                            // Rows with a null LogsheetID are skipped and not counted.
                            // InsertInLogsheetAsset reports nothing back, so each other row is
                            // counted whether or not it changed the database.
                            if (!dr.IsDBNull(0))
                            {
                                InsertInLogsheetAsset(dr.GetInt32(0), dr.GetBoolean(1), assetItem);
                                retour.ReturnValue = retour.ReturnValue + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Cleanup has its own try so that a failing Close or Destroy is logged instead of
                // discarding the result already computed.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return retour;
        }

        /// <summary>
        /// Attaches the asset item to one logsheet. It finds or creates the LogsheetRelevantMedia
        /// row for the item's source media in that logsheet, then inserts a LogsheetAsset row
        /// pointing at it unless the logsheet already holds the asset. All commands go through the
        /// transaction object's IPRemoteDB, reached by casting to PrivateDBTransaction. Nothing
        /// happens when the item's MediaItem cannot be loaded or the first lookup fails, and errors
        /// are only logged.
        /// </summary>
        public void InsertInLogsheetAsset(Int32 LogsheetID, bool ProtectedMedia, IDAAssetItem assetItem)
        {
            IDADBTransaction dbTrans = null;
            SqlDataReader dr = null;
            object logsheetAssetCount = null, mediaIdResult = null;
            // MediaID to store in a new LogsheetRelevantMedia row, with -1 meaning none found yet;
            // distinct from logsheetRelevantMediaId below, which holds that row's own ID for
            // LogsheetAsset.
            int LogsheetRelevantMediaID = -1;

            try
            {
                dbTrans = DAFactory.Instance.CreateIDADBTransaction("InsertInLogsheetAsset");

                MediaItem mediaItem = new MediaItem();
                mediaItem.ID.Value = assetItem.MediaItemID.Value;

                Int32 logsheetRelevantMediaId = 0;
                if (mediaItem.LoadFromDB(false) == ReturnCode.OK)
                {
                    // Looks in this logsheet for a LogsheetRelevantMedia row whose media is that
                    // of the first MediaItem carrying the source LouthID, taking items ordered by
                    // Online then ID.
                    string unSql = "Select ID from LogsheetRelevantMedia " +
                        "where MediaID = (SELECT TOP 1 MediaID FROM MediaItem WHERE LouthID=@1 order by Online, ID) and LogsheetID = @2";

                    if (((PrivateDBTransaction)dbTrans).IPRemoteDB.Select(
                        ref dr,
                        unSql,
                        assetItem.SourceLouthID.Value,
                        LogsheetID) == ReturnCode.OK)
                    {
                        // The reader is closed on both branches before any other command, since
                        // ADO.NET does not allow another command on a connection while a reader is
                        // open on it unless MARS is enabled.
                        if (dr.Read())
                        {
                            logsheetRelevantMediaId = dr.GetInt32(0);
                            dr.Close();
                            dr = null;
                        }
                        else
                        {
                            dr.Close();
                            dr = null;

                            // No row exists yet, so a MediaID must be chosen: a Train item uses
                            // its own MediaItem's MediaID directly, while other types search
                            // further below.
                            if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Train)
                            {
                                LogsheetRelevantMediaID = mediaItem.MediaID.Value;
                            }
                            else
                            {
                                // First choice for other types is the MediaID of the first
                                // MediaItem with the source LouthID, in the same order as the
                                // lookup above.
                                unSql = "SELECT TOP 1 MediaID FROM MediaItem WHERE LouthID=@1 order by Online, ID";
                                if (((PrivateDBTransaction)dbTrans).IPRemoteDB.Scalar(
                                    ref mediaIdResult,
                                    unSql,
                                    assetItem.SourceLouthID.Value) == ReturnCode.OK)
                                {
                                    if (mediaIdResult != null && mediaIdResult != DBNull.Value && mediaIdResult is int)
                                    {
                                        LogsheetRelevantMediaID = (int)mediaIdResult;
                                    }
                                }

                                // Fallback when no MediaItem has that LouthID: reuse an offline
                                // Media-type MediaItem whose LouthID is the source LouthID of a
                                // Clip-type item of the same asset, or else insert a new Media
                                // named after the asset item.
                                if (LogsheetRelevantMediaID == -1)
                                {
                                    Media media = new Media();

                                    unSql = "SELECT TOP 1 MediaID FROM MediaItem where LouthID IN" +
                                            "(SELECT SourceLouthID FROM AssetItem WHERE AssetID=@1 and Type=@2) AND Type=@3 AND Online=@4";
                                    if (((PrivateDBTransaction)dbTrans).IPRemoteDB.Scalar(
                                        ref mediaIdResult,
                                        unSql,
                                        assetItem.AssetID.Value,
                                        (byte)CIPRemoteConstants.AssetItemType.Clip,
                                        (byte)CIPRemoteConstants.MediaItemType.Media,
                                        (byte)CIPRemoteConstants.OnlineStatus.Offline) == ReturnCode.OK)
                                    {
                                        if (mediaIdResult != null && mediaIdResult != DBNull.Value && mediaIdResult is int)
                                        {
                                            LogsheetRelevantMediaID = (int)mediaIdResult;
                                            media.ID.Value = LogsheetRelevantMediaID;
                                        }
                                    }

                                    media.Name.Value = assetItem.Name.Value;

                                    // When the fallback query found a MediaID, the || skips
                                    // inserting a Media. Either way a new offline MediaItem with
                                    // the source LouthID is inserted for media.ID, and on success
                                    // its MediaID becomes the one used. If the Media insert does
                                    // not return OK, LogsheetRelevantMediaID stays -1.
                                    if (LogsheetRelevantMediaID != -1 ||
                                        media.InsertInDB(dbTrans, false) == ReturnCode.OK)
                                    {
                                        MediaItem mediaItem2 = new MediaItem();
                                        mediaItem2.MediaID.Value = media.ID.Value;
                                        mediaItem2.Online.Value = CIPRemoteConstants.OnlineStatus.Offline;
                                        mediaItem2.Type.Value = CIPRemoteConstants.MediaItemType.Media;
                                        mediaItem2.Status.Value = CIPRemoteConstants.SQLStatus.NoAction;
                                        mediaItem2.LouthID.Value = assetItem.SourceLouthID.Value;
                                        mediaItem2.Name.Value = assetItem.Name.Value;
                                        if (mediaItem2.InsertInDB(dbTrans, false) == ReturnCode.OK)
                                        {
                                            LogsheetRelevantMediaID = mediaItem2.MediaID.Value;
                                        }
                                    }
                                }
                            }

                            // Links the chosen MediaID to the logsheet as preview-displayable;
                            // AssociationType ends as NoAction, since its second assignment
                            // overwrites Media.
                            LogsheetRelevantMedia logsheetRelevantMedia = new LogsheetRelevantMedia();

                            logsheetRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.Media;
                            logsheetRelevantMedia.LogsheetID.Value = LogsheetID;
                            logsheetRelevantMedia.MediaID.Value = LogsheetRelevantMediaID;
                            logsheetRelevantMedia.IsPreview.Value = false;
                            logsheetRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.NoAction;
                            logsheetRelevantMedia.DisplayForPreview.Value = true;

                            // No transaction object is passed to this insert; the ID it yields,
                            // read next, is what the LogsheetAsset row will reference.
                            logsheetRelevantMedia.InsertInDB(false);

                            logsheetRelevantMediaId = logsheetRelevantMedia.ID.Value;

                            // After the insert, the logsheet's NbrelevantMedia is recomputed by
                            // counting its LogsheetRelevantMedia rows, so the new row is included.
                            if (dr != null)
                            {
                                dr.Close();
                                dr = null;
                            }
                            ((PrivateDBTransaction)dbTrans).IPRemoteDB.Update("update logsheet set NbrelevantMedia=(SELECT Count(0) FROM LogsheetRelevantMedia where logsheetid=@1) where ID=@1", LogsheetID);
                        }

                        // Runs whether the relevant-media row was found or created. The insert
                        // happens only when the count is at most 0, so repeated calls add one
                        // LogsheetAsset row per logsheet and asset. A null count makes the cast
                        // throw, which is caught and logged.
                        unSql = "Select count(0) from LogsheetAsset where LogsheetID = @1 and AssetID = @2";

                        if (((PrivateDBTransaction)dbTrans).IPRemoteDB.Scalar(ref logsheetAssetCount, unSql, LogsheetID, assetItem.AssetID.Value) == ReturnCode.OK &&
                            logsheetAssetCount != DBNull.Value && (Int32)logsheetAssetCount <= 0)
                        {
                            // The new row starts with Deactivated 0 and the caller's
                            // ProtectedMedia flag.
                            string command = "Insert into LogsheetAsset (LogsheetID,AssetID,LogsheetRelevantMediaID,ProtectedMedia,Deactivated) Values (@1,@2,@3,@4,@5)";

                            ((PrivateDBTransaction)dbTrans).IPRemoteDB.Insert(
                                command,
                                LogsheetID,
                                assetItem.AssetID.Value,
                                logsheetRelevantMediaId,
                                ProtectedMedia,
                                0);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (dbTrans != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTrans);
                        dbTrans = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
        }


        /// <summary>
        /// Reads timing for one online asset item: TCIn and TCOut, the clip LouthID and an optional
        /// OffsetTC. The code is NONE_DATABASE_CONNECTED when the connection is not established,
        /// the Select's own code otherwise, and NOT_OK after any exception. A successful query with
        /// no row keeps that code with a null value.
        /// </summary>
        public ReturnCodeGeneric<IDAClipInfoInElemPls> GetClipInfoInElemPls(int _clipID)
        {
            IInfraRemoteDb iInfraRemoteDb = null;
            SqlDataReader dr = null;
            ReturnCodeGeneric<IDAClipInfoInElemPls> retour = new ReturnCodeGeneric<IDAClipInfoInElemPls>(ReturnCode.NOT_OK, null);
            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipInfoInElemPls", m_LogType);

                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string command;

                    // top 1 keeps only the first row if the join yields several.
                    command = "select distinct top 1 TCIn, TCOut, ClipLouthID, OffsetTC from AssetItem, Asset where AssetItem.Online = @1 and AssetItem.ID = @2 and Asset.ID = AssetItem.AssetID";
                    retour.ReturnCode = iInfraRemoteDb.Select(ref dr, command, CIPRemoteConstants.OnlineStatus.Online, _clipID);
                    if (retour == ReturnCode.OK &&
                        dr != null &&
                        dr.Read())
                    {
                        IDAClipInfoInElemPls result = DAFactory.Instance.CreateInstance<IDAClipInfoInElemPls>("GetClipInfoInElemPls");

                        // Both timecodes are read as BIGINT and handed to TimeCode.FromDB as
                        // unsigned. A NULL in either column, or in ClipLouthID, makes its Get call
                        // throw, which ends in NOT_OK.
                        result.TCIn.Value = new TimeCode();
                        result.TCIn.Value.FromDB((ulong)dr.GetInt64(0));

                        result.TCOut.Value = new TimeCode();
                        result.TCOut.Value.FromDB((ulong)dr.GetInt64(1));

                        result.ClipLouthID = dr.GetString(2);

                        // OffsetTC is left untouched when the column is NULL.
                        if (!dr.IsDBNull(3))
                        {
                            result.OffsetTC.Value = dr.GetInt64(3);
                        }

                        retour.ReturnValue = result;
                    }
                }
                else
                {
                    retour.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // Overrides any code the Select already set, so a failure while reading the row
                // still reads NOT_OK.
                retour.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception)
                {
                }
            }

            return retour;
        }



        /// <summary>
        /// Tells whether an asset item is of Train type with LsmID 0. The query returns the
        /// constant 1 or no row, so the value is true only when the call succeeds and a row came
        /// back. The scalar call's code is passed through, and an exception gives NOT_OK with
        /// false.
        /// </summary>
        public ReturnCodeGeneric<bool> IsTrain(int _AssetItem)
        {
            ReturnCodeGeneric<bool> retour;

            IInfraRemoteDb iInfraRemoteDb = null;

            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);

                const string command = "SELECT TOP 1 1 FROM AssetItem WHERE ID = @1 and Type = @2 and LsmID = 0";

                ReturnCodeGeneric<Int32?> isTrainresult = iInfraRemoteDb.Scalar<Int32?>(command, _AssetItem, (byte)CIPRemoteConstants.AssetItemType.Train);

                retour = new ReturnCodeGeneric<bool>(isTrainresult.ReturnCode, isTrainresult.ReturnCode == ReturnCode.OK && isTrainresult.ReturnValue.HasValue);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retour = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }
            finally
            {
                try
                {
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return retour;
        }

        /// <summary>
        /// Batch form of IsTrain: returns the subset of the given IDs that are Train-type items
        /// with LsmID 0, each once because of DISTINCT and in no guaranteed order. ReturnValue is
        /// null when the query fails or throws.
        /// </summary>
        public ReturnCodeGeneric<List<int>> IsTrain(List<int> _AssetItemIds)
        {
            ReturnCodeGeneric<List<int>> retour;

            IInfraRemoteDb iInfraRemoteDb = null;
            SqlDataReader dr = null;

            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);


                // The IDs are written into the SQL text and only the type is a parameter: IDs [5,
                // 9, 12] give "ID IN (5,9,12)", and if only 9 is a Train item with LsmID 0 the
                // result is [9].
                string command = "SELECT DISTINCT ID FROM AssetItem WHERE ID IN (" + String.Join(",", _AssetItemIds) + ") and Type = @1 and LsmID = 0";

                bool isTrainresult = iInfraRemoteDb.Select(ref dr, command, (byte)CIPRemoteConstants.AssetItemType.Train);

                if (isTrainresult)
                {
                    retour = new ReturnCodeGeneric<List<int>>(ReturnCode.OK, new List<int>());
                    while (dr.Read())
                    {
                        retour.ReturnValue.Add(dr.GetInt32(0));
                    }
                }
                else
                {
                    retour = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retour = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return retour;
        }


        /// <summary>
        /// Builds every clip held by one LsmSerialNum, keyed by ClipLouthID + "###" +
        /// ClipMaterialID. It first loads, under the same status, light and type filters, the asset
        /// items, the IDs of those whose MediaItem row is missing, and the parent assets with their
        /// keywords, then joins them in memory. ReturnCode becomes OK only when both the asset-item
        /// and asset selects succeed.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<String, IDAClip>> GetAllDBClipsOfAnXT(uint _serialNum)
        {
            IInfraRemoteDb iInfraRemoteDb = null;
            SqlDataReader dr = null;
            ReturnCodeGeneric<Dictionary<String, IDAClip>> retour = new ReturnCodeGeneric<Dictionary<String, IDAClip>>(null);

            Dictionary<String, IDAClip> clips = new Dictionary<string, IDAClip>();
            List<IDAAssetItem> assetItemCollection;
            Dictionary<int, IDAAsset> assetCollection = new Dictionary<int, IDAAsset>();
            Dictionary<int, List<String>> keywordsCollection = new Dictionary<int, List<string>>();

            string strSql = "";

            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllDBClipsOfAnXT", m_LogType);

                IDAPrivateAssetItem dAAssetItem = DAFactory.Instance.CreateIDAAssetItem(m_LogType) as IDAPrivateAssetItem;
                // Items must have status NoAction or Item, must not be light (IsLight NULL or 0),
                // and must have the type given as @4, here Train. Ordering by DisplayLsmKey
                // decides which item comes first when two share a key.
                strSql = "SELECT * FROM AssetItem where LsmSerialNum=@1 " +
                    "AND (Status = @2 or Status = @3) AND (IsLight IS Null OR IsLight=0) AND Type=@4 order by  DisplayLsmKey";
                ReturnCodeGeneric<List<IDAAssetItem>> retour1 = dAAssetItem.SelectFromDB(strSql,
                                                                                         new object[]
                                                                                         {
                                                                                             _serialNum,
                                                                                             (byte)CIPRemoteConstants.SQLStatus.NoAction,
                                                                                             (byte)CIPRemoteConstants.SQLStatus.Item,
                                                                                             (byte)CIPRemoteConstants.AssetItemType.Train
                                                                                         },
                                                                                         false);
                if (retour1)
                {
                    assetItemCollection = retour1.ReturnValue;
                    // IDs of matching items whose MediaItemID points to no MediaItem row; clips
                    // built from them get their InterestLevel cleared below.
                    HashSet<int> notAssociatedIds = new HashSet<int>();
                    //Gestion des touches
                    strSql = "select id from AssetItem where LsmSerialNum=@1 " +
                        "AND (Status = @2 or Status = @3) AND (IsLight IS Null OR IsLight=0) AND Type=@4 " +
                        "AND NOT EXISTS(select 1 from MediaItem where id = AssetItem.mediaitemid)";

                    if (iInfraRemoteDb.Select(
                        ref dr,
                        strSql,
                        _serialNum,
                        (byte)CIPRemoteConstants.SQLStatus.NoAction,
                        (byte)CIPRemoteConstants.SQLStatus.Item,
                        (byte)CIPRemoteConstants.AssetItemType.Train) == ReturnCode.OK)
                    {
                        while (dr.Read())
                        {
                            notAssociatedIds.Add(dr.GetInt32(0));
                        }
                    }
                    // Closed before the next query reuses both the connection and the dr variable.
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    IDAPrivateAsset dAAsset = DAFactory.Instance.CreateIDAAsset(m_LogType) as IDAPrivateAsset;
                    strSql = "SELECT * FROM Asset where ID IN(SELECT AssetID FROM AssetItem where LsmSerialNum=@1 AND (Status = @2 or Status = @3 ) AND (IsLight IS Null OR IsLight=0) AND Type=@4)";
                    ReturnCodeGeneric<List<IDAAsset>> retour2 = dAAsset.SelectFromDB(strSql,
                                                                                     new object[]
                                                                                     {
                                                                                         _serialNum,
                                                                                         (byte)CIPRemoteConstants.SQLStatus.NoAction,
                                                                                         (byte)CIPRemoteConstants.SQLStatus.Item,
                                                                                         (byte)CIPRemoteConstants.AssetItemType.Train
                                                                                     },
                                                                                     false);
                    // Assets are indexed by ID for the per-item lookup; a repeated ID keeps the
                    // first asset.
                    if (retour2)
                    {
                        foreach (IDAAsset a in retour2.ReturnValue)
                        {
                            if (!assetCollection.ContainsKey(a.ID.Value))
                            {
                                assetCollection.Add(a.ID.Value, a);
                            }
                        }

                        // The keyword query has no type filter, so keywords may also load for
                        // assets not used here. Ordering by assetid then position keeps each
                        // asset's list in position order, and each value is trimmed.
                        strSql = "select AssetID,[Value] from AssetKeyword, Keyword where keyword.id=keywordid AND AssetID IN(SELECT AssetID FROM AssetItem where LsmSerialNum=@1 " +
                            "AND (Status = @2 or Status = @3 ) AND (IsLight IS Null OR IsLight=0) ) order by assetid, position";
                        if (iInfraRemoteDb.Select(ref dr, strSql, _serialNum, (byte)CIPRemoteConstants.SQLStatus.NoAction, (byte)CIPRemoteConstants.SQLStatus.Item) == ReturnCode.OK)
                        {
                            while (dr.Read())
                            {
                                if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
                                {
                                    if (!keywordsCollection.ContainsKey(dr.GetInt32(0)))
                                    {
                                        keywordsCollection.Add(dr.GetInt32(0), new List<string>());
                                    }
                                    keywordsCollection[dr.GetInt32(0)].Add(dr.GetString(1).Trim());
                                }
                            }
                        }
                        if (dr != null)
                        {
                            dr.Close();
                            dr = null;
                        }
                        // Items whose asset was not loaded are logged and skipped. For the rest, a
                        // clip is filled from the asset, the item and its keywords, which are null
                        // when the asset has none.
                        for (int i = 0; i < assetItemCollection.Count; i++)
                        {
                            IDAClip clip = DAFactory.Instance.CreateIDAClip(m_LogType);
                            List<String> keywords = null;
                            dAAsset = null;
                            dAAssetItem = assetItemCollection[i] as IDAPrivateAssetItem;
                            if (assetCollection.ContainsKey(dAAssetItem.AssetID.Value))
                            {
                                dAAsset = assetCollection[dAAssetItem.AssetID.Value] as IDAPrivateAsset;

                                if (keywordsCollection.ContainsKey(dAAssetItem.AssetID.Value))
                                {
                                    keywords = keywordsCollection[dAAssetItem.AssetID.Value];
                                }

                                ((IDAPrivateClip)clip).FillClipFromAssetAndAssetItem(dAAsset, dAAssetItem, keywords, false);
                                // When two items give the same key, the first clip stays in the
                                // dictionary and later ones are dropped, but the InterestLevel
                                // check still runs on the kept clip. For example, items A then B
                                // with LouthID "X" and MaterialID "Y" both map to "X###Y", which
                                // holds A's clip.
                                String key = clip.ClipLouthID.Value + "###" + clip.ClipMaterialID.Value;
                                IDAClip clipAlreadyPresent;
                                if (!clips.TryGetValue(key, out clipAlreadyPresent))
                                {
                                    clips.Add(key, clip);
                                    clipAlreadyPresent = clip;
                                }
                                //Une touche ne doit pas avoir d'interest level
                                if (notAssociatedIds.Contains(clipAlreadyPresent.IPClipID.Value))
                                {
                                    clipAlreadyPresent.InterestLevel.SetToNull();
                                }
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                                                        "GetAllDBClipsOfAnXT - Could not find asset for assetitem id : " + dAAssetItem.ID.Value
                                                                        + " ; assetid : " + dAAssetItem.AssetID.Value);
                            }
                        }
                        retour.ReturnValue = clips;
                        retour.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return retour;
        }


        /// <summary>
        /// Decides whether a clip name really changed, allowing for stored names padded with spaces
        /// to a fixed width. Equal strings give false. Otherwise the result is false only if the
        /// old name's byte array is longer than the width and the old name starts with the padded
        /// new name. Any exception, such as a null name not matched by an equal one, is logged and
        /// gives true.
        /// </summary>
        public bool HasClipNameChanged(string _oldName, string _newName)
        {
            bool retour = true;
            try
            {
                if (_oldName == _newName)
                {
                    retour = false;
                }
                else
                {
                    bool isUnicode;
                    // Only the unicode flag is used from the new name's conversion; the returned
                    // bytes are discarded.
                    StringExtend.IPD_ToByteArray(_newName, _newName.Length, out isUnicode);
                    bool isUnicodeO;
                    byte[] oldNameBytes = StringExtend.IPD_ToByteArray(_oldName, _oldName.Length, out isUnicodeO);
                    String compareName = _newName;
                    byte lmChannelNameSize = 24;
                    byte assetNameSize = 64;
                    // The width is 24, halved to 12 when StringExtend reports the new name as
                    // unicode.
                    if (isUnicode)
                    {
                        lmChannelNameSize = (byte)(lmChannelNameSize / 2);
                    }
                    // For example, "Goal" (4 characters, not unicode) becomes "Goal" plus 20
                    // spaces; an old name of "Goal" plus 40 spaces starts with it, so the method
                    // returns false if that old name's byte array is longer than 24.
                    if (compareName.Length < lmChannelNameSize)
                    {
                        compareName = compareName.PadRight(lmChannelNameSize, ' ');
                    }
                    // A name longer than the width but under 64 characters is padded to 64
                    // instead. A name of exactly the width, or of 64 characters or more, is
                    // compared unpadded.
                    if (compareName.Length > lmChannelNameSize && compareName.Length < assetNameSize)
                    {
                        compareName = compareName.PadRight(assetNameSize, ' ');
                    }
                    // When the old name's byte array is no longer than the width, the result stays
                    // true even if only padding differs.
                    if (oldNameBytes.Length > lmChannelNameSize)
                    {
                        if (_oldName.StartsWith(compareName))
                        {
                            retour = false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return retour;
        }

        /// <summary>
        /// Returns true only when the count of LogsheetAsset rows for the asset is an Int32 above
        /// zero. A failed query, DBNull or an exception gives false.
        /// </summary>
        public bool CheckIfProtectMedia(Int32 _assetId)
        {
            IDADBTransaction dbTrans = null;
            bool protectedMedia = false;
            try
            {
                dbTrans = DAFactory.Instance.CreateIDADBTransaction("CheckIfProtectMedia");

                string query = "Select count(0) from LogsheetAsset where AssetID = @1";

                Object logsheetAssetCount = null;
                if (((PrivateDBTransaction)dbTrans).IPRemoteDB.Scalar(
                    ref  logsheetAssetCount, query, _assetId) == ReturnCode.OK &&
                    logsheetAssetCount != DBNull.Value &&
                    logsheetAssetCount is Int32 &&
                    (Int32)logsheetAssetCount > 0)
                {
                    protectedMedia = true;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (dbTrans != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTrans);
                        dbTrans = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return protectedMedia;
        }
        #endregion
    }
}
