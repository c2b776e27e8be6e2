using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CIpRemoteCom;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using Xunit;

namespace IPDirector.Tests
{
    // 063/064: the layered Infrastructure (InfraLibrary values, the by-name factory, the application log).
    public class LayeredInfraTests
    {
        [Fact]
        public void TimeCodeAddsAndSubtractsInFields()
        {
            TimeCode start = new TimeCode();
            Assert.True(start.FromString("00:00:10:00"));
            TimeCode duration = new TimeCode();
            Assert.True(duration.FromString("00:00:01:05"));

            TimeCode end = start + duration;

            Assert.Equal("00:00:11:05", end.ToString(true, false, false));
            Assert.Equal(60L, end - start);                                   // PAL: 50 fields a second, 2 a frame
            Assert.Equal("00:00:11:00", (start + 50L).ToString(true, false, false));
            Assert.True(start < end);
        }

        // 064 TimeCode: a capacity counts the hours elapsed since the base date, so one hour reads 01 and 25 hours
        // read 25, with and without frames; two digits stop at 99.
        [Fact]
        public void TimeCodeCapacityCountsTheElapsedHours()
        {
            TimeCode hour = new TimeCode();
            Assert.True(hour.FromString("01:00:00:00"));
            TimeCode day = new TimeCode();
            Assert.True(day.FromString("25:00:00:00"));
            TimeCode half = new TimeCode();
            Assert.True(half.FromString("50:00:00:00"));

            Assert.Equal("01:00:00", hour.ToCapacityWithoutFrame(true));
            Assert.Equal("01:00:00:00", hour.ToCapacity(true));
            Assert.Equal("25:00:00", day.ToCapacityWithoutFrame(false));
            Assert.Equal("25:00:00:00", day.ToCapacity(false));
            Assert.Equal("99:00:00", (half + half).ToCapacityWithoutFrame(true));
        }

        [Fact]
        public void DataPrimitifTracksChangesThroughItsBytes()
        {
            DataPrimitif<int> value = new DataPrimitif<int>(5);
            Assert.False(value.WasChanged);
            value.Value = 5;
            Assert.False(value.WasChanged);
            value.Value = 6;
            Assert.True(value.WasChanged);

            DataPrimitif<int> copy = new DataPrimitif<int>();
            copy.FromByte(value.ToByte());
            Assert.Equal(6, copy.Value);
            Assert.True(copy.WasChanged);
            Assert.False(copy.IsNull);

            DataPrimitif<int> empty = new DataPrimitif<int>();
            copy.FromByte(empty.ToByte());
            Assert.True(copy.IsNull);
            Assert.False(copy.WasChanged);
        }

        // 063 DataPrimitif: a null holder is equal to neither a holder nor a value, on either side; a string holder
        // forced to null is not null, and prints as empty text.
        [Fact]
        public void DataPrimitifComparesAndPrintsNullHoldersAndValues()
        {
            DataPrimitif<int> none = null;
            DataPrimitif<int> five = new DataPrimitif<int>(5);

            Assert.False(none == five);
            Assert.False(none == 5);
            Assert.False(5 == none);

            DataPrimitif<string> text = new DataPrimitif<string>();
            text.ForceValue = null;

            Assert.False(text.IsNull);
            Assert.Equal(string.Empty, text.ToString());
        }

        // 064 AvgObject: the average holds only the values added, with no zero sample of its own.
        [Fact]
        public void AvgObjectAveragesOnlyTheAddedValues()
        {
            AvgObject average = new AvgObject();
            average.Add(4);

            Assert.Equal(4.0, average.AVG);
        }

        // 064 CommandQueue: a queued command whose operation throws ends aborted and calls back, and every wait on
        // it returns, not only the first.
        [Fact]
        public void CommandQueueFailingCommandEndsAbortedAndEveryWaitOnItReturns()
        {
            List<string> done = new List<string>();
            Command failing = new Command("failing", "LayeredInfraTests", _parms => { throw new InvalidOperationException(); }, c => done.Add("callback " + c.State));

            CommandQueue.GlobalInstance.Enqueue(failing);

            Assert.True(failing.WaitEndOfExecution(5000));
            Assert.True(failing.WaitEndOfExecution(1000));
            Assert.Equal(Command.CommandState.Aborted, failing.State);
            Assert.Equal(new[] { "callback Aborted" }, done);
        }

        [Fact]
        public void InstanceManagementFindsTheClassOfAnInterface()
        {
            // IInfraRemoteOperation (namespace InfraAutomation) gives the class RemoteOperation in the same namespace.
            object first = InfraFactoryPublic.Instance.CreateIInfraRemoteOperation("LayeredInfraTests");

            Assert.NotNull(first);
            Assert.Equal("TORBETOR.IPDirector.Infrastructure.InfraAutomation.RemoteOperation", first.GetType().FullName);
            Assert.NotSame(first, InfraFactoryPublic.Instance.CreateIInfraRemoteOperation("LayeredInfraTests"));
        }

        // 062 InfraFactoryLogic: a version made with its numbers holds them as its major, minor and revision.
        [Fact]
        public void VersionMadeWithNumbersHoldsThem()
        {
            IInfraVersion version = InfraFactoryLogic.Instance.CreateIInfraVersion("LayeredInfraTests", 5, 16, 40);

            Assert.NotNull(version);
            Assert.Equal(5, version.Major);
            Assert.Equal(16, version.Minor);
            Assert.Equal(40, version.Revision);
        }

        // RemoteCom (067) creates its link to the routing service by its interface (IInfraComm, which
        // the legacy IpdComm2 implements), takes the machine ID the service gives, and carries frames both ways.
        [Fact]
        public void RemoteComLinksThroughTheRoutingServiceBothWays()
        {
            ProgramRunner.RunInProgramDomain(RemoteComJob);
        }

        private static void RemoteComJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();   // the routing service stand-in on the database's Net_IpdCommPort
            int port = new NetConfiguration.CNetConfiguration().IpdCommPort;
            {
                IInfraRemoteCom remoteCom = InfraFactoryAVSP.Instance.CreateIInfraRemoteCom("LayeredInfraTests", false, InfraSocketStaticType.ClientIP, port);
                ManualResetEvent connected = new ManualResetEvent(false);
                remoteCom.Event_IpdpConnectionChanged += (_sender, _data) => { if (_sender.IsConnected) connected.Set(); };
                IpdComm2.IpdComm2 peer = new IpdComm2.IpdComm2(SocketStaticType.VtrEngine, port);
                List<byte[]> received = new List<byte[]>();
                peer.OnData += data => { lock (received) received.Add(data); };
                try
                {
                    Assert.True(connected.WaitOne(20000) && SpinWait.SpinUntil(() => peer.MachineIDLong != 0, 20000));
                    Assert.Equal(LegacyCommunicationTests.AvspHosts.MachineID, remoteCom.MyMachineID);
                    Assert.Equal("WORKGROUP", remoteCom.Workgroup);

                    byte[] frame = { 32, 7, 0, 0, 0, 2, 0x34, 0x12 };
                    remoteCom.DataBufferOutQueue.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LayeredInfraTests", peer.MachineIDLong, InfraSocketStaticType.VtrEngine, frame));
                    // the stand-ins' broadcasts reach both too: each waits for the other's frame
                    Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Any(r => r.Skip(10).SequenceEqual(frame)); }, 5000));

                    peer.SendData(remoteCom.MyMachineID, SocketStaticType.ClientIP, RoutingProtocol.ProtocolCmdType.Unknown, frame);
                    IInfraDataBufferIn frameIn = null;
                    Assert.True(SpinWait.SpinUntil(() => remoteCom.DataBufferInQueue.Count > 0 && (frameIn = remoteCom.DataBufferInQueue.Dequeue()).ApplicationID == InfraSocketStaticType.VtrEngine, 5000));
                    Assert.Equal(32, frameIn.Famille);
                }
                finally
                {
                    peer.Dispose();
                    remoteCom.Dispose();
                }
            }
        }

        [Fact]
        public void LogWritesOneFilePerSourceWithTheLibraryEntries()
        {
            string folder = Path.Combine(Path.GetTempPath(), "LayeredInfraTests-" + Guid.NewGuid().ToString("N"));
            InfraStaticPublic.Instance.Log.Initialize(folder);

            InfraStaticPublic.Instance.Log.AddError("LayeredInfraTests", "disk full");
            InfraStaticPublic.Instance.Log.AddException(this, new InvalidOperationException("bad state"));
            LogManager.Instance.AddLog("Ping", "host answered");
            InfraStaticPublic.Instance.Log.DoWriteLog();

            string ownLog = File.ReadAllText(Path.Combine(folder, "LayeredInfraTests.log"));   // this object logs under its class name
            Assert.Contains("[Error] disk full", ownLog);
            Assert.Contains("[Exception] System.InvalidOperationException: bad state", ownLog);
            Assert.Contains("[Log] host answered", File.ReadAllText(Path.Combine(folder, "Ping.log")));
            Directory.Delete(folder, true);
        }
    }
}
