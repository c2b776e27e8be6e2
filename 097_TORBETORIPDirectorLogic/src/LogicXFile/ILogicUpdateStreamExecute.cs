/*
 * Execute step bound through its base's type arguments to the update-stream params and check
 * types, exposing an ErrorCode string like the make-stream execute step.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicUpdateStreamExecute : ILogicActionExecuteBase<ILogicUpdateStreamParams, ILogicUpdateStreamCheck, IEmpty>
    {
        string ErrorCode { get; set; }
    }
}
