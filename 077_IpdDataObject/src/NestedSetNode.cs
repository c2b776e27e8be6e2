/*
 * Base class for tree nodes stored in nested-set form. Each node carries Left and Right bounds, a
 * Level and a parent ID column, alongside in-memory Parent and Children links and the
 * NestedSetTree it belongs to. Derived types supply the ordering through CompareTo, which
 * ChildrenSorted uses.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// T must be the deriving class itself and have a parameterless constructor, so Children,
    /// Parent and Equals all work in terms of the concrete node type.
    /// </summary>
    public abstract class NestedSetNode<T> : DataObjectBase, IEquatable<T>, INestedSet<T>, IComparable<T> where T : NestedSetNode<T>, new()
    {
        protected List<T> m_Children;

        protected NestedSetTree<T> m_MyTree;

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();

        [FieldDBName(true, "Left", false, false, false, false, false)]
        public DataPrimitif<Int32> Left
        {
            get { return m_Left; }
        }
        protected DataPrimitif<Int32> m_Left = new DataPrimitif<Int32>();

        [FieldDBName(true, "Right", false, false, false, false, false)]
        public DataPrimitif<Int32> Right
        {
            get { return m_Right; }
        }
        protected DataPrimitif<Int32> m_Right = new DataPrimitif<Int32>();

        [FieldDBName(true, "Level", false, false, false, false, false)]
        public DataPrimitif<Byte> Level
        {
            get { return m_Level; }
        }
        protected DataPrimitif<Byte> m_Level = new DataPrimitif<Byte>();

        [FieldDBName(true, "NParentID", false, true, false, false, false)]
        public DataPrimitif<Int32> NParentID
        {
            get { return m_NParentID; }
        }
        protected DataPrimitif<Int32> m_NParentID = new DataPrimitif<Int32>();

        protected T m_Parent = default(T);
        /// <summary>
        /// The parent node in the tree or NULL for root node
        /// </summary>
        public T Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        public NestedSetTree<T> MyTree
        {
            get { return m_MyTree; }
            set { m_MyTree = value; }
        }

        public List<T> Children
        {
            get { return m_Children; }
        }

        /// <summary>
        /// Sorts a copy with List.Sort and T's CompareTo, leaving the order of Children itself
        /// untouched; each call allocates a new list.
        /// </summary>
        public List<T> ChildrenSorted
        {
            get 
            {
                List<T> sortedChildren = new List<T>(m_Children);
                sortedChildren.Sort();
                return sortedChildren;
            }
        }

        /// <summary>
        /// Left and Right start at Int32.MinValue and Level at Byte.MaxValue, and WasChanged is
        /// reset right after each, so these starting values are marked as unchanged.
        /// </summary>
        public NestedSetNode(String _ClassName)
            : base(_ClassName, 0, 0)
        {
            try
            {
                m_Children = new List<T>();
                m_Left.Value = Int32.MinValue; m_Left.WasChanged = false;
                m_Right.Value = Int32.MinValue; m_Right.WasChanged = false;
                m_Level.Value = Byte.MaxValue; m_Level.WasChanged = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This base version ignores _Node; it only clears the m_PropertyByPropertyInfo cache when
        /// that cache exists.
        /// </summary>
        public virtual void UpgradeByOtherNestedSetNode(T _Node)
        {
            try
            {
            if (m_PropertyByPropertyInfo != null)
                m_PropertyByPropertyInfo.Clear();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Empty hook that derived node types can override to set up a root node.
        /// </summary>
        public virtual void InitRootNode()
        {}

        /// <summary>
        /// Defines the order that ChildrenSorted uses.
        /// </summary>
        public abstract int CompareTo(T other);

        #region Members of IEquatable<NestedSetNode>

        /// <summary>
        /// Goes through Equals(object), so node equality is whatever that override decides, not a
        /// comparison of IDs or bounds.
        /// </summary>
        public bool Equals(T other)
        {
            return this.Equals((object)other);
        }

        #endregion
    }
}
