using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
   /// <summary>
   /// Check data of the orphan bin deletion; it holds no queries.
   /// </summary>
   class DeleteUserBinLinkedToUnexistingUserCheck : ActionCheckBase<ILogicDeleteUserBinLinkedToUnexistingUserParams, IEmpty>, ILogicDeleteUserBinLinkedToUnexistingUserCheck
   {
      /// <summary>
      /// Constructeur qui renseigne les paramétres à utiliser.
      /// </summary>
      /// <param name="_Params">Les paramétres entrées par CheckParams</param>
      public DeleteUserBinLinkedToUnexistingUserCheck(ILogicDeleteUserBinLinkedToUnexistingUserParams _Params) : base(_Params) { }
   }
}
