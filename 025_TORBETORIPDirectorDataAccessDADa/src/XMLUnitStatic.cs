/*
 * Reads XMLUnit rows from the database for streaming, backup-path lookups, offline detection,
 * fallback resolution and channel counts, and returns each result wrapped in a ReturnCodeGeneric.
 * Methods that need whole unit objects pass a SQL string to an IDAPrivateXMLUnit from
 * FactoryPrivate and let its SelectFromDB build the list. Methods that need a scalar, plain names
 * or channel counts open an IInfraRemoteDb themselves and read the rows directly. Exceptions are
 * logged and not rethrown, so callers learn of failure only through the return code, which each
 * method sets to NOT_OK before doing any work.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class XMLUnitStatic : IDAXMLUnitStatic
  {

    #region Protected

    /// <summary>
    /// Category string that every method passes to the exception log and to the connection factory.
    /// </summary>
    protected string m_LogType = "DADataObject";

    #endregion Protected

    #region Public

    #region IDAXMLUnitStatic Members

    public ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsForStream()
    {
      // This default is returned unchanged if CreateXMLUnit throws, so a failure gives NOT_OK with
      // a null list.
      ReturnCodeGeneric<List<IDAXMLUnit>> rc = new ReturnCodeGeneric<List<IDAXMLUnit>>(ReturnCode.NOT_OK, null);
      try
      {
        IDAPrivateXMLUnit privateXmlUnit = FactoryPrivate.Instance.CreateXMLUnit();
        // Selects every unit flagged for streaming whose XFile is alive, with no parameters and no
        // ordering.
        rc = privateXmlUnit.SelectFromDB("SELECT * FROM XMLUnit WHERE FunctStream=1 AND XFileAlive=1", new object[] { }, false);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return rc;
    }

    public ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsForStream(List<uint> _xmlUnitSerialNums)
    {
      ReturnCodeGeneric<List<IDAXMLUnit>> rc = new ReturnCodeGeneric<List<IDAXMLUnit>>(ReturnCode.NOT_OK, null);
      try
      {
        // A null or empty list skips the query, so the caller gets the initial NOT_OK with a null
        // list rather than every streaming unit.
        if (_xmlUnitSerialNums != null && _xmlUnitSerialNums.Count > 0)
        {
          IDAPrivateXMLUnit privateXmlUnit = FactoryPrivate.Instance.CreateXMLUnit();
          // The serial numbers are unsigned integers, so the joined text holds only digits and
          // commas; for example, [12, 7] becomes "12,7" inside the IN list.
          String ids = string.Join(",", _xmlUnitSerialNums);
          // The join can produce one row per matching serial number, so a unit linked to two of
          // the given serials may appear twice.
          rc = privateXmlUnit.SelectFromDB("SELECT * FROM XMLUnit x INNER JOIN XMLUnitSerialNum xsn ON xsn.XMLUnitID=x.ID WHERE xsn.LSMSerialNum IN (" + ids
          + ")AND FunctStream=1 AND XFileAlive = 1", new object[] { }, false);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return rc;
    }

    public ReturnCodeGeneric<int?> GetIDOfFirstXmlUnitForStream(List<uint> _xmlUnitSerialNums)
    {
      ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      string sql = String.Empty;
      IInfraRemoteDb db = null;

      object o = null;
      try
      {
        // A null or empty list opens no connection and returns NOT_OK with a null value.
        if (_xmlUnitSerialNums != null && _xmlUnitSerialNums.Count > 0)
        {
          db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDOfFirstXmlUnitForStream", m_LogType);
          if (db.Status == InfraEnumStatus.CONNECTED)
          {
            String ids = string.Join(",", _xmlUnitSerialNums);
            // As the method name says, this filters on FunctStream. TOP 1 has
            // no ORDER BY, so which matching ID comes back is up to the server.
            sql = "SELECT TOP 1 ID FROM XMLUnit WHERE FunctStream=1 AND XFileAlive=1 AND ID IN(SELECT XMLUnitID FROM XMLUnitSerialNum WHERE LSMSerialNum IN(" + ids + "))";
            rc.ReturnCode = db.Scalar(ref o, sql, new object[] { });
            // A successful query that finds no row, or returns something other than an int, still
            // reports OK, but the value stays null, so callers must check ReturnValue as well as
            // the code.
            if (rc == ReturnCode.OK)
            {
              if (o != null && o != DBNull.Value && o is int)
              {
                rc.ReturnValue = (int)o;
              }
            }
          }
          else
          {
            rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception ex)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (db != null)
          {
            // The connection is released in finally so it is freed on success, on a failed status
            // and after an exception.
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return rc;
    }

    public ReturnCodeGeneric<List<string>> GetNamesWhereBackupPathIsNotEmpty()
    {
      ReturnCodeGeneric<List<string>> rc = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);
      string sql = String.Empty;
      IInfraRemoteDb db = null;
      SqlDataReader sdr = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNamesWhereBackupPathIsNotEmpty", m_LogType);
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          // In SQL, a NULL BackupPath compared with != '' is not true, so rows with a NULL path
          // are left out as well as rows with an empty one.
          sql = "SELECT Name FROM XMLUnit WHERE BackupPath!='' ORDER BY Name";
          rc.ReturnCode = db.Select(ref sdr, sql, new object[] { });
          if (rc == ReturnCode.OK)
          {
            List<string> XMLUnits = new List<string>();
            while (sdr.Read())
            {
              // A NULL Name makes GetString throw, which the catch turns into NOT_OK, and no
              // partial list is returned.
              XMLUnits.Add(sdr.GetString(0));
            }
            rc.ReturnValue = XMLUnits;
          }
          if (sdr != null)
          {
            // The reader is closed and nulled here so the finally block does not close it a second
            // time; finally only has to handle readers left open by an exception.
            sdr.Close();
            sdr = null;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (sdr != null)
          {
            sdr.Close();
            sdr = null;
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
      return rc;
    }

    public ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsFromBackupPath(string _backupPath)
    {
      string sql = String.Empty; ;
      ReturnCodeGeneric<List<IDAXMLUnit>> rc = new ReturnCodeGeneric<List<IDAXMLUnit>>(ReturnCode.NOT_OK, null);
      IDAPrivateXMLUnit xmlUnit = null;
      try
      {
        sql = "SELECT * FROM XMLUnit WHERE BackupPath=@1";
        xmlUnit = FactoryPrivate.Instance.CreateXMLUnit();
        // The path is supplied through the parameter array and matched exactly against @1.
        rc = xmlUnit.SelectFromDB(sql, new object[] { _backupPath }, false);
      }
      catch (Exception ex)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (xmlUnit != null)
          {
            // Only the helper used to run the query is destroyed; the list inside rc is what the
            // caller keeps.
            FactoryPrivate.Instance.Destroy(xmlUnit);
            xmlUnit = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return rc;
    }

    public ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsToSetOffline(int _timeout)
    {
      string sql = String.Empty; ;
      ReturnCodeGeneric<List<IDAXMLUnit>> rc = new ReturnCodeGeneric<List<IDAXMLUnit>>(ReturnCode.NOT_OK, null);
      IDAPrivateXMLUnit xmlUnit = null;
      try
      {
        // A positive timeout selects alive units that look stale: no serial-number rows, no status
        // update yet, an update older than the timeout in seconds, or an update in the future.
        // With a timeout of 30, an update 45 seconds old gives a DateDiff of 45 > 30, and an
        // update 10 seconds ahead gives -10 < 0, so both rows are selected.
        if (_timeout > 0)
        {
          sql = @"SELECT * FROM XMLUnit WHERE XFileAlive=1 AND (
            (SELECT COUNT(0) FROM XMLUnitSerialNum WHERE XMLUnitSerialNum.XMLUnitID = XMLUnit.ID) = 0 OR
          XFileDBLastStatusUpdate IS NULL OR DateDiff(second, XFileDBLastStatusUpdate, GetDate()) > @1 OR DateDiff(second, XFileDBLastStatusUpdate, GetDate()) < 0)";
        }
        else
        {
          // A timeout of zero or less selects every alive unit.
          sql = "SELECT * FROM XMLUnit WHERE XFileAlive=1";
        }
        xmlUnit = FactoryPrivate.Instance.CreateXMLUnit();
        rc = xmlUnit.SelectFromDB(sql, new object[] { _timeout }, false);
      }
      catch (Exception ex)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (xmlUnit != null)
          {
            FactoryPrivate.Instance.Destroy(xmlUnit);
            xmlUnit = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return rc;
    }

    public ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsWhereBackupPathIsNotEmpty()
    {
      string sql = String.Empty; ;
      ReturnCodeGeneric<List<IDAXMLUnit>> rc = new ReturnCodeGeneric<List<IDAXMLUnit>>(ReturnCode.NOT_OK, null);
      IDAPrivateXMLUnit xmlUnit = null;
      try
      {
        // The IS NOT NULL test makes the NULL exclusion explicit; otherwise the filter matches
        // GetNamesWhereBackupPathIsNotEmpty, but this returns full unit objects in no set order.
        sql = "SELECT * FROM XMLUnit WHERE BackupPath IS NOT NULL AND BackupPath !=''";
        xmlUnit = FactoryPrivate.Instance.CreateXMLUnit();
        rc = xmlUnit.SelectFromDB(sql, new object[] { }, false);
      }
      catch (Exception ex)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (xmlUnit != null)
          {
            FactoryPrivate.Instance.Destroy(xmlUnit);
            xmlUnit = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return rc;
    }

    public ReturnCodeGeneric<IDAXMLUnit> GetFallbackXMLUnit(IDAXMLUnit _xmlUnit)
    {
      ReturnCodeGeneric<IDAXMLUnit> rc = new ReturnCodeGeneric<IDAXMLUnit>(ReturnCode.NOT_OK, null);
      try
      {
        IDAXMLUnit xmlUnit = DAFactory.Instance.CreateIDAXMLUnit("GetFallbackXMLUnit");
        // With no fallback set, nothing is loaded and the result is NOT_OK with a null value; a
        // null _xmlUnit throws here and is logged, also giving NOT_OK.
        if (!_xmlUnit.FallbackXFile.IsNull)
        {
          // The new unit is addressed only by the fallback ID, and LoadFromDB fills in the
          // remaining fields from that row.
          xmlUnit.ID.Value = _xmlUnit.FallbackXFile.Value;
          if (xmlUnit.LoadFromDB(false) == ReturnCode.OK)
          {
            rc.ReturnCode = ReturnCode.OK;
            rc.ReturnValue = xmlUnit;
          }
        }
      }
      catch (Exception ex)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return rc;
    }

    public ReturnCodeGeneric<List<IDAXMLUnitNbChannels>> GetNbChannels()
    {
      IInfraRemoteDb remoteDb = null;
      SqlDataReader dr = null;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbChannels", m_LogType);
        if (remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sql = @"
            SELECT
              Name,
              BackupPath,
              DirectoryType,
              XFileAlive,
              XFileNbChannelStreamInUse,
              XFileNbChannelStreamTotal,
              XFileNbChannelClipBackupInUse,
              XFileNbChannelClipBackupTotal,
              XFileNbChannelPlaylistBackupInUse,
              XFileNbChannelPlaylistBackupTotal,
              XFileNbChannelXTGatewayInUse,
              XFileNbChannelXTGatewayTotal
            FROM XMLUnit
            ORDER BY Name
          ";
          // The reader ordinals below depend on this column order, so adding or moving a column in
          // the SELECT means renumbering the Get calls.
          ReturnCode rc = remoteDb.Select(ref dr, sql);
          if (rc == ReturnCode.OK)
          {
            List<IDAXMLUnitNbChannels> xmlUnits = new List<IDAXMLUnitNbChannels>();
            while (dr.Read())
            {
              IDAXMLUnitNbChannels xmlUnit = FactoryPrivate.Instance.CreateIDAXMLUnitNbChannels();
              xmlUnit.Name = dr.GetString(0);
              xmlUnit.BackupPath = dr.GetString(1);
              // DirectoryType is set only when the stored byte matches a defined enum member; NULL
              // or unknown values leave whatever the factory object started with.
              if (!dr.IsDBNull(2) && Enum.IsDefined(typeof(CIPRemoteConstants.XFileDirectoryType), dr.GetByte(2)))
              {
                xmlUnit.DirectoryType = (CIPRemoteConstants.XFileDirectoryType)dr.GetByte(2);
              }
              if (!dr.IsDBNull(3)) { xmlUnit.XFileAlive = dr.GetBoolean(3); }
              if (!dr.IsDBNull(4)) { xmlUnit.XFileNbChannelStreamInUse = dr.GetInt32(4); }
              if (!dr.IsDBNull(5)) { xmlUnit.XFileNbChannelStreamTotal = dr.GetInt32(5); }
              if (!dr.IsDBNull(6)) { xmlUnit.XFileNbChannelClipBackupInUse = dr.GetInt32(6); }
              if (!dr.IsDBNull(7)) { xmlUnit.XFileNbChannelClipBackupTotal = dr.GetInt32(7); }
              if (!dr.IsDBNull(8)) { xmlUnit.XFileNbChannelPlaylistBackupInUse = dr.GetInt32(8); }
              if (!dr.IsDBNull(9)) { xmlUnit.XFileNbChannelPlaylistBackupTotal = dr.GetInt32(9); }
              if (!dr.IsDBNull(10)) { xmlUnit.XFileNbChannelXTGatewayInUse = dr.GetInt32(10); }
              if (!dr.IsDBNull(11)) { xmlUnit.XFileNbChannelXTGatewayTotal = dr.GetInt32(11); }
              xmlUnits.Add(xmlUnit);
            }
            // Returning from inside try still runs the finally block, so the reader and the
            // connection are released before the caller receives the list.
            return new ReturnCodeGeneric<List<IDAXMLUnitNbChannels>>(ReturnCode.OK, xmlUnits);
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
          if (remoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            remoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Reached on any failure, including no connection and a failed Select; unlike the other
      // connection-based methods, this one reports NOT_OK rather than NONE_DATABASE_CONNECTED.
      return new ReturnCodeGeneric<List<IDAXMLUnitNbChannels>>(ReturnCode.NOT_OK, null);
    }

    #endregion IDAXMLUnitStatic Members

    #endregion Public
  }
}
