/*
 * Writes a list of DataObjectBase records to the database through a CIpRemoteDb connection. The
 * overloads without a connection open one, delegate to the overload that takes it, and destroy it
 * in a finally block. The connection overloads join each record's insert or update statement into
 * one text and collect its parameters in a shared list, sending a batch each time that list passes
 * 250 parameters. In bulk mode InsertAll first converts the list with ToDataTable and hands the
 * table to BulkInsert, falling back to statements when that does not report OK. Exceptions are
 * logged under log type 98 rather than thrown.
 */
using System;
using System.Collections.Generic;
using CIpRemoteDb;
using TorvoLinReturnCode;
using System.Data;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Special virtual class for list of DataObjectBase
    /// </summary>
    [Serializable()]
    public class ListDataObjectBase : List<DataObjectBase>
    {
        /// <summary>
        /// Log category passed to the logger and to each connection this class opens.
        /// </summary>
        private int m_LogType = 98;

        /// <summary>
        /// Insert all records that are in teh list
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertAll()
        {
            // Non-bulk by default, so the records are sent as SQL statements.
            return this.InsertAll(false);
        }
        /// <summary>
        /// Insert all records that are in teh list
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertAll(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            return this.InsertAll(_IpRemoteDb, false);
        }

        /// <summary>
        /// Insert all records that are in teh list
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertAll(bool _bulkMode)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode m_RC = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Each call opens its own connection labelled InsertAll; it is never shared with
                // the caller, so the finally block below can destroy it.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("InsertAll", this.m_LogType);
                m_RC = this.InsertAll(ipRemoteDb,_bulkMode);
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The inner try keeps an exception from Destroy from escaping; it is logged and
                // the return code already computed is still returned.
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return m_RC;
        }

        /// <summary>
        /// Insert all records that are in teh list
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertAll(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _bulkMode)
        {
            int nbRowAffected = 0;
            string strQuery = "";
            List<object> listObjectToSend = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode m_RC = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // BulkInsert runs only when _bulkMode is true, because && short-circuits. If
                // ToDataTable throws, for example on a property that is not IData, control jumps
                // to the catch below and the statement fallback is not attempted.
                if( _bulkMode &&
                    this.BulkInsert(_IpRemoteDb) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_RC = TorvoLinReturnCode.General.Default.OK;
                }

                // m_RC is still NOT_OK here when bulk mode was off or BulkInsert returned anything
                // but OK, so the records are then sent as statements.
                if (m_RC == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.NOT_OK)
                {
                    listObjectToSend = new List<object>();
                    for (int i = 0; i < this.Count; i++)
                    {
                        // Each record appends its own statement text and pushes its parameter
                        // values onto the shared listObjectToSend, so a batch's parameters line up
                        // with its statements in the same order.
                        strQuery += " " + this[i].GetRequestInsert(listObjectToSend) + "; ";

                        // Batches are cut by parameter count, not record count: with 10 parameters
                        // per record the list reaches 260 after the 26th record, so 26 statements
                        // go out together and both buffers are reset. The result of these
                        // intermediate sends is not kept in m_RC.
                        if (listObjectToSend.Count > 250)
                        {
                            _IpRemoteDb.Insert(out nbRowAffected, strQuery, listObjectToSend.ToArray());
                            strQuery = "";
                            listObjectToSend.Clear();
                        }
                    }

                    // Sends what is left after the loop; m_RC is assigned only from this final
                    // send, so an empty list never reaches the database and returns NOT_OK.
                    if (listObjectToSend.Count > 0)
                    {
                        m_RC = _IpRemoteDb.Insert(out nbRowAffected, strQuery, listObjectToSend.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any batch is logged and the method returns m_RC as it stood at
                // that point.
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return m_RC;
        }

        /// <summary>
        /// Update all records that are in teh list
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateAll()
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode m_RC = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Same lifecycle as the connection-less InsertAll: a connection labelled UpdateAll
                // is opened for this call only and destroyed in finally.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("UpdateAll", this.m_LogType);
                m_RC = this.UpdateAll(ipRemoteDb);
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return m_RC;
        }

        /// <summary>
        /// Update all records that are in teh list
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateAll(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            int nbRowAffected = 0;
            string strQuery = "";
            List<object> listObjectToSend = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode m_RC = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                listObjectToSend = new List<object>();
                for (int i = 0; i < this.Count; i++)
                {
                    // Same batching as InsertAll, built from GetRequestUpdate; there is no bulk
                    // path for updates, and only the final send sets m_RC.
                    strQuery += " " + this[i].GetRequestUpdate(listObjectToSend) + "; ";

                    if (listObjectToSend.Count > 250)
                    {
                        _IpRemoteDb.Update(out nbRowAffected, strQuery, listObjectToSend.ToArray());
                        strQuery = "";
                        listObjectToSend.Clear();
                    }
                }

                if (listObjectToSend.Count > 0)
                {
                    m_RC = _IpRemoteDb.Update(out nbRowAffected, strQuery, listObjectToSend.ToArray());
                }

            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return m_RC;
        }

        #region Bulk Insert

        /// <summary>
        /// Create a data table representation for every object
        /// </summary>
        /// <returns></returns>
        protected DataTable ToDataTable()
        {
            // A null name makes ToDataTable take the table name from the first record, which is
            // what BulkInsert uses.
            return this.ToDataTable(null);
        }
        /// <summary>
        /// Create a data table representation for every object
        /// </summary>
        /// <returns></returns>
        protected DataTable ToDataTable(string _tableName)
        {
            DataTable m_ToDataTable = null;
            // Name precedence: a non-blank _tableName, else the first record's TableName, else an
            // unnamed table for an empty list.
            if (_tableName != null &&
                _tableName.Trim() != string.Empty)
            {
                m_ToDataTable = new DataTable(_tableName);
            }
            else if (this.Count > 0)
            {
                // first insert all columns required
                // get the first one for the column's creation
                m_ToDataTable = new DataTable(this[0].TableName);
            }
            else
            {
                m_ToDataTable = new DataTable();
            }

            // pas de données
            if (this.Count <= 0) { return m_ToDataTable; }

            // Columns come only from the first record; an empty list has already returned a table
            // with no columns or rows, so this[0] exists here.
            DataObjectBase firstObject = this[0];
            IData data;
            Type columnType;
            // create columns
            foreach (KeyValuePair<string, DataObjectBaseBinding> entry in firstObject.DBPropertiesBinding)
            {
                // Every bound property must hold an IData; one that does not aborts the whole
                // conversion with InvalidOperationException.
                data = entry.Value.PropertyInfo.GetValue(firstObject, null) as IData;

                // exception
                if (data == null)
                {
                    throw new InvalidOperationException("Properties of ORM objects must implement IData");
                }
                // The column type follows what will be stored: for an enum wrapper the runtime
                // type of the wrapped value, for an IDataObjectDB the type ToDBMethod returns, so
                // an ObjectWrapper<Color> column becomes Int32 through ToArgb, and otherwise the
                // declared data type. These values are read from the first record only.
                columnType = null;
                // particular objects : IDataEnumWrapper
                if (typeof(IDataEnumWrapper).IsAssignableFrom(data.Type))
                {
                    // return enumerated type
                    columnType = ((IDataEnumWrapper)data.ValueObject).ValueObject.GetType();
                }
                else if (typeof(IDataObjectDB).IsAssignableFrom(data.Type))
                {
                    //manage IGUIId
                    columnType = ((IDataObjectDB)data.ValueObject).ToDBMethod().GetType();
                }
                else
                {
                    columnType = data.Type;
                }

                // add column
                m_ToDataTable.Columns.Add(entry.Value.FieldDBNameAttribute.FieldName, columnType);
            }

            // create lines
            List<object> row;
            IData objectData;
            foreach (DataObjectBase dataObjectBase in this)
            {
                // Records whose runtime type differs from the first are skipped without notice,
                // since their bindings need not match the columns.
                if (dataObjectBase.GetType() == firstObject.GetType())
                {
                    row = new List<object>();
                    // Cells are added in binding order, matching the columns only because a record
                    // of the same type enumerates DBPropertiesBinding in the same order as the
                    // first did.
                    foreach (KeyValuePair<string, DataObjectBaseBinding> entry in dataObjectBase.DBPropertiesBinding)
                    {
                        // ident : field skipped
                        if (entry.Value.FieldDBNameAttribute.IsIdentity)
                        {
                            // Identity fields are never sent; the cell is left null whatever value
                            // the record holds.
                            row.Add(null);
                        }
                        else
                        {
                            // Mirrors the column rules: a null value gives a null cell, an enum
                            // wrapper gives its inner value and an IDataObjectDB gives its
                            // ToDBMethod result, such as the PNG bytes of an ObjectWrapper<Image>.
                            objectData = entry.Value.PropertyInfo.GetValue(dataObjectBase, null) as IData;
                            // null is auhtorized
                            if (objectData.IsNull)
                            {
                                row.Add(null);
                            }
                            else if (typeof(IDataEnumWrapper).IsAssignableFrom(objectData.Type))
                            {
                                // return real enumerated value
                                row.Add(((IDataEnumWrapper)objectData.ValueObject).ValueObject);
                            }
                            else if (typeof(IDataObjectDB).IsAssignableFrom(objectData.Type))
                            {
                                //manage IGUIId
                                row.Add(((IDataObjectDB)objectData.ValueObject).ToDBMethod());
                            }
                            else
                            {
                                row.Add(objectData.ValueObject);
                            }
                        }
                    }
                    m_ToDataTable.Rows.Add(row.ToArray());
                }
            }
            return m_ToDataTable;
        }

        /// <summary>
        /// Insert all rows in teh DataTable
        /// </summary>
        /// <returns></returns>
        protected TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BulkInsert(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Converts the whole list under the first record's table name and passes the
            // connection's return code straight through; exceptions are left to the caller.
            return _IpRemoteDb.BulkInsert(this.ToDataTable());
        }

        #endregion

    }
}
