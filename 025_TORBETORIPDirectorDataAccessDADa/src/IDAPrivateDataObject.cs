/*
 * Internal contract that each persisted data object of type T exposes to the data layer. It covers
 * its table name, its map of database property bindings, queries that return lists of T, builders
 * for insert, update and replace-into SQL strings, and the steps that read rows from a
 * SqlDataReader. The select overloads differ only in which of a transaction, a lock flag, a
 * change-tracking flag and an abort object they take.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDataObject<T> : IDADataObjectBase<T>, ICloneable, IComparable, IEquatable<T>, IComparable<T>
      where T : IDADataObjectBase<T>
  {
    string TableName
    {
      get;
      set;
    }

    Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
    {
      get;
      set;
    }

    /// <summary>
    /// In the overloads that take the abort object by ref, the implementation may replace the
    /// reference the caller holds, not only use it.
    /// </summary>
    ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged);
    ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject);
    ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _SetWasChanged);
    /// <summary>
    /// The params overloads take no change-tracking flag, so the caller cannot choose it through
    /// them.
    /// </summary>
    ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, params object[] _Params);
    ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, params object[] _Params);
    ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject);
    ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged);
    ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject);
    ReturnCodeGeneric<List<T>> SelectFromDBWithLock(string _Query, object[] _Params, bool _SetWasChanged);
    ReturnCodeGeneric<List<T>> SelectFromDBWithLock(string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject);
    /// <summary>
    /// _WithLock and _SetWasChanged are adjacent bools, so swapping them still compiles; naming the
    /// arguments at the call makes the order explicit.
    /// </summary>
    ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged);
    ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged, ref IDAAbortObject _AbortObject);
    ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged);
    ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged, ref IDAAbortObject _AbortObject);

    ReturnCodeGeneric<string> GetRequestInsert(List<object> _ArrayObject);
    ReturnCodeGeneric<string> GetRequestUpdate(List<object> _arrayObject);
    ReturnCodeGeneric<string> GetRequestReplaceInto(List<object> _arrayObject);
    /// <summary>
    /// The default of true is bound by the static type at the call, so it applies only when the
    /// call goes through this interface.
    /// </summary>
    ReturnCodeGeneric<string> GetDbFieldForQuery(bool _withNoUpdatable = true);

    /// <summary>
    /// FillObjects returns a list built from the reader, while SetFieldValue takes the same reader
    /// and flag and returns nothing, so its result lands in the instance it is called on.
    /// </summary>
    List<T> FillObjects(SqlDataReader _reader, bool _SetWasChanged);
    List<T> FillObjects(SqlDataReader _reader, bool _SetWasChanged, ref IDAAbortObject _AbortObject);
    void SetFieldValue(SqlDataReader _reader, bool _SetWasChanged);
  }
}
