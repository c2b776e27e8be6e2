using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A list of logic objects built from data-access objects (class ListInternal).
    /// </summary>
    internal interface ILogicList<T> : IList<T>
    {
    }
}
