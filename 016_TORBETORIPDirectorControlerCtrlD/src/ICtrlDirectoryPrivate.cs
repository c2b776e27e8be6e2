/*
 * Combines ICtrlInternalDirectory and ICtrlDirectory into one interface visible only inside this
 * assembly, and adds a get-only property returning an ILogicDirectory.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Directory
    /// Privat Controller Logic-Interface
    /// </summary>
    internal interface ICtrlDirectoryPrivate: ICtrlInternalDirectory, ICtrlDirectory
    {
        ILogicDirectory SourceDirectory { get; }
    }
}
