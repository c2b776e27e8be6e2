using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ILogicNestedSetTree réservé à l'usage interne.
    /// 
    /// </summary>
    internal interface ILogicNestedSetTreeInternal<T, U, V> : ILogicNestedSetTree<T> where T : class where U : T, IConvertible<V> where V : class, IDANestedSet<V>
    {
        /// <summary>
        /// 
        /// Convertit un arbre Nested Set DA en arbre Nested Set Logique
        /// 
        /// </summary>
        /// <param name="_SourceNestedSetTree"></param>
        /// <returns></returns>
        void From(IDANestedSetTree<V> _SourceNestedSetTree);
    }
}
