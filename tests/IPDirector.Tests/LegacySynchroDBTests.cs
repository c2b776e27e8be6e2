using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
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
            // the programs' database; the XT and the master SynchroDB that the clients address, with the machine IDs
            // the router gives them
            SqlConnection db = new SqlConnection("Data Source=localhost;Initial Catalog=IPDirector;User ID=sa;Password=;Pooling=false");
            db.Open();
            int serial = Convert.ToInt32(Query(db, "SELECT TOP 1 SerialNumber FROM Storage WHERE Type = " + (byte)RenlaNix.CIPRemoteConstants.StorageType.PLAYER)[0]);
            uint xt = Convert.ToUInt32(Query(db, "SELECT RoutageMachineNum FROM Storage WHERE SerialNumber = " + serial)[0]);
            uint synchroDB = Convert.ToUInt32(Query(db, "SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = 1")[0]);
            List<object[]> acks = new List<object[]>();
            EventHandler onAck = (s, e) => { lock (acks) acks.Add((object[])((RenlaNix.CEventData)e).objParameters); };
            IpClientClipRespond.Event_DataReceived += onAck;
            using (RoutingProtocol.RoutingService router = new RoutingProtocol.RoutingService(
                int.Parse((string)Query(db, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'Net_IpdCommPort'")[0]),
                RoutingProtocol.RoutingService.DefaultMachineID, "WORKGROUP",
                new Dictionary<SocketStaticType, uint> { { SocketStaticType.SynchroDB, synchroDB }, { SocketStaticType.Multicam, xt } }))
            using (Process service = ProgramRunner.Start(Path.Combine(ProgramRunner.RepoBin, "SynchroDB", "SynchroDB.exe"), Path.Combine(ProgramRunner.RepoBin, "SynchroDB")))
            {
                try
                {
                    CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
                    // this process has no Database settings: its AVSP connection (shared by every CAVSP) is pointed at
                    // the router as in the other loopback tests
                    object remoteCom = typeof(CAVSP.CAVSP).GetField("m_CIpRemoteCom", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    FieldInfo commField = remoteCom.GetType().GetField("m_IpdComm", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True(WaitFor(() => commField.GetValue(remoteCom) != null, 20000));
                    object configuration = typeof(IpdComm2.IpdComm2).GetField("m_NetConfiguration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(commField.GetValue(remoteCom));
                    Dictionary<string, string> parameters = (Dictionary<string, string>)configuration.GetType().GetField("m_Parameters", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(configuration);
                    lock (parameters)
                        parameters["Net_IpdCommPort"] = router.Port.ToString();
                    Assert.True(WaitFor(() => router.Connected.Exists(c => c.Value == SocketStaticType.SynchroDB) && avsp.MyMachineID != 0, 30000));

                    // the clip as 074 sends a copy of a recorded one: its names and IDs, its recording source
                    Clip clip = new Clip();
                    clip.LsmSerialNum.Value = serial;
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
                    Assert.Equal(new object[] { serial, 321, "A" }, Query(db, "SELECT LsmSerialNum, LsmID, Camera FROM AssetItem WHERE ID = " + (int)ack[3]));
                }
                finally
                {
                    IpClientClipRespond.Event_DataReceived -= onAck;
                    service.Kill();
                    db.Close();
                }
            }
        }

        private static object[] Query(SqlConnection _Db, string _Sql)
        {
            using (SqlDataReader reader = new SqlCommand(_Sql, _Db).ExecuteReader())
            {
                Assert.True(reader.Read());
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                    row[i] = reader.GetValue(i) is short ? (int)(short)reader.GetValue(i) : reader.GetValue(i);
                return row;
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
