/*
 * Execute step bound through its base's type arguments to the make-stream params and check types,
 * also exposing an ErrorCode string.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicMakeStreamExecute : ILogicActionExecuteBase<ILogicMakeStreamParams, ILogicMakeStreamCheck, IEmpty>
    {
        string ErrorCode { get; set; }
    }
}
