/*
 * Declares the new-bin action over ILogicActionBase with the generic check type and IEmpty query
 * params.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.Transfer.TransferBin;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicNewBinAction : ILogicActionBase<ILogicNewBinParams, ILogicActionCheckBase<ILogicNewBinParams, IEmpty>, ILogicNewBinExecute, IEmpty, ILogicPrivateBinManager>
    {
         /// <summary>
         /// Takes the parent bin and an ILogicBinAttributesViewExpo;
         /// FactoryPrivate.CreateILogicNewBinExecute later receives the checked params together
         /// with the created ILogicBin.
         /// </summary>
         ReturnCodeGeneric<ILogicNewBinParams> CreateParams(ILogicBin _parent, ILogicBinAttributesViewExpo _attributes);
    }
}
