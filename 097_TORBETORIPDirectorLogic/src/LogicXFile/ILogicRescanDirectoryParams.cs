/*
 * Action parameters naming a directory object, with WithSubDirectory and FullRescan as two
 * independent booleans.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicRescanDirectoryParams : ILogicActionParamsBase
    {
        ILogicDirectory Directory { get; set; }
        bool WithSubDirectory { get; set; }
        bool FullRescan { get; set; }
    }
}
