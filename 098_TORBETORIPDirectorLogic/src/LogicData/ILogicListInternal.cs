using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Definition of an ILogicListInternal
    /// 
    /// </summary>
    /// <typeparam name="T">ILogic...</typeparam>
    /// <typeparam name="U">...DAFilterList</typeparam>
    internal interface ILogicListInternal<T, U> : ILogicList<T> where T : class
    {
        /// <summary>
        /// 
        /// Initialise cette liste en fonction de la liste source passée en paramètre
        /// 
        /// </summary>
        /// <param name="_daObjects">source</param>
        void From(IList<U> _daObjects);
    }
}
