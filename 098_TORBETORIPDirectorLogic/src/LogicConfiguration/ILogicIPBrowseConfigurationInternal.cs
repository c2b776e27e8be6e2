/*
 * Internal side of the IPBrowse configuration: it joins ILogicIPBrowseConfiguration with
 * ILogicMngtActionBase and adds one Execute overload that runs a save-config Check.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    internal interface ILogicIPBrowseConfigurationInternal : ILogicIPBrowseConfiguration, ILogicMngtActionBase
    {
        new ReturnCodeGeneric<ILogicSaveIPBrowseConfigExecute> Execute(ILogicSaveIPBrowseConfigCheck _checkParams);
    }
}
