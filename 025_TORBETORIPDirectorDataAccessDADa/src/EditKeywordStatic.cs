/*
 * Works on the keyword lists of edits. It deletes in bulk across several edits, reads an edit's
 * keywords joined to the Keyword table, and replaces one edit's list in order. DeleteByEditIds and
 * GetKeywords open and destroy their own connection. ReplaceKeywords runs only on the connection
 * of the caller's transaction and leaves it open.
 */
#region using directives
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class EditKeywordStatic : IDAEditKeywordStatic
  {

    #region IDAEditKeywordStatic Members

    public ReturnCodeGeneric<int> DeleteByEditIds(List<int> _editIds)
    {
      IInfraRemoteDb iRDB = null;
      ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        iRDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByEditIds", m_LogType);
        if (iRDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The int IDs are joined into the IN list; for example, [4, 9] gives "IN (4, 9)".
          string query = "DELETE FROM EditKeyword WHERE EditID in (" + string.Join(", ", _editIds) + ")";
          ReturnCodeGeneric<int> rcOfDelete = iRDB.Delete(query);

          // A null result keeps the NOT_OK default, and any non-OK code forces the deleted count
          // to 0, so callers see a count only on success.
          if (rcOfDelete != null)
          {
            returnValue = rcOfDelete;
          }
          if (returnValue != ReturnCode.OK)
          {
            returnValue.ReturnValue = 0;
          }

        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (iRDB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(iRDB);
          iRDB = null;
        }
      }
      return returnValue;
    }


    public ReturnCodeGeneric<List<IDAKeyword>> GetKeywords(int _editId, IDADBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
    {
      string query = string.Empty;
      IInfraRemoteDb infraDb = null;
      ReturnCodeGeneric<List<IDAKeyword>> results = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);
      try
      {
        infraDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywords", m_LogType);

        if (infraDb.Status == InfraEnumStatus.CONNECTED)
        {
          query = @"
            SELECT k.*
            FROM EditKeyWord ek
            INNER JOIN Keyword k ON k.ID = ek.KeywordID
            WHERE EditID = @1
          ";

          IDAPrivateKeyword privateKeywords = FactoryPrivate.Instance.CreateKeyword();
          // The connection opened above only gates this call by its status. The select itself goes
          // through SelectFromDB with the caller's transaction, lock flag and change-tracking
          // flag.
          results = privateKeywords.SelectFromDB(_dbTransaction, query, new object[] { _editId }, _withLock, _setWasChanged);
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
          if (infraDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraDb);
            infraDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return results;
    }

    public ReturnCode ReplaceKeywords (int _editId, List<IDAKeyword> _newKeywords, IDADBTransaction _dbTransaction)
    {
      ReturnCode returnValue = ReturnCode.NOT_OK;

      try
      {
        // Without a positive edit ID and a transaction, nothing runs and NOT_OK is returned. A
        // transaction that is not a PrivateDBTransaction makes the cast null, and the resulting
        // exception is logged, also giving NOT_OK.
        if (_editId > 0 && _dbTransaction != null)
        {
          IInfraRemoteDb infraDb = (_dbTransaction as PrivateDBTransaction).IPRemoteDB;
          if ((infraDb != null) && (infraDb.Status == InfraEnumStatus.CONNECTED))
          {
            string query = "DELETE FROM EditKeyword WHERE EditID = @1;";
            ReturnCode rcOfDelete = infraDb.Delete(query, _editId);
            // A null keyword list leaves the edit with no keywords and returns the delete result.
            if (rcOfDelete && (_newKeywords != null))
            {
              int pos = 0;
              // Positions follow list order starting from 0. The first failed insert stops the
              // loop and its code is returned, with earlier rows left to the caller's transaction.
              foreach (IDAKeyword keyword in _newKeywords)
              {
                query = "INSERT INTO EditKeyword (EditID, KeywordID, Position) VALUES (@1, @2, @3);";
                rcOfDelete = infraDb.Insert(query, _editId, keyword.ID.Value, pos);
                if (!rcOfDelete)
                  break;
                pos++;
              }
            }
            returnValue = rcOfDelete;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return returnValue;
    }

    #endregion

    protected string m_LogType = "DADataObject";
  }
}
