/*
 * A List<T> of data objects that writes all its items to the database as batched SQL. Each write
 * operation has one form that opens its own IInfraRemoteDb through InfraFactoryDataAccess,
 * delegates, and destroys the connection in finally. Another form works on a connection the caller
 * supplies. The batch forms ask each item, cast to IDAPrivateDataObject<T>, for its statement text
 * and let it append its parameter values to a shared list. The accumulated text is sent once the
 * parameter count passes a threshold, and again for whatever is left at the end. InsertAll can
 * instead turn the list into a DataTable by reflection and bulk-insert it. Exceptions are logged
 * rather than thrown and are reported as NOT_OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using IpdDataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Every element is cast to IDAPrivateDataObject&lt;T&gt;, so each item must implement that
    /// interface. A failed cast throws inside the try blocks and is logged.
    /// </summary>
    [Serializable()]
    class ListDataObjectBase<T, U> : List<T>, IDAPrivateListDataObjectBase<T, U>
        where T : IDADataObjectBase<T>
        where U : IDAPrivateDataObject<T>
        {
            private string m_LogType = "DADataObject";

            #region Methods
            /// <summary>
            /// Row-by-row insert on a connection created just for this call.
            /// </summary>
            public ReturnCode InsertAll()
            {
                return InsertAll(false);
            }
            public ReturnCode InsertAll(IInfraRemoteDb _IpRemoteDb)
            {
                return InsertAll(_IpRemoteDb, false);
            }
            /// <summary>
            /// Runs the inserts on the transaction's own connection so they take part in it. The
            /// argument is expected to be a PrivateDBTransaction.
            /// </summary>
            public ReturnCode InsertAll(IDADBTransaction _transaction)
            {
                return InsertAll((_transaction as PrivateDBTransaction).IPRemoteDB, false);
            }
            /// <summary>
            /// The connection is destroyed in finally even if the insert throws. If creating it
            /// fails, the exception is logged and NOT_OK is returned.
            /// </summary>
            public ReturnCode InsertAll(bool _bulkMode)
            {
                IInfraRemoteDb l_IpRemoteDb = null;
                ReturnCode l_RetCode = ReturnCode.NOT_OK;
                try
                {
                    l_IpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertAll", m_LogType);
                    l_RetCode = InsertAll(l_IpRemoteDb, _bulkMode);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    if (l_IpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IpRemoteDb);
                        l_IpRemoteDb = null;
                    }
                }
                return l_RetCode;
            }
            /// <summary>
            /// In bulk mode BulkInsert is tried first. Any result other than OK falls through to
            /// the statement path, so the rows are still inserted one statement at a time.
            /// </summary>
            public ReturnCode InsertAll(IInfraRemoteDb _IpRemoteDb, bool _bulkMode)
            {
                String l_SQLString = String.Empty;
                List<Object> l_ListParamValue = null;
                ReturnCode l_RetCode = ReturnCode.NOT_OK;
                ReturnCodeGeneric<String> l_RetCodeRequest = null;

                try
                {
                    if (_bulkMode && BulkInsert(_IpRemoteDb) == ReturnCode.OK)
                    {
                        l_RetCode = ReturnCode.OK;
                    }
                    else// if no bulkmode of the bulkmode failed, uses individual insert
                    {
                        // Starts at OK and is downgraded by any failed batch, but later batches
                        // are still sent. A request that fails stops the loop and drops the
                        // statements not yet sent, while batches already sent stay in the
                        // database.
                        l_RetCode = ReturnCode.OK;
                        l_ListParamValue = new List<Object>();
                        for (int i = 0; i < this.Count; i++)                        
                        {
                            // The item returns its INSERT text and appends its parameter values to
                            // the shared list. The combined text and list are sent together in one
                            // Insert call.
                            l_RetCodeRequest = ((IDAPrivateDataObject<T>)this[i]).GetRequestInsert(l_ListParamValue);
                            if (l_RetCodeRequest == ReturnCode.OK && l_RetCodeRequest.ReturnValue != null)
                            {
                                // Statements are joined with "; " so a single Insert call runs
                                // several of them.
                                l_SQLString += " " + l_RetCodeRequest.ReturnValue + "; ";

                                //update per 250 commands
                                if (l_ListParamValue.Count > 250)
                                {
                                    // The threshold counts parameter values, not statements. With
                                    // 10 parameters per object, the list reaches 260 at the 26th
                                    // object and that batch is sent. Text and list are then reset
                                    // together so they stay in step.
                                    if (_IpRemoteDb.Insert(l_SQLString, l_ListParamValue.ToArray()) != ReturnCode.OK)
                                    { l_RetCode = ReturnCode.NOT_OK; }
                                    l_SQLString = string.Empty;
                                    l_ListParamValue.Clear();
                                }
                            }
                            else
                            {
                                // Clearing the list means the final send below is skipped, so
                                // nothing from the unfinished batch reaches the database.
                                l_RetCode = ReturnCode.NOT_OK;
                                l_ListParamValue.Clear();
                                break;
                            }
                        }
                        //if some objects still to insert
                        if (l_ListParamValue.Count > 0)
                        {
                            // Sends the last partial batch. A failure here replaces the overall
                            // result with the code Insert returned.
                            ReturnCodeGeneric<int> l_rc = _IpRemoteDb.Insert(l_SQLString, l_ListParamValue.ToArray());
                            if (l_rc != ReturnCode.OK)
                            {
                                l_RetCode = l_rc;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    l_RetCode = ReturnCode.NOT_OK;
                }
                return l_RetCode;
            }
            /// <summary>
            /// If creating the connection throws, the initial NOT_OK with -1 is returned unchanged.
            /// </summary>
            public ReturnCodeGeneric<int> UpdateAll()
            {
                IInfraRemoteDb l_IpRemoteDb = null;
                ReturnCodeGeneric<int> l_RetVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
                try
                {
                    l_IpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAll", m_LogType);
                    l_RetVal = UpdateAll(l_IpRemoteDb);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    if (l_IpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IpRemoteDb);
                        l_IpRemoteDb = null;
                    }
                }

                return l_RetVal;
            }
            /// <summary>
            /// ReturnValue sums the counts returned by each successful batch: two OK batches
            /// returning 120 and 80 give OK with 200. A failed batch replaces the whole result with
            /// that batch's return. Later OK batches add their counts onto it, but the code stays
            /// the failed one.
            /// </summary>
            public ReturnCodeGeneric<int> UpdateAll(IInfraRemoteDb _IpRemoteDb)
            {
                String l_SQLString = String.Empty;
                List<Object> l_ListParamValue = null;
                ReturnCodeGeneric<int> l_RetVal = null;
                // Starts at OK with 0, so an empty list returns OK with 0 without calling the
                // database.
                ReturnCodeGeneric<int> l_RetValTmp = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
                try
                {
                    l_ListParamValue = new List<Object>();
                    for (int i = 0; i < this.Count; i++)//each DataObjectj for update
                    {
                        l_SQLString = l_SQLString + " " + ((IDAPrivateDataObject<T>)this[i]).GetRequestUpdate(l_ListParamValue).ReturnValue + "; ";

                        //update per 250 commands
                        if (l_ListParamValue.Count > 250)
                        {
                            // Same parameter-count threshold as InsertAll, 250. Each batch is sent
                            // through Update and its count is folded into the running result.
                            l_RetVal = _IpRemoteDb.Update(l_SQLString, l_ListParamValue.ToArray());
                            if (l_RetVal == ReturnCode.OK)
                            { l_RetValTmp.ReturnValue += l_RetVal.ReturnValue; }
                            else
                            { l_RetValTmp = l_RetVal; }
                            l_SQLString = string.Empty;
                            l_ListParamValue.Clear();
                        }
                    }
                    //if some objects still to update
                    if (l_ListParamValue.Count > 0)
                    {
                        l_RetVal = _IpRemoteDb.Update(l_SQLString, l_ListParamValue.ToArray());
                        if (l_RetVal == ReturnCode.OK)
                        { l_RetValTmp.ReturnValue += l_RetVal.ReturnValue; }
                        else
                        { l_RetValTmp = l_RetVal; }
                    }

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // An exception flips the code to NOT_OK but keeps the count summed so far.
                    l_RetValTmp.ReturnCode = ReturnCode.NOT_OK;
                }
                return l_RetValTmp;
            }
            /// <summary>
            /// Same wrapper pattern as UpdateAll: a failure to create the connection returns NOT_OK
            /// with -1.
            /// </summary>
            public ReturnCodeGeneric<int> ReplaceIntoAll()
            {
                IInfraRemoteDb l_IpRemoteDb = null;
                ReturnCodeGeneric<int> l_RetVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
                try
                {
                    l_IpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ReplaceIntoAll", m_LogType);
                    l_RetVal = ReplaceIntoAll(l_IpRemoteDb);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    if (l_IpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IpRemoteDb);
                        l_IpRemoteDb = null;
                    }
                }

                return l_RetVal;
            }
            /// <summary>
            /// Works like UpdateAll, with the same count summing and failure handling, but asks
            /// each item for its replace-into text.
            /// </summary>
            public ReturnCodeGeneric<int> ReplaceIntoAll(IInfraRemoteDb _IpRemoteDb)
            {
                String l_SQLString = String.Empty;
                List<Object> l_ListParamValue = null;
                ReturnCodeGeneric<int> l_RetVal = null;
                ReturnCodeGeneric<int> l_RetValTmp = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
                try
                {
                    l_ListParamValue = new List<Object>();
                    for (int i = 0; i < this.Count; i++)//each DataObjectj for update
                    {
                        // Statements are joined with a single space only, not the "; " that
                        // UpdateAll adds after each one.
                        l_SQLString = l_SQLString + " " + ((IDAPrivateDataObject<T>)this[i]).GetRequestReplaceInto(l_ListParamValue).ReturnValue;

                        //update per 200 commands
                        if (l_ListParamValue.Count > 200)
                        {
                            // This threshold is 200 parameter values, not 250. The batch is sent
                            // through Update.
                            l_RetVal = _IpRemoteDb.Update(l_SQLString, l_ListParamValue.ToArray());
                            if (l_RetVal == ReturnCode.OK)
                            { l_RetValTmp.ReturnValue += l_RetVal.ReturnValue; }
                            else
                            { l_RetValTmp = l_RetVal; }
                            l_SQLString = string.Empty;
                            l_ListParamValue.Clear();
                        }
                    }
                    //if some objects still to update
                    if (l_ListParamValue.Count > 0)
                    {
                        l_RetVal = _IpRemoteDb.Update(l_SQLString, l_ListParamValue.ToArray());
                        if (l_RetVal == ReturnCode.OK)
                        { l_RetValTmp.ReturnValue += l_RetVal.ReturnValue; }
                        else
                        { l_RetValTmp = l_RetVal; }
                    }

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    l_RetValTmp.ReturnCode = ReturnCode.NOT_OK;
                }
                return l_RetValTmp;
            }


            /// <summary>
            /// Without a name, the table takes the first item's TableName, or no name when the list
            /// is empty.
            /// </summary>
            protected DataTable ToDataTable()
            {
                return ToDataTable(null);
            }
            /// <summary>
            /// Columns come from the first item's DBPropertiesBinding, each named by its
            /// FieldDBNameAttribute.FieldName. A column's type comes from the first item's value:
            /// the enum value's runtime type for enum wrappers, the type of ToDBMethod's result for
            /// IDataObjectDB, otherwise IData.Type. Only items of exactly the first item's runtime
            /// type become rows. On an exception the error is logged and the partly filled table is
            /// returned.
            /// </summary>
            protected DataTable ToDataTable(String _tableName)
            {
                Type l_TypeProperty = null;
                DataTable l_DataTable = null;
                IData l_IData = null;
                List<Object> l_DataRow = null;

                IDAPrivateDataObject<T> l_FirstObject = null;

                try
                {
                    // Reads this[0] only when the list has records, so an empty list gives an
                    // empty table.
                    l_FirstObject = this.Count > 0 ? (IDAPrivateDataObject<T>)this[0] : null;
                    // A name passed in is used unless IPD_IsNullEmptyOrSpaces rejects it.
                    if (_tableName != null && !_tableName.IPD_IsNullEmptyOrSpaces())
                    { l_DataTable = new DataTable(_tableName); }
                    else if (this.Count > 0)
                    { l_DataTable = new DataTable(l_FirstObject.TableName); }
                    else
                    { l_DataTable = new DataTable(); }

                    //fill columns name
                    if (this.Count > 0)
                    {
                        foreach (KeyValuePair<String, DataObjectBaseBinding> l_Pair in l_FirstObject.DBPropertiesBinding)
                        {
                            // Column types are read from the first item's property values. A
                            // property that is not IData throws, so the returned table keeps only
                            // the columns added before it.
                            l_IData = l_Pair.Value.PropertyInfo.GetValue(l_FirstObject, null) as IData;
                            if (l_IData == null)
                            { throw new InvalidOperationException("Properties of ORM objects must implement IData"); }

                            //setup datatable column type
                            if (typeof(IDataEnumWrapper).IsAssignableFrom(l_IData.Type))//dataprimitif<enumtype>
                            {
                                l_TypeProperty = ((IDataEnumWrapper)l_IData.ValueObject).ValueObject.GetType();
                            }
                            else if (typeof(IDataObjectDB).IsAssignableFrom(l_IData.Type)) //dataprimitif of dataobjectbase
                            {
                                l_TypeProperty = ((IDataObjectDB)l_IData.ValueObject).ToDBMethod().GetType();
                            }
                            else
                            {
                                l_TypeProperty = l_IData.Type;
                            }
                            // DataTable rejects a second column with the same name, so two
                            // bindings sharing a FieldName throw at this point.
                            l_DataTable.Columns.Add(l_Pair.Value.FieldDBNameAttribute.FieldName, l_TypeProperty);
                        }

                        foreach (T l_Item in this)
                        {
                            //filter on primary type
                            if (l_Item.GetType() != l_FirstObject.GetType())
                            { continue; }

                            //create primary datarow
                            l_DataRow = new List<Object>();
                            foreach (KeyValuePair<String, DataObjectBaseBinding> l_Pair in ((IDAPrivateDataObject<T>)l_Item).DBPropertiesBinding)
                            {
                                // Identity fields always get null in the row, whatever the object
                                // holds.
                                if (l_Pair.Value.FieldDBNameAttribute.IsIdentity)
                                {
                                    l_DataRow.Add(null);
                                }
                                else
                                {
                                    l_IData = l_Pair.Value.PropertyInfo.GetValue(l_Item, null) as IData;
                                    if (l_IData != null)
                                    {
                                        // A null IData value becomes null in the row. Otherwise
                                        // the value is converted the same way as the column type
                                        // above.
                                        if (l_IData.IsNull)
                                        { l_DataRow.Add(null); }
                                        else
                                        {
                                            //setup datatable column type
                                            if (typeof(IDataEnumWrapper).IsAssignableFrom(l_IData.Type))//dataprimitif<enumtype>
                                            {
                                                l_DataRow.Add(((IDataEnumWrapper)l_IData.ValueObject).ValueObject);
                                            }
                                            else if (typeof(IDataObjectDB).IsAssignableFrom(l_IData.Type)) //dataprimitif of dataobjectbase
                                            {
                                                l_DataRow.Add(((IDataObjectDB)l_IData.ValueObject).ToDBMethod());
                                            }
                                            else
                                            {
                                                l_DataRow.Add(l_IData.ValueObject);
                                            }
                                        }
                                    }
                                }
                            }

                            // Rows.Add matches values to columns by position, so each item's
                            // binding order must follow the first item's.
                            l_DataTable.Rows.Add(l_DataRow.ToArray());
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return l_DataTable;
            }
            /// <summary>
            /// InsertAll uses only the OK/not-OK result of this call to decide whether to fall back
            /// to statements.
            /// </summary>
            protected ReturnCode BulkInsert(IInfraRemoteDb _IpRemoteDb)
            {
                return _IpRemoteDb.BulkInsert(this.ToDataTable());
            }

            /// <summary>
            /// Explicit interface member that forwards to List&lt;T&gt;.AddRange, so callers
            /// holding only the interface can append items.
            /// </summary>
            void IDAListDataObjectBase<T>.AddRange(IEnumerable<T> _Items)
            {
                base.AddRange(_Items);
            }
            #endregion
        }
}
