using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
   /// <summary>
   /// Holds the parameters, queries and guid map built by CheckParams.
   /// </summary>
   class DeleteOrRemoveBinElemCheck : ActionCheckBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemQueryParams>, ILogicDeleteOrRemoveBinElemCheck
   {
      /// <summary>
      /// Constructeur qui renseigne les paramétres à utiliser.
      /// </summary>
      /// <param name="_Params">Les paramétres entrées par CheckParams</param>
      public DeleteOrRemoveBinElemCheck(ILogicDeleteOrRemoveBinElemParams _Params) : base(_Params) { }
   } // class DeleteOrRemoveBinElemCheck : ActionCheckBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemQueryParams>, ILogicDeleteOrRemoveBinElemCheck
}
