/*
 * Internal side of a controller search filter: it exposes the matching ILogicSearchFilter and can
 * be compared with one.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlSearchFilterInternal : ICtrlSearchFilter, ICtrlDataBaseInternal<ICtrlSearchFilterInternal, ILogicSearchFilter>, IEquatable<ILogicSearchFilter>, ICtrlDataBaseInternal<ILogicSearchFilter>
    {
        ILogicSearchFilter LogicSearchFilter
        {
            get;
        }
    }
}
