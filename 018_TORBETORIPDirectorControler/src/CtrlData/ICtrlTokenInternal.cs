/*
 * Internal side of a filter token: a read-only OriginalValueFilterDirect string, settable Prefix
 * and Suffix LogicStringOption values, and comparison with an ILogicToken.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{    
    internal interface ICtrlTokenInternal : ICtrlToken, ICtrlDataBaseInternal<ICtrlTokenInternal, ILogicToken>, IEquatable<ILogicToken>, ICtrlDataBaseInternal<ILogicToken>
    {
        string OriginalValueFilterDirect
        {
            get;
        }
        LogicStringOption Suffix
        {
            get;
            set;
        }
        LogicStringOption Prefix
        {
            get;
            set;
        }
    }
}
