#region "Using..."
using System.Collections;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Dictionary of per-level elements. T must be a class so that Get and GetFirstLevel can return
    /// null for a missing level.
    /// </summary>
    interface IDAListType<T>:IDictionary
       where T : class,IDAListTypeElem
    {
        #region "Methods"
        /// <summary>
        /// Add an object to the IDAListType
        /// </summary>
        /// <param name="_object"></param>
        void Add(T _object);
        /// <summary>
        /// Remove an object of the IDAListType
        /// </summary>
        /// <param name="_object"></param>
        void Remove(T _object);
        #endregion

        #region "Methods"
        /// <summary>
        /// Permit to get the object corresponding to the level.
        /// If the corresponding level don't exist then return null.
        /// </summary>
        /// <param name="_level"></param>
        /// <returns></returns>
        T Get(int _level);
        /// <summary>
        /// Permit to get the object corresponding to the first level. 
        /// If the corresponding level don't exist then return null.
        /// </summary>
        /// <returns></returns>
        T GetFirstLevel();
        #endregion

        #region "Properties"
        /// <summary>
        /// Number of level inside this IDAListType
        /// </summary>
        int NbLevel { get; }
        #endregion
    }
}
