/*
 * Holds a logic tree that mirrors a data-access nested-set tree. The constructor creates an empty
 * root node through the internal factory. From builds a complete new node tree from the source
 * root, and the node's own From recurses into the children.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
  #region Class NestedSetTreeInternal

  internal class NestedSetTreeInternal<T, U, V> : ILogicNestedSetTreeInternal<T, U, V>
    where T : class, ICloneable
    where U : T, IConvertible<V>
    where V : class, IDANestedSet<V> 
    
  {
    #region Members

    private ILogicNestedSetTreeNodeInternal<T, U, V> m_Root;
    public ILogicNestedSetTreeNode<T> Root { get { return m_Root; } }

    private string m_LogType = "NestedSetTreeInternal";

    #endregion Members
        
    #region Constructor

    public NestedSetTreeInternal()
      : base()
    {
      m_Root = LogicFactoryInternal.Instance.CreateILogicNestedSetTreeNode<T, U, V>("LogicNestedSetTree");
    }
    #endregion Constructor

    #region Methods

    #region Public

    public void From(IDANestedSetTree<V> _SourceNestedSetTree)
    {
      try
      {
        ILogicNestedSetTreeNodeInternal<T, U, V> temp;
        // Building into a separate node and assigning m_Root only afterwards means that a failure
        // partway through leaves the previous root untouched. Such a failure is rethrown by the
        // node's From and logged here; a null source fails at Root in the same way.
        temp = LogicFactoryInternal.Instance.CreateILogicNestedSetTreeNode<T, U, V>("LogicNestedSetTree");
        temp.From(_SourceNestedSetTree.Root);
        m_Root = temp;

      }
      catch (Exception _exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);

      }
    }
    #endregion Public
    #endregion Methods
  }
  #endregion Class NestedSetTreeInternal
}
