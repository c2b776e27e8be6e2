using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    /// <summary>
    /// Static queries of the tape deck controller.
    /// </summary>
    internal interface ILogicVTRControllerStatic
    {
        ReturnCodeGeneric<ILogicList<ILogicCSVProfile>> GetCSVProfileList();  // the logic gets the list of installed CSV Profiles.
        /// <summary>
        /// Returns the list directly, without a return code.
        /// </summary>
        ILogicList<ILogicBatchList> GetBatchListList();
    }
}
