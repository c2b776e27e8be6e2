using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Private Version of Nested Tree
    /// </summary>
    internal interface ICtrlNestedSetTreePrivate<T, U, V> : ICtrlNestedSetTreeInternal<T, U, V>, ICtrlNestedSetTree<T>
        where T : class
        where U : T, ICtrlDataBaseInternal<U, V>, IEquatable<V> // Note the constraint!
        where V : class
    {
        /// <summary>
        /// Syncs child nodes at every depth, not just direct children.
        /// </summary>
        void SyncRecursiveChilds();
    }
}
