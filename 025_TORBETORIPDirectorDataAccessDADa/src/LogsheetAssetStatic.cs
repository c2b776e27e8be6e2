/*
 * Reads and writes the LogsheetAsset rows that link logsheets to assets, along with related
 * LogsheetAssetMaterielID, LogAsset, Log and Logsheet rows, by sending SQL with positional @1, @2
 * parameters over a remote database connection. Each method that touches the database asks
 * InfraFactoryDataAccess for its own IInfraRemoteDb, runs its SQL, and hands the connection back
 * to Destroy in a finally block. All of them except the two video-format lookups first check that
 * the connection reports CONNECTED. No state is kept between calls apart from the m_LogType
 * category string, so the methods can be called in any order. Results come back as
 * ReturnCodeGeneric codes or plain booleans, and most exceptions are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using CIPRemoteConstants = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Declared without an access modifier, so it is internal to its assembly. It implements
  /// IDALogsheetAssetStatic and keeps no connection or reader as a field, so each call is
  /// self-contained.
  /// </summary>
  class LogsheetAssetStatic : IDALogsheetAssetStatic
  {
    /// <summary>
    /// Category string passed both to every CreateIInfraRemoteDb call and to every Log.AddException
    /// call, so all connections and logged exceptions from this class carry the same label.
    /// </summary>
    protected string m_LogType = "DADataObject";

    #region IDALogsheetAssetStatic Members

    /// <summary>
    /// Counts the active (Deactivated false) protected rows of the logsheet and returns true when
    /// there is at least one. A missing connection, a failed Scalar or an exception also gives
    /// false, so false cannot tell "no protected media" apart from "could not check".
    /// </summary>
    public bool LogsheetHasProtectMedia(int _logsheetId)
    {
      bool hasProtectMedia = false;
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;

      ReturnCode ret = ReturnCode.NOT_OK;
      try
      {
        // The first argument is a per-call label for the factory; the connection lives only until
        // the finally block below.
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LogsheetHasProtectMedia", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlCommandText = @"SELECT COUNT(*) FROM LogsheetAsset
                    WHERE LogsheetID = @1
                    AND Deactivated = 'False'
                    AND ProtectedMedia = 'True'";
          int nbLogsheet;
          object nbHasProtectMedia = new object();
          // The ReturnCode from Scalar is cast to bool, so the count is read only on success.
          // COUNT(*) arrives as a boxed int, which is why the (int) unboxing works. For example,
          // three matching rows give 3, so the result is true, while zero rows give 0 and false.
          if ((bool)infraRemoteDb.Scalar(ref nbHasProtectMedia, sqlCommandText, _logsheetId))
          {
            nbLogsheet = (int) nbHasProtectMedia;
            hasProtectMedia = nbLogsheet > 0;

          }
        }
      }
      catch (Exception exInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
      }
      finally
      {
        // Cleanup has its own try, so an exception from Destroy is logged instead of replacing the
        // value already computed.
        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return hasProtectMedia;
    }

    /// <summary>
    /// For the given logsheet, inserts one protected, active LogsheetAsset row per distinct asset.
    /// An asset qualifies when its AssetItem clip id appears in LogsheetAssetMaterielID for that
    /// logsheet and its SourceLouthID belongs to a MediaItem of the given media. ReturnValue
    /// carries whatever Insert reports and is forced to 0 whenever the code is not OK.
    /// </summary>
    public ReturnCodeGeneric<int> AssociateProtecMedia(int _logsheetId, int _mediaId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<int> retGen = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // @1 serves both as the inserted LogsheetID and as the filter, and @2 both as
          // LogsheetRelevantMediaID and as the MediaID filter. The literals 1 and 0 fill
          // ProtectedMedia and Deactivated. DISTINCT keeps one row per AssetID even when several
          // AssetItems of one asset match.
          const string sqlCommandText = "INSERT INTO LogsheetAsset(AssetID, LogsheetID, LogsheetRelevantMediaID, ProtectedMedia, Deactivated) SELECT DISTINCT AssetItem.AssetID, @1, @2, 1, 0 FROM AssetItem, LogsheetAssetMaterielID WHERE LogsheetAssetMaterielID.MaterielID=AssetItem.ClipLouthID AND LogsheetID=@1 AND SourceLouthID IN (SELECT LouthID FROM MediaItem where MediaID=@2)";
          ReturnCodeGeneric<int> ret = infraRemoteDb.Insert(sqlCommandText, _logsheetId, _mediaId);
          // A null result from Insert leaves the default NOT_OK with value 0 in place.
          if (ret != null)
          {
            retGen = ret;
          }
          // Callers can rely on ReturnValue being 0 for any non-OK code. The object zeroed here is
          // the one Insert returned.
          if (retGen != ReturnCode.OK)
          {
            retGen.ReturnValue = 0;
          }
        }
        else
        {
          // No query is attempted when the connection is not up, and the distinct code tells
          // callers why.
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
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
        catch (Exception)
        {
        }
      }

      return retGen;
    }

    /// <summary>
    /// Reads ProtectedMedia of the LogsheetAsset row that links the asset to the logsheet through a
    /// LogsheetRelevantMedia row. This gives three outcomes: true, false, or a null ReturnValue
    /// when no row or no boolean comes back. If several rows match, Scalar yields the first one's
    /// value.
    /// </summary>
    public ReturnCodeGeneric<bool?> AssociatedAssetExistForAsset(int _assetId, int _logsheetId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<bool?> retGen = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomething", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          const string sqlCommandText = @"SELECT LogsheetAsset.ProtectedMedia FROM LogsheetAsset JOIN LogsheetRelevantMedia ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID WHERE LogsheetAsset.AssetID = @1 AND LogsheetAsset.LogsheetID = @2";
          object oKeywordUsed = null;
          // The code from Scalar is stored directly, so a failed query returns that failure code
          // with ReturnValue still null.
          retGen.ReturnCode = infraRemoteDb.Scalar(ref oKeywordUsed, sqlCommandText, _assetId, _logsheetId);

          // les valeurs TRUE et FALSE sont les seules valeurs acceptable
          //  Null ne doit pas être utilisé
          if (retGen == ReturnCode.OK &&
              oKeywordUsed != null && oKeywordUsed != DBNull.Value && oKeywordUsed is bool)
          {
            // Reached only when the code is OK and the value is a real bool. A row with
            // ProtectedMedia 0 gives false, while no row at all leaves ReturnValue null with the
            // OK code.
            retGen.ReturnValue = (bool) oKeywordUsed;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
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
        catch (Exception)
        {
        }
      }

      return retGen;
    }

    /// <summary>
    /// Inserts one protected LogsheetAsset row for the asset owning the AssetItem with the given
    /// ID, tied to the given logsheet and relevant media. If no AssetItem has that ID, the SELECT
    /// yields nothing and no row is inserted. Deactivated is not listed, so it takes the column's
    /// default.
    /// </summary>
    public ReturnCodeGeneric<int> ProtectByAssetItem(int _logsheetId, int _logsheetRelevantMediaId, int _assetItemId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<int> retGen = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteById", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          const string sqlCommandText = @"
              INSERT INTO LogsheetAsset
                (LogsheetID, AssetID,LogsheetRelevantMediaID, ProtectedMedia)
                SELECT @1,AssetItem.AssetID,@2,1 FROM AssetItem WHERE AssetItem.ID = @3";
          // The INSERT goes through Update; its result is handled exactly like the other write
          // methods, with a null result keeping NOT_OK and any failure zeroing ReturnValue.
          ReturnCodeGeneric<int> ret = infraRemoteDb.Update(sqlCommandText, _logsheetId, _logsheetRelevantMediaId, _assetItemId);
          if (ret != null)
          {
            retGen = ret;
          }
          if (retGen != ReturnCode.OK)
          {
            retGen.ReturnValue = 0;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Destroy is not wrapped in its own try here, so an exception from it leaves the method
        // instead of being logged.
        if (infraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
          infraRemoteDb = null;
        }
      }

      return retGen;
    }

    /// <summary>
    /// Wraps the single id in a one-element list so both overloads share one statement. For
    /// example, asset 42 produces "AssetID IN  (42)".
    /// </summary>
    public ReturnCodeGeneric<int> DeleteByLogsheeIdAndAssetId(int _logsheetId, int _assetId)
    {
      return DeleteByLogsheeIdAndAssetIds(_logsheetId, new List<int>(new[] { _assetId }));
    }

    /// <summary>
    /// Deletes the LogsheetAsset rows of one logsheet whose AssetID is in the list, whatever their
    /// ProtectedMedia or Deactivated values. ReturnValue is what Delete reports and becomes 0 on
    /// any non-OK code.
    /// </summary>
    public ReturnCodeGeneric<int> DeleteByLogsheeIdAndAssetIds(int _logsheetId, List<int> _assetIds)
    {
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<int> retGen = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      // A null or empty list returns NOT_OK with 0 without opening a connection, because an empty
      // list would produce "IN ()", which SQL Server rejects.
      if (_assetIds == null || _assetIds.Count == 0)
      {
        return retGen;
      }

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogsheeIdAndAssetIds", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The ids are written into the text rather than passed as parameters; being ints, they
          // contribute only digits and minus signs. For example, [3, 8, 15] gives "AssetID IN  (3,
          // 8, 15)". Duplicates are harmless inside IN.
          string sqlCommandText = @"DELETE FROM LogsheetAsset WHERE LogsheetID = @1 AND AssetID IN " +
                                        " (" + string.Join<int>(", ", _assetIds) + ")";
          // Only @1 is bound here, since the asset ids are already part of the text.
          ReturnCodeGeneric<int> ret = infraRemoteDb.Delete(sqlCommandText, _logsheetId);
          if (ret != null)
          {
            retGen = ret;
          }
          if (retGen != ReturnCode.OK)
          {
            retGen.ReturnValue = 0;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (infraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
          infraRemoteDb = null;
        }
      }

      return retGen;
    }


    /// <summary>
    /// Removes every LogsheetAsset row of the logsheet, protected or not. "DELETE LogsheetAsset"
    /// relies on FROM being optional in T-SQL. ReturnValue follows the same rule as the other
    /// deletes: 0 whenever the code is not OK.
    /// </summary>
    public ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<int> retGen = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          const string sqlCommandText = @"DELETE LogsheetAsset WHERE LogsheetID = @1";
          ReturnCodeGeneric<int> ret = infraRemoteDb.Delete(sqlCommandText, _logsheetId);
          if (ret != null)
          {
            retGen = ret;
          }
          if (retGen != ReturnCode.OK)
          {
            retGen.ReturnValue = 0;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (infraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
          infraRemoteDb = null;
        }
      }

      return retGen;
    }

    /// <summary>
    /// Lists the logsheets in which the asset has a protected LogsheetAsset row. On a non-OK Select
    /// the code is returned with ReturnValue still null; an exception gives NOT_OK.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetLogsheetIDsFromAsset(int _assetID)
    {
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<List<int>> retGen = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);

      SqlDataReader anTorbetorDataReader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetIDsFromAsset", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sqlCommandText = "SELECT LogsheetID FROM LogsheetAsset WHERE ProtectedMedia=1 AND AssetID = @1";
          retGen.ReturnCode = infraRemoteDb.Select(ref anTorbetorDataReader, sqlCommandText, _assetID);
          if (retGen == ReturnCode.OK)
          {
            List<int> subClipIDs = new List<int>();
            // NULL LogsheetIDs are skipped. The query has no DISTINCT, so a logsheet with two
            // protected rows for the asset appears twice in the list.
            while (anTorbetorDataReader.Read())
            {
              if (!anTorbetorDataReader.IsDBNull(0))
                subClipIDs.Add(anTorbetorDataReader.GetInt32(0));
            }
            retGen.ReturnValue = subClipIDs;
          }
          // The reader is closed and nulled as soon as it is drained, so the finally block does
          // not close it again. The finally still closes it if an exception occurs before this
          // point.
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception exInfra)
      {
        retGen.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retGen;
    }

    /// <summary>
    /// Returns true only when the given asset is the protected, active asset with the longest TCOut
    /// minus TCIn among those reachable from the logsheet through its relevant media. Failures and
    /// exceptions give false.
    /// </summary>
    public bool AssetIsLongestPMOnRelevantMedia(int _assetId, int _logsheetId)
    {
      bool isLongestPM = false;
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;

      SqlDataReader torbetorDataReader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssetIsLongestPMOnRelevantMedia", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The filters sit in the ON clause of the last INNER JOIN rather than in a WHERE clause;
          // for inner joins they restrict the rows the same way. Ties in duration have no defined
          // order, so either tied asset may come first.
          sqlCommandText = @"SELECT TOP 1 a.ID FROM Logsheet l
                      INNER JOIN LogsheetRelevantMedia lrm ON l.ID = lrm.LogsheetID
                      INNER JOIN LogsheetAsset la ON lrm.ID = la.LogsheetRelevantMediaID
                      INNER JOIN Asset a ON la.AssetID = a.ID
                      AND l.ID = @1
                      AND la.Deactivated = 'False'
                      AND la.ProtectedMedia = 'True'
                      ORDER BY a.TCOut-a.TCIn DESC;";

          // The && chain reads the row only after a successful Select and a non-NULL first column;
          // any other case gives false. For example, asset 10 lasting 500 and asset 11 lasting 300
          // put 10 first, so _assetId 10 gives true and 11 gives false.
          isLongestPM = infraRemoteDb.Select(ref torbetorDataReader, sqlCommandText, _logsheetId) && torbetorDataReader.Read() && !torbetorDataReader.IsDBNull(0)
              ? _assetId == torbetorDataReader.GetInt32(0) // the asset is the longest
              : false;
          if (torbetorDataReader != null)
          {
            torbetorDataReader.Close();
            torbetorDataReader = null;
          }
        }
      }
      catch (Exception exInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
      }
      finally
      {
        try
        {
          if (torbetorDataReader != null)
          {
            torbetorDataReader.Close();
            torbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return isLongestPM;
    }

    /// <summary>
    /// Tells whether the asset has an active protected LogsheetAsset row on a preview relevant
    /// media of the given logsheet. A missing connection or an exception yields false.
    /// </summary>
    public bool AssetIsPMOnPreviewRec(int _assetId, int _logsheetId)
    {
      bool isPMOnPreviewRec = false;
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssetIsPMOnPreviewRec", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // "SELECT TOP 1 1" returns the constant 1 when any row matches and no row otherwise.
          sqlCommandText = @"SELECT TOP 1 1 FROM Logsheet l
                      INNER JOIN LogsheetRelevantMedia lrm ON l.ID = lrm.LogsheetID
                      INNER JOIN LogsheetAsset la ON lrm.ID = la.LogsheetRelevantMediaID
                      WHERE lrm.IsPreview = 'True'
                      AND la.AssetID = @1
                      AND l.ID = @2
                      AND la.Deactivated = 'False'
                      AND la.ProtectedMedia = 'True';";

          ReturnCodeGeneric<int?> retCode = infraRemoteDb.Scalar<int?>(sqlCommandText, _assetId, _logsheetId);

          // Only the presence of a value matters: a returned 1 makes HasValue true, and no row
          // leaves it empty.
          isPMOnPreviewRec = retCode.ReturnValue.HasValue;
        }
      }
      catch (Exception exInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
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
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return isPMOnPreviewRec;
    }

    /// <summary>
    /// Finds one logsheet for the asset, preferring one reached through a preview relevant media
    /// and otherwise any logsheet with an active protected row for it, in each case the first by
    /// name. Keywords are loaded before the logsheet is returned. An asset that has a CLIP-type
    /// AssetItem with LsmID 0 gets NO_DATA without any logsheet search.
    /// </summary>
    public ReturnCodeGeneric<IDALogsheet> GetLogsheetFromAssetForClipLogging(int _assetId)
    {
      // The one-argument construction is what the caller receives when the connection is down,
      // when the first Select fails, or when an exception occurs.
      ReturnCodeGeneric<IDALogsheet> retGen = new ReturnCodeGeneric<IDALogsheet>(null);
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;

      SqlDataReader anTorbetorDataReader = null;
      try
      {
        IDALogsheet aLogsheet = null;

        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetFromAsset", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // "TOP 1 1" yields a value only if such a clip item exists; the Scalar result is used
          // purely as a presence test.
          sqlCommandText = "SELECT TOP 1 1 FROM AssetItem WHERE AssetID = @1 AND [Type] = @2 AND LsmID = 0";
          ReturnCodeGeneric<int?> nbrClip = infraRemoteDb.Scalar<int?>(sqlCommandText, _assetId, CIPRemoteConstants.AssetItemType.CLIP);

          if (!nbrClip.ReturnValue.HasValue)
          {
            // First choice: logsheets where the asset is active and protected on a relevant media
            // flagged IsPreview, with the alphabetically first name winning.
            sqlCommandText = @"SELECT TOP 1 l.* FROM Logsheet l
                        INNER JOIN LogsheetRelevantMedia lrm ON l.ID = lrm.LogsheetID
                        INNER JOIN LogsheetAsset la ON lrm.ID = la.LogsheetRelevantMediaID
                        WHERE lrm.IsPreview = 'True'
                        AND la.AssetID = @1
                        AND la.Deactivated = 'False'
                        AND la.ProtectedMedia = 'True'
                        ORDER BY l.Name;";

            ReturnCode curRes = infraRemoteDb.Select(ref anTorbetorDataReader, sqlCommandText, _assetId);
            if (curRes)
            {
              IDAPrivateLogsheet daPrivateLogsheet = FactoryPrivate.Instance.CreateLogSheet();
              // FillObjects builds IDALogsheet objects from the open reader; only the first one is
              // used.
              List<IDALogsheet> listLogSheet = daPrivateLogsheet.FillObjects(anTorbetorDataReader, true);

              // The first reader is closed before the fallback query opens a second one on the
              // same connection.
              if (anTorbetorDataReader != null)
              {
                anTorbetorDataReader.Close();
                anTorbetorDataReader = null;
              }

              if (listLogSheet.Count > 0)
              {
                aLogsheet = listLogSheet[0];
              }
              else
              {
                // Fallback when no preview link exists: any logsheet with an active protected
                // LogsheetAsset row for the asset, joined directly without going through
                // LogsheetRelevantMedia.
                sqlCommandText =
                  "SELECT TOP 1 l.* FROM Logsheet l" +
                  "\nINNER JOIN LogsheetAsset la ON l.ID = la.LogsheetID" +
                  "\nWHERE la.AssetID = @1" +
                  "\nAND la.Deactivated = 'False'" +
                  "\nAND la.ProtectedMedia = 'True'" +
                  "\nORDER BY l.Name;";

                SqlDataReader anTorbetorDataReader2 = null;
                try
                {
                  // curRes is overwritten here, so the NO_DATA decision below reflects the
                  // fallback query's outcome.
                  curRes = infraRemoteDb.Select(ref anTorbetorDataReader2, sqlCommandText, _assetId);
                  if (curRes)
                  {
                    daPrivateLogsheet = FactoryPrivate.Instance.CreateLogSheet();
                    listLogSheet = daPrivateLogsheet.FillObjects(anTorbetorDataReader2, true);

                    if (listLogSheet.Count > 0)
                    {
                      aLogsheet = listLogSheet[0];
                    }
                  }
                }
                finally
                {
                  // The second reader has its own finally, so it is closed even if FillObjects
                  // throws; that exception then reaches the outer catch.
                  if (anTorbetorDataReader2 != null)
                  {
                    anTorbetorDataReader2.Close();
                    anTorbetorDataReader2 = null;
                  }

                }
              }

              if (aLogsheet != null)
              {
                // InitKeywords runs before RetrieveKeywordsFromDB, so the keywords are prepared
                // before they are read from the database.
                aLogsheet.InitKeywords();
                aLogsheet.RetrieveKeywordsFromDB();
                retGen = new ReturnCodeGeneric<IDALogsheet>(ReturnCode.OK, aLogsheet);
              }
              else if (curRes)
              {
                // A query that succeeded without finding a logsheet yields NO_DATA. A failed query
                // leaves the initial value unchanged.
                retGen = new ReturnCodeGeneric<IDALogsheet>(ReturnCode.NO_DATA, null);
              }
            }
          }
          else
          {
            // The asset has a matching clip item, so the method deliberately returns NO_DATA
            // instead of searching.
            retGen = new ReturnCodeGeneric<IDALogsheet>(ReturnCode.NO_DATA, null);
          }

          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
        }
      }
      catch (Exception exInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retGen;
    }

    /// <summary>
    /// Loads full logsheet objects, with keywords, for every logsheet where the asset has a
    /// protected row. ReturnValue starts as an empty list, so a failed Select or a missing
    /// connection returns a non-null empty list alongside the failure code.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogsheet>> GetLogsheetsFromAsset(int _assetID)
    {
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<List<IDALogsheet>> retGen = new ReturnCodeGeneric<List<IDALogsheet>>(ReturnCode.NOT_OK, new List<IDALogsheet>());

      SqlDataReader anTorbetorDataReader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetIDsFromAsset", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The IN subquery returns each logsheet once even when the asset has several protected
          // rows in it, unlike the plain ID list in GetLogsheetIDsFromAsset.
          sqlCommandText = "SELECT * FROM Logsheet where ID IN(SELECT LogsheetID FROM LogsheetAsset WHERE ProtectedMedia=1 AND AssetID = @1)";
          retGen.ReturnCode = infraRemoteDb.Select(ref anTorbetorDataReader, sqlCommandText, _assetID);
          if (retGen == ReturnCode.OK)
          {
            IDAPrivateLogsheet privateLogsheet = FactoryPrivate.Instance.CreateLogSheet();
            retGen.ReturnValue = privateLogsheet.FillObjects(anTorbetorDataReader, true);
            for (int i = 0; i < retGen.ReturnValue.Count; i++)
            {
              // Each logsheet gets InitKeywords and then RetrieveKeywordsFromDB. An exception part
              // way through goes to the catch with NOT_OK, and ReturnValue keeps the list that was
              // already assigned.
              retGen.ReturnValue[i].InitKeywords();
              retGen.ReturnValue[i].RetrieveKeywordsFromDB();
            }

          }
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception exInfra)
      {
        retGen.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retGen;
    }

    /// <summary>
    /// Returns the logsheets with a protected row for any asset owning an AssetItem that matches
    /// the serial number, LsmID and camera. The only non-null result is OK with a list; every other
    /// path ends at the final NOT_OK with null.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetLogsheetIDsFromAssetItem(uint _lsmSerialNum, short _lsmID, char _camera)
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader anTorbetorDataReader = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetIDsFromAssetItem", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          const string sqlCommandText = @"
            SELECT LogsheetID
            FROM LogsheetAsset
            WHERE ProtectedMedia=1
              AND AssetID IN (SELECT AssetID FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3)
          ";
          // The uint serial number is cast to int before binding. In an unchecked context, values
          // above int.MaxValue wrap to negatives, so 4294967295 is sent as -1, which keeps it
          // matching a column stored as int.
          ReturnCode ret = infraRemoteDb.Select(ref anTorbetorDataReader, sqlCommandText, (int)_lsmSerialNum, _lsmID, _camera);
          if (ret == ReturnCode.OK)
          {
            List<int> subClipIDs = new List<int>();
            while (anTorbetorDataReader.Read())
            {
              if (!anTorbetorDataReader.IsDBNull(0))
                subClipIDs.Add(anTorbetorDataReader.GetInt32(0));
            }
            // Returning from inside the try still runs the finally, which closes the reader and
            // destroys the connection.
            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, subClipIDs);
          }
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      // Reached when the connection is down, the Select fails, or an exception was logged.
      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    public ReturnCodeGeneric<int> InsertAssociation(int _logsheetID, int _clipMaterialId, int _assetItemID)
    {
      ReturnCodeGeneric<int> retGen = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      IInfraRemoteDb infraRemoteDb = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);

        // In the batch, @1 is the logsheet and @2 (_clipMaterialId) fills
        // LogsheetAsset.LogsheetRelevantMediaID. The MaterielID in the second table comes from
        // AssetItem.ClipMaterialID rather than from any parameter. retGen is replaced outright by
        // the Update result.
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Add in LogsheetAsset
          const string sqlCommandText = @"
            INSERT INTO LogsheetAsset(LogsheetID, AssetID,LogsheetRelevantMediaID, ProtectedMedia)
              SELECT @1, AssetItem.AssetID, @2, 1 FROM AssetItem WHERE AssetItem.ID = @3;

            INSERT INTO LogsheetAssetMaterielID(LogsheetID, AssetID, MaterielID, ProtectedMedia)
              SELECT @1, AssetItem.AssetID, AssetItem.ClipMaterialID, 1 FROM AssetItem WHERE AssetItem.ID = @3";
          // Add in LogsheetAssetMaterielID

          retGen = infraRemoteDb.Update(sqlCommandText, _logsheetID, _clipMaterialId, _assetItemID);
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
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
        catch (Exception)
        {
        }
      }

      return retGen;
    }

    /// <summary>
    /// Returns the VideoFormat of some AssetItem belonging to an asset linked to the logsheet. Only
    /// a non-null value that fits in a byte gives OK; every other outcome is NOT_OK with 0.
    /// </summary>
    public ReturnCodeGeneric<byte> GetVideoFormat(int _logsheetId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<byte> retCode = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, 0);
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoFormat", m_LogType);
        object oVideoFormat = null;
        // TOP 1 has no ORDER BY, so when the logsheet's assets have different formats, any one of
        // them may be returned.
        const string sqlCommandText = "SELECT TOP 1 VideoFormat FROM AssetItem  JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.AssetID WHERE LogsheetAsset.LogsheetID = @1";
        // There is no CONNECTED check here; a connection that is not up is expected to surface as
        // a non-OK code or an exception from Scalar.
        if (infraRemoteDb.Scalar(ref oVideoFormat, sqlCommandText, _logsheetId) == ReturnCode.OK)
        {
          try
          {
            if (oVideoFormat != null && oVideoFormat != DBNull.Value)
            {
              // Convert.ToByte accepts any numeric type in range. For example, 3 gives OK with 3,
              // while 300 throws an OverflowException that the empty catch swallows, leaving
              // NOT_OK with 0.
              byte byteVideoFormat = Convert.ToByte(oVideoFormat);
              retCode = new ReturnCodeGeneric<byte>(ReturnCode.OK, byteVideoFormat);
            }
          }
          catch (Exception)
          {
          }
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retCode.ReturnCode = ReturnCode.NOT_OK;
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
        catch (Exception)
        {
        }
      }

      return retCode;
    }

    /// <summary>
    /// Like GetVideoFormat, but reaches the AssetItem through the MediaItem of one of the
    /// logsheet's relevant media, so it works even when no LogsheetAsset row exists.
    /// </summary>
    public ReturnCodeGeneric<byte> GetVideoFormatFromMedia(int _logsheetId)
    {
      object oVideoFormat = null;
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<byte> retCode = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, 0);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoFormatFromMedia", m_LogType);
        // IsPreview sorts ascending, so non-preview media (0) come before preview media (1), and
        // among those, rows with the higher Online value come first. The top row's format is
        // returned.
        sqlCommandText = @"SELECT TOP 1 AssetItem.VideoFormat FROM AssetItem JOIN MediaItem on AssetItem.MediaItemID = MediaItem.ID JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaID = MediaItem.MediaID WHERE LogsheetRelevantMedia.LogsheetID = @1 ORDER BY LogsheetRelevantMedia.IsPreview, MediaItem.Online DESC ";

        if (infraRemoteDb.Scalar(ref oVideoFormat, sqlCommandText, _logsheetId) == ReturnCode.OK)
        {
          try
          {
            if (oVideoFormat != null && oVideoFormat != DBNull.Value)
            {
              byte byteVideoFormat = Convert.ToByte(oVideoFormat);
              retCode = new ReturnCodeGeneric<byte>(ReturnCode.OK, byteVideoFormat);
            }
          }
          catch (Exception)
          {
          }
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // As in ProtectByAssetItem, Destroy has no surrounding try here, so its exceptions
        // propagate.
        if (infraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
          infraRemoteDb = null;
        }
      }

      return retCode;
    }

    /// <summary>
    /// Builds one IDALogsheetAssetInfo per distinct asset linked to the relevant media, ordered by
    /// LimitIn and then LimitOut. An AssetItem qualifies if it has the requested type or a Status
    /// below STATUS_FILE_DEACTIVATED.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogsheetAssetInfo>> GetLogsheetAssetInfoByMedia(int _LogsheetRelevantMediaID, CIPRemoteConstants.AssetItemType _AssetItemType)
    {
      string sqlCommandText = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<List<IDALogsheetAssetInfo>> retGen = new ReturnCodeGeneric<List<IDALogsheetAssetInfo>>(ReturnCode.NOT_OK, null);

      SqlDataReader anTorbetorDataReader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetAssetInfoByMedia", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Column order matters because the reader below reads by index: 0 Name, 1
          // ProtectedMedia, 2 AssetID, 3 LimitIn, 4 LimitOut, 5 the online flag from
          // dbo.TorbetorFct_IsAssetOnline. DISTINCT collapses the duplicates produced by assets
          // with several matching AssetItems.
          sqlCommandText = "SELECT distinct Asset.Name, ProtectedMedia,LogsheetAsset.AssetID, Asset.LimitIn, Asset.LimitOut, dbo.TorbetorFct_IsAssetOnline(Asset.ID) AS AssetOnline FROM LogsheetAsset JOIN Asset on Asset.ID = LogsheetAsset.AssetID" +
            "  JOIN AssetItem on AssetItem.AssetID = Asset.ID" +
            "  WHERE LogsheetAsset.LogsheetRelevantMediaID = @1" +
            "  AND (AssetItem.Type = @2 OR AssetItem.Status < @3 )" +
            " ORDER By Asset.LimitIn, Asset.LimitOut";
          ReturnCode ret = infraRemoteDb.Select(ref anTorbetorDataReader, sqlCommandText, _LogsheetRelevantMediaID,
                                           _AssetItemType,
                                           CIPRemoteConstants.SQLStatus.STATUS_FILE_DEACTIVATED);
          if (ret)
          {
            List<IDALogsheetAssetInfo> listLogsheetAssetInfo = new List<IDALogsheetAssetInfo>();
            while (anTorbetorDataReader.Read())
            {
              IDALogsheetAssetInfo logsheetInfo = DAFactory.Instance.CreateIDALogsheetAssetInfo("GetLogsheetAssetInfoByMedia");

              logsheetInfo.AssetName = anTorbetorDataReader.GetString(0);
              logsheetInfo.ProtectedMedia = anTorbetorDataReader.GetBoolean(1);
              logsheetInfo.LogsheetAssetAssetID = anTorbetorDataReader.GetInt32(2);
              logsheetInfo.AssetLimitIn = new TimeCode();
              // Limits are stored as 64-bit integers and reinterpreted as ulong for
              // TimeCode.FromDB, which rebuilds the timecode.
              logsheetInfo.AssetLimitIn.FromDB((ulong)anTorbetorDataReader.GetInt64(3));
              // A NULL LimitOut becomes a null AssetLimitOut rather than a zero TimeCode, so
              // callers must check for null.
              if (anTorbetorDataReader.IsDBNull(4))
              {
                logsheetInfo.AssetLimitOut = null;
              }
              else
              {
                logsheetInfo.AssetLimitOut = new TimeCode();
                logsheetInfo.AssetLimitOut.FromDB((ulong)anTorbetorDataReader.GetInt64(4));
              }
              // The scalar function's result is read as a string and stored as is.
              logsheetInfo.AssetOnline = (anTorbetorDataReader.GetString(5));
              listLogsheetAssetInfo.Add(logsheetInfo);
            }
            retGen.ReturnValue = listLogsheetAssetInfo;
            retGen.ReturnCode = ReturnCode.OK;
          }
          else
          {
            // A failed Select passes its own code through, with ReturnValue left null.
            retGen.ReturnCode = ret;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception exInfra)
      {
        retGen.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retGen;
    }

    /// <summary>
    /// Recomputes which logs of one logsheet the given assets attach to, rewrites their LogAsset
    /// rows, recounts NbProtected on the affected logs, and refreshes the logsheet's
    /// PMCoverageStatus, all in one SQL batch. It returns one entry per notified log plus one for
    /// the logsheet. Any non-OK code leaves ReturnValue null.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByAssetIdForALogSheet(IEnumerable<int> _assetIDs, int _logsheetID, CIPRemoteConstants.AssetItemType _assetItemType)
    {

      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader torbetorDataReader = null;
      ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> retGen = new ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>>(ReturnCode.NOT_OK, null);
      try
      {
        // In the batch, a log matches an asset item when the log's timecode is at or after the
        // item's LimitIn and before its LimitOut, with no upper bound when LimitOut is NULL.
        // LogsheetRelevantMedia.AssociationType 0 to 5 picks which of the log's Primary, Tod or
        // User timecodes is compared with which of the item's Tod or User limit pairs. For
        // example, type 3 compares the log's Tod timecode with the item's User limits.
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckAssociatedAssetByAssetIdForALogSheet", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The ids are written into the text and reused in three places in the batch. For
          // example, [5, 9] gives " IN (5, 9) ".
          string assetIDs = " IN (" + string.Join<int>(", ", _assetIDs) + ") ";

          // Steps, in order: copy the active LogAsset rows of these assets for logs of logsheet @1
          // into @LogAssetBeforeDelete, delete them, select the new matches into
          // @LogAssetInsertedElem, and insert those back into LogAsset with Type 1.
          // ProtectedMediaID receives the relevant media's MediaID only when a protected
          // LogsheetAsset row links the asset to the logsheet; otherwise it is NULL.
          // @LogAssetNotify gathers the inserted logs plus removed logs absent from the new set,
          // and only those logs get NbProtected recounted.
          string sqlCommandText = " DECLARE @LogAssetInsertedElem TABLE "
              + " (\tLogID int,"
              + "\tAssetID int, Type bit,"
              + "\tProtectedMediaID int, LogSheetID int) "
              + " DECLARE @LogAssetBeforeDelete TABLE"
              + " (\tLogID int,"
              + "\tAssetID int, Type bit,"
              + "\tProtectedMediaID int, LogSheetID int) "
              + " DECLARE @LogAssetNotify TABLE"
              + " (\tLogID int,"
              + "\tAssetID int, Type bit,"
              + "\tProtectedMediaID bit, LogSheetID int)"

              // declare temp table for logsheets modified
              + " DECLARE @LogsheetModified TABLE (LogsheetID int , OldPMCoverageStatus tinyint, NewPMCoverageStatus tinyint)"


              // Getting of LogAsset to delete
              + " Insert Into @LogAssetBeforeDelete (LogID, AssetID, LogSheetID,Type, ProtectedMediaID) "
              + " SELECT LogID, AssetID, @1,Type, ProtectedMediaID FROM LogAsset WITH (NOLOCK) WHERE AssetID " + assetIDs + " AND Deactivated = 0 AND EXISTS(SELECT 0 FROM Log WHERE Log.ID=LogID And Log.LogsheetID=@1) "

              // DELETE FROM LogAsset tab
              + " DELETE FROM LogAsset WHERE AssetID " + assetIDs + " AND Deactivated = 0 AND EXISTS(SELECT 0 FROM Log WHERE Log.ID=LogID And Log.LogsheetID=@1) "

              // INSERTION with the select 
              + " INSERT INTO @LogAssetInsertedElem "
              + " (\tLogID, AssetID, Type, ProtectedMediaID, LogSheetID) "
              + " SELECT DISTINCT Log.ID,AssetItem.AssetID,1, CASE WHEN LogsheetAsset.LogsheetID IS NULL THEN NULL ELSE LogsheetRelevantMedia.MediaID END, Log.LogSheetID"
              + " FROM Log WITH (NOLOCK) "
              + " JOIN LogsheetRelevantMedia WITH (NOLOCK) ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID "
              + " JOIN MediaItem WITH (NOLOCK) "
              + " ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID"
              + " JOIN AssetItem WITH (NOLOCK) "
              + " ON MediaItem.LouthID = AssetItem.SourceLouthID"
              + " LEFT OUTER JOIN LogsheetAsset WITH (NOLOCK) "
              + " ON LogsheetAsset.AssetID = AssetItem.AssetID AND LogsheetAsset.LogsheetID = Log.LogsheetID and LogsheetAsset.ProtectedMedia = 1 "

              + " WHERE AssetItem.AssetID " + assetIDs
              + " AND MediaItem.LouthID is not null AND AssetItem.CreatedForTimeLine = 0 AND Log.LogsheetID=@1 AND Log.Deactivated = 0 AND AssetItem.Status < " + (byte)CIPRemoteConstants.SQLStatus.STATUS_FILE_DEACTIVATED
              + " AND ((AssetItem.LsmID <> 0 OR AssetItem.Type=@2) "
              + "OR (AssetItem.LsmID is Null AND AssetItem.Type=@2)  ) "

              + " AND ((LogsheetRelevantMedia.AssociationType = 0 AND "
              + "   Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization "
              + "   AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL "
              + "   OR Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization))  "
              + "   OR (LogsheetRelevantMedia.AssociationType = 1 AND "
              + "   Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization "
              + "   AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL "
              + "   OR Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization))  "
              + "   OR (LogsheetRelevantMedia.AssociationType = 2 AND "
              + "   Log.DoNotUseTimeCodeTodWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization "
              + "   AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL "
              + "   OR Log.DoNotUseTimeCodeTodWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization))  "
              + "   OR (LogsheetRelevantMedia.AssociationType = 3 AND "
              + "   Log.DoNotUseTimeCodeTodWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization "
              + "   AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL "
              + "   OR Log.DoNotUseTimeCodeTodWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization))  "
              + "   OR (LogsheetRelevantMedia.AssociationType = 4 AND "
              + "   Log.DoNotUseTimeCodeUserWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization "
              + "   AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL "
              + "   OR Log.DoNotUseTimeCodeUserWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization))  "
              + "   OR (LogsheetRelevantMedia.AssociationType = 5 AND "
              + "   Log.DoNotUseTimeCodeUserWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization "
              + "   AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL "
              + "   OR Log.DoNotUseTimeCodeUserWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization))"
              + "  ) "

              // Insertion into the LogAsset From LogAssetInsertedElem
              + " Insert Into LogAsset (LogID, AssetID, Type, ProtectedMediaID) "
              + " SELECT LogID, AssetID, Type, ProtectedMediaID "
              + " FROM @LogAssetInsertedElem "

              // Computing of the log whose att NbProtected have to be changed
              + " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type) "
              + " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetInsertedElem) "
              + " DELETE @LogAssetNotify "
              + " FROM @LogAssetNotify LAN WHERE LogID IN (SELECT LogID FROM @LogAssetBeforeDelete LABD WHERE LAN.ProtectedMediaID = LABD.ProtectedMediaID) "
              + " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type) "
              + " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetBeforeDelete WHERE LogID NOT IN (SELECT LogID FROM @LogAssetInsertedElem)) "

              // Update of NbProtected Att is there is a notification needed
              + " UPDATE Log Set NbProtected = "
              + " (Select Count(Distinct ProtectedMediaID ) "
              + " From  LogAsset  WITH (NOLOCK) "
              + " JOIN AssetItem  WITH (NOLOCK) ON AssetItem.AssetID = LogAsset.AssetID "
              + " WHERE LogAsset.LogID = Log.ID AND LogAsset.ProtectedMediaID is not null "
              + " AND (AssetItem.Online = 1 OR (AssetItem.Online = 2 AND AssetItem.Status<128 And AssetItem.Type=2))  ) "
              + " FROM Log  WITH (NOLOCK) JOIN @LogAssetNotify LAN ON Log.ID = LAN.LogID;"

              // Updating the PMCoverageStatus on each modified logsheets.
              + " Insert INTO  @LogsheetModified  (LogsheetID , OldPMCoverageStatus , NewPMCoverageStatus ) "
              + " SELECT Logsheet.ID , PMCoverageStatus , "
              + " \tCASE (((SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected ASC) + "
              + "  (SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected DESC)) /2.0) "
              + " \t\tWHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END) "
              + " \t\tWHEN 0 THEN 0 "
              + " \t\tELSE 1 "
              + "     END "
              + "   FROM Logsheet  WITH (NOLOCK) "
              + " WHERE Logsheet.ID =@1 "

              + " UPDATE Logsheet "
              + " SET PMCoverageStatus = LM.NewPMCoverageStatus "
              + " FROM Logsheet  WITH (NOLOCK) JOIN @LogsheetModified LM ON LM.LogsheetID = Logsheet.ID ;"

              // SELECT the modified LogIDs FIRST part of the UNION
              + " (select 0,  LM.LogSheetID,LM.OldPMCoverageStatus , LM.NewPMCoverageStatus FROM @LogsheetModified LM) "
              + " UNION "

              // SELECT the modified LogIDs SECOND part of the UNION
              + " (select LogID, LAN.LogSheetID, 0 , 0 FROM @LogAssetNotify LAN)";

          // NbProtected becomes the count of distinct non-null ProtectedMediaID values among the
          // log's LogAsset rows whose AssetItem passes the Online, Status and Type test written in
          // the batch. The new PMCoverageStatus is the mean of the lowest and highest NbProtected
          // over the logsheet's logs: equal to NbRelevantMedia gives 2 (or 0 when NbRelevantMedia
          // is 0), a mean of 0 gives 0, and anything else gives 1. For example, min 1, max 3 and
          // NbRelevantMedia 2 give 2.0, so the status is 2.
          ReturnCode retCode = infraRemoteDb.SelectWithLock(ref torbetorDataReader, sqlCommandText,
                                                   _logsheetID, (byte)_assetItemType);

          // The final UNION returns one row (0, logsheet, old, new) for the logsheet and one row
          // (LogID, logsheet, 0, 0) per notified log, so the logsheet entry is the one with LogID
          // 0. The int literals 0 make the union's status columns int rather than tinyint, which
          // is why they are read with GetInt32.
          if (retCode == ReturnCode.OK)
          {
            List<IDALogIDLogsheetIDPMCoverageStatus> listToReturn = new List<IDALogIDLogsheetIDPMCoverageStatus>();

            while (torbetorDataReader.Read())
            {
              int logId = 0;
              int logsheetId = 0;
              CIPRemoteConstants.PMCoverage oldPMCoverageStatus = default(CIPRemoteConstants.PMCoverage);
              CIPRemoteConstants.PMCoverage newPMCoverageStatus = default(CIPRemoteConstants.PMCoverage);

              // A NULL column leaves 0, or the enum default, in place rather than failing the
              // read.
              if (!torbetorDataReader.IsDBNull(0))
                logId = torbetorDataReader.GetInt32(0);
              if (!torbetorDataReader.IsDBNull(1))
                logsheetId = torbetorDataReader.GetInt32(1);
              // The int is narrowed to byte before the cast, matching the tinyint storage of the
              // status.
              if (!torbetorDataReader.IsDBNull(2))
                oldPMCoverageStatus = (CIPRemoteConstants.PMCoverage)(byte)torbetorDataReader.GetInt32(2);
              if (!torbetorDataReader.IsDBNull(3))
                newPMCoverageStatus = (CIPRemoteConstants.PMCoverage)(byte)torbetorDataReader.GetInt32(3);

              // The factory takes the new status before the old one, the reverse of their column
              // order in the result.
              listToReturn.Add(FactoryPrivate.Instance.CreateIDALogIDLogsheetIDPMCoverageStatus(logId, logsheetId, newPMCoverageStatus, oldPMCoverageStatus));

            }
            retGen.ReturnCode = retCode;
            retGen.ReturnValue = listToReturn;
          }
          else
          {
            retGen.ReturnCode = retCode;
          }
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        retGen.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (torbetorDataReader != null)
          {
            torbetorDataReader.Close();
            torbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception eInfra)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
        }
      }

      return retGen;
    }

    /// <summary>
    /// Return all assetIDs from LA and logs of logsheets
    /// </summary>
    /// <param name="_logsheetId">the logsheet id</param>
    public ReturnCodeGeneric<List<int>> GetAssetId(int _logsheetId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader anTorbetorDataReader = null;

      try
      {
        // The UNION merges the asset ids protected directly on the logsheet with those attached to
        // any of its logs and removes duplicates, so each asset appears once. A non-OK Select, a
        // missing connection or an exception falls through to NOT_OK with null.
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetId", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          const string sqlCommandText = @"
            (
              SELECT AssetID
              FROM LogsheetAsset
              WHERE LogsheetId = @1
              AND ProtectedMedia = 1
            )
            UNION 
            (
              SELECT DISTINCT AssetID
              FROM LogAsset
              WHERE LogID IN
              (
                SELECT id
                FROM log
                WHERE logsheetid = @1
              )
            )
          ";
          ReturnCode ret = infraRemoteDb.Select(ref anTorbetorDataReader, sqlCommandText, _logsheetId);
          if (ret == ReturnCode.OK)
          {
            List<int> assetIDs = new List<int>();
            while (anTorbetorDataReader.Read())
            {
              if (!anTorbetorDataReader.IsDBNull(0))
                assetIDs.Add(anTorbetorDataReader.GetInt32(0));
            }
            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, assetIDs);
          }
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Return the protected assets of a logsheet relevant media
    /// </summary>
    /// <param name="_logsheetId">the logsheet id</param>
    /// <param name="_relevantMediaId">the relevant media id</param>
    public ReturnCodeGeneric<List<IDAAsset>> GetAsset(int _logsheetId, int _relevantMediaId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader anTorbetorDataReader = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAsset", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Keeps only assets that have at least one AssetItem, since the COUNT(*) subquery must
          // be above zero, and that are protected on the given relevant media of the logsheet.
          const string sqlCommandText = @"
            SELECT Asset.*
            FROM LogsheetAsset
            JOIN Asset ON LogsheetAsset.assetID = Asset.ID
            WHERE LogsheetAsset.LogsheetID = @1
            AND ProtectedMedia = 1
            AND LogsheetRelevantMediaID = @2
            AND
            (
              SELECT COUNT(*)
              FROM AssetItem
              WHERE AssetItem.AssetID = Asset.ID
            ) > 0
          ";
          // The query runs through the asset object's SelectFromDB with both ids as parameters,
          // and its ReturnCodeGeneric is returned unchanged. The connection opened above only
          // serves the CONNECTED check.
          return FactoryPrivate.Instance.CreateAsset().SelectFromDB(sqlCommandText, new object[] { _logsheetId, _relevantMediaId }, false);
        }
      }
      catch (Exception eInfra)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, eInfra);
      }
      finally
      {
        try
        {
          if (anTorbetorDataReader != null)
          {
            anTorbetorDataReader.Close();
            anTorbetorDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      // A missing connection or a logged exception ends here with the one-argument construction.
      return new ReturnCodeGeneric<List<IDAAsset>>(null);
    }

    /// <summary>
    /// Returns the first LogsheetID found with a protected row for the asset owning the given
    /// AssetItem. There is no catch block, so exceptions from CreateIInfraRemoteDb or Scalar reach
    /// the caller after the finally block has destroyed the connection.
    /// </summary>
    public ReturnCodeGeneric<int?> GetFirstLogsheetIDFromAssetItemID(int _assetItemID)
    {
      ReturnCodeGeneric<int?> retGen = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb infraRemoteDb = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstLogsheetIDFromAssetItemID", m_LogType);

        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // If no AssetItem has the ID, the inner TOP 1 yields NULL, "AssetID = NULL" matches
          // nothing, and no row comes back. TOP 1 has no ORDER BY, so when several logsheets
          // qualify, any one of them may be returned.
          const string sqlCommandText = "SELECT TOP 1 LogsheetID FROM LogsheetAsset WHERE AssetID = (SELECT TOP 1 AssetID FROM AssetItem WHERE ID = @1) AND ProtectedMedia = 1";
          // retGen is replaced by Scalar's result, including its code and its nullable value.
          retGen = infraRemoteDb.Scalar<int?>(sqlCommandText, _assetItemID);
        }
        else
        {
          retGen.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return retGen;
    }
    #endregion
  }
}
