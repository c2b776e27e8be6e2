using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator;
using Xunit;

namespace IPDirector.Tests
{
    // 022 and 147: the Small Setup Configurator controller derives from the WPF module controller
    // (PresentationCore/PresentationFramework, absent under Mono), so its database login is followed from the Logic
    // object that its constructor creates, with the arguments that its ConnectDatabase passes.
    public class ControlerViewTests
    {
        // Login with the database server pointing at 127.0.0.2 port 1, where no SQL Server listens
        // (the SQL Server stand-in listens on port 1433): the Logic refuses
        // with NONE_DATABASE_CONNECTED (the controller's "is not available" message), unauthenticated, nothing loaded.
        [Fact]
        public void SetupConfiguratorLoginRefusesADatabaseServerThatDoesNotAnswer()
        {
            ILogicSmallSetupConfigurator logic = LogicFactory.Instance.CreateILogicSmallSetupConfigurator("EasySetupConfigurator");

            ReturnCodeGeneric<ILogicSmallConfig> result = logic.LoadDbInformation("IPDirector", "127.0.0.2,1", "admin", "secret");

            Assert.Same(ReturnCode.NONE_DATABASE_CONNECTED, result.ReturnCode);
            Assert.Null(result.ReturnValue);
            Assert.False(logic.UserAuthentified);
            Assert.False(logic.DatabaseAvailable);
        }
    }
}
