using System;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Keyword value stored as an int, tied to the asset that owns it.
  /// </summary>
  internal class DataPrimitifKW : DataPrimitif<int>, IDAPrivateDataPrimitifKW
  {
    private IDAAsset m_Owner;

    public IDAAsset Owner
    {
      get
      {
        return (m_Owner);
      }
    }

    /// <summary>
    /// The owner is fixed at construction and has no setter.
    /// </summary>
    internal DataPrimitifKW(IDAAsset _owner)
      : base()
    {
      m_Owner = _owner;
    }

    #region IDADataPrimitifKW Members

    /// <summary>
    /// Tells whether to load data from another depandance or not
    /// Often when not Connected
    /// </summary>
    public override ReturnCodeGeneric<Int32> Get()
    {
      // Get never reads from the database. It returns the cached Value with an OK code every time.
      ReturnCode l_ReturnCode;

      #region IMPLEMENTATION

      // no connection there is no solution to get the info we sould be connected to DB
      l_ReturnCode = ReturnCode.OnlyOk;

      #endregion
      return new ReturnCodeGeneric<Int32>(Value, l_ReturnCode);
    }

    /// <summary>
    /// Tells whether to load data from another depandance or not
    /// Often when not Connected
    /// </summary>
    public virtual ReturnCode Set(Int32 _Value)
    {
      ReturnCode l_ReturnCode;

      #region IMPLEMENTATION

      // no connection there is no solution to get the info we sould be connected to DB
      l_ReturnCode = ReturnCode.OnlyOk;
      // Writes the backing field directly and then marks the value as not serialized, so it is
      // stored again later.
      m_Value = _Value;

      WasSerialized = false;

      #endregion
      return l_ReturnCode;
    }
    #endregion

    #region IComparable Members

    /// <summary>
    /// Reference identity only: 0 for the same instance, -1 otherwise, even for an equal value or
    /// null. Not usable for sorting.
    /// </summary>
    public int CompareTo(object obj)
    {
      int l_result = -1;

      #region IMPLEMENTATION

      if(this == obj)
        l_result = 0;

      #endregion IMPLEMENTATION

      return (l_result);
    }

    #endregion

    #region ICloneable Members
    /// <summary>
    /// Clones the current instance
    /// </summary>
    public object Clone()
    {
      // The clone shares the same Owner reference. Only Value is copied.
      DataPrimitifKW l_Result;

      #region IMPLEMENTATION

      l_Result = new DataPrimitifKW(Owner);
      l_Result.Value = Value;

      #endregion IMPLEMENTATION

      return l_Result;
    }

    #endregion
  }
}
