/*
 * Reads keyword, linked-clip, light-asset, gang, timecode and LSM data for assets from the
 * database and returns it as ReturnCodeGeneric results or, in one case, a display string. Apart
 * from GetAssetKeywords, which delegates to the keyword object's SelectFromDB, each method opens
 * its own IInfraRemoteDb, runs a query only when the connection reports CONNECTED, and maps the
 * reader rows into factory-built objects. Cleanup runs in a finally block: the reader is closed
 * first and the connection is then destroyed. That cleanup has its own try/catch, so a failure
 * there is logged rather than thrown. Exceptions are logged under m_LogType, and the result keeps
 * whatever value it had before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {

		#region Methods

        /// <summary>
        /// Builds the asset's keyword list from its five keyword slots, KWID1 to KWID5, and returns
        /// the keywords in slot order rather than in the order the database returns them.
        /// </summary>
        public ReturnCodeGeneric<List<IDAKeyword>> GetAssetKeywords(IDAAsset _asset)
        {
            // Starts with an empty list, so callers get a non-null list even when the asset has no
            // keywords or the query fails.
            ReturnCodeGeneric<List<IDAKeyword>> result = new ReturnCodeGeneric<List<IDAKeyword>>(new List<IDAKeyword>());
            
            try
            {
                // Slot 1 acts as the gate: when KWID1 is null the result is OK with an empty list,
                // and slots 2 to 5 are not looked at.
                if (_asset.KWID1.IsNull)
                {
                    result.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    // Because KWID1 is known to be set here, it is written first without a comma,
                    // and each later non-null slot adds ", id". For example, KWID1=7, KWID2 null
                    // and KWID3=9 give "... WHERE ID IN (7, 9)".
                    string keywordIDs = "SELECT * FROM Keyword WHERE ID IN (";

                    if (!_asset.KWID1.IsNull)
                    {
                        keywordIDs += _asset.KWID1.Value.ToString();
                    }
                    if (!_asset.KWID2.IsNull)
                    {
                        keywordIDs += ", " + _asset.KWID2.Value.ToString();
                    }
                    if (!_asset.KWID3.IsNull)
                    {
                        keywordIDs += ", " + _asset.KWID3.Value.ToString();
                    }
                    if (!_asset.KWID4.IsNull)
                    {
                        keywordIDs += ", " + _asset.KWID4.Value.ToString();
                    }
                    if (!_asset.KWID5.IsNull)
                    {
                        keywordIDs += ", " + _asset.KWID5.Value.ToString();
                    }
                    
                    keywordIDs += ")";

                    // The factory result is cast to the private interface so that the raw SQL text
                    // can be passed to SelectFromDB with an empty parameter array.
                    IDAPrivateKeyword keywords = DAFactory.Instance.CreateIDAKeyword(m_LogType) as IDAPrivateKeyword;
                    ReturnCodeGeneric<List<IDAKeyword>> retSelect = keywords.SelectFromDB(keywordIDs, new object[0], true);
                    // The ReturnCodeGeneric is tested directly as the success condition. On
                    // failure the list stays empty and ReturnCode is not set to OK here.
                    if (retSelect)
                    {
                        // Each slot is matched by a linear search over the returned rows and stops
                        // at the first hit, which fixes the output order to KWID1..KWID5. An ID
                        // with no row is skipped, and an ID repeated in two slots adds the same
                        // keyword twice.
                        if (!_asset.KWID1.IsNull)
                        {
                            for (int i = 0; i < retSelect.ReturnValue.Count; ++i)
                            {
                                if (retSelect.ReturnValue[i].ID.Value == _asset.KWID1.Value)
                                {
                                    result.ReturnValue.Add(retSelect.ReturnValue[i]);
                                    break;
                                }
                            }                        
                        }

                        if (!_asset.KWID2.IsNull)
                        {
                            for (int i = 0; i < retSelect.ReturnValue.Count; ++i)
                            {
                                if (retSelect.ReturnValue[i].ID.Value == _asset.KWID2.Value)
                                {
                                    result.ReturnValue.Add(retSelect.ReturnValue[i]);
                                    break;
                                }
                            } 
                        }

                        if (!_asset.KWID3.IsNull)
                        {
                            for (int i = 0; i < retSelect.ReturnValue.Count; ++i)
                            {
                                if (retSelect.ReturnValue[i].ID.Value == _asset.KWID3.Value)
                                {
                                    result.ReturnValue.Add(retSelect.ReturnValue[i]);
                                    break;
                                }
                            } 
                        }

                        if (!_asset.KWID4.IsNull)
                        {
                            for (int i = 0; i < retSelect.ReturnValue.Count; ++i)
                            {
                                if (retSelect.ReturnValue[i].ID.Value == _asset.KWID4.Value)
                                {
                                    result.ReturnValue.Add(retSelect.ReturnValue[i]);
                                    break;
                                }
                            } 
                        }

                        if (!_asset.KWID5.IsNull)
                        {
                            for (int i = 0; i < retSelect.ReturnValue.Count; ++i)
                            {
                                if (retSelect.ReturnValue[i].ID.Value == _asset.KWID5.Value)
                                {
                                    result.ReturnValue.Add(retSelect.ReturnValue[i]);
                                    break;
                                }
                            } 
                        }

                        // OK is set only after every slot has been matched. An exception thrown in
                        // the loops skips this line and leaves a partly filled list.
                        result.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            
            return result;
        }

        /// <summary>
        /// Lists the clips linked to the given asset: asset items whose assets share its MSListID
        /// and that are online, not in LINKED_CLIP mode and have a ProtectIn. At most one clip is
        /// taken per asset, and the item passed in causes its own asset to be skipped.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDName>> GetLinkedClip(int _assetId, int _assetItemId)
        {
            string selectCmd = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            // The result starts as NOT_OK with a null list. It stays that way if the connection is
            // not CONNECTED or an exception occurs before the assignments further down.
            ReturnCodeGeneric<List<IDAIDName>> result = new ReturnCodeGeneric<List<IDAIDName>>(ReturnCode.NOT_OK, null);           
            List<IDAIDName> linkedClipList = new List<IDAIDName>();
            
            // key:     assetId
            // value:   liste of assetItem key by degressive rank
            Dictionary<int, List<IDAAssetItem>> assetItemOrderByAssetByRank = new Dictionary<int, List<IDAAssetItem>>();
            // Set only when at least one clip is added. If it stays false, a single placeholder
            // entry with ID 0 is returned instead.
            bool isLinkedClipExists = false;
             
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLinkedClip", m_LogType);

                IDAAssetItem linkedClip;

                String tmpLouthID = "";
                String clipId = "";

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // get linked clips
                    selectCmd = "select AssetItem.LsmSerialNum,AssetItem.ID,AssetItem.Camera,AssetItem.Name,Storage.NumUser,AssetItem.LsmID, Storage.Name, AssetItem.SourceLouthID, AssetItem.Type, AssetItem.AssetID ";
                    selectCmd += "from Asset,AssetItem,Storage where Asset.MSListID in ";
                    selectCmd += "(SELECT Asset.MSListID FROM Asset WHERE Asset.ID = @1) AND Asset.ID = AssetItem.AssetID AND  Storage.ID = AssetItem.StorageID";
                    // The online status is written into the SQL as its byte value. @1 receives
                    // _assetId and @3 receives the LINKED_CLIP mode, taken in the order of the
                    // arguments given to Select below.
                    selectCmd += " AND AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.eStatus_Online +
                                 " AND AssetItem.Mode != @3 and Asset.MSListID IS NOT NULL and Asset.MSListID != 0 and AssetItem.ProtectIn IS NOT NULL ";

                    // Appends the user manager's AssetItem filter, so the linked clips are limited
                    // by whatever clause it supplies.
                    selectCmd += " AND " + DAStatic.Instance.UserManager.AssetItemClause;

                    // The sort by list position and then item type decides which item is seen
                    // first for each asset. Only that first item is used in the loop below.
                    selectCmd += " ORDER BY Asset.MSListPos, AssetItem.Type";

                    // The arguments are passed in positional order: _assetId, _assetItemId, then
                    // the LINKED_CLIP mode.
                    ret = infraRemoteDb.Select(ref reader, selectCmd, _assetId, _assetItemId, CIPRemoteConstants.Mode.LINKED_CLIP);

                    if (ret == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            // Rows are grouped by AssetID (column 9), giving each asset one list
                            // of items in the query's sort order.
                            if (!assetItemOrderByAssetByRank.ContainsKey(reader.GetInt32(9)))
                            {
                                assetItemOrderByAssetByRank.Add(reader.GetInt32(9), new List<IDAAssetItem>());
                            }

                            linkedClip = DAFactory.Instance.CreateIDAAssetItem("GetLinkedClip");

                            // Column 8 holds the item type as a byte and column 1 holds its ID.
                            // Columns 0 and 6 are not copied onto the item itself. Column 6,
                            // Storage.Name, is used only inside clipId below.
                            linkedClip.Type.Value = (CIPRemoteConstants.AssetItemType)reader.GetByte(8);
                            linkedClip.ID.Value = reader.GetInt32(1);

                            String name = "";
                            string clipName = reader.GetString(3).Trim();

                            short physicalDrive = 0;
                            short logicalDrive = 0;

                            // 'Z' is the camera letter used when the Camera column is null.
                            // Physical and logical drive default to 0 when LsmID or
                            // Storage.NumUser is null.
                            char camera = 'Z';
                            if (!reader.IsDBNull(5)) physicalDrive = reader.GetInt16(5);
                            if (!reader.IsDBNull(2)) camera = reader.GetString(2).Trim()[0];
                            if (!reader.IsDBNull(4)) logicalDrive = Convert.ToInt16(reader.GetByte(4));
                            tmpLouthID = reader.IsDBNull(7) ? "" : reader.GetString(7);
                            // clipId is built as the two-digit logical drive, then the trimmed
                            // storage name, then "_REC" plus whatever GetCamFromClipLouthID
                            // returns for the source Louth ID, which becomes "" when that column
                            // is null.
                            clipId = String.Format("{0:00}", logicalDrive) + "_" + reader.GetString(6).Trim();
                            clipId += "_REC" + TORBETOR.IPDirector.DataAccess.DAStatic.Instance.AssetItemStatic.GetCamFromClipLouthID(tmpLouthID).ReturnValue;

                            // Display name example: physical drive 3, camera 'B', logical drive 2,
                            // clip name "Goal", storage "S1" and a camera string c give "3B/02 -
                            // Goal (02_S1_REC" + c + ")". The " - name" part is dropped when the
                            // trimmed clip name is empty.
                            name = physicalDrive + camera.ToString() + "/" + String.Format("{0:00}", logicalDrive);
                            if (clipName.Length > 0) name += " - " + clipName;
                            // clipId always contains at least "_REC", so in practice the bracketed
                            // part is always appended.
                            if (clipId.Length > 0) name += " (" + clipId.Trim() + ")";

                           

                            linkedClip.Name.Value = name;

                            assetItemOrderByAssetByRank[reader.GetInt32(9)].Add(linkedClip);
                        }

                        // add in list in the degressive rank 
                        foreach (KeyValuePair<int, List<IDAAssetItem>> pair in assetItemOrderByAssetByRank)
                        {
                            // Both branches break, so only the first item of each asset's list is
                            // examined. If that item is the one passed in, the whole asset is
                            // skipped. Otherwise that item becomes the asset's single linked clip.
                            foreach (IDAAssetItem a in pair.Value)
                            {
                                if (_assetItemId == a.ID.Value)
                                {
                                    break;
                                }
                                else
                                {
                                    isLinkedClipExists = true;
                                    // The clip name is turned into a string by explicit cast, and
                                    // its ID becomes the IDName's ID.
                                    IDAIDName newClip = FactoryPrivate.Instance.CreateIDName(a.ID.Value, (string)a.Name);
                                    linkedClipList.Add(newClip);
                                    break;
                                }
                            }
                        }
                    }

                    if (!isLinkedClipExists)
                    {
                        // The placeholder uses ID 0 and the localized "PLAYLIST_NO_LINKED_CLIP"
                        // text. It is also added when the query itself failed.
                        IDAIDName newClip = FactoryPrivate.Instance.CreateIDName(0, InfraStaticPublic.Instance.RessourceStringManagement.GetString("PLAYLIST_NO_LINKED_CLIP"));
                        linkedClipList.Add(newClip);
                    }

                    result.ReturnValue = linkedClipList;
                    // The return code is the Select result, not a fixed OK. A failed query
                    // therefore returns NOT_OK together with the placeholder list.
                    result.ReturnCode = ret;

                    // Closes the reader on the normal path. The finally block then finds it null
                    // and only destroys the connection.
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

                    // The last command destroy infraRemoteDB for all case
                    if (infraRemoteDb != null)
                    {
                        // Destroying the connection is the last cleanup step. It runs on every
                        // path, including when the connection was not CONNECTED.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        #region GetAssetLight
        /// <summary>
        /// Get the Light from the specific asset
        /// </summary>
        ///
        /// <param name="_assetIDs">asset ids</param>
        ///
        /// <returns><=> operation OK</returns>
        public ReturnCodeGeneric<List<IDAIDName>> GetAssetLight(List<int> _assetIDs)
        {
            ReturnCodeGeneric<List<IDAIDName>> result = new ReturnCodeGeneric<List<IDAIDName>>(null);
            string selectCmd = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader reader = null;
            try
            {
                // A null or empty ID list skips the database entirely, and the result keeps the
                // null value and the code given by the constructor.
                if (_assetIDs != null && _assetIDs.Count > 0)
                {
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsLightAssetItem", m_LogType);
                    if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {

                        selectCmd =  "SELECT Asset.ID, Asset.Name FROM  Asset ";
                        // The IDs are joined as plain text. For example, [4, 7] gives "AssetID IN
                        // (4,7)", and only assets with at least one item where IsLight=1 are
                        // returned.
                        selectCmd += "WHERE ID IN (SELECT DISTINCT AssetID FROM AssetItem WHERE AssetID=Asset.ID AND IsLight=1 AND AssetID IN ("
                            +  String.Join(",", _assetIDs) +"))";

                        // The Select result is stored straight into the result's code, so a failed
                        // query is reported to the caller with a null list.
                        result.ReturnCode = infraRemoteDb.Select(ref reader, selectCmd);

                        if (result == ReturnCode.OK)
                        {
                            result.ReturnValue = new List<IDAIDName>();
                            while (reader.Read())
                            {
                                int id = reader.GetInt32(0);
                                string nameAsset = reader.GetString(1);                                
                                result.ReturnValue.Add(FactoryPrivate.Instance.CreateIDName(id, nameAsset));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // This method, unlike the others here, sets NOT_OK explicitly when an exception
                // occurs, replacing any OK already set before the failure.
                result.ReturnCode = ReturnCode.NOT_OK;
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
                    // The last command destroy infraRemoteDB for all case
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
            return result;
        }
        #endregion GetAssetLight

        /// <summary>
        /// Returns the Guid of every asset whose GangGuid equals the one given. Rows with a null
        /// Guid are skipped.
        /// </summary>
        public ReturnCodeGeneric<List<Guid>> GetGuidsByGangGuid(Guid _gangGuid)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<List<Guid>> result = new ReturnCodeGeneric<List<Guid>>(null);
            SqlDataReader reader = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidsByGangGuid", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string selectCmd = @"
            SELECT [Guid]
            FROM Asset
            WHERE GangGuid = @1
          ";

                    // The gang Guid is bound to @1, so no value is placed into the SQL text.
                    ReturnCode ret = infraRemoteDb.Select(ref reader, selectCmd, _gangGuid);

                    if (ret == ReturnCode.OK)
                    {
                        // The list is created only after a successful Select. An empty gang
                        // therefore gives OK with an empty list, while a connection or query
                        // failure gives a null list.
                        result.ReturnValue = new List<Guid>();

                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                result.ReturnValue.Add(reader.GetGuid(0));
                            }
                        }

                        result.ReturnCode = ReturnCode.OK;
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

            return result;
        }

        /// <summary>
        /// Returns, for each requested asset ID that has at least one item, its timecodes, content
        /// type, name and the lowest AudioType among its items.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDTcInTcOutAudioType>> GetIDTcInTcOutAudioType(IEnumerable<int> _ids)
        {
            ReturnCodeGeneric<List<IDAIDTcInTcOutAudioType>> result = new ReturnCodeGeneric<List<IDAIDTcInTcOutAudioType>>(null);

            IInfraRemoteDb db = null;
            SqlDataReader reader = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDTcInTcOutAudioType", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Uses an INNER JOIN with GROUP BY, so each asset appears once and assets with
                    // no AssetItem rows are left out. The IDs are joined as text, for example { 3,
                    // 8 } gives "IN (3, 8)".
                    string sql = string.Format(@"
            SELECT a.[ID], a.TCIn, a.TCOut, a.ContentType, a.Name, min(ai.AudioType)
            FROM AssetItem ai
            INNER JOIN Asset a ON a.[ID] = ai.AssetID
            WHERE a.[ID] IN ({0})
            GROUP BY a.[ID], a.TCIn, a.TCOut, a.ContentType, a.Name
          ", string.Join(", ", _ids));

                    ReturnCode ret = db.Select(ref reader, sql);
                    if (ret == ReturnCode.OK)
                    {
                        List<IDAIDTcInTcOutAudioType> returnList = new List<IDAIDTcInTcOutAudioType>();

                        while (reader.Read())
                        {
                            // ID
                            int id = reader.GetInt32(0);

                            // TCIn
                            TimeCode tcIn = null;
                            if (!reader.IsDBNull(1))
                            {
                                tcIn = new TimeCode();
                                // The signed BIGINT column is cast to ulong before FromDB. A null
                                // column leaves the timecode null instead of building a zero
                                // timecode.
                                tcIn.FromDB((ulong)reader.GetInt64(1));
                            }

                            // TCOut
                            TimeCode tcOut = null;
                            if (!reader.IsDBNull(2))
                            {
                                tcOut = new TimeCode();
                                tcOut.FromDB((ulong)reader.GetInt64(2));
                            }

                            // Content type
                            DACodecManager.DAIpDirectorContentType ctype = DACodecManager.DAIpDirectorContentType.NOT_INITIALIZED;
                            if (!reader.IsDBNull(3))
                            {
                                Byte codecType = reader.GetByte(3);
                                // Enum.IsDefined is given a Byte, which matches only when the
                                // enum's underlying type is byte. A code that is not defined falls
                                // back to NOT_INITIALIZED.
                                if (Enum.IsDefined(typeof(DACodecManager.DAIpDirectorContentType), codecType))
                                {
                                    ctype = (DAIpDirectorContentType)codecType;
                                }
                            }

                            // Name
                            string name = null;
                            if (!reader.IsDBNull(4))
                            {
                                name = reader.GetString(4);
                            }

                            // Audio Type
                            CIPRemoteConstants.LsmClipAudioType at = CIPRemoteConstants.LsmClipAudioType.eAudioTypeNONE;
                            // Column 5 is min(ai.AudioType) across the asset's items. A null or
                            // undefined value falls back to eAudioTypeNONE.
                            if (!reader.IsDBNull(5))
                            {
                                Byte codecType = reader.GetByte(5);
                                if (Enum.IsDefined(typeof(CIPRemoteConstants.LsmClipAudioType), codecType))
                                {
                                    at = (CIPRemoteConstants.LsmClipAudioType)codecType;
                                }
                            }

                            // The factory takes the audio type before the content type, which is
                            // the reverse of the column order in the query.
                            returnList.Add(FactoryPrivate.Instance.CreateIDAIDTcInTcOutAudioType(id, tcIn, tcOut, at, ctype, name));
                        }

                        result.ReturnValue = returnList;
                        result.ReturnCode = ReturnCode.OK;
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

            return result;
        }

        /// <summary>
        /// Finds the asset that owns the given item and returns its GangGuid together with the
        /// Guids of all assets in that gang, or only the owning asset's own Guid when it has no
        /// gang.
        /// </summary>
        public ReturnCodeGeneric<IDAGangGuidAssetGuids> GetGangGuidAssetGuids(int _assetItemId)
        {
            ReturnCodeGeneric<IDAGangGuidAssetGuids> result = new ReturnCodeGeneric<IDAGangGuidAssetGuids>(null);
            IInfraRemoteDb db = null;
            SqlDataReader reader = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGangGuidAssetGuids", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // When a1.GangGuid is null, the LEFT JOIN matches nothing, because NULL never
                    // equals NULL. In that case isnull falls back to a1.Guid and a single row
                    // comes back. When the gang is set, every asset sharing it, including a1,
                    // gives one row.
                    string sql = @"
            SELECT a1.GangGuid, isnull(a2.[Guid], a1.[Guid]) AS AssetGuid
            FROM AssetItem ai
            INNER JOIN Asset a1 ON ai.AssetID = a1.[ID]
            LEFT JOIN Asset a2 ON a1.GangGuid = a2.GangGuid
            WHERE ai.[ID] = @1
          ";

                    ReturnCode ret = db.Select(ref reader, sql, _assetItemId);
                    if (ret == ReturnCode.OK)
                    {
                        Guid gangGuid = Guid.Empty;

                        List<Guid> list = new List<Guid>();

                        while (reader.Read())
                        {
                            // Takes the GangGuid from the first row that has one. Every row
                            // carries the same a1.GangGuid, so later rows add nothing new.
                            // Guid.Empty stays when the asset has no gang.
                            if (gangGuid == Guid.Empty && !reader.IsDBNull(0))
                            {
                                gangGuid = reader.GetGuid(0);
                            }

                            // Example: an item in asset A whose gang G also contains asset B gives
                            // rows (G, A) and (G, B), so the result is gang G with the list [A,
                            // B]. An unknown item ID gives no rows, which yields Guid.Empty, an
                            // empty list and OK.
                            list.Add(reader.GetGuid(1));
                        }

                        result.ReturnValue = FactoryPrivate.Instance.CreateIDAGangGuidAssetGuids(gangGuid, list);
                        result.ReturnCode = ReturnCode.OK;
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

            return result;
        }

        /// <summary>
        /// Retrieve TcIn field from Asset Guid containing assetItem Guid
        /// </summary>
        /// <param name="_guid">Guid of assetItem</param>
        /// <returns>(ReturnValue) TCIn Timecode as long</returns>
        /// <remarks>Since this method is used for settings turnaround position it's not possible to select assetItem 
        ///          because TC In is on TC Roll start asset</remarks>
        public ReturnCodeGeneric<TimeCode> GetTcInByGuid(Guid _guid)
        {
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<TimeCode> result = new ReturnCodeGeneric<TimeCode>(null);

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTcInByGuid", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Looks up the asset by its own Guid column, with the value bound to @1.
                    string select = "SELECT TCIn FROM Asset WHERE [Guid] = @1";

                    // A single value is read with Scalar, so there is no reader to close and the
                    // finally block only destroys the connection.
                    ReturnCodeGeneric<long> tcInTimecode = db.Scalar<long>(select, _guid);
                    if (tcInTimecode == ReturnCode.OK)
                    {
                        TimeCode tcIn = new TimeCode();
                        // The long from the database is cast to ulong before being decoded into a
                        // TimeCode. The result is OK only when Scalar succeeded.
                        tcIn.FromDB((ulong)tcInTimecode.ReturnValue);
                        result.ReturnValue = tcIn;
                        result.ReturnCode = ReturnCode.OK;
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
            return result;
        }

        /// <summary>
        /// Get physical lsm id and standard lsm id
        /// </summary>
        /// <param name="_AssetID">physical asset</param>
        /// <returns>display text lsm</returns>
        public string GetDisplayLsmKey(int _AssetID)
        {
            string selectCmd = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            // The method returns a string rather than a ReturnCodeGeneric. The empty string stays
            // when the connection is not CONNECTED, the query fails or an exception is logged.
            string sResult = "";
            string nameLsm = "";
            string virtualLSMid = "";

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDisplayLsmID", m_LogType);


                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    selectCmd = "SELECT VirtualLsmID, Name FROM Asset WHERE ID = @1";
                    returnCode = infraRemoteDb.Select(ref reader, selectCmd, _AssetID);
                    if (returnCode == ReturnCode.OK)
                    {
                        // Only the first row is read. When no row is found, both parts stay empty
                        // and the localized "NONE" text is returned below.
                        if (reader.Read())
                        {
                            if (!reader.IsDBNull(0)) virtualLSMid = reader.GetInt16(0).ToString();
                            if (!reader.IsDBNull(1)) nameLsm = reader.GetString(1);
                        }

                        // Example: name "Main" with VirtualLsmID 5 gives "Main  ( 5)". A null
                        // VirtualLsmID with name "Main" gives "Main  ( )".
                        sResult = nameLsm + "  ( " + virtualLSMid + ")";
                        // "NONE" replaces the text only when both parts are empty, which happens
                        // when there is no row or when both columns are null.
                        if (nameLsm == "" && virtualLSMid == "")
                        {
                            sResult = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NONE");
                        }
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

                    // The last command destroy infraRemoteDB for all case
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

            return sResult;
        }

        /// <summary>
        /// Collects the distinct LSM serial numbers of the items belonging to one asset.
        /// </summary>
        public ReturnCodeGeneric<HashSet<uint>> GetAllLsmSerialNum(int _assetID)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<HashSet<uint>> result = new ReturnCodeGeneric<HashSet<uint>>(null);
            SqlDataReader reader = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLsmSerialNum", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string selectCmd = @"
            SELECT DISTINCT LsmSerialNum
            FROM AssetItem
            WHERE LsmSerialNum is not null
              AND AssetID = @1
          ";

                    ReturnCode ret = infraRemoteDb.Select(ref reader, selectCmd, _assetID);

                    if (ret == ReturnCode.OK)
                    {
                        // A successful query gives a set, possibly empty, with OK. Otherwise the
                        // set stays null.
                        result.ReturnValue = new HashSet<uint>();

                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                // The INT column is cast to uint without a range check, so a
                                // negative value wraps around. For example, -1 becomes 4294967295.
                                result.ReturnValue.Add((uint)reader.GetInt32(0));
                            }
                        }

                        result.ReturnCode = ReturnCode.OK;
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

            return result;
        }

		#endregion

    }
}
