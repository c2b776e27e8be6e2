/*
 * Internal, disposable tree node wrapping an ILogicNestedSetTreeNode<V>. T is the public node
 * type, and U must be a T that is also convertible against V and comparable with it.
 * SyncRecursiveChilds takes an _OnlyIfNeeded flag.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlNestedSetTreeNodeInternal<T, U, V> : ICtrlNestedSetTreeNode<T>, IDisposable, IAvailableItemInfo, ICtrlDataBaseInternal<ICtrlNestedSetTreeNode<T>, ILogicNestedSetTreeNode<V>>, IEquatable<ICtrlNestedSetTreeNode<T>>
        where T : class
        where U : T, ICtrlDataBaseInternal<U, V>, IEquatable<V>
        where V : class
    {
        void SyncRecursiveChilds(bool _OnlyIfNeeded);
    }
}
