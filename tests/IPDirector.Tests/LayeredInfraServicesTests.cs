using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol;
using Xunit;

namespace IPDirector.Tests
{
    // 060-070: the layered infrastructure services (monitoring, remoting, close-app, remote-com buffers, licence, zero-config).
    public class LayeredInfraServicesTests
    {
        // One remoting channel per process (069): every test that needs it shares this port on this machine.
        private static readonly int s_Port = FreePort();

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private class Probe : IInfraMonitorable
        {
            public IInfraCommand LastCommand;
            public string GetName() { return "probe"; }
            public void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List)
            {
                _Grid.AddValue("State", "Running");
                IInfraList list = InfraStaticPublic.Instance.Monitoring.GetNewIList(1, "Items");
                list.AddColumn("Name");
                list.AddRow(new[] { "clip" });
                _List.AddList(list);
            }
            public void ExecuteCommand(int _IDSession, IInfraCommand _Command) { LastCommand = _Command; }
        }

        // 066 over 069: a monitoring client reaches "MonitorManager" on TCP, reads a registered component's state,
        // runs a command on it and receives the messages sent to its session once.
        [Fact]
        public void MonitorManagerServesRegisteredComponentOverRemoting()
        {
            IInfraMonitorManager monitoring = InfraStaticPublic.Instance.Monitoring;
            monitoring.Init(s_Port, InfraApplicationList.IPDIRECTOR, "", "", false);
            Probe probe = new Probe();
            Assert.True(monitoring.RegisterMe(probe));
            try
            {
                IInfraMonitoringRemoteObject client = (IInfraMonitoringRemoteObject)InfraStaticLogic.Instance.Remoting.GetObject(
                    "127.0.0.1", s_Port, "MonitorManager", true, typeof(IInfraMonitoringRemoteObject));
                int session = client.GetIDSession();
                Assert.True(session > 0);
                IInfraMonitorableComponent component = client.GetComponentList().Single(c => c.Name == "probe");

                IInfraGrid grid = InfraFactoryPublic.Instance.CreateIInfraGrid("test");
                IInfraLists lists = InfraFactoryPublic.Instance.CreateIInfraLists("test");
                client.GetData(component.ID, InfraMonitoringType.Client, ref grid, ref lists);
                Assert.Equal("State", grid.ListValue.Single().Name);
                Assert.Equal("Running", grid.ListValue.Single().Value);
                Assert.Equal("clip", lists.List.Single().ListValue.Single().ListValue.Single().Value);

                client.ExecuteCommand(session, component.ID, InfraFactoryPublic.Instance.CreateIInfraCommand("test", InfraValueType.Grid, 1, 2, "Reset"));
                Assert.Equal(2, probe.LastCommand.NumCommand);

                monitoring.SendMessage(probe, "hello");
                IInfraMessage message = client.GetMessageWaiting(session).Single();
                Assert.Equal("hello", message.Value);
                Assert.Equal(component.ID, message.IDComponent);
                Assert.Empty(client.GetMessageWaiting(session));
            }
            finally
            {
                monitoring.UnRegisterMe(probe);
            }
        }

        // 069: CloseApp_V2 publishes "CloseApp" on the remoting channel; a remote CloseApp() raises eCloseApp here.
        [Fact]
        public void RemoteCloseAppRaisesCloseEvent()
        {
            InfraStaticLogic.Instance.Remoting.Init(s_Port, "", "", false);
            ManualResetEvent closed = new ManualResetEvent(false);
            InfraStaticPublic.Instance.CloseApp.eCloseApp += (sender, data) => closed.Set();

            RemotingManager.ICloseApp client = (RemotingManager.ICloseApp)InfraStaticLogic.Instance.Remoting.GetObject(
                "127.0.0.1", s_Port, "CloseApp", true, typeof(RemotingManager.CCloseApp));
            client.CloseApp();

            Assert.True(closed.WaitOne(5000));
        }

        // 060/067: an AVSP frame put in an out buffer by the factory decodes back as an in buffer (family, ticket, command, payload).
        [Fact]
        public void DataBufferOutDecodesAsDataBufferIn()
        {
            byte[] frame = { 0x12, 0x05, 0x01, 0x00, 0x00, 0x07, 0xAA, 0xBB };
            IInfraDataBufferOut bufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("test", 42u, InfraSocketStaticType.SynchroDB, frame);

            IInfraDataBufferIn bufferIn = new DataBufferIn(bufferOut.aByteData, true, bufferOut.MachineID, bufferOut.ApplicationID);

            Assert.Equal(42u, bufferIn.MachineID);
            Assert.Equal(InfraSocketStaticType.SynchroDB, bufferIn.ApplicationID);
            Assert.Equal(0x12, bufferIn.Famille);
            Assert.Equal(0x105u, bufferIn.Ticket);
            Assert.Equal(0x07, bufferIn.Commande);
            Assert.False(bufferIn.HasTimeStamp);
            Assert.Equal(0xAA, bufferIn.ByteData[bufferIn.OffsetForDecode]);
        }

        // 060/067 DataBufferOutArray: a batch taken from the out buffers holds one buffer per destination machine, in the
        // order queued; a second buffer for the same machine waits for the next batch.
        [Fact]
        public void DataBufferOutArrayBatchHoldsOneBufferPerDestination()
        {
            byte[] frame = { 0x12, 0x05, 0x01, 0x00, 0x00, 0x07 };
            DataBufferOutArray array = new DataBufferOutArray();
            array.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("test", 3u, InfraSocketStaticType.SynchroDB, frame));
            array.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("test", 1u, InfraSocketStaticType.SynchroDB, frame));
            array.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("test", 2u, InfraSocketStaticType.SynchroDB, frame));
            array.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("test", 3u, InfraSocketStaticType.SynchroDB, frame));

            object[] first = array.Dequeue();
            object[] second = array.Dequeue();

            Assert.Equal(new uint[] { 3u, 1u, 2u }, System.Array.ConvertAll(first, _Buffer => ((IInfraDataBufferOut)_Buffer).MachineID));
            Assert.Equal(new uint[] { 3u }, System.Array.ConvertAll(second, _Buffer => ((IInfraDataBufferOut)_Buffer).MachineID));
        }

        // 061 and 068 as the DataAccess opens them (025 RemoteDB.Connect, as the Initializer's DatabaseConfig calls it),
        // each in a program's domain (the connection state is the process's): with the database's version and no licence
        // check (as the setup configurator connects) a session of 061's factory reads with positional parameters, writes in
        // transactions that a rollback undoes and a commit keeps, runs a procedure whose return value is the next ID and
        // keeps a parameter through the parameter procedures; another version is refused (BAD_DB_VERSION).
        [Fact]
        public void RemoteDbRunsQueriesProceduresAndTransactionsOnItsVersionOnly()
        {
            ProgramRunner.RunInProgramDomain(RemoteDbJob);
            ProgramRunner.RunInProgramDomain(OtherVersionJob);
        }

        private static void Connect(string _Version, TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus _Status)
        {
            TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Connect("LayeredInfraServicesTests", "127.0.0.1", "IPDirector", "sa", "", 5, _Version, 2500, string.Empty, false, TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection.DatabaseType.SQLSERVER);
            Assert.True(SpinWait.SpinUntil(() => TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status == _Status, 20000), _Status.ToString());
        }

        private static void OtherVersionJob()
        {
            Connect("IpRemoteDB 01.00.00", TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.BAD_DB_VERSION);
        }

        private static void RemoteDbJob()
        {
            Connect("IpRemoteDB 05.16.40", TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.CONNECTED);
            IInfraRemoteDb db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LayeredInfraServicesTests", string.Empty);
            string name = "asset " + System.Guid.NewGuid().ToString("N");
            Assert.Equal("05.16.40", db.DatabaseVersion);

            Assert.True(db.BeginTransaction(System.Data.IsolationLevel.ReadCommitted) == ReturnCode.OK);
            Assert.True(db.Insert("INSERT INTO Asset(Name) VALUES (@1)", name).ReturnValue > 0);
            Assert.True(db.RollBackTransaction() == ReturnCode.OK);
            Assert.Equal(0, db.Scalar<int>("SELECT COUNT(*) FROM Asset WHERE Name = @1", name).ReturnValue);
            db.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            int id = db.Insert("INSERT INTO Asset(Name) VALUES (@1)", name).ReturnValue;
            Assert.True(db.CommitTransaction() == ReturnCode.OK);
            System.Data.SqlClient.SqlDataReader reader = null;
            Assert.True(db.Select(ref reader, "SELECT ID FROM Asset WHERE Name = @1", name) == ReturnCode.OK);
            Assert.True(reader.Read());
            Assert.Equal(id, reader.GetInt32(0));
            reader.Close();
            Assert.Equal(1, db.Delete("DELETE FROM Asset WHERE ID = @1", id).ReturnValue);

            IInfraParameterData next = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LayeredInfraServicesTests", "@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int);
            db.ExecuteProcedure("TorbetorSp_GetNextRollGroupID", next);
            int first = (int)next.Value;
            db.ExecuteProcedure("TorbetorSp_GetNextRollGroupID", next);
            Assert.Equal(first + 1, (int)next.Value);

            Assert.True(db.SetParameter("LayeredInfraServicesTests", name) == ReturnCode.OK);
            Assert.Equal(name, db.GetParameter("LayeredInfraServicesTests").ReturnValue);
            db.Delete("DELETE FROM Parameter WHERE ParameterKey = @1", "LayeredInfraServicesTests");
            InfraFactoryDataAccess.Instance.Destroy(db);
        }

        // 068: a UInt64 parameter is taken as a bigint by a scalar query, as it is by a select (in a program's
        // domain, connected as the test above connects).
        [Fact]
        public void RemoteDbScalarTakesUnsignedLongParameters()
        {
            ProgramRunner.RunInProgramDomain(UnsignedLongParameterJob);
        }

        private static void UnsignedLongParameterJob()
        {
            Connect("IpRemoteDB 05.16.40", TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.CONNECTED);
            IInfraRemoteDb db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LayeredInfraServicesTests", string.Empty);
            string name = "asset " + System.Guid.NewGuid().ToString("N");
            int id = db.Insert("INSERT INTO Asset(Name) VALUES (@1)", name).ReturnValue;
            Assert.True(id > 0);

            ReturnCodeGeneric<int> count = db.Scalar<int>("SELECT COUNT(*) FROM Asset WHERE ID = @1", (ulong)id);

            Assert.True(count.ReturnCode == ReturnCode.OK, count.ReturnCode.ToString());
            Assert.Equal(1, count.ReturnValue);
            db.Delete("DELETE FROM Asset WHERE ID = @1", id);
            InfraFactoryDataAccess.Instance.Destroy(db);
        }

        // 065 and 068: without a licence key every module is refused, and the database's licence test refuses too.
        // In a program's domain: 068 keeps the licence check of its first database object in the process, and the setup
        // configurator's tests in this one connect without it (as that program does).
        [Fact]
        public void LicenceManagerRefusesUnlicencedModules()
        {
            ProgramRunner.RunInProgramDomain(LicenceManagerJob);
        }

        private static void LicenceManagerJob()
        {
            IInfraLicenceManagement licences = InfraStaticLogic.Instance.LicenceManagement;
            licences.StartAutoVerif();

            Assert.False(licences.IsOptionValid(InfraLicenceCodeModule.IpEdit));
            Assert.Equal(InfraLicenceStatus.Unlicenced, licences.GetLicenceOption(InfraLicenceCodeModule.IpEdit).Status);
            // connected as the Initializer connects (the setup configurator's connection asks for no licence check)
            DataAccessServicesTests.WithLayeredDatabase(() => Assert.Equal(ReturnCode.LICENCE_EXPIRED, RemoteDb.TestLicence(null)));
        }

        // 070: a published service is found by an observer of its type, resolved to this machine and its TXT record read.
        [Fact]
        public void PublishedServiceIsObservedAndResolved()
        {
            IInfraObserver observer = InfraFactoryLogic.Instance.CreateIObserver("test", "", "_ipd-test._tcp");
            ManualResetEvent found = new ManualResetEvent(false);
            observer.eServiceFound += (sender, service) => { if (service.Name == "unit") found.Set(); };
            observer.StartListening();

            IInfraPublisher publisher = InfraFactoryLogic.Instance.CreateIPublisher("test");
            publisher.Publish("", "_ipd-test._tcp", "unit", 4321, new Hashtable { { "version", "1.2" } });
            try
            {
                Assert.True(found.WaitOne(5000));
                Assert.True(publisher.Published);
                IPEndPoint address = InfraStaticLogic.Instance.Resolver.ResolveAddress("", "_ipd-test._tcp", "unit");
                Assert.Equal(4321, address.Port);
                Assert.Equal("1.2", InfraStaticLogic.Instance.Resolver.GetTXTValue(publisher.PublishedService, "version"));
            }
            finally
            {
                publisher.Unpublish();
                observer.StopListening();
            }
        }
    }
}
