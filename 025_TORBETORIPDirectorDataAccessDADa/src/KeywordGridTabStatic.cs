/*
 * Inserts, deletes, renames and renumbers rows of the KeywordGridTab table, the numbered tabs of a
 * keyword grid, and finds which grids contain a given keyword. Each method gets a remote database
 * connection from InfraFactoryDataAccess, checks that it is connected, runs one parameterised
 * statement and destroys the connection in finally. DeleteAllFromGrid and InsertKeywordGridTab
 * instead borrow the connection of a supplied transaction and leave it open. Exceptions raised in
 * a method body are logged under m_LogType and reported as NOT_OK rather than rethrown. The shift
 * methods move the Number of later tabs in one grid by one position, opening or closing a slot for
 * an inserted or removed tab.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data;
using System.Data.SqlClient;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// <br>Class       KeywordGridTabStatic.</br>
  /// <br>Description Data Access object for class free KeywordGridTab </br>
  /// </summary>
  internal class KeywordGridTabStatic : IDAKeywordGridTabStatic
  {
    /// <summary>
    /// Log category passed both to the connection factory and to every exception log entry written
    /// by this class.
    /// </summary>
    protected string m_LogType = "DADataObject";

    #region IDAKeywordGridTabStatic Members

    public ReturnCodeGeneric<int> InsertPageShiftUpperTabs(int _keywordGridId, int _tabId)
    {
      IInfraRemoteDb remoteDb = null;
      // Stays NOT_OK with value 0 if the connection is not connected, the Update call throws or it
      // returns null.
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertPageShiftUpperTabs", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Here _tabId is compared with Number, so it is a tab position, not a row ID. Example:
          // tabs numbered 0,1,2,3 with _tabId = 2 become 0,1,3,4, which leaves position 2 free for
          // the new tab.
          string sqlText = "UPDATE KeywordGridTab SET Number = Number + 1 WHERE Number >= @1 and KWGridID = @2";
          ReturnCodeGeneric<int> rcTmp = remoteDb.Update(sqlText, new object[] { _tabId, _keywordGridId });
          if (rcTmp != null)
          {
            ret = rcTmp;
          }
          // On any non-OK result the value is forced to 0, so a failure never carries an
          // affected-row count.
          if (ret != ReturnCode.OK)
          {
            ret.ReturnValue = 0;
          }
        }
        else
        {
          // The connection is still destroyed in finally even though it never connected.
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception ex)
      {
        // The exception is logged and swallowed, so callers see only NOT_OK.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (remoteDb != null)
        {
          // The connection was created by this method, so it is always released here, whether the
          // method succeeded or failed.
          InfraFactoryDataAccess.Instance.Destroy(remoteDb);
          remoteDb = null;
        }
      }
      return ret;
    }

    public ReturnCodeGeneric<int> RemovePageShiftDownTabs(int _keywordGridId, int _tabId)
    {
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertPageShiftUpperTabs", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlText = "UPDATE KeywordGridTab SET Number = (Number - 1) WHERE Number >= @1 AND KWGridID = @2";
          // Passing _tabId + 1 leaves the tab at _tabId unchanged. Example: after the tab at
          // position 2 is removed, positions 3 and 4 become 2 and 3, which closes the gap.
          ReturnCodeGeneric<int> rcTmp = remoteDb.Update(sqlText, new object[] { _tabId + 1, _keywordGridId });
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
      return ret;
    }

    public ReturnCodeGeneric<int> RemovePageShiftDownTabsForUpper(int _keywordGridId, int _index)
    {
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertPageShiftUpperTabs", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Parameters are in the opposite order to RemovePageShiftDownTabs, but for integers
          // "Number > _index" selects the same rows as "Number >= _index + 1". Example: _index = 1
          // turns 2,3 into 1,2.
          string sqlText = "UPDATE KeywordGridTab SET Number = (Number - 1) WHERE KWGridID = @1 AND Number > @2";
          ReturnCodeGeneric<int> rcTmp = remoteDb.Update(sqlText, new object[] { _keywordGridId, _index });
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
      return ret;
    }

    /// <summary>
    /// <br>Description : Delete all which are in the KWGridID </br>
    /// <br>Class       : KeywordGridTabStatic</br>
    /// <br>Call        : IDAKeywordGridTabStatic.DeleteAllFromGrid(IDADBTransaction transaction, int KWGridID)</br>
    /// <br>LinkTable   : None</br>
    /// <br>return      : Execution result (ReturnCode)</br>
    /// <br>Creation date: YYYY/MM/DD</br>
    /// </summary>
    /// <param name="_transaction">[IN] transaction pointer</param>
    /// <param name="_GridId">[IN] Identifier of KeywordGrid</param>
    /// <returns>Execution result</returns>
    public ReturnCodeGeneric<int> DeleteAllFromGrid(IDADBTransaction _transaction, int _GridId)
    {
      // +++VARIABLE DECLARATION+++ 
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      //  +++EXECUTION+++ 
      try
      {
        // With no transaction a private connection is opened. With a transaction, its existing
        // connection is used so that the delete commits or rolls back with the rest of the
        // transaction.
        if (_transaction == null)
        {
          remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAllFromGrid", m_LogType);
        }
        else
        {
          // If the transaction object is not a PrivateDBTransaction, the cast throws, and the
          // catch turns that into NOT_OK.
          remoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlText = "DELETE FROM KeywordGridTab WHERE KWGridID = @1";
          ReturnCodeGeneric<int> rcTmp = remoteDb.Delete(sqlText, new object[] { _GridId });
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
        // Only a connection this method created is destroyed. A transaction's connection stays
        // open for the transaction's owner to finish.
        if (_transaction == null && remoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(remoteDb);
          remoteDb = null;
        }
      }
      //  +++RETURN+++ 			
      // return execution status if they are diffrent from 0
      return ret;
    }
    public ReturnCodeGeneric<int> DeleteFromGridID(int _Id)
    {
      // +++VARIABLE DECLARATION+++ 
      IInfraRemoteDb remoteDb = null;
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      //  +++EXECUTION+++ 
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAllFromGrid", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Removes the single tab row whose primary key ID matches _Id, not all of a grid's tabs.
          string sqlText = "DELETE KeywordGridTab WHERE ID = @1";
          ReturnCodeGeneric<int> rcTmp = remoteDb.Delete(sqlText, new object[] { _Id });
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
    public ReturnCodeGeneric<List<int>> GetKWGridUsingKWD(int _keywordId)
    {
      IInfraRemoteDb remoteDb = null;
      SqlDataReader reader = null;
      // Starts as NOT_OK with a null list. That result is returned unchanged when the connection
      // is not connected, the Select fails or an exception occurs. This method never reports
      // NONE_DATABASE_CONNECTED.
      ReturnCodeGeneric<List<int>> ret = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      List<int> list = new List<int>();
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKWGridUsingKWD", m_LogType);

        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The subquery collects the tabs that hold an element for the keyword, and the outer
          // query maps those tabs to their grid IDs. DISTINCT makes a grid appear once even when
          // several of its tabs or elements use the keyword.
          string sqlText = "SELECT DISTINCT KWGridID FROM KeywordGridTab ";
          sqlText += "WHERE ID IN( ";
          sqlText += "SELECT TabID FROM KeywordGridElem ";
          sqlText += "WHERE KWID = @1)";

          ReturnCode rcTmp = remoteDb.Select(ref reader, sqlText, new object[] { _keywordId });
          if (rcTmp == ReturnCode.OK)
          {
            while (reader.Read())
            {
              // Reads the first column as a 32-bit integer.
              list.Add(reader.GetInt32(0));
            }
            // OK and the list are set only after the reader is exhausted, so an exception while
            // reading never returns a partial list. An empty list with OK means no grid uses the
            // keyword.
            ret.ReturnCode = ReturnCode.OK;
            ret.ReturnValue = list;
          }
        }
      }
      catch (System.Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // The cleanup has its own try, so a failure while closing the reader or destroying the
        // connection is logged and does not escape from finally.
        try
        {
          if (reader != null)
          {
            // The reader is closed before its connection is destroyed.
            reader.Close();
            reader = null;
          }

          if (remoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            remoteDb = null;
          }
        }
        catch (System.Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return ret;
    }

    public ReturnCodeGeneric<int> InsertKeywordGridTab(IDADBTransaction _transaction, int _kwdGridID, int _number, string _name)
    {
      // +++VARIABLE DECLARATION+++ 
      IInfraRemoteDb remoteDb = null;
      // Defaults to NOT_OK with value -1. That result survives only when the connection is not
      // connected or an exception occurs before the insert returns.
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

      //  +++EXECUTION+++ 
      try
      {
        // The connection choice and ownership follow the same rule as in DeleteAllFromGrid.
        if (_transaction == null)
        {
          remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertKeywordGridTab", m_LogType);
        }
        else
        {
          remoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlText = "INSERT INTO KeywordGridTab(KWGridID,Number,Name) VALUES(@1,@2,@3)";
          // Whatever Insert returns, code and value, is passed back unchanged, without the zeroing
          // done by the update and delete methods.
          ret = remoteDb.Insert(sqlText, new object[] { _kwdGridID, _number, _name });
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
        if ((_transaction == null) && (remoteDb != null))
        {
          InfraFactoryDataAccess.Instance.Destroy(remoteDb);
          remoteDb = null;
        }
      }
      //  +++RETURN+++ 			
      // return execution status if they are diffrent from 0
      return ret;
    }

    public ReturnCode RenamePage(string _newName, int _id)
    {
      // +++VARIABLE DECLARATION+++ 
      IInfraRemoteDb remoteDb = null;
      // Returns a plain ReturnCode, so callers get no affected-row count from a rename.
      ReturnCode ret = ReturnCode.NOT_OK;
      //  +++EXECUTION+++ 
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RenamePage", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlText = "UPDATE KeywordGridTab SET Name = @1 WHERE ID = @2";
          // The Update result is assigned to a plain ReturnCode, so only its status is kept. A row
          // ID that matches nothing still yields whatever status Update reports.
          ret = remoteDb.Update(sqlText, new object[] { _newName, _id });
        }
        else
        {
          ret = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        ret = ReturnCode.NOT_OK;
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
