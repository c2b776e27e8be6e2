/*
 * Maps a machine's IP address or Guid to a numeric routing machine ID stored in the
 * RoutingMachineID table, allocating a new ID the first time a value is seen. Both public methods
 * pass a fixed column name and the value's string form to one shared routine. That routine runs
 * the lookup and any insert inside one serializable transaction holding an exclusive table lock.
 * Failures inside it are logged and reported through the return code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Classe métier - RoutingMachineIdStatic
  /// </summary>
  internal class RoutingMachineIDStatic : IDARoutingMachineIDStatic
  {
    #region (ATTRIBUTES)
    /// <summary>
    /// Nom de l'objet - RoutingMachineIdStatic
    /// </summary>
    protected string m_LogType = "DADataObject";
    #endregion

    #region (METHODS METIERS)

    /// <summary>
    /// Retourne l'ID à partir d'une IP static
    /// </summary>
    /// <param name="_IPAddress"> Ip de la machine locale ou distante</param>
    /// <returns> Retourne l'ID</returns>
    public ReturnCodeGeneric<uint> GetRoutingMachineIDFromIP(IPAddress _IPAddress)
    {
      // The address is converted to text before the shared routine's try block, so _IPAddress must
      // not be null.
      return GetRoutingMachineIDFromX("IPAddress", _IPAddress.ToString());
    }

    /// <summary>
    /// Retourne l'ID à partir d'un Guid
    /// </summary>
    /// <param name="_guid"> Guid de la machine locale ou distante</param>
    /// <returns> Retourne l'ID</returns>
    public ReturnCodeGeneric<uint> GetRoutingMachineIDFromGuid(Guid _guid)
    {
      return GetRoutingMachineIDFromX("ExternalId", _guid.ToString());
    }

    protected ReturnCodeGeneric<uint> GetRoutingMachineIDFromX(string _fieldName, string _value)
    {
      string _sqlSelect = string.Empty;

      PrivateDBTransaction _db = null;
      SqlDataReader _reader = null;
      // The result starts as NOT_OK with value 0, which is what callers get when the connection or
      // transaction cannot be obtained.
      ReturnCodeGeneric<uint> _functionReturn = new ReturnCodeGeneric<uint>(ReturnCode.NOT_OK, 0);

      try
      {
        _db = DataAccess.DAFactory.Instance.CreateIDADBTransaction(String.Format("GetRoutingMachineIDFrom{0}", _fieldName)) as PrivateDBTransaction;

        // The cast yields null for any other transaction type, which this check turns into the
        // NOT_OK result.
        if (_db != null && _db.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Serializable isolation together with TABLOCKX keeps the lookup, the MAX read and the
          // insert in one locked unit, so two callers asking for unknown values cannot both take
          // the same ID.
          _db.BeginTransaction(IsolationLevel.Serializable);

          _sqlSelect = String.Format("SELECT MachineID FROM RoutingMachineID WITH(TABLOCKX) WHERE {0}=@1", _fieldName);

          _functionReturn.ReturnCode = _db.IPRemoteDB.SelectWithLock(ref _reader, _sqlSelect, _value);

          if (_functionReturn)
          {
            if (_reader.Read())
            {
              _functionReturn.ReturnValue = (uint)_reader.GetInt32(0);
              _functionReturn.ReturnCode = ReturnCode.OK;
              _reader.Close();
              _reader = null;

              // An existing ID needs no write, so the transaction is rolled back only to release
              // the table lock.
              _db.RollBackTransaction();
            }
            else
            {
              _reader.Close();
              _reader = null;

              _sqlSelect = "SELECT MAX(MachineID)  FROM RoutingMachineID WITH(TABLOCKX)";

              object _maxValue = null;
              
              _functionReturn.ReturnCode = _db.IPRemoteDB.ScalarWithLock(ref _maxValue, _sqlSelect);

              if (_functionReturn)
              {
                uint _firstMachineID = 1024;

                // MAX returns DBNull on an empty table, so IDs start at 1024; otherwise the next
                // ID is MAX+1, for example a highest MachineID of 1030 gives 1031.
                if (_maxValue != DBNull.Value)
                  _firstMachineID = (uint)(int)_maxValue + 1;

                _sqlSelect = String.Format("INSERT INTO RoutingMachineID({0}, MachineID) VALUES(@1, @2)", _fieldName);

                _functionReturn.ReturnCode = _db.IPRemoteDB.Insert(_sqlSelect, _value, _firstMachineID);

                if (_functionReturn)
                {
                  _functionReturn.ReturnValue = _firstMachineID;

                  // Commit happens only after a successful insert; any earlier failure leaves the
                  // transaction open for the rollback in finally.
                  _db.CommitTransaction();
                }
              }
            }
          }
        }
      }
      catch (Exception _ex)
      {
        _functionReturn.ReturnCode = ReturnCode.NOT_OK;
                
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (_reader != null)
          {
            _reader.Close();
            _reader = null;
          }

          if (_db != null)
          {
            // Rolls back whatever is still open, which covers a failed MAX read or insert and any
            // exception after BeginTransaction.
            if (_db.IPRemoteDB.IsTransactionOpened)
              _db.IPRemoteDB.RollBackTransaction();

            DataAccess.DAFactory.Instance.Destroy(_db);
            _db = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return _functionReturn;
    }
    #endregion
  }
}
