using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal abstract partial class NestedSetTree<T> : IDAPrivateNestedSetTree<T>
      where T : IDANestedSet<T>
  {
    #region internal member
    /// <summary>
    /// Four lists track the state of pending elements. All are created empty in the constructor and
    /// are never null.
    /// </summary>
    List<object> m_suspended;
    List<object> m_deleted;
    List<object> m_updated;
    List<object> m_added;

    #endregion internal member

    #region constructors

    /// <summary>
    /// Initializes a new instance of the NestedSetTree class
    /// </summary>
    public NestedSetTree()
    {
      m_suspended = new List<object>();
      m_deleted = new List<object>();
      m_updated = new List<object>();
      m_added = new List<object>();

      // Starts with no root. Dispose does nothing while no root has been set.
      RootElement = default(T);
      IsInit = false;
      SerializationClass = new ReadWriteWithVeniceLockClass();

      SQLQuery = string.Empty;
      SQLFilterQuery = string.Empty;
    }

    #endregion constructors

    #region IDAPrivateNestedSetTree Members

    public bool IsInit
    {
      get;
      set;
    }

    public T RootElement
    {
      get;
      set;
    }

    public string SQLQuery
    {
      get;
      set;
    }

    public string SQLFilterQuery
    {
      get;
      set;
    }
    #endregion

    #region IDisposable Members

    /// <summary>
    /// Does nothing when RootElement was never set or has already been released.
    /// </summary>
    public void Dispose()
    {
      // Disposing 'RootElement' is also releasing the root.
      // However, this is a special case, the root should appear to be releasing itself
      // So we set the root's parent (itself) to null --> the release cannot go further
      IDANestedSet<T> l_parentTemp = RootElement;
      if (l_parentTemp == null)
        return;

      #region IMPLEMENTATION

      // Clearing the root's parent first stops the release from going past the root.
      l_parentTemp.Parent = default(T);

      RootElement.Dispose();
      // Cleared afterwards so the tree no longer refers to the disposed root.
      RootElement = default(T);

      #endregion
    }

    #endregion
  }
}
