/*
 * Parameter type, with no members of its own, for the orphaned-bin cleanup action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
   class DeleteUserBinLinkedToUnexistingUserParams : ActionParamsBase,  ILogicDeleteUserBinLinkedToUnexistingUserParams{}
}
