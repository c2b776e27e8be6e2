using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// <br>Class Name   : LogsheetAccessStatic</br>
  /// <br>Description  : Data Access static Class for LogsheetAccess.</br>
  /// </summary>
  internal class LogsheetAccessStatic : IDALogsheetAccessStatic
  {
    /// <summary>
    /// Description  : Forward the LOG_TYPE to infragistic
    /// </summary>
    protected string m_LogType = "DADataObject";

    #region IDALogsheetAccessStatic Members

    /// <summary>
    /// Answers whether the asset link for this logsheet is marked as protected media. The value is
    /// true or false from the ProtectedMedia column. It is null when no linked row exists, when the
    /// column is NULL, or when the value is not a bool, even though the code is OK.
    /// </summary>
    public ReturnCodeGeneric<bool?> AssociatedAssetExistForAsset(int _assetId, int _logsheetId)
    {
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<bool?> ret = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null); ;

      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomething", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The inner join means a LogsheetAsset row whose relevant-media row is missing counts as
          // not found.
          string sqlText = @"SELECT LogsheetAsset.ProtectedMedia FROM LogsheetAsset JOIN LogsheetRelevantMedia ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID WHERE LogsheetAsset.AssetID = @1 AND LogsheetAsset.LogsheetID = @2";
          object result = null;
          ret.ReturnCode = remoteDb.Scalar(ref result, sqlText, new object[] { _assetId, _logsheetId });
          if (ret.ReturnCode == ReturnCode.OK)
          {
            if((result != null)&&(result!=System.DBNull.Value)&&(result is bool))
            {
              ret.ReturnValue = (bool)result;
            }
          }
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Errors while destroying the connection are swallowed, so the scalar result already in
        // ret is always returned.
        try
        {
          if (remoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            remoteDb = null;
          }
        }
        catch (System.Exception)
        {
        }
      }
      return ret;
    }

    /// <summary>
    /// <br>Description  : Define a protected annotation on relevant media </br>
    /// <br>Class        : LogsheetAccessStatic</br>
    /// <br>Call         : IInfraLogsheetAccessStatic.ProtectByAssetItem(int LogsheetId, int LogsheetRelevantMediaID, int AssetItemID)</br>
    /// <br>LinkTable    : None</br>
    /// <br>return       : Execution result (ReturnCode)</br>
    /// <br>Creation date: YYYY/MM/DD</br>
    /// </summary>
    /// <param name="_logsheetId">[IN] Identifier of the logsheet</param>
    /// <param name="_logsheetRelevantMediaId">[IN] identifier of logsheet relevant item</param>
    /// <param name="_assetItemId">[IN] identifier of the asset item</param>
    /// <returns>Execution result</returns>
    public ReturnCodeGeneric<int> ProtectByAssetItem(int _logsheetId, int _logsheetRelevantMediaId, int _assetItemId)
    {
      // +++VARIABLE DECLARATION+++ 
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0); ;
      //  +++EXECUTION+++ 
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteById", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlText =
          "\r\n              INSERT INTO LogsheetAsset" +
          "\r\n                (LogsheetID, AssetID,LogsheetRelevantMediaID, ProtectedMedia)" +
          "\r\n                SELECT @1,AssetItem.AssetID,@2,1 FROM AssetItem WHERE AssetItem.ID = @3";
          // Sent through Update, which runs the INSERT...SELECT as a plain statement and returns
          // its result as given.
          ret = remoteDb.Update(sqlText, new object[] { _logsheetId, _logsheetRelevantMediaId, _assetItemId });
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (remoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(remoteDb);
          remoteDb = null;
        }
      }
      //  +++RETURN+++ 			
      // return execution status if they are diffrent from 0
      return ret;
    }

    /// <summary>
    /// <br>Description  : Delete all access entries of a logsheet </br>
    /// <br>Class        : LogsheetAccessStatic</br>
    /// <br>Call         : IDALogsheetAccessStatic.DeleteByLogsheetId(int LogsheetId)</br>
    /// <br>LinkTable    : None</br>
    /// <br>return       : Execution result (ReturnCode)</br>
    /// <br>Creation date: YYYY/MM/DD</br>
    /// </summary>
    /// <param name="_logsheetId">[IN] Identifier of the logsheet</param>
    /// <returns>Execution result</returns>
    public ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId)
    {
      // +++VARIABLE DECLARATION+++ 
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0); ;
      //  +++EXECUTION+++ 
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlText = "DELETE LogsheetAccess WHERE LogsheetAccess.LogsheetID = @1";
          ReturnCodeGeneric<int> rcTmp = remoteDb.Delete(sqlText, new object[] { _logsheetId });
          if (rcTmp != null)
          {
            ret = rcTmp;
          }
          if (ret != ReturnCode.OK)
          {
            ret.ReturnValue = 0;
          }
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (remoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(remoteDb);
          remoteDb = null;
        }
      }
      //  +++RETURN+++ 			
      // return execution status if they are diffrent from 0
      return ret;
    }
    #endregion
  }
}
