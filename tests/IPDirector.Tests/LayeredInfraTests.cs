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

        [Fact]
        public void InstanceManagementFindsTheClassOfAnInterface()
        {
            // IInfraRemoteOperation (namespace InfraAutomation) gives the class RemoteOperation in the same namespace.
            object first = InfraFactoryPublic.Instance.CreateIInfraRemoteOperation("LayeredInfraTests");

            Assert.NotNull(first);
            Assert.Equal("TORBETOR.IPDirector.Infrastructure.InfraAutomation.RemoteOperation", first.GetType().FullName);
            Assert.NotSame(first, InfraFactoryPublic.Instance.CreateIInfraRemoteOperation("LayeredInfraTests"));
        }

        // J85: RemoteCom (067) creates its link to the routing service by its interface (IInfraComm, which
        // the legacy IpdComm2 implements), takes the machine ID the service gives, and carries frames both ways.
        [Fact]
        public void RemoteComLinksThroughTheRoutingServiceBothWays()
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
                    Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Count == 1; }, 5000));
                    Assert.Equal(frame, received[0].Skip(10));

                    peer.SendData(remoteCom.MyMachineID, SocketStaticType.ClientIP, RoutingProtocol.ProtocolCmdType.Unknown, frame);
                    Assert.True(SpinWait.SpinUntil(() => remoteCom.DataBufferInQueue.Count == 1, 5000));
                    IInfraDataBufferIn frameIn = remoteCom.DataBufferInQueue.Dequeue();
                    Assert.Equal(32, frameIn.Famille);
                    Assert.Equal(InfraSocketStaticType.VtrEngine, frameIn.ApplicationID);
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
