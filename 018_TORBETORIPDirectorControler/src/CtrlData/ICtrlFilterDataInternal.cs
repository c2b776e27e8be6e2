/*
 * Adds to the public filter data a logic-layer counterpart, equality between internal filter data
 * instances, and a settable NewValue string.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlFilterDataInternal : ICtrlFilterData, ICtrlDataBaseInternal<ICtrlFilterDataInternal, ILogicFilterData>, IEquatable<ICtrlFilterDataInternal>
    {
        string NewValue
        {
            get;
            set;
        }
    }
}
