using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Conversion and equality of a nested-set tree node: From mirrors a logic node and its
    /// children, To writes the item back into that same logic node.
    /// </summary>
    internal partial class NestedSetTreeNodeInternal<T, U, V> : ICtrlNestedSetTreeNode
    {
        public override void From(ILogicNestedSetTreeNode<V> _obj)
        {
            try
            {
                // The flattened list is rebuilt from the new children on its next read.
                m_RecursiveChilds = null;
                m_SourceNestedSetTreeNode = _obj;

                m_Item.From(_obj.Item);
                Left = _obj.Left;
                Right = _obj.Right;
                Level = _obj.Level;
                NParentID = _obj.NParentID;

                Childs.Clear();
                foreach (ILogicNestedSetTreeNode<V> logicChild in _obj.Childs)
                {
                    ICtrlNestedSetTreeNodeInternal<T, U, V> child = CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode<T, U, V>("NestedSetTreeNode.From", m_ParentTree);
                    child.From(logicChild);
                    Childs.Add(child);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Before any From the source is null: the error is logged and null returned.
        /// </summary>
        public override ILogicNestedSetTreeNode<V> To()
        {
            try
            {
                m_SourceNestedSetTreeNode.Item = m_Item.To();
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return m_SourceNestedSetTreeNode;
        }

        /// <summary>
        /// Two nodes are equal when they hold equal items.
        /// </summary>
        public bool Equals(ICtrlNestedSetTreeNode<T> _other)
        {
            return _other != null && (ReferenceEquals(this, _other) || (m_Item != null && m_Item.Equals(_other.Item)));
        }
    }
}
