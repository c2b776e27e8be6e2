using System.Collections.Generic; 
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Defines a DataHead with an ID in the Database (actually all our DataHead than the UserToken have a unique 'ID')
  /// </summary>
  internal abstract class DataObjectBaseWithID<T> : DataObjectBase<T, DataObjectBaseWithID<T>>
      where T : IDADataObjectBase<T>
  {
    /// <summary>
    /// Create a new Instance of DataObjectBaseWithID with the name of concretes classes
    /// </summary>
    /// <param name="_dataObjectName">Concrete type name</param>
    internal DataObjectBaseWithID(string _dataObjectName, int _UserLevel, int _ApplicationLevel)
      : base(_dataObjectName, _UserLevel,_ApplicationLevel)
    {
    }

    /// <summary>
    /// Build concrete object list from a database
    /// </summary>
    /// <param name="_reader">Database reader</param>
    /// <param name="_SetWasChanged">Set all fields as WasChanged (Change tracking)</param>
    internal override List<T> FillObjects(SqlDataReader _reader, bool _SetWasChanged)
    {
      // Holds the ID read from the reader after the base class has built the objects.
      ReturnCodeGeneric<long> l_ID;
      #region IMPLEMENTATION
      // The base class builds the instances first. This override only adds the ID afterwards.
      List<T> l_objects = base.FillObjects(_reader, _SetWasChanged);

      // If ID column exists then propagate it to DataObjectBase for all returned instanciated Objects
      l_ID = TryGetInt64(ID.DBName);
      // When the column is missing or unreadable, the IDs are left exactly as the base fill set
      // them; an ID the base fill read from its own row is kept.
      if (l_ID.ReturnCode.IsOk)
      {
        foreach (T l_instance in l_objects)
        {
          if (l_instance.ID.IsNull)
            l_instance.ID.Value = l_ID.Value;
        }
      }
      #endregion IMPLEMENTATION

      return l_objects;
    }
  }
}
