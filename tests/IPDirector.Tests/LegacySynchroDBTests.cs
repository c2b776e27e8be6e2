using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using Xunit;

namespace IPDirector.Tests
{
    // The SynchroDB stand-in (stubs/SynchroDB), a process of its own as the service is, reached through the clients' own
    // AVSP code and the AVSP hosts of the other loopback tests (the router on the database's Net_IpdCommPort). Needs the
    // database of the SQL Server stand-in.
    public class LegacySynchroDBTests
    {
        public LegacySynchroDBTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void MakeClipIsSavedAndAckedWithTheNewAssetItem()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacySynchroDBTests", 0);
            // the master SynchroDB that the clients address, under the machine ID the router gives it
            object synchroDBID = null;
            Assert.True(db.Scalar(ref synchroDBID, "SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = @1", (byte)1) == TorvoLinReturnCode.General.Default.OK);
            uint synchroDB = Convert.ToUInt32(synchroDBID);
            List<object[]> acks = new List<object[]>();
            EventHandler onAck = (s, e) => { lock (acks) acks.Add((object[])((RenlaNix.CEventData)e).objParameters); };
            IpClientClipRespond.Event_DataReceived += onAck;
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
            Process service = null;
            try
            {
                // the SynchroDB that stubs/start-avsp.sh started, else one of this test's
                if (!WaitFor(() => avsp.GetApplicationListId(synchroDB, (byte)SocketStaticType.SynchroDB) >= 0, 15000))
                {
                    string bin = Path.Combine(ProgramRunner.RepoBin, "SynchroDB");
                    service = ProgramRunner.Start(Path.Combine(bin, "SynchroDB.exe"), bin);
                    Assert.True(WaitFor(() => avsp.GetApplicationListId(synchroDB, (byte)SocketStaticType.SynchroDB) >= 0, 30000));
                }

                // the clip as 074 sends a copy of a recorded one: its names and IDs, its recording source
                Clip clip = new Clip();
                clip.LsmSerialNum.Value = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
                clip.LsmID.Value = 321;
                clip.Camera.Value = 'A';
                clip.IPClipName.Value = "SynchroDB test";
                clip.ClipLouthID.Value = "CLP0321";
                clip.ClipMaterialID.Value = "MAT0321";
                clip.SourceLouthID.Value = "SRC0001";
                clip.SourceName.Value = "REC1";
                clip.InterestLevel.Value = 0;
                clip.PrimaryType.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD;
                uint ticket;
                Assert.True(avsp.IpClientClipCommand.makeClip(synchroDB, (byte)SocketStaticType.SynchroDB, clip.IDLSMEx, 0, 0,
                    clip, 0, new int[0], 0, out ticket) == TorvoLinReturnCode.General.Default.OK);

                Assert.True(WaitFor(() => { lock (acks) return acks.Exists(a => ((CMsgInfo)a[0]).Ticket == ticket); }, 15000));
                object[] ack = (object[])acks.Find(a => ((CMsgInfo)a[0]).Ticket == ticket)[1];
                Assert.Equal((byte)1, ack[1]);
                SqlDataReader row = null;
                Assert.True(db.Select(ref row, "SELECT LsmSerialNum, LsmID, Camera FROM AssetItem WHERE ID = @1", (int)ack[3]) == TorvoLinReturnCode.General.Default.OK);
                Assert.True(row.Read());
                Assert.Equal(new object[] { clip.LsmSerialNum.Value, 321, "A" }, new object[] { row.GetInt32(0), Convert.ToInt32(row.GetValue(1)), row.GetString(2) });
                row.Close();
            }
            finally
            {
                IpClientClipRespond.Event_DataReceived -= onAck;
                if (service != null)
                    service.Kill();
                db.Destroy();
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
