using System.Threading;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicInitializer;
using TORBETOR.IPDirector.Logic.LogicLicenceManagement;
using Xunit;

namespace IPDirector.Tests
{
    // 099 and 101: the layered Logic start (Initializer) and its licence check.
    public class LogicTests
    {
        // 002 App: the small setup configurator subscribes, then starts the infrastructure; with no asynchronous
        // section (database, network) the Initializer reports it initialized at once.
        [Fact]
        public void InitializerReportsTheSmallSetupConfiguratorInitialized()
        {
            bool? initialized = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            IPEvent<ILogicInitializer, bool>.IPEventEventHandler handler = (_sender, _data) => { initialized = _data; raised.Set(); };
            LogicStatic.Instance.Initializer.eInfrastructureInitialized += handler;
            try
            {
                LogicStatic.Instance.Initializer.InitializeInfrastructure(LogicApplicationList.e_AppSmallSetupConfigurator);

                Assert.True(raised.WaitOne(10000));
                Assert.True(initialized);
            }
            finally
            {
                LogicStatic.Instance.Initializer.eInfrastructureInitialized -= handler;
            }
        }

        // 099 LicenceConfig and 101: an application that checks licences locally is refused a module whose licence
        // the licence key (absent here) refuses; one that checks none (DBActiveX) gets every module.
        [Fact]
        public void LicenceManagerRefusesAModuleItsLicenceRefuses()
        {
            ILogicLicenceConfig config = LogicFactory.Instance.CreateInstance<ILogicLicenceConfig>("LogicTests");
            try
            {
                config.Load(LogicApplicationList.DBActiveX);
                config.Initialize();
                Assert.True(LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));

                config.Load(LogicApplicationList.IPDirector);
                config.Initialize();
                Assert.False(LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));
            }
            finally
            {
                LogicStatic.Instance.LicenceManagement.UseLocalLicences = false;
            }
        }
    }
}
