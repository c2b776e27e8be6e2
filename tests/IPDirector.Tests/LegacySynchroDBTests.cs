using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using Xunit;

namespace IPDirector.Tests
{
    // The SynchroDB stand-in (stubs/SynchroDB), a process of its own as the service is, reached through the clients'
    // own AVSP code and the routing service stand-in on the database's Net_IpdCommPort. Needs the database of the
    // SQL Server stand-in (an XT row in Storage).
    public class LegacySynchroDBTests
    {
        public LegacySynchroDBTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void MakeClipIsSavedAndAckedWithTheNewAssetItem()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacySynchroDBTests", 0);
            object serial = null;
            Assert.True(db.Scalar(ref serial, "SELECT TOP 1 SerialNumber FROM Storage WHERE Type = @1", (byte)1) == TorvoLinReturnCode.General.Default.OK);
            List<object[]> acks = new List<object[]>();
            EventHandler onAck = (s, e) => { lock (acks) acks.Add((object[])((RenlaNix.CEventData)e).objParameters); };
            IpClientClipRespond.Event_DataReceived += onAck;
            using (RoutingProtocol.RoutingService router = new RoutingProtocol.RoutingService(new NetConfiguration.CNetConfiguration().IpdCommPort,
                RoutingProtocol.RoutingService.DefaultMachineID, "WORKGROUP", new Dictionary<SocketStaticType, uint>()))
            using (Process synchroDB = ProgramRunner.Start(Path.Combine(ProgramRunner.RepoBin, "SynchroDB", "SynchroDB.exe"), Path.Combine(ProgramRunner.RepoBin, "SynchroDB")))
            {
                try
                {
                    CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
                    Assert.True(WaitFor(() => router.Connected.Exists(c => c.Value == SocketStaticType.SynchroDB) && avsp.MyMachineID != 0, 30000));

                    Clip clip = new Clip();
                    clip.LsmSerialNum.Value = Convert.ToInt32(serial);
                    clip.LsmID.Value = 321;
                    clip.Camera.Value = 'A';
                    uint ticket;
                    Assert.True(avsp.IpClientClipCommand.makeClip(RoutingProtocol.RoutingService.DefaultMachineID, (byte)SocketStaticType.SynchroDB, clip.IDLSMEx, 0, 0,
                        clip, 0, new int[0], 0, out ticket) == TorvoLinReturnCode.General.Default.OK);

                    Assert.True(WaitFor(() => { lock (acks) return acks.Exists(a => ((CMsgInfo)a[0]).Ticket == ticket); }, 15000));
                    object[] ack = (object[])acks.Find(a => ((CMsgInfo)a[0]).Ticket == ticket)[1];
                    Assert.Equal((byte)1, ack[1]);
                    AssetItem row = new AssetItem();
                    row.ID.Value = (int)ack[3];
                    Assert.True(row.LoadFromDB(db, false));
                    Assert.Equal(new object[] { clip.LsmSerialNum.Value, (short)321, 'A' }, new object[] { row.LsmSerialNum.Value, row.LsmID.Value, row.Camera.Value });
                }
                finally
                {
                    IpClientClipRespond.Event_DataReceived -= onAck;
                    synchroDB.Kill();
                    db.Destroy();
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
