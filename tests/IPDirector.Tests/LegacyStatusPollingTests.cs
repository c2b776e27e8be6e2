using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CIpRemoteCom;
using IpdDataObject;
using StatusPollingII;
using Xunit;

namespace IPDirector.Tests
{
    // 135 status polling: a client registered for a source receives what 135's status server broadcasts,
    // through the AVSP stack and the routing service stand-in (LegacyCommunicationTests.AvspHosts).
    public class LegacyStatusPollingTests
    {
        public LegacyStatusPollingTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void ClientRegisteredForAnEncoderReceivesTheStatusTheServerBroadcasts()
        {
            ProgramRunner.RunInProgramDomain(EncoderStatusJob);
        }

        private static void EncoderStatusJob()
        {
            const int sourceItem = 4711;
            LegacyCommunicationTests.AvspHosts.Start();
            {
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
                StatusPollingClient client = new StatusPollingClient(avsp, false);
                client.RegisterCdm(sourceItem);
                List<object[]> changes = new List<object[]>();
                EventHandler onChange = (s, e) => { lock (changes) changes.Add((object[])((RenlaNix.CEventData)e).objParameters); };
                StatusPollingClient.Cdm2EncoderPropertyChanged_EncStatus += onChange;
                StatusPollingCdm2Server server = new StatusPollingCdm2Server(avsp);
                try
                {
                    // the process's AVSP connection (CIpRemoteCom), shared by every CAVSP as in the program, on the router
                    Assert.True(WaitFor(() => avsp.MyMachineID == LegacyCommunicationTests.AvspHosts.MachineID, 40000));

                    server.AddCdm2(sourceItem, () => new Cdm2EncoderStatus(Cdm2EncStatus.REC, "DynProf=HD;NbEncodedFrames=25", Cdm2VideoFormat.None), null);
                    server.DoSendRequest();

                    Assert.True(WaitFor(() => { lock (changes) return changes.Count > 0; }, 10000));
                    Assert.Equal(new object[] { sourceItem, Cdm2EncStatus.None, Cdm2EncStatus.REC }, changes[0]);
                    Assert.Equal(1u, server.CounterSendCdm2EncoderStatus);
                }
                finally
                {
                    StatusPollingClient.Cdm2EncoderPropertyChanged_EncStatus -= onChange;
                    client.UnregisterCdm(sourceItem);
                    server.Dispose(true);
                }
            }
        }

        // A client registers the XT's recorder channel (its StatusPollingRequest row), the SynchroDB stand-in's
        // status server polls the XT for it, and the client's cached recorder status follows a recording started on the XT.
        [Fact]
        public void CachedRecorderStatusFollowsARecordingStartedOnTheXT()
        {
            ProgramRunner.RunInProgramDomain(RecorderStatusJob);
        }

        private static void RecorderStatusJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint xt = LegacyCommunicationTests.AvspHosts.XtMachineID;
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
            StatusPollingClient client = new StatusPollingClient(avsp, false);
            Func<int> status = () =>
            {
                InfoRecorders infos = StatusPollingClient.GetInfoRecorders(xt);
                return infos == null || infos.InfoRecorderList.Length == 0 ? -1 : infos.InfoRecorderList[0].Value.Status.Value & 0x0F;
            };
            uint ticket;
            try
            {
                Assert.True(WaitFor(() => avsp.GetStatus(xt, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                Assert.True(client.RegisterRecChannel(1, xt) == TorvoLinReturnCode.General.Default.OK);
                avsp.MulticamRecCommand.StopRec(xt, (byte)SocketStaticType.Multicam, 1, out ticket);
                Assert.True(WaitFor(() => status() == 3, 30000), "idle");
                avsp.MulticamRecCommand.StartRec(xt, (byte)SocketStaticType.Multicam, 1, out ticket);
                Assert.True(WaitFor(() => status() == 12, 30000), "recording");
                avsp.MulticamRecCommand.StopRec(xt, (byte)SocketStaticType.Multicam, 1, out ticket);
                Assert.True(WaitFor(() => status() == 3, 30000), "stopped");
            }
            finally
            {
                avsp.MulticamRecCommand.StopRec(xt, (byte)SocketStaticType.Multicam, 1, out ticket);
                client.UnregisterRecChannel(1, xt);
            }
        }

        private static bool WaitFor(Func<bool> _Condition, int _Milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(_Milliseconds);
            while (!_Condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        // An asset timecode that no online train of the XT holds is not asked of the XT: the caller gets the
        // uint.MaxValue "missing" marker (as from the cache), not the value left by an earlier reply.
        [Fact]
        public void AssetTimecodeNotInTheTrainGivesTheMissingMarker()
        {
            ProgramRunner.RunInProgramDomain(AssetTimecodeNotInTheTrainJob);
        }

        private static void AssetTimecodeNotInTheTrainJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            IDLSMEx train = new IDLSMEx();
            train.LsmSerialNum.Value = 987654;
            train.LsmID.Value = 0;
            train.Camera.Value = 'A';
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(
                new DateTime(2024, 5, 10, 12, 0, 0), 0, false, (byte)1, RenlaNix.CIPRemoteConstants.TC_TYPE.NONE);
            uint field;
            Assert.False(StatusPollingClient.GetTcToField(train, tc, RenlaNix.CIPRemoteConstants.TC_PRIMARY.ASSET, out field));
            Assert.Equal(uint.MaxValue, field);
        }

        // The Multicam information an XT answers is relayed (and counted) even when the XT is not, or no longer, in
        // the SynchroDB poller's list, as every other answer is.
        [Fact]
        public void MulticamInformationOfAnXtNotPolledIsRelayed()
        {
            ProgramRunner.RunInProgramDomain(MulticamInformationJob);
        }

        private static void MulticamInformationJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint xt = LegacyCommunicationTests.AvspHosts.XtMachineID;
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
            StatusPollingSynchroDBServer server = new StatusPollingSynchroDBServer(avsp, false, 0, false);
            try
            {
                Assert.True(WaitFor(() => avsp.GetStatus(xt, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                uint ticket;
                avsp.MulticamSystemCommand.GetMulticamInformation(xt, (byte)SocketStaticType.Multicam, out ticket);
                Assert.True(WaitFor(() => server.CounterReceiveMulticamInformation == 1, 20000), "relayed");
            }
            finally
            {
                server.Dispose(true);
            }
        }
    }
}
