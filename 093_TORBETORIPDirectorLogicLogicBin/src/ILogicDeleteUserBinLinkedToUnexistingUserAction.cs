/*
 * Declares the action for user bins linked to a user that no longer exists, with a dedicated check
 * type and IEmpty query params.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicDeleteUserBinLinkedToUnexistingUserAction : ILogicActionBase<ILogicDeleteUserBinLinkedToUnexistingUserParams, ILogicDeleteUserBinLinkedToUnexistingUserCheck, ILogicDeleteUserBinLinkedToUnexistingUserExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Takes no arguments, so the params carry no bin or user chosen by the caller.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserParams> CreateParams();
    }
}
