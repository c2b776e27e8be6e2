using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// ICtrlSmallConfigWarning Internal interface
    /// </summary>
    internal interface ICtrlSmallConfigWarningInternal: ICtrlSmallConfigWarning, ICtrlDataBaseInternal<ICtrlSmallConfigWarningInternal, ILogicSmallConfigWarning>, ICtrlDataBaseInternal<ILogicSmallConfigWarning>, IEquatable<ILogicSmallConfigWarning>
    {
        /// <summary>
        /// Small configuration warning of the object
        /// </summary>
        ILogicSmallConfigWarning SourceWarning
        {
            // Read-only; the logic warning is exposed but cannot be replaced through this
            // interface.
            get;
        }
    }
}
