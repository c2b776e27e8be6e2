namespace TORBETOR.IPDirector.Logic.LogicLocators
{
    using System.Linq;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Interface for creating data access locators from logic locators.
    /// </summary>
    interface ILogicInternalLocators
    {
        /// <summary>
        /// Turns a logic-layer locator into a data-access locator; the result comes wrapped in
        /// ReturnCodeGeneric, so a failure is reported through the return code.
        /// </summary>
        ReturnCodeGeneric<IDALocator> createIDALocator(ILogicDataLocatorsLocator _logicLocator);
    }
}
