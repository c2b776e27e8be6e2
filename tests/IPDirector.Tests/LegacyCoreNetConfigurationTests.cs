using NetConfiguration;
using Xunit;

namespace IPDirector.Tests
{
    // 113: CNetConfiguration reads the Net_ parameters and VPN table from the database given; while that
    // database cannot be reached every setting keeps its default.
    public class LegacyCoreNetConfigurationTests
    {
        [Fact]
        public void UnreachableDatabaseLeavesTheDefaults()
        {
            using (CNetConfiguration configuration = new CNetConfiguration("127.0.0.1,1", "IPDirector", "user", "password"))
            {
                Assert.False(configuration.ParametersLoaded);
                Assert.Equal(31010, configuration.RoutageRemotePort);
                Assert.Empty(configuration.LanRanges);
                configuration.MonitoringServerPort += 1;
                Assert.Equal(configuration.MonitoringServerPortStart + 1, configuration.MonitoringServerPort);
            }
        }
    }
}
