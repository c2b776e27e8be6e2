using System.Data.SqlClient;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using Xunit;

namespace IPDirector.Tests
{
    // 049: the SQL access core. No database server runs here: a connection to this machine's SQL port is refused,
    // and the queries must be refused with an error code while the shared status stays NOT_CONNECTED.
    public class LegacyCoreDbTests
    {
        [Fact]
        public void QueriesAreRefusedWhileTheServerCannotBeReached()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyCoreDbTests", "127.0.0.1", "IPDirector", "ipd", "ipd", 2, "IpRemoteDB 01.00.00", 2, 0);
            try
            {
                SqlDataReader reader = null;
                TorvoLinCode code = db.Select(ref reader, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "DB_GUID");

                Assert.NotEqual((TorvoLinCode)TorvoLinReturnCode.General.Default.OK, code);
                Assert.Null(reader);
                Assert.Equal((int)CIpRemoteDb.CIpRemoteDb.EnumStatus.NOT_CONNECTED, db.Status);
                Assert.Equal(CIpRemoteDb.CIpRemoteDb.EnumStatus.NOT_CONNECTED, CIpRemoteDb.CIpRemoteDb.TestConnectionStatus);
            }
            finally
            {
                db.Destroy();
            }
        }
    }
}
