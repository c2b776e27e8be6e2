/*
 * Internal log contract: cloneable, raising property change notices, comparable with logic logs,
 * and able to copy values from another log.
 */
using System;
using System.ComponentModel;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;



namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLogInternal : ICtrlLog, ICloneable, INotifyPropertyChanged, ICtrlDataBaseInternal<ICtrlLogInternal, ILogicLog>, 
        IEquatable<ILogicLog>
    {
        void Set(ICtrlLogInternal _obj, bool _onlyPropertiesWithValue);
        /// <summary>
        /// Overload adding a _WithProfile flag to the two-argument Set.
        /// </summary>
        void Set(ICtrlLogInternal _obj, bool _onlyPropertiesWithValue, bool _WithProfile);
    }
}
