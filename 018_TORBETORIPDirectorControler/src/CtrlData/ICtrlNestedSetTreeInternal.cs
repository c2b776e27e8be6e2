using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of a nested-set tree: T is the exposed item type, U its internal implementation
	/// backed by V, the logic item. Implemented by NestedSetTreeInternal (016).
	/// </summary>
	internal interface ICtrlNestedSetTreeInternal<T, U, V> : ICtrlNestedSetTree<T>, ICtrlDataBaseInternal<ILogicNestedSetTree<V>>
		where T : class
		where U : T, ICtrlDataBaseInternal<U, V>, IEquatable<V>
		where V : class
	{
	}
}
