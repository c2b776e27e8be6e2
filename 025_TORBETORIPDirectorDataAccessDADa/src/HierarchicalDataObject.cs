/*
 * Abstract base for data objects that have an ID and also carry a flag saying whether their
 * hierarchy has been loaded. The flag is only stored and returned here, and nothing in this class
 * sets it.
 */
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal abstract class HierarchicalDataObject<T, U> : DataObjectBaseWithID<T>
      where T : IDADataObjectBase<T>
      where U : HierarchicalDataObject<T, U>
  {
    #region IDAPrivateHierarchicalDataObject<T> Members
    bool m_IsHierarchyLoaded;

    public bool IsHierarchyLoaded
    {
      get { return m_IsHierarchyLoaded; }
      set { m_IsHierarchyLoaded = value; }
    }

    #endregion
  }
}
