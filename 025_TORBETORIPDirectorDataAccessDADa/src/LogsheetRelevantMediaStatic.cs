/*
 * Runs SQL against the LogsheetRelevantMedia table and its joins to MediaItem, AssetItem, Asset
 * and Log, to delete, update, count and query rows tied to a logsheet. Every method but the last
 * follows one shape. It gets an IInfraRemoteDb from InfraFactoryDataAccess and acts only when its
 * status is CONNECTED. It passes values as positional @1/@2 parameters and folds the outcome into
 * a ReturnCodeGeneric. It logs any exception under m_LogType and releases the connection through
 * the factory in finally. The last method hands its query to a private data object instead. No
 * state is shared between calls beyond the log category.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class LogsheetRelevantMediaStatic : IDALogsheetRelevantMediaStatic
  {
    #region Member and property

    /// <summary>
    /// Log category passed both to the connection factory and to every exception log entry from
    /// this class.
    /// </summary>
    protected string m_LogType = "DADataObject";

    #endregion


    #region Delete

    /// <summary>
    /// Removes the single LogsheetRelevantMedia row with this ID; the result starts as NOT_OK with
    /// 0 and changes only if the delete call reports back.
    /// </summary>
    public ReturnCodeGeneric<int> DeleteById(int _id)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<int> l_Result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteById", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          string l_SQL = "DELETE LogsheetRelevantMedia WHERE ID = @1";

          ReturnCodeGeneric<int> l_Update = l_DB.Delete(l_SQL, _id);
          // A null reply from Delete leaves the initial NOT_OK/0 result in place.
          if (l_Update != null)
          {
            l_Result = l_Update;
          }

          // Any outcome other than OK has its value forced to 0, so a failed delete never carries
          // a leftover number.
          if (l_Result != ReturnCode.OK)
          {
            l_Result.ReturnValue = 0;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }


      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Runs on every path, including exceptions and the not-connected branch, so the connection
        // is handed back to the factory each time.
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }
    #endregion

    #region GetAllLogSheetProtectedAssetItemID

    /// <summary>
    /// Collects the distinct AssetItem IDs of a logsheet whose asset is a clip covering the primary
    /// timecode of one of that logsheet's logs. On success the list holds the IDs; on any failure,
    /// including not connected, it comes back empty.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetAllLogSheetProtectedAssetItemID(int _logsheetId, IDAUserManager _userManager)
    {
      IInfraRemoteDb l_DB = null;
      SqlDataReader l_Reader = null;

      ReturnCodeGeneric<List<int>> l_Result = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLogSheetProtectedAssetItemID", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          StringBuilder l_SQL = new StringBuilder();
          
          // The parenthesised LEFT OUTER JOIN matches clips, and the later JOIN on
          // LogsheetAsset.AssetID IS NOT NULL then drops media with no covering clip. A clip
          // covers a log when LimitIn <= TimeCodePrimary <= LimitOut. With LimitIn 100 and
          // LimitOut 200, a log at 150 matches and one at 250 does not.
          l_SQL.Append(@"SELECT Distinct AssetItem.ID FROM LogsheetRelevantMedia JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID  
           JOIN Log  ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID  
            LEFT OUTER JOIN 
            ( LogsheetAsset JOIN Asset clip ON LogsheetAsset.AssetID = Clip.ID) ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID 
            AND Clip.LimitIn <= Log.TimeCodePrimary AND Clip.LimitOut >= Log.TimeCodePrimary 
           JOIN AssetItem ON (LogsheetAsset.AssetID is not null AND   Clip.ID = AssetItem.AssetID ) 
           WHERE Log.LogsheetID = @1 "); 

          // When a user manager is given, its AssetItemClause text is appended as an extra AND
          // condition; a null manager means no per-user filtering.
          if (_userManager != null)
          {
            l_SQL.Append(" AND ").Append(_userManager.AssetItemClause);
          }

          l_Result.ReturnCode = l_DB.Select(ref l_Reader, l_SQL.ToString(), _logsheetId);

          if (l_Result.ReturnCode == ReturnCode.OK)
          {
            // This is the same list object held in ReturnValue, so adding to it fills the result
            // directly; if Select fails, the list stays empty.
            List<int> l_ListAssetItemId = l_Result.ReturnValue;
            while (l_Reader.Read())
            {
              l_ListAssetItemId.Add(l_Reader.GetInt32(0));
            }

            l_Result.ReturnValue = l_ListAssetItemId;

          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
        // Drops any IDs read before the failure, so a NOT_OK result never carries a partial list.
        l_Result.ReturnValue.Clear();
      }
      finally
      {
        // The reader is closed before its connection is destroyed. Each step has its own try, so a
        // failure closing the reader is logged and the connection is still destroyed.
        try
        {
          if (l_Reader != null)
          {
            l_Reader.Close();
            l_Reader = null;
          }
        }
        catch (Exception _e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }

        try
        {
          if (l_DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_DB);
            l_DB = null;
          }
        }
        catch (Exception _e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
      }

      return l_Result;
    }

    #endregion

    #region SetPreviewOnlyOnMedia

    /// <summary>
    /// Makes one media the preview of a logsheet. When the batch succeeds, only this logsheet's
    /// rows for that media have IsPreview = 1, and all its other rows have 0.
    /// </summary>
    public ReturnCodeGeneric<int> SetPreviewOnlyOnMedia(int _logsheetId, int _mediaId)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<int> l_Result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteById", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          // Order matters: the reset runs first, and swapping the statements would clear the flag
          // just set. If the media has no row in this logsheet, the logsheet ends with no preview.
          // Both statements share @1, so one parameter list serves the batch.
          string l_SQL = @"
              UPDATE LogsheetRelevantMedia SET IsPreview = 0 WHERE LogsheetID = @1;
              UPDATE LogsheetRelevantMedia SET IsPreview = 1 WHERE LogsheetID = @1 AND MediaID = @2;";

          ReturnCodeGeneric<int> l_Update = l_DB.Update(l_SQL, _logsheetId, _mediaId);
          if (l_Update != null)
          {
            l_Result = l_Update;
          }

          if (l_Result != ReturnCode.OK)
          {
            l_Result.ReturnValue = 0;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }

      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }
    #endregion

    #region UpdateLogsheetRelevantMediaFromNewMediaItemId

    /// <summary>
    /// Repoints every LogsheetRelevantMedia row that references the media owning the given media
    /// item to a new media ID.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateLogsheetRelevantMediaFromNewMediaItemId(int _oldMediaItemId, int _newMediaId)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<int> l_Result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteById", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          // Values bind as @1 = new media ID and @2 = old media item ID, the reverse of the
          // method's argument order. The subquery resolves the media item to its MediaID, so every
          // row for that media moves.
          string l_SQL = @"UPDATE LogsheetRelevantMedia SET MediaID=@1 WHERE MediaID IN (SELECT MediaID FROM MediaItem WHERE ID=@2)";

          l_Result= l_DB.Update(l_SQL, _newMediaId, _oldMediaItemId);
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }

      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }

    #endregion
    

    #region GetAssociationTypeByLogsheetAndAsset

    /// <summary>
    /// Reads the AssociationType stored on the LogsheetRelevantMedia row linking a logsheet to the
    /// media behind an asset. The match runs through MediaItem.LouthID = AssetItem.SourceLouthID. A
    /// null value means either no row or a NULL column.
    /// </summary>
    public ReturnCodeGeneric<AssociationType?> GetAssociationTypeByLogsheetAndAsset(int _logsheetId, int _assetId)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<AssociationType?> l_Result = new ReturnCodeGeneric<AssociationType?>(ReturnCode.NOT_OK, null);

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssociationTypeByLogsheetAndAssetItem", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          StringBuilder l_strSQL = new StringBuilder();
          l_strSQL.Append(@"SELECT TOP 1 LogsheetRelevantMedia.AssociationType 
            FROM  
              AssetItem 
                JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID 
                JOIN LogsheetRelevantMedia ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID
            WHERE 
              LogsheetRelevantMedia.LogsheetID = @1 AND 
              AssetItem.AssetID = @2");

          object l_AssociationType = null;

          ReturnCode rc = l_DB.Scalar(ref l_AssociationType, l_strSQL.ToString(), _logsheetId, _assetId);

          // A null return code from Scalar leaves the result at NOT_OK.
          if (rc != null)
          {
            l_Result.ReturnCode = rc;
          }

          // There are three outcomes. No row or a NULL column gives null and keeps Scalar's code,
          // so "not found" can come back as OK. An OK read of a defined enum value is cast.
          // Anything else, such as an undefined number, becomes NOT_OK with null. If the column's
          // type is not the enum's underlying type, IsDefined throws and the catch reports NOT_OK.
          if (l_AssociationType == null || l_AssociationType == DBNull.Value)
          {
            l_Result.ReturnValue = null;
          }
          else if (l_Result == ReturnCode.OK && Enum.IsDefined(typeof(AssociationType), l_AssociationType))
          {
            l_Result.ReturnValue = (AssociationType)l_AssociationType;
          }
          else
          {
            l_Result.ReturnCode = ReturnCode.NOT_OK;
            l_Result.ReturnValue = null;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }


      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }
    #endregion

    #region GetAssociationTypeByMediaId

    /// <summary>
    /// Derives an association type for a media from the PrimaryType of an Asset. The Asset is
    /// reached through an AssetItem with IsTrain = 1 and LsmID = 0, taking the lowest
    /// AssetItem.Mode first. PROG maps to PROGRAM; any other type, and every failure, yields CUE.
    /// </summary>
    public ReturnCodeGeneric<AssociationType> GetAssociationTypeByMediaId(int _mediaId, IDAUserManager _userManager)
    {
      IInfraRemoteDb l_DB = null;

      // CUE is the fallback value, so the not-connected and exception paths also return CUE.
      ReturnCodeGeneric<AssociationType> l_Result = new ReturnCodeGeneric<AssociationType>(AssociationType.CUE);

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssociationTypeByLogsheetAndAssetItem", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          // _userManager must not be null, because its AssetItemClause is concatenated straight
          // into the WHERE text. A null manager throws here, and the catch turns that into NOT_OK
          // with CUE.
          string l_strSQL = "SELECT TOP 1 Asset.PrimaryType   " +
            "FROM Asset " +
              "JOIN AssetItem ON Asset.ID = AssetItem.AssetID  "+
              "JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID AND AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0  " +
            "WHERE MediaItem.MediaID = @1 AND "+ _userManager.AssetItemClause+" ORDER BY AssetItem.Mode ASC ";

          // The typed Scalar overload returns the PrimaryType as a nullable TC_PRIMARY wrapped in
          // its own return code.
          ReturnCodeGeneric<TC_PRIMARY?> l_Resul = l_DB.Scalar<TC_PRIMARY?>(l_strSQL, _mediaId);


          // Only a non-null reply that evaluates as success is used; otherwise the result is
          // NOT_OK with CUE.
          if (l_Resul != null && l_Resul)
          {
            l_Result.ReturnCode = l_Resul;
            // A null PrimaryType is replaced by the enum's zero value before matching, so it lands
            // on CUE unless PROG is that zero value.
            switch (l_Resul.ReturnValue ?? 0)
            {
              case TC_PRIMARY.PROG:
                l_Result.ReturnValue = AssociationType.PROGRAM ;
                break;
              default:
                l_Result.ReturnValue = AssociationType.CUE;
                break;
            }
          }
          else
          {
            l_Result.ReturnCode = ReturnCode.NOT_OK;
            l_Result.ReturnValue = AssociationType.CUE;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }
    #endregion

    #region IsMediaItemInLogsheetRevelantMediaFromLog

    /// <summary>
    /// Reports whether a media item belongs to the relevant media of the logsheet that owns a given
    /// log.
    /// </summary>
    public ReturnCodeGeneric<bool> IsMediaItemInLogsheetRevelantMediaFromLog(int _mediaItemId, int _logId)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<bool> l_Result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

      try
      {
        // SELECT TOP 1 0 returns a constant only to test existence: any matching row yields a
        // non-null scalar, and no row yields null.
        string l_strSQL =
          @"SELECT top 1 0 
          FROM 
            Log 
              JOIN 
                LogsheetRelevantMedia ON Log.LogsheetID = LogsheetRelevantMedia.LogsheetID 
              JOIN 
                MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID  
          WHERE 
            Log.ID = @1 AND MediaItem.ID = @2";

        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsMediaItemInLogsheetRevelantMediaFromLog", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          object l_Result2 = null;

          // Values bind as @1 = log ID and @2 = media item ID, reversed from the method's
          // parameter order.
          ReturnCode rc = l_DB.Scalar(ref l_Result2, l_strSQL.ToString(), _logId, _mediaItemId);

          if (rc != null)
          {
            l_Result.ReturnCode = rc;
          }

          if (l_Result == ReturnCode.OK)
          {
            // True only when a row came back; an OK call with no matching row gives false.
            l_Result.ReturnValue = l_Result2 != null && l_Result2 != DBNull.Value;
          }
          else
          {
            l_Result.ReturnCode = ReturnCode.NOT_OK;
            l_Result.ReturnValue =  false;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }
    #endregion
    #region CountLogsheetRelevantMediaForLogsheet

    /// <summary>
    /// Counts the LogsheetRelevantMedia rows of a logsheet; 0 is also the value returned on any
    /// failure.
    /// </summary>
    public ReturnCodeGeneric<int> CountLogsheetRelevantMediaForLogsheet(int _logsheetId)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<int> l_Result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        string l_strSQL = @"SELECT Count(0) FROM logsheetrelevantmedia WHERE logsheetid = @1";


        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountLog", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          object l_Count = null;

          ReturnCode rc = l_DB.Scalar(ref l_Count, l_strSQL.ToString(), _logsheetId);

          if (rc != null)
          {
            l_Result.ReturnCode = rc;
          }

          if (l_Result == ReturnCode.OK)
          {
            // COUNT yields a SQL int, so the boxed value unboxes directly to int; a logsheet with
            // no rows gives 0.
            l_Result.ReturnValue = (int)l_Count;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // An exception while destroying the connection is swallowed here without logging, so the
        // count result is still returned.
        try
        {
          if (l_DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_DB);
            l_DB = null;
          }
        }
        catch (Exception) { }
      }

      return l_Result;
    }
    #endregion

    #region DeleteByLogsheetId

    /// <summary>
    /// Removes every LogsheetRelevantMedia row of a logsheet, with the same null and non-OK
    /// handling as DeleteById.
    /// </summary>
    public ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId)
    {
      IInfraRemoteDb l_DB = null;

      ReturnCodeGeneric<int> l_Result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        l_DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);

        if (l_DB.Status == InfraEnumStatus.CONNECTED)
        {
          string l_SQL = "DELETE LogsheetRelevantMedia WHERE LogsheetID = @1";

          ReturnCodeGeneric<int> l_Update = l_DB.Delete(l_SQL, _logsheetId);
          if (l_Update != null)
          {
            l_Result = l_Update;
          }

          if (l_Result != ReturnCode.OK)
          {
            l_Result.ReturnValue = 0;
          }
        }
        else
        {
          l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }


      }
      catch (Exception _e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        l_Result.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (l_DB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_DB);
          l_DB = null;
        }
      }

      return l_Result;
    }
    #endregion

    #region SelectByAssetItemIdLogsheetId

    public ReturnCodeGeneric<List<IDALogsheetRelevantMedia>> SelectByAssetItemIdLogsheetId(int _assetItemID, int _logsheetID)
    {

      IDAPrivateLogsheetRelevantMedia l_DAPrivateLogsheetRelevantMedia = FactoryPrivate.Instance.CreateIDAPrivateLogsheetRelevantMedia();

      return l_DAPrivateLogsheetRelevantMedia.SelectFromDB("SELECT LogsheetRelevantMedia.* FROM LogsheetRelevantMedia " +
        "JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID " +
        "JOIN AssetItem ON MediaItem.LouthID = AssetItem.SourceLouthID " +
        "WHERE AssetItem.ID = @1 AND LogsheetRelevantMedia.LogsheetID = @2 ", new object[] { _assetItemID, _logsheetID }, false);
    }

    #endregion

  }
}
