using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
   /// <summary>
   /// Result holder of the orphan bin deletion; carries its check parameters only.
   /// </summary>
   class DeleteUserBinLinkedToUnexistingUserExecute : ActionExecuteBase<ILogicDeleteUserBinLinkedToUnexistingUserParams, ILogicDeleteUserBinLinkedToUnexistingUserCheck, IEmpty>, ILogicDeleteUserBinLinkedToUnexistingUserExecute
   {
      /// <summary>
      /// Constructeur qui renseigne les paramétres à utiliser.
      /// </summary>
      /// <param name="_checkParams">Les paramétres prédéfinis par CheckParams</param>
      public DeleteUserBinLinkedToUnexistingUserExecute(ILogicDeleteUserBinLinkedToUnexistingUserCheck _checkParams) : base(_checkParams) { }
   }
}
