using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ILogicNestedSetTreeNode réservé à l'usage interne.
    /// 
    /// </summary>
    internal interface ILogicNestedSetTreeNodeInternal<T, U, V> : ILogicNestedSetTreeNode<T> where T : class where U : T, IConvertible<V> where V : class, IDANestedSet<V>
    {
        /// <summary>
        /// 
        /// Convertit un noeud Nested Set DA (et ses enfants) en noeud Nested Set Logique
        /// 
        /// </summary>
        void From(IDANestedSet<V> _SourceNestedSetTreeNode);
    }
}
