/*
 * Runs two database wrapper classes against a live SQL Server, each inside a job handed to
 * ProgramRunner.RunInProgramDomain. Each job builds a wrapper, polls its Status until it reaches
 * the expected state, and then runs statements in a fixed order. First it reads a parameter value,
 * then inserts and rolls back a row while counting it, and finally checks that GetParameter
 * returns the same value as the first read. The legacy job also calls the licence routines on its
 * own SqlConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using Xunit;

namespace IPDirector.Tests
{
    // 049 CIpRemoteDb and 068 RemoteDb against the SQL Server stand-in that stubs/SqlServer/start.sh starts (CI runs it
    // before the tests), with the programs' Database settings: a select, an insert rolled back in a transaction,
    // TorbetorSp_GetParameter's output parameter, and the licence check: the licence server's ValidateIPEngine
    // refuses, and the connection goes on as the code does after a refusal (no option is licensed).
    public class SqlServerStandInTests
    {
        /// <summary>
        /// Both wrappers and DataBaseInfo get the same settings, so the direct connection reaches
        /// the same database as the wrappers.
        /// </summary>
        private const string Server = "localhost", Database = "IPDirector", User = "sa", Password = "", Version = "IpRemoteDB 05.16.40";
        /// <summary>
        /// This key is only inserted inside a rolled-back transaction, so the counts are 1 before
        /// the rollback and 0 after it; a leftover row with this key would make them 2 and 1 and
        /// fail the asserts.
        /// </summary>
        private const string Key = "SqlServerStandInTests";

        private static void WaitFor(Func<bool> condition)
        {
            // Polls at most 100 times, 100 ms apart, so it waits about 10 seconds at most. On
            // timeout it returns silently and leaves the following Assert.Equal to report the
            // state actually reached.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
        }

        [Fact]
        public void LegacyRemoteDbRunsItsStatementsAgainstTheServer()
        {
            ProgramRunner.RunInProgramDomain(LegacyRemoteDbJob);
        }

        private static void LegacyRemoteDbJob()
        {
            // The connection is not assumed ready when the constructor returns; the state is
            // polled below.
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SqlServerStandInTests", Server, Database, User, Password, 5, Version, 2, 0);
            try
            {
                WaitFor(() => db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED);
                Assert.Equal((int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED, db.Status);

                SqlDataReader reader = null;
                // Select sets the reader through ref, and @1 is bound to the argument after the
                // SQL text.
                Assert.True(db.Select(ref reader, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "Net_IpdCommPort") == TorvoLinReturnCode.General.Default.OK);
                Assert.True(reader.Read());
                // Kept so the GetParameter result further down can be compared with a direct
                // select of the same row.
                string port = reader.GetString(0);
                reader.Close();

                int row;
                object count = null;
                Assert.True(db.BeginTransaction(IsolationLevel.ReadCommitted) == TorvoLinReturnCode.General.Default.OK);
                // The insert's return code is not checked; the count of 1 below is what proves the
                // row exists inside the transaction.
                db.Insert(out row, "INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES (@1, @2)", Key, "1");
                db.Scalar(ref count, "SELECT COUNT(*) FROM Parameter WHERE ParameterKey = @1", Key);
                // COUNT(*) yields an int in SQL Server, so the boxed value equals the boxed 1.
                Assert.Equal(1, count);
                Assert.True(db.RollBackTransaction() == TorvoLinReturnCode.General.Default.OK);
                db.Scalar(ref count, "SELECT COUNT(*) FROM Parameter WHERE ParameterKey = @1", Key);
                Assert.Equal(0, count);

                string value;
                // Here 0 means success, and the value comes back through the out parameter.
                Assert.Equal(0, db.GetParameter("Net_IpdCommPort", out value));
                Assert.Equal(port, value);

                // A separate connection lets the licence routines run outside the wrapper.
                using (SqlConnection conn = new SqlConnection(new CIpRemoteDb.DataBaseInfo(Server, Database, User, Password, 5, Version).ConnectionString))
                {
                    conn.Open();
                    Assert.Equal(RenlaNix.CIPRemoteConstants.LicenceStatus.NoLicence, LicenceMgr.CLicenceMgr.CallSPValidateIPEngine(conn));
                    // TestLicence returns OK even though the engine check above returned
                    // NoLicence.
                    Assert.True(CIpRemoteDb.CIpRemoteDb.TestLicence(conn) == TorvoLinReturnCode.General.Default.OK);
                }
            }
            finally
            {
                // Runs in finally so the wrapper is released even when an assertion throws.
                db.Destroy();
            }
        }

        // 068 refuses its connection when the licence is refused (EXPIRED_LICENCE, nothing runs); a program that
        // connects without the licence check, as the Small Setup Configurator does, runs its statements.
        [Fact]
        public void LayeredRemoteDbRunsItsStatementsAgainstTheServer()
        {
            ProgramRunner.RunInProgramDomain(LayeredRemoteDbJob);
        }

        private static void LayeredRemoteDbJob()
        {
            // The only difference from the second wrapper below is that this one has no trailing
            // false argument.
            RemoteDb licensed = new RemoteDb("SqlServerStandInTests", Server, Database, User, Password, 5, Version, 2, "SqlServerStandInTests");
            try
            {
                WaitFor(() => licensed.Status == InfraEnumStatus.EXPIRED_LICENCE);
                Assert.Equal(InfraEnumStatus.EXPIRED_LICENCE, licensed.Status);
                // Once refused, calls report NONE_DATABASE_CONNECTED instead of running.
                Assert.Equal(ReturnCode.NONE_DATABASE_CONNECTED, licensed.GetParameter("Net_IpdCommPort").ReturnCode);
            }
            finally
            {
                // Disposed before the second wrapper is created, so the two never overlap.
                licensed.Dispose();
            }

            RemoteDb db = new RemoteDb("SqlServerStandInTests", Server, Database, User, Password, 5, Version, 2, "SqlServerStandInTests", false);
            try
            {
                WaitFor(() => db.Status == InfraEnumStatus.CONNECTED);
                Assert.Equal(InfraEnumStatus.CONNECTED, db.Status);

                // The ReturnCodeGeneric result carries both a code and the value; port.ReturnValue
                // is kept for the comparison at the end.
                ReturnCodeGeneric<string> port = db.Scalar<string>("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "Net_IpdCommPort");
                Assert.Equal(ReturnCode.OK, port.ReturnCode);

                Assert.Equal(ReturnCode.OK, db.BeginTransaction(IsolationLevel.ReadCommitted));
                db.Insert("INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES (@1, @2)", Key, "1");
                // ReturnValue is read without checking ReturnCode, so a failed query shows up as a
                // count mismatch.
                Assert.Equal(1, db.Scalar<int>("SELECT COUNT(*) FROM Parameter WHERE ParameterKey = @1", Key).ReturnValue);
                Assert.Equal(ReturnCode.OK, db.RollBackTransaction());
                Assert.Equal(0, db.Scalar<int>("SELECT COUNT(*) FROM Parameter WHERE ParameterKey = @1", Key).ReturnValue);

                ReturnCodeGeneric<string> value = db.GetParameter("Net_IpdCommPort");
                Assert.Equal(ReturnCode.OK, value.ReturnCode);
                Assert.Equal(port.ReturnValue, value.ReturnValue);
            }
            finally
            {
                db.Dispose();
            }
        }
    }
}
