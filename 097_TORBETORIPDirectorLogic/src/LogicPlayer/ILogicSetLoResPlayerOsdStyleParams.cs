/*
 * Action parameters choosing one LogicLoResOsdStyle value: None, Style1 or Style2.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetLoResPlayerOsdStyleParams : ILogicActionParamsBase
    {
        LogicLoResOsdStyle Style { get; set; }
    }
}
