/*
 * Reads and rewrites an edit's access list: one owner row plus any number of group rows in the
 * EditAccess table. It also reruns the stored procedure that refreshes published groups for that
 * edit. The name-based Update resolves names to IDs and hands off to the ID-based Update, which
 * replaces all rows in one batch and then calls UpdateCache on the same transaction. Update and
 * UpdateCache borrow the transaction's connection when given a PrivateDBTransaction, and otherwise
 * open and destroy their own. Get always uses its own connection.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class EditAccessStatic : IDAEditAccessStatic
  {

    #region IDAEditAccess Members

    public ReturnCode Update(int _editID, string _owner, List<string> _publishedGroups, IDADBTransaction _dbTransaction)
    {
      try
      {
        // An empty or blank owner leaves ownerID at 0, which makes the ID-based Update skip the
        // owner row.
        int ownerID = 0;
        if (!string.IsNullOrWhiteSpace(_owner))
        {
          ownerID = DAStatic.Instance.UserManager.GetUserID(_owner);
        }
        List<int> groupsID = new List<int>();
        // A null group list counts as empty. Blank names, and names whose lookup returns -1, are
        // dropped rather than failing the update.
        foreach (string group in _publishedGroups ?? Enumerable.Empty<string>())
        {
          int groupId = -1;
          if (!string.IsNullOrWhiteSpace(group))
          {
            if ((groupId = DAStatic.Instance.UserManager.GetGroupID(group)) != -1)
            {
              groupsID.Add(groupId);
            }
          }
        }

        return Update(_editID, ownerID, groupsID, _dbTransaction);

      }
      catch (Exception ex)
      { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return ReturnCode.NOT_OK;
    }

    public ReturnCode Update(int _editID, int _owner, List<int> _publishedGroups, IDADBTransaction _dbTransaction)
    {
      IInfraRemoteDb iRDB = null;

      ReturnCode rc = ReturnCode.NOT_OK;
      // Stays true only when this method opened the connection itself, so the finally block never
      // destroys a connection owned by the caller's transaction.
      bool isNotInTransaction = true;
      try
      {
        PrivateDBTransaction privateDBTransaction = _dbTransaction as PrivateDBTransaction;
        if (privateDBTransaction != null)
        {
          iRDB = privateDBTransaction.IPRemoteDB;
          isNotInTransaction = false;
        }
        else
          iRDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Update", m_LogType);

        // When the connection is not connected, nothing is written and the method falls through to
        // NOT_OK.
        if ( iRDB.Status == InfraEnumStatus.CONNECTED )
        {
          // The delete comes first so the batch replaces the edit's whole access list instead of
          // adding to it.
          string query = "DELETE EditAccess " +
                          "WHERE EditID = @1;";
          
          if (_owner > 0)
            query += "INSERT INTO EditAccess(UserID, EditID, IsProprio) VALUES (@2, @1, @3);";

          // Duplicates, and any group ID equal to the owner ID, are dropped so no two rows share a
          // UserID for this edit. For example, owner 5 with groups [3, 3, 5, 7] yields rows for 5,
          // 3 and 7. Group IDs are ints written straight into the text and stored in the UserID
          // column.
          foreach (int groupID in _publishedGroups.Distinct().Where(g => g != _owner))
          {
            {
              query += string.Format("INSERT INTO EditAccess(UserID, EditID, IsProprio) VALUES ({0}, @1, @4);", groupID);
            }
          }

          // The trailing arguments fill @1 to @4 in order: the edit ID, the owner ID, true for the
          // owner row's IsProprio, and false for every group row.
          rc = iRDB.Insert(query, _editID, _owner, true, false);
          if (rc == ReturnCode.OK)
          rc = DAStatic.Instance.EditAccessStatic.UpdateCache(_editID, _dbTransaction);
          return rc;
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
          if (isNotInTransaction && iRDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iRDB);
            iRDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return ReturnCode.NOT_OK;
    }

    public ReturnCode UpdateCache(int _editID, IDADBTransaction _dbTransaction)
    {
      ReturnCode result = ReturnCode.NOT_OK;
      bool isNotInTransaction = true;
      IInfraRemoteDb iRDB = null;

      try
      {
        PrivateDBTransaction privateDBTransaction = _dbTransaction as PrivateDBTransaction;
        if (privateDBTransaction != null)
        {
          iRDB = privateDBTransaction.IPRemoteDB;
          isNotInTransaction = false;
        }
        else
          iRDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateCache", m_LogType);

        IInfraParameterData[] parameters = 
        { 
          InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateCache", "@EditID", _editID, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0)
        };

        // The stored procedure receives only the edit ID, and its result code becomes this
        // method's result.
        result = iRDB.ExecuteProcedure("[TorbetorSp_UpdatePublishedGroupsForAnEdit]", parameters);
      }
      catch (Exception ex)
      {
        result = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (isNotInTransaction && iRDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iRDB);
            iRDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return result;
    }

    public ReturnCodeGeneric<IDAOwnerGroups> Get(int _editID)
    {
      IInfraRemoteDb iRDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader dr = null;
      try
      {
        iRDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Get", m_LogType);
        if (iRDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = @"
            SELECT isnull(u.[Login], u.Name), a.IsProprio
            FROM EditAccess a
            INNER JOIN Users u ON a.UserID = u.[ID]
            WHERE a.EditID = @1
          ";

          rc = iRDB.Select(ref dr, query, _editID);
          if (rc == ReturnCode.OK)
          {
            // A row with IsProprio true sets Owner, so when several such rows exist the last one
            // read wins. Other rows are added to Groups. Each name is the user's Login, or Name
            // when Login is null, and rows with a null name or flag are skipped.
            IDAOwnerGroups result = FactoryPrivate.Instance.CreateIDAOwnerGroups();
            while (dr.Read())
            {
              if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
              {
                if (dr.GetBoolean(1))
                {
                  result.Owner = dr.GetString(0);
                }
                else
                {
                  result.Groups.Add(dr.GetString(0));
                }
              }
            }
            // An edit with no rows still returns OK, carrying the object fresh from the factory.
            return new ReturnCodeGeneric<IDAOwnerGroups>(ReturnCode.OK, result);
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
          if (dr != null)
          {
            dr.Close();
            dr = null;
          }

          if (iRDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iRDB);
            iRDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Reached on a failed connection, a failed select or an exception. The owner-groups value is
      // null.
      return new ReturnCodeGeneric<IDAOwnerGroups>((IDAOwnerGroups)null);
    }
    #endregion

    protected string m_LogType = "DADataObject";
  }
}
