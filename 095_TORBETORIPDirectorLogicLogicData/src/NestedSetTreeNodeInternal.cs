/*
 * One node of the logic nested-set tree. It wraps a logic item of type U converted from a
 * data-access node V and copies that node's Left, Right, Level and NParentID. Its children are
 * built recursively from the source's sorted children. Nodes are created through
 * LogicFactoryInternal, cloned with their children, and compared by their items alone.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
  #region Class NestedSetTreeNodeInternal

  internal class NestedSetTreeNodeInternal<T,U,V>
                            : ILogicNestedSetTreeNodeInternal<T,U,V>
    where T : class,ICloneable
    where U : T, IConvertible<V>
    where V : class, IDANestedSet<V> 
  {
    #region Members

    private static string m_LogType = "NestedSetTreeInternal";

    public T Item
    {
      get { return m_Item; }
      set
      {
        // Stores through a cast to U, so assigning a T that is not also a U throws
        // InvalidCastException.
        m_Item = (U)value;
      }
    }
    
    public List<ILogicNestedSetTreeNode<T>> Childs
    {
      get;
      private set;
    }

    public Byte Level
    {
      get;private set;
    }

    public int Left
    {
        get;private set;
    }
    
    public int Right
    {
        get;private set;
    }

    public int NParentID
    {
        get;
        private set;
    }
    private U m_Item;

    #endregion Members

    #region Constructor

    public NestedSetTreeNodeInternal()
      : base()
    {
      m_Item = (U)LogicFactory.Instance.CreateInstance<T>("LogicNestedSetTreeNode");
      Childs = new List<ILogicNestedSetTreeNode<T>>();
      // Int32.MinValue bounds and a Byte.MaxValue level mark a node that From has not filled yet;
      // NParentID stays at zero.
      Left = Int32.MinValue;
      Right = Int32.MinValue;
      Level = Byte.MaxValue;
    }
    #endregion Constructor

    #region Methods

    #region Public

    public void From(IDANestedSet<V> _SourceNestedSetTreeNode)
    {
      ILogicNestedSetTreeNodeInternal<T, U, V> tempLogicNestedSetTreeNode = null;
      try
      {
        // The source must really be a V or this cast throws; the exception is then logged and
        // rethrown, and the node keeps its previous values.
        m_Item.From((V)_SourceNestedSetTreeNode);
        Left = _SourceNestedSetTreeNode.Left;
        Right = _SourceNestedSetTreeNode.Right;
        Level = _SourceNestedSetTreeNode.Level;
        NParentID = _SourceNestedSetTreeNode.NParentID;
        Childs.Clear();
        // Children are appended in the order ChildrenSorted yields them, and each one is converted
        // by its own recursive From.
        foreach (V _daNestedSet in _SourceNestedSetTreeNode.ChildrenSorted)
        {
          tempLogicNestedSetTreeNode = LogicFactoryInternal.Instance.CreateILogicNestedSetTreeNode<T, U, V>("LogicNestedSetTree");
          tempLogicNestedSetTreeNode.From(_daNestedSet);
          Childs.Add(tempLogicNestedSetTreeNode);
        }
      }
      catch (Exception _exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
        // Rethrowing makes a failure anywhere in the subtree abort each enclosing From in turn,
        // with each level logging it again, until a caller that does not rethrow catches it.
        throw;
      }
    }

    public object Clone()
    {
      object returnObject;
      try
      {
        // If the factory returns anything other than a NestedSetTreeNodeInternal, the as cast
        // gives null and the next line throws. The catch turns that into a null result.
        NestedSetTreeNodeInternal<T, U, V> tempReturnObject = LogicFactoryInternal.Instance.CreateILogicNestedSetTreeNode<T, U, V>("LogicNestedSetTreeNode") as NestedSetTreeNodeInternal<T,U,V>;
        tempReturnObject.Item = m_Item.Clone() as T;
        tempReturnObject.Childs = Childs.IDP_DeepClone<ILogicNestedSetTreeNode<T>>();
        tempReturnObject.Level = Level;
        tempReturnObject.Left = Left;
        tempReturnObject.Right = Right;
        tempReturnObject.NParentID = NParentID;
        returnObject = tempReturnObject;
      }
      catch (Exception _exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
        returnObject = null;
      }
      return returnObject;
      

    }

    /// <summary>
    /// Walks the given node's subtree depth-first in pre-order, appending each descendant's item
    /// but not _Node's own. With children A (holding A1) and B, it adds A, A1, B. Only the
    /// arguments are read, not this node's state.
    /// </summary>
    public void GetSonListRecursiv(ILogicNestedSetTreeNode<T> _Node, IList<T> list)
    {
      try
      {
        if (_Node != null)
        {

          for (int i = 0; i < _Node.Childs.Count; i++)
          {
            list.Add(_Node.Childs[i].Item);

            if (_Node.Childs[i].Childs.Count > 0)
            {
              GetSonListRecursiv(_Node.Childs[i], list);
            }
          }
        } 
      }
      catch (Exception _exception)
      {
        // Logged without rethrow, so after a failure the list keeps the items appended up to that
        // point.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);

      }

    }
    #endregion Public

    #region IEquatable<ILogicNestedSetTreeNode<T>>
    public override bool Equals(object obj)
    {
      ILogicNestedSetTreeNode<T> objAsLogicNestedSetTreeNode = obj as ILogicNestedSetTreeNode<T>;
      if (objAsLogicNestedSetTreeNode != null)
      {
        return Equals(objAsLogicNestedSetTreeNode);
      }
      else
      {
        return base.Equals(obj);
      }
    }

    /// <summary>
    /// Nodes count as equal when their items are equal; bounds, level and children are not
    /// compared. A null other or a throwing comparison yields false.
    /// </summary>
    public bool Equals(ILogicNestedSetTreeNode<T> other)
    {
      bool bRet = false;
      try
    {
        if (other != null)
        {
            bRet = m_Item.Equals(other.Item);
        }
      }
      catch (Exception _exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);

      }


      return bRet;
    }
    #endregion IEquatable<ILogicNestedSetTreeNode<T>>

    #endregion Methods
  }
  #endregion Class NestedSetTreeNodeInternal
}
