/*
 * The node contract for a tree kept in nested-set form. Each node carries Left, Right and Level
 * next to a stored parent id. It also holds links to its in-memory Parent and Children, and a
 * settable back reference to the IDANestedSetTree that holds it.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    /// <summary>
    /// The constraint T : IDANestedSet&lt;T&gt; makes Parent, Children and the results of
    /// GetRecursiveChildrenSorted use the concrete node type, so walking the tree needs no casts.
    /// </summary>
    internal interface IDANestedSet<T> : IDADataObjectBase<T>, ICloneable, IComparable, IEquatable<T>, IComparable<T> where T : IDANestedSet<T> {
        
        DataPrimitif<int> ID {
            get;
        }
        
        DataPrimitif<int> Left {
            get;
        }
        
        DataPrimitif<int> Right {
            get;
        }
        
        DataPrimitif<byte> Level {
            get;
        }
        
        DataPrimitif<int> NParentID {
            get;
        }
        
        T Parent {
            get;
            set;
        }
        
        List<T> Children {
            get;
        }
        
        List<T> ChildrenSorted {
            get;
        }
        
        IDANestedSetTree<T> MyTree {
            get;
            set;
        }
        
        void InitRootNode();
        
        void UpgradeByOtherNestedSetNode(T _node);
        
        List<T> GetRecursiveChildrenSorted();
    }
}
