/*
 * Internal list of T that is filled from a list of Logic V items. One overload takes a
 * FactoryMethod<T,V>, and the other also takes a FromMethod<T,V> delegate.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlObservableCollectionInternal<T, U, V> : ICtrlObservableCollection<T>, System.Collections.Generic.IList<T>, ICtrlDataBaseInternal<IList<V>>
        where T : class
        where U : T, ICtrlDataBaseInternal<V> , IEquatable<V>
        where V : class
    {
        void From(IList<V> _SourceList, FactoryMethod<T,V> _factory);
        void From(IList<V> _SourceList, FactoryMethod<T,V> _factory, FromMethod<T,V> _from);
    }
}
