using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
   /// <summary>
   /// Input of the action: the bin and the entries chosen in it.
   /// </summary>
   class DeleteOrRemoveBinElemParams : ActionParamsBase, ILogicDeleteOrRemoveBinElemParams
   {
      /// <summary>
      /// Le bin de dépard.
      /// </summary>
      public ILogicBin Bin
      {
         get;
         set;
      } // ILogicBin Bin

      /// <summary>
      /// Les BinElem à supprimer ou enlever.
      /// </summary>
      public List<ILogicBinElem> Elems
      {
         get;
         set;
      } // List<ILogicBinElem> Elems

      /// <summary>
      /// Constructeur
      /// </summary>
      public DeleteOrRemoveBinElemParams()
      {
         Bin = null;
         // Elems starts empty rather than null; CheckParams reads its Count.
         Elems = new List<ILogicBinElem>();
      } // DeleteOrRemoveBinElemParams()         
   } // class DeleteOrRemoveBinElemParams : ActionParamsBase, ILogicDeleteOrRemoveBinElemParams
}
