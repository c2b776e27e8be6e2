using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlTypeAndID
    /// </summary>
    interface ICtrlTypeAndID
    {
        /// <summary>
        /// ex : Pool
        /// </summary>
        CtrlElementType Type { get; }

        /// <summary>
        /// ex : 1
        /// </summary>
        int ID { get; }

        /// <summary>
        /// (empty if none)
        /// </summary>
        ICtrlTypeAndID Parent { get; }

    }
}
