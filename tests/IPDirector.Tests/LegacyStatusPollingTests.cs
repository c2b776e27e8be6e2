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
                    server.Dispose(true);
                }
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
    }
}
