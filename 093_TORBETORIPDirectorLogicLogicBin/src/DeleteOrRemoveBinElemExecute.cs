using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
   /// <summary>
   /// Result holder; carries the check parameters only.
   /// </summary>
   class DeleteOrRemoveBinElemExecute : ActionExecuteBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemCheck, ILogicDeleteOrRemoveBinElemQueryParams>, ILogicDeleteOrRemoveBinElemExecute
   {
      /// <summary>
      /// Constructeur qui renseigne les paramétres à utiliser.
      /// </summary>
      /// <param name="_checkParams">Les paramétres prédéfinis par CheckParams</param>
      public DeleteOrRemoveBinElemExecute(ILogicDeleteOrRemoveBinElemCheck _checkParams): base(_checkParams){}
   }
}
