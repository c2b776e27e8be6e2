/*
 * Declares the rename-bin action over ILogicActionBase with the generic check type and IEmpty
 * query params; FactoryPrivate.CreateILogicRenameBinExecute makes its execute object from the
 * checked params.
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
using TORBETOR.IPDirector.Property;
using TORBETOR.IPDirector.Logic.LogicProxy;
using TORBETOR.IPDirector.Logic.LogicLocalize;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// interface ILogicRenameBinAction
    /// </summary>
    internal interface ILogicRenameBinAction : ILogicActionBase<ILogicRenameBinParams, ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>, ILogicRenameBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Like ILogicNewBinAction it takes an ILogicBinAttributesViewExpo, paired here with the
        /// existing bin rather than a parent, and returns the params in a ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<ILogicRenameBinParams> CreateParams(ILogicBin _bin, ILogicBinAttributesViewExpo _attributes);
    }
}
