/*
 * Parameter object for a layout save action, adding a settable Layout to ILogicActionParamsBase.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLayout
{
    internal interface ILogicSaveLayoutParams : ILogicActionParamsBase
    {
        ILogicLayout Layout { get; set; }
    }
}
