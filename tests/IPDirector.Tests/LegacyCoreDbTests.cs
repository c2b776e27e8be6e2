using System.Data.SqlClient;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using Xunit;

namespace IPDirector.Tests
{
    // 049: the SQL access core. The server refuses the login ipd (the SQL Server stand-in knows only the programs'
    // sa): a query of an instance that is not connected is refused with NONE_DATABASE_CONNECTED and gives no reader.
    public class LegacyCoreDbTests
    {
        [Fact]
        public void QueriesAreRefusedWhileNoServerIsConnected()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyCoreDbTests", "127.0.0.1", "IPDirector", "ipd", "ipd", 2, "IpRemoteDB 01.00.00", 2, 0);
            try
            {
                SqlDataReader reader = null;
                TorvoLinCode code = db.Select(ref reader, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "DB_GUID");

                Assert.True(code == TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED);
                Assert.Null(reader);
            }
            finally
            {
                db.Destroy();
            }
        }
    }
}
