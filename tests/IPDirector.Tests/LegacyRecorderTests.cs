using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using RecorderControler;
using RenlaNix;
using UserManager;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    // 122: the record and stop commands that CRecorderControler sends to the XT recorder channel it is linked to,
    // through CAVSP and the routing service to the XT stand-in (LegacyCommunicationTests.AvspHosts), whose recorder
    // state the XT's GetInfoRec answer gives back. The channel is the database's recorder channel of the XT.
    // 134 CSourceControler's source list and selection are not tested here.
    public class LegacyRecorderTests
    {
        public LegacyRecorderTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void RecorderControlerStartsAndStopsARecordingOnTheXTRecorderChannel()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint xt = LegacyCommunicationTests.AvspHosts.XtMachineID;
            CUser user = CUserManager.UserManager.CurrentUser;
            CUserManager.UserManager.CurrentUser = new CUser();
            CUserManager.UserManager.TmpConnexion();
            CRecorderControler recorder = new CRecorderControler(new RecView());
            List<byte> states = new List<byte>();
            EventHandler onInfo = (s, e) =>
            {
                object[] fields = (object[])((object[])((RenlaNix.CEventData)e).objParameters)[1];
                lock (states) states.Add(((InfoRecorders)fields[1]).InfoRecorderList[0].Value.Status.Value);
            };
            MulticamRecRespond.Event_DataReceived += onInfo;
            Func<byte> state = () =>
            {
                uint ticket;
                lock (states) states.Clear();
                recorder.Avsp.MulticamRecCommand.GetInfoRec(xt, (byte)SocketStaticType.Multicam, 1, 0xFF, new LsmSerialNum((int)LegacyCommunicationTests.AvspHosts.XtSerialNumber), out ticket);
                Assert.True(WaitFor(() => { lock (states) return states.Count > 0; }, 5000), "no recorder info");
                lock (states) return (byte)(states[0] & 0x0F);
            };
            try
            {
                Assert.True(WaitFor(() => recorder.Avsp.GetStatus(xt, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                Assert.True(recorder.LinkToRec(xt, 1) == TorvoLinReturnCode.General.Default.OK, "link");

                recorder.StartRec();
                Assert.True(WaitFor(() => state() == 12, 5000), "recording");
                recorder.StopRec();
                Assert.True(WaitFor(() => state() == 3, 5000), "idle");
            }
            finally
            {
                MulticamRecRespond.Event_DataReceived -= onInfo;
                recorder.Destroy();
                CUserManager.UserManager.CurrentUser = user;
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

        private sealed class RecView : IRecView
        {
            public void RecorderReadyStateChanged(bool _RecReady) { }
            public void CapacityChanged(TimeCode _TimeCode) { }
            public void StateChanged(StateRecorder _State) { }
            public void LockChanged(LockState _LockState) { }
            public void TimeCodeChanged(TimeCodeGlobalInfo _TimeCode) { }
            public void TcInChanged(TimeCode _TimeCode) { }
            public void TcOutChanged(TimeCode _TimeCode) { }
            public void HasControlChanged(bool _HasControl) { }
            public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) { }
        }
    }
}
