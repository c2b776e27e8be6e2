using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Private Interface Implementation of Node in Nested Set Tree
    /// </summary>                
    internal interface ICtrlNestedSetTreeNodePrivate<T, U, V> : ICtrlNestedSetTreeNodeInternal<T, U, V>, ICtrlNestedSetTreeNode<T>
        where T : class
        where U : T, ICtrlDataBaseInternal<U, V>, IEquatable<V> // Note the constraint!
        where V : class
    {
        /// <summary>
        /// Logic node wrapped here, typed by V, the logic-side type also used in U's constraint;
        /// read-only.
        /// </summary>
        ILogicNestedSetTreeNode<V> SourceNestedSetTreeNode { get; }
    }
}
