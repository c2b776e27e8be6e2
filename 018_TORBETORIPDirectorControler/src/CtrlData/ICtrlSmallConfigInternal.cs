using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal face of ICtrlSmallConfig: the public members plus the conversion to and from the logic
    /// small configuration. The setup configurator controller (022) holds its configuration through it.
    /// </summary>
    internal interface ICtrlSmallConfigInternal : ICtrlSmallConfig, ICtrlDataBaseInternal<ICtrlSmallConfigInternal, ILogicSmallConfig>
    {
    }
}
