/*
 * Looks up asset items and their assets in the database: it maps asset item IDs to asset IDs,
 * lists the item IDs or item objects of one or more assets filtered by type/mode flags and online
 * state, builds a composition flag set from an asset's items, finds an asset's Guid or source
 * asset, and recomputes the AssetItemResume column. Most methods follow one pattern: they create
 * an IInfraRemoteDb through InfraFactoryDataAccess, build SQL text, run Select, Scalar or Update,
 * read the rows, then close the reader and destroy the connection in a finally block. Exceptions
 * are logged to m_LogType and not rethrown. Both GetComposition overloads go through the private
 * GetAssetItemFromAsset, which hands its query to an asset item data object's SelectFromDB.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        #region IDAAssetStatic Members

        /// <summary>
        /// This function returns a list of asset ID by a list of asset item ID
        /// </summary>
        /// <param name="_assetItemIDs"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<Int32>> GetAssetIDs(List<Int32> _assetItemIDs)
        {
           string request;
           SqlDataReader data = null; 
           IInfraRemoteDb remoteDB = null;
           // The result starts with a null list. A null or empty _assetItemIDs skips the query
           // entirely, so the caller gets ReturnValue null and whatever ReturnCode the constructor
           // set.
           ReturnCodeGeneric<List<Int32>> ret = new ReturnCodeGeneric<List<int>>(null);

            try
            {
               // Build select
               if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                 {
                    request = "SELECT DISTINCT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
                   // Worked example: IDs [5, 9] build "...IN (5 ,9 ,". TrimEnd(',') strips only
                   // that final comma, leaving "IN (5 ,9 ", and the appended parenthesis gives "IN
                   // (5 ,9 )".
                   for (int i = 0; i < _assetItemIDs.Count; i++)
                      request += _assetItemIDs[i] + " ,"; 

                   // Replace last coma by a close parenthesis
                    request = request.TrimEnd(',') + ")";

                    // Create database
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDs", m_LogType);
                    // Select fills the reader through the ref argument. Its return code becomes
                    // the method's code directly, so a failed select reaches the caller with
                    // ReturnValue still null.
                    ret.ReturnCode = remoteDB.Select(ref data, request);
                  
                    // Go through data
                    if (ret.ReturnCode==ReturnCode.OK && data != null)
                    {
                        // The list is created only after an OK select with a non-null reader, so
                        // OK with no matching rows gives an empty list. DISTINCT lists each asset
                        // once even when several of the given items belong to it.
                        ret.ReturnValue=new List<Int32>();
                        while (data.Read())
                        {
                              ret.ReturnValue.Add(data.GetInt32(0));
                        }
                        // The reader is closed and nulled here so the finally block does not close
                        // it a second time.
                        data.Close();
                        data = null;
                    }                    
                 }               
               
            }
            catch (Exception exception)
            {
                // If the exception happens while rows are being read, ReturnValue keeps the rows
                // read so far while ReturnCode becomes NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Cleanup runs inside its own try so that a failure while closing or destroying is
                // only logged and does not replace the result being returned.
                try
                {
                    if (data != null)
                    {
                        data.Close();
                        data = null;
                    }
                    if (remoteDB != null)
                    {
                        // Destroy hands the connection back to the factory that created it.
                        // Because this sits in finally, it also runs after an exception.
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception exceptionFinal)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
                }
            }
            return ret ;
        }

        /// <summary>
        /// This function returns an AssetItemID from asset
        /// </summary>
        public ReturnCodeGeneric<List<Int32>> GetAssetItemIDFromAsset(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter,
           bool _alsoTakeOfflineItems)
        {
           // The list stays null, and the ReturnCode keeps the constructor's value, unless the
           // select succeeds. OK is set only after all rows have been read.
           ReturnCodeGeneric<List<Int32>> ret = new ReturnCodeGeneric<List<Int32>>(null);
           SqlDataReader data = null;
           // liste des conditions complexes à ajouter
           List<string> complexConditions;
           string request, complexCondition;
           IInfraRemoteDb remoteDB = null;
           try
           {
              complexConditions = new List<string>();
              // The connection is created before the SQL text is built. It is therefore destroyed
              // in finally even when it is not CONNECTED and no query runs.
              remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAsset", m_LogType);

              // Both texts bind @1 to _AssetID. The online variant also binds @2, and the Select
              // call below always passes (byte)1 as the second argument for that slot.
              if (_alsoTakeOfflineItems)
              {
                 request = "SELECT ID FROM AssetItem WHERE AssetID=@1";
              }
              else
              {

                  request = "SELECT ID FROM AssetItem WHERE AssetID=@1 AND Online=@2";
              }

               // Each flag set in _Filter adds one exact Type/Mode pair, and the pairs are joined
               // with OR. For example, MASTER_FRAME|AUDIO appends "AND ((Type = video AND Mode =
               // archive) OR (Type = audio AND Mode = archive))", with the enum values written
               // into the text as bytes. A filter with none of these four bits adds no type/mode
               // restriction.
               if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_FRAME) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.VIDEO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.ARCHIVE + ")";
                    complexConditions.Add(complexCondition);
                 }
              if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_MATTE) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.VIDEO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.SHIFT + ")";
                    complexConditions.Add(complexCondition);
                 }
              if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.AUDIO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.ARCHIVE + ")";
                    complexConditions.Add(complexCondition);
                 }
              if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO_AAF_DELIVERY) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.AUDIO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.SHIFT + ")";
                    complexConditions.Add(complexCondition);
                 }
              if (complexConditions.Count > 0)
                 {
                    request = request + " AND (" + string.Join(" OR ", complexConditions.ToArray()) + ")";
                 }
               // If the connection is not CONNECTED, no query runs. ReturnValue stays null and ReturnCode
               // keeps the value given by the constructor.
               if (remoteDB.Status == InfraEnumStatus.CONNECTED)
               {
                   ReturnCode localReturn;
                   // Arguments are positional: _AssetID fills @1 and (byte)1 fills @2, so only
                   // items with Online = 1 are returned when offline items are excluded.
                   localReturn = remoteDB.Select(ref data, request, _AssetID, (byte)1);
                   if (localReturn == ReturnCode.OK)
                   {
                       ret.ReturnValue = new List<Int32>();
                       while (data.Read())
                       {
                           // Rows whose ID is NULL are skipped instead of being passed to
                           // GetInt32.
                           if (!(data.IsDBNull(0)))
                               ret.ReturnValue.Add(data.GetInt32(0));
                       }
                       ret.ReturnCode = ReturnCode.OK;
                   }
                   if (data != null)
                   {
                       data.Close();
                       data = null;
                   }
               }
           }
           catch (Exception exceptionSelect)
           {
              // An exception while reading leaves any rows already read in ReturnValue, but the
              // code becomes NOT_OK.
              InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionSelect);
              ret.ReturnCode = ReturnCode.NOT_OK;
           }
           finally
           {
              try
              {
                 if (data != null)
                 {
                    data.Close();
                    data = null;
                 }
                 if (remoteDB != null)
                 {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                    remoteDB = null;
                 }
              }
              catch (Exception exceptionFinal)
              {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
              }
           }
           return ret;
        }

        /// <summary>
        /// This function returns an AssetItemID from asset
        /// </summary>
        public ReturnCodeGeneric<List<Int32>> GetAssetItemIDFromAsset(List<int> _AssetIDs, CIPRemoteConstants.AssetItemTypeModeFilter _Filter,
           bool _alsoTakeOfflineItems)
        {
           // Works like the single-asset overload, but for several assets at once. DISTINCT keeps
           // each item ID once in the result.
           ReturnCodeGeneric<List<Int32>> ret = new ReturnCodeGeneric<List<Int32>>(null);
           SqlDataReader data = null;
           // liste des conditions complexes à ajouter
           List<string> complexConditions;
           string request, complexCondition;
           IInfraRemoteDb remoteDB = null;

           try
           {
              complexConditions = new List<string>();
              remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAsset", m_LogType);
              // _AssetIDs must not be null: a null list throws in the loop below, and that
              // exception is logged and turned into NOT_OK.
              request = "SELECT DISTINCT ID FROM AssetItem WHERE AssetID IN(";

              for (int i = 0; i < _AssetIDs.Count; i++)
              {
                  request = request + _AssetIDs[i].ToString() + ",";
              }

              // Worked example: [3, 7] builds "IN(3,7,". TrimEnd removes the trailing comma and
              // the parenthesis closes it, giving "IN(3,7)".
              request = request.TrimEnd(',');
              request = request + ")";

              // The asset IDs are already written into the text, so the Online parameter is @1
              // here and not @2.
              if (!(_alsoTakeOfflineItems))
              {
                  request = request + " AND Online=@1";
              }

               // The same four flag-to-condition mappings as the single-asset overload, matching
               // only exact ARCHIVE or SHIFT modes.
               if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_FRAME) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.VIDEO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.ARCHIVE + ")";
                    complexConditions.Add(complexCondition);
                 }
              if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_MATTE) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.VIDEO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.SHIFT + ")";
                    complexConditions.Add(complexCondition);
                 }
              if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.AUDIO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.ARCHIVE + ")";
                    complexConditions.Add(complexCondition);
                 }
              if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO_AAF_DELIVERY) != 0)
                 {
                     complexCondition = "(Type = " + (byte)CIPRemoteConstants.AssetItemType.AUDIO + " AND Mode = " + (byte)CIPRemoteConstants.Mode.SHIFT + ")";
                    complexConditions.Add(complexCondition);
                 }
              if (complexConditions.Count > 0)
                 {
                    request = request + " AND (" + string.Join(" OR ", complexConditions.ToArray()) + ")";
                 }
              if (remoteDB.Status == InfraEnumStatus.CONNECTED)
              {
                  ReturnCode localReturn;
                  // (byte)1 is the only positional argument and fills @1 (Online = 1) when that
                  // condition was added.
                  localReturn = remoteDB.Select(ref data, request, (byte)1);
                  if (localReturn == ReturnCode.OK)
                  {
                      ret.ReturnValue = new List<Int32>();
                      while (data.Read())
                      {
                          if (!(data.IsDBNull(0)))
                              ret.ReturnValue.Add(data.GetInt32(0));
                      }
                      // ReturnCode becomes OK only after every row has been read. A non-OK select
                      // leaves ReturnValue null.
                      ret.ReturnCode = ReturnCode.OK;
                  }
                  if (data != null)
                  {
                      data.Close();
                      data = null;
                  }
              }
           }
           catch (Exception exceptionSelect)
           {
              // As in the single-asset overload, a failure while reading keeps the partial list
              // but reports NOT_OK.
              InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionSelect);
              ret.ReturnCode = ReturnCode.NOT_OK;
           }
           finally
           {
              try
              {
                 if (data != null)
                 {
                    data.Close();
                    data = null;
                 }
                 if (remoteDB != null)
                 {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                    remoteDB = null;
                 }
              }
              catch (Exception exceptionFinal)
              {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
              }
           }
           return ret;
        }
        /// <summary>
        /// This function returns a list of assetItem from an assetID
        /// </summary>
        public bool GetAssetItemFromAsset(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter,
           out List<IDAAssetItem> _AssetItems, bool _alsoTakeOfflineItems = false, DAUserManager.IDAUserManager _userManager = null)
        {
            // Passes a null Guid, so only the Asset.ID condition is added to the private query.
            return GetAssetItemFromAsset(_AssetID, null, _Filter, out _AssetItems, _alsoTakeOfflineItems, _userManager);
        }

        /// <summary>
        /// This function returns a list of assetItem from an assetGuid
        /// </summary>
        public bool GetAssetItemFromAsset(Guid _AssetGuid, CIPRemoteConstants.AssetItemTypeModeFilter _Filter,
            out List<IDAAssetItem> _AssetItems, bool _alsoTakeOfflineItems = false, DAUserManager.IDAUserManager _userManager = null)
        {
            // Passes a null asset ID, so only the Asset.Guid condition is added to the private
            // query.
            return GetAssetItemFromAsset(null, _AssetGuid, _Filter, out _AssetItems, _alsoTakeOfflineItems, _userManager);
        }

        /// <summary>
        /// Builds one SELECT of whole AssetItem rows joined to their Asset and hands it to an asset
        /// item data object. Returns true only when SelectFromDB reports OK; _AssetItems is then
        /// that call's list, and otherwise it stays null.
        /// </summary>
        private bool GetAssetItemFromAsset(int? _AssetID, Guid? _AssetGuid, CIPRemoteConstants.AssetItemTypeModeFilter _Filter,
           out List<IDAAssetItem> _AssetItems, bool _alsoTakeOfflineItems = false, DAUserManager.IDAUserManager _userManager = null)
        {
          bool ret = false;
          _AssetItems = null;
          try
          {
             // "WHERE 1=1" lets every optional condition below start with " AND" whether or not an
             // earlier one was added.
             var sb = new StringBuilder("SELECT AssetItem.* FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID WHERE 1=1");
             // If both _AssetID and _AssetGuid are null, the query has no asset restriction. Each
             // public overload sets exactly one of them.
             if (_AssetID != null)
             {
                 sb.Append(" AND Asset.ID=@1");
             }

             if (_AssetGuid != null)
             {
                 sb.Append(" AND Asset.Guid=@2");
             }

             // @3 is bound to the third element of the argument array below, (byte)1.
             if (!_alsoTakeOfflineItems)
             {
                 sb.Append(" AND AssetItem.Online=@3");
             }
             // liste des conditions complexes à ajouter
             List<string> complexConditions = new List<string>();
             string complexCondition;
             // Unlike the ID-returning overloads, each flag here also accepts Mode BOTH. An item
             // whose Mode is BOTH therefore matches both MASTER_FRAME and MASTER_MATTE when those
             // flags are set.
             if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_FRAME) != 0)
             {
                 complexCondition = "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.VIDEO + " AND (AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.BOTH + " OR AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.ARCHIVE + "))";
                 complexConditions.Add(complexCondition);
             }
             if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_MATTE) != 0)
             {
                 complexCondition = "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.VIDEO + " AND (AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.BOTH + " OR AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.SHIFT + "))";
                 complexConditions.Add(complexCondition);
             }
             if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO) != 0)
             {
                 complexCondition = "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.AUDIO + " AND (AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.BOTH + " OR AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.ARCHIVE + "))";
                 complexConditions.Add(complexCondition);
             }
             if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO_AAF_DELIVERY) != 0)
             {
                 complexCondition = "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.AUDIO + " AND (AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.BOTH + " OR AssetItem.Mode = " + (byte)CIPRemoteConstants.Mode.SHIFT + "))";
                 complexConditions.Add(complexCondition);
             }
             if (complexConditions.Count > 0)
             {
                // The pairs are joined with OR inside one parenthesised group, so they widen each
                // other but are still ANDed with the asset and online conditions.
                sb.Append(" AND (" + string.Join(" OR ", complexConditions) + ")");
             }
                // filter assetItem by user DAC
              string clause = null;
              // With no user manager there is no access-control filtering. With one, its
              // AssetItemClause is ANDed in parentheses, and a null or whitespace clause adds
              // nothing.
              if (_userManager != null)
              {
                  clause = _userManager.AssetItemClause;
                  if (!string.IsNullOrWhiteSpace(clause))
                  {
                     sb.Append(" AND (" + clause + ")");
                  }
              }
              IDAPrivateAssetItem dataObject = FactoryPrivate.Instance.CreateAssetItem();
              // The arguments are positional for @1, @2 and @3. GetValueOrDefault supplies 0 or
              // Guid.Empty for whichever key is absent, and the query text does not reference it.
              ReturnCodeGeneric<List<IDAAssetItem>> returnValue = dataObject.SelectFromDB(
                 sb.ToString(), new object[] { _AssetID.GetValueOrDefault(), _AssetGuid.GetValueOrDefault(), (byte)1 }, false);

              if (returnValue.ReturnCode == ReturnCode.OK)
              {
                 ret = true;
                 _AssetItems = returnValue.ReturnValue;
              }
          }
          catch (Exception exceptionSelect)
          {
             InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionSelect);
             ret = false;
          }
          return ret;
        }

        /// <summary>
        /// Gets the asset unique ID by the assetItem unique ID
        /// </summary>
        /// <param name="_assetItemGuid">assetItem guid</param>
        /// <returns>an ReturnCodeGeneric that contains the unique identifier of the asset</returns>
        public ReturnCodeGeneric<Guid> GetAssetGuidByAssetItemGuid(Guid _assetItemGuid)
        {
            IInfraRemoteDb remoteDB = null;
            // The result starts as Guid.Empty. If the connection is not CONNECTED, or an exception
            // is thrown, the caller gets Guid.Empty with the constructor's ReturnCode, because the
            // catch block only logs.
            ReturnCodeGeneric<Guid> assetGuid = new ReturnCodeGeneric<Guid>(Guid.Empty);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetGuidByAssetItemGuid", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string request = @"
            SELECT a.Guid
            FROM Asset a
            INNER JOIN AssetItem ai ON ai.AssetID = a.ID
            WHERE ai.Guid = @1
          ";
                    // The ReturnCodeGeneric from Scalar replaces the whole result, so its code and
                    // value reach the caller unchanged.
                    assetGuid = remoteDB.Scalar<Guid>(request, _assetItemGuid);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception exceptionFinal)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
                }
            }
            return assetGuid;
        }

        /// <summary>
        /// Finds the asset that holds the source of asset _id. Each of the asset's items is joined
        /// to the train items (IsTrain = 1) whose ClipLouthID equals that item's SourceLouthID, and
        /// then to those items' asset. For example, if asset 10 has an item with SourceLouthID X
        /// and asset 4 holds a train item with ClipLouthID X, the result is 4.
        /// </summary>
        public ReturnCodeGeneric<int?> GetSourceID(int _id)
        {
            IInfraRemoteDb remoteDB = null;
            // The value stays null, with the constructor's ReturnCode, when the connection is not
            // CONNECTED, the select fails, or an exception is thrown.
            ReturnCodeGeneric<int?> sourceId = new ReturnCodeGeneric<int?>(null);
            SqlDataReader data = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceID", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string request = @"
            SELECT DISTINCT sourcea.ID
            FROM Asset a
            INNER JOIN AssetItem ai ON ai.AssetID = a.ID
            INNER JOIN AssetItem sourceai ON sourceai.ClipLouthID = ai.SourceLouthID AND sourceai.IsTrain = 1
            INNER JOIN Asset sourcea ON sourcea.ID = sourceai.AssetID
            WHERE a.ID = @1
          ";
                    if (remoteDB.Select(ref data, request, _id) == ReturnCode.OK)
                    {
                        var list = new List<int?>();

                        while (data.Read())
                        {
                            // DISTINCT makes the rows unique source asset IDs, so several items
                            // pointing at the same source still give a single row.
                            list.Add(data.GetInt32(0));
                        }
                        // The list holds nullable Int32, so no rows gives null with ReturnCode OK.
                        // More than one distinct source makes SingleOrDefault throw. That is
                        // logged, and ReturnCode keeps the value given by the constructor.
                        sourceId.ReturnValue = list.SingleOrDefault();
                        sourceId.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (data != null)
                    {
                        data.Close();
                        data = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception exceptionFinal)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
                }
            }
            return sourceId;
        }

        /// <summary>
        /// Retrieve the composition by an AssetGuid
        /// </summary>
        /// <param name="_AssetGuid">Asset ID</param>
        /// <param name="_Composition">output : composition</param>
        /// <returns></returns>
        public bool GetComposition(Guid _AssetGuid, out CIPRemoteConstants.AssetItemTypeModeFilter _Composition)
        {
           // _Composition is 0 until items are found. The method returns false, with 0, when the
           // item query fails or its list is null.
           bool ret = false;
           _Composition = 0;

           try
           {
              List<IDAAssetItem> assetItems;
              // Uses filter ALL with the optional arguments left at their defaults, so offline
              // items are excluded and no user access clause is applied.
              if (GetAssetItemFromAsset(_AssetGuid, CIPRemoteConstants.AssetItemTypeModeFilter.ALL, out assetItems) && assetItems != null)
              {
                 // The foreach casts each IDAAssetItem to AssetItem. An element of another type
                 // throws InvalidCastException, which is logged and gives false.
                 foreach (AssetItem assetItem in assetItems)
                 {
                    // Each item sets at most one flag, and the first matching branch wins. An
                    // archived train item sets OFF_LINE whatever its type, so it never also sets
                    // MASTER_FRAME or AUDIO. Items with Mode BOTH match no branch and add nothing.
                    if (assetItem.IsTrain.Value && assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.OFF_LINE;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.VIDEO)
                    {
                       // Worked example: one video/ARCHIVE item and one audio/SHIFT item give
                       // MASTER_FRAME | AUDIO_AAF_DELIVERY.
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_FRAME;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.SHIFT && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.VIDEO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_MATTE;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.AUDIO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.SHIFT && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.AUDIO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO_AAF_DELIVERY;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CAPTION)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.CAPTION;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.SHIFT && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CAPTION)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.CAPTION_GRAPH_DELIVERY;
                    }
                 }
                 // true is returned even when the asset has no matching items, in which case
                 // _Composition is 0.
                 ret = true;
              }
           }
           catch (Exception exceptionSelect)
           {
              InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionSelect);
              ret = false;
           }
           return ret;
        }

        /// <summary>
        /// Retrieve the composition by an AssetID
        /// </summary>
        /// <param name="_AssetID">Asset ID</param>
        /// <param name="_Composition">output : composition</param>
        /// <returns></returns>
        public bool GetComposition(int _AssetID, out CIPRemoteConstants.AssetItemTypeModeFilter _Composition)
        {
           // Same mapping as the Guid overload, with the items looked up by asset ID instead.
           bool ret = false;
           _Composition = 0;

           try
           {
              List<IDAAssetItem> assetItems;
              // As in the Guid overload, only online items are counted and no user access clause
              // is applied.
              if (GetAssetItemFromAsset(_AssetID, CIPRemoteConstants.AssetItemTypeModeFilter.ALL, out assetItems) && assetItems != null)
              {
                 foreach (AssetItem assetItem in assetItems)
                 {
                    if (assetItem.IsTrain.Value && assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.OFF_LINE;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.VIDEO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_FRAME;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.SHIFT && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.VIDEO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.MASTER_MATTE;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.AUDIO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.SHIFT && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.AUDIO)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.AUDIO_AAF_DELIVERY;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.ARCHIVE && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CAPTION)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.CAPTION;
                    }
                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.SHIFT && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CAPTION)
                    {
                       _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.CAPTION_GRAPH_DELIVERY;
                    }
                 }
                 // true with _Composition 0 when the asset has no qualifying items.
                 ret = true;
              }
           }
           catch (Exception exceptionSelect)
           {
              InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionSelect);
              ret = false;
           }
           return ret;
        }

        /// <summary>
        /// Retrieve the asset using it's GUID
        /// </summary>
        /// <param name="_guid"></param>
        /// <returns></returns>
        public IDAAsset GetAssetByGuid(Guid _guid)
        {
            IDAAsset asset = null;
            try
            {
                // A new asset object carries the Guid as its only set key, and SelectFromDB(false)
                // loads the matching rows into a separate list.
                asset = FactoryPrivate.Instance.CreateAsset();
                asset.Guid.Value = _guid;
                // If SelectFromDB returns a null list, the Count check below throws. That
                // exception is logged and the method returns null.
                var returnValue = asset.SelectFromDB(false);
                // The result is replaced only when exactly one row matches. Otherwise null is
                // returned.
                if (asset != null && returnValue.ReturnValue.Count == 1)
                {
                    asset = returnValue.ReturnValue[0];
                }
                else
                {
                    asset = null;
                }
            }
            catch (Exception exception)
            {
                asset = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return asset;
        }
        #endregion

        /// <summary>
        /// Updates the AssetItemResume of the assets holding light asset items whose source belongs to the given assets.
        /// </summary>
        public void UpdateLightAssetItemResumes(params int[] _assetIds)
        {
            // Does nothing, and creates no connection, when _assetIds is null or empty. The method
            // returns nothing, and failures appear only in the log.
            IInfraRemoteDb remoteDB = null;
            try
            {
                if (_assetIds != null && _assetIds.Length > 0)
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateLightAssetItemResumes", m_LogType);
                    // Recomputes AssetItemResume with dbo.TorbetorFct_GetResumeAssetItem for every
                    // asset that owns an item with IsLight true whose SourceAssetItemId is an item
                    // of one of the given assets. The IDs are joined into the text, so {4, 8}
                    // gives "IN (4, 8)". The given assets themselves are not updated unless they
                    // hold such light items.
                    remoteDB.Update(String.Format("UPDATE Asset SET AssetItemResume = dbo.TorbetorFct_GetResumeAssetItem([ID])\r\n" +
                        "WHERE [ID] IN\r\n" +
                        "(SELECT aiLight.AssetId FROM AssetItem aiSource, AssetItem aiLight\r\n" +
                        "WHERE aiSource.AssetId IN ({0})\r\n" +
                        "AND aiLight.SourceAssetItemId = aiSource.[ID]\r\n" +
                        "AND aiLight.IsLight = 'True')", String.Join(", ", _assetIds) ));
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception exceptionFinal)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
                }
            }
        }

        /// <summary>
        /// Recomputes AssetItemResume directly for the given asset IDs. Null or empty input does
        /// nothing, and failures are only logged.
        /// </summary>
        public void UpdateAssetItemResume(params int[] _assetIds)
        {
            IInfraRemoteDb remoteDB = null;
            try
            {
                if (_assetIds != null && _assetIds.Length > 0)
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetsResume", m_LogType);
                    // Worked example: {4, 8} produces "WHERE [ID] IN (4, 8)", so each listed
                    // asset's resume is recomputed by the database function from its own ID.
                    remoteDB.Update(String.Format("UPDATE Asset SET AssetItemResume = dbo.TorbetorFct_GetResumeAssetItem([ID]) WHERE [ID] IN ({0})", String.Join(", ", _assetIds)));
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception exceptionFinal)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionFinal);
                }
            }
        }
    }
}
