using System;
using System.Collections.Generic;
using System.Data.SqlClient;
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
            ProgramRunner.RunInProgramDomain(MakeClipJob);
        }

        private static void MakeClipJob()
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
            try
            {
                // the SynchroDB that stubs/start-avsp.sh started
                Assert.True(WaitFor(() => avsp.GetApplicationListId(synchroDB, (byte)SocketStaticType.SynchroDB) >= 0, 30000));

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
                db.Destroy();
            }
        }

        // 148's virtual playlist elements, from its entries (their host service is absent): the restore of an asset item
        // lists the playlist whose element its limits do not hold, and a new asset item of an element's VarID is sent to the
        // SynchroDB (checkForTheBest), which matches the element to it (148's CheckForTheBest in the SynchroDB stand-in).
        [Fact]
        public void VirtualElementsFollowTheAssetItemsOfTheirVarID()
        {
            ProgramRunner.RunInProgramDomain(VirtualElementsJob);
        }

        private static void VirtualElementsJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            string restored = "J80R" + Guid.NewGuid().ToString("N").Substring(0, 8), nearline = "J80N" + restored.Substring(4);
            string virtualElem = "INSERT INTO PlaylistElem(PlaylistItemID, ElemType, IpdPosition, AssetItemID, ClipStatus, SQLStatus, ClipLouthID, BoundariesMode, INVirtual, OUTVirtual, ElemGuid) " +
                "SELECT p.ID, 1, 0, a.ID, 1, 1, '@VIRTUA!', {0}, {1}, {2}, NEWID() FROM PlaylistItem p, AssetItem a WHERE p.Name = @1 AND p.DisplayLsmPlaylistNum = '{3}' AND a.VarID = @1; ";
            try
            {
                // an XT asset item of TOD limits 1000-2000 (units, as the database keeps them: times 16), and two playlists' elements
                // of its VarID: one inside these limits, one after them
                LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, PrimaryType) VALUES (@1, 1); INSERT INTO AssetItem(AssetID, Name, Type, Status, Online, " +
                    "VarID, LsmSerialNum, DisplayLsmKey, AssetItemTodLimitIn, AssetItemTodLimitOut) SELECT ID, @1, 1, 1, 1, @1, 1010, '111A/01', 16000, 32000 FROM Asset WHERE Name = @1; " +
                    "INSERT INTO PlaylistItem(Name, UmID, DisplayLsmPlaylistNum, LsmSerialNum) VALUES (@1, @1, '801', 0), (@1, @1, '802', 0); " +
                    string.Format(virtualElem, (byte)RenlaNix.CIPRemoteConstants.BoundariesMode.bmVIRTUAL, 1200 * 16, 1500 * 16, "801") +
                    string.Format(virtualElem, (byte)RenlaNix.CIPRemoteConstants.BoundariesMode.bmVIRTUAL, 3000 * 16, 3500 * 16, "802") +
                    "INSERT INTO IdentifiantPlaylistElem(PlaylistElemID, VarID) SELECT e.ID, @1 FROM PlaylistElem e, PlaylistItem p WHERE e.PlaylistItemID = p.ID AND p.Name = @1", restored);
                int restoredID = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM AssetItem WHERE VarID = @1", restored));
                List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore> concerned =
                    VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.GetPlaylistConcernedByRestoreAsset(restoredID, Settings.CSettingList.ModeId.REGIE);
                Assert.Equal(new[] { "802" }, concerned.ConvertAll(p => p.LsmIDPlaylist).ToArray());

                // a virtual element (of a playlist of no XT: the master SynchroDB's) of a VarID, and a nearline asset item of it
                LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, PrimaryType) VALUES (@1, 1); INSERT INTO AssetItem(AssetID, Name, Type, Status, Online, VarID, BorneIn, BorneOut) " +
                    "SELECT ID, @1, " + (byte)RenlaNix.CIPRemoteConstants.AssetItemType.atMXFAsset + ", 1, 1, @1, 0, 500 FROM Asset WHERE Name = @1; " +
                    "INSERT INTO PlaylistItem(Name, DisplayLsmPlaylistNum) VALUES (@1, '803'); " +
                    string.Format(virtualElem.Replace("a.ID", "NULL"), (byte)RenlaNix.CIPRemoteConstants.BoundariesMode.bmCLIP, 0, 0, "803") +
                    "INSERT INTO IdentifiantPlaylistElem(PlaylistElemID, VarID, ClipLouthID) SELECT e.ID, @1, '' FROM PlaylistElem e, PlaylistItem p WHERE e.PlaylistItemID = p.ID AND p.Name = @1", nearline);
                int nearlineID = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM AssetItem WHERE VarID = @1", nearline));
                object synchroDB = LegacyDatabaseJobsTests.Sql("SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = @1", (byte)1);
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)SocketStaticType.ClientIP);
                Assert.True(WaitFor(() => avsp.GetApplicationListId(Convert.ToUInt32(synchroDB), (byte)SocketStaticType.SynchroDB) >= 0, 30000));
                VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.GetMatchingElem(nearlineID);
                Assert.True(WaitFor(() => nearlineID.Equals(LegacyDatabaseJobsTests.Sql("SELECT e.AssetItemID FROM PlaylistElem e, PlaylistItem p WHERE e.PlaylistItemID = p.ID AND p.Name = @1", nearline)), 30000));
            }
            finally
            {
                foreach (string name in new[] { restored, nearline })
                    LegacyDatabaseJobsTests.Sql("DELETE FROM IdentifiantPlaylistElem WHERE VarID = @1; DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM PlaylistItem WHERE Name = @1; DELETE FROM AssetItem WHERE VarID = @1; DELETE FROM Asset WHERE Name = @1", name);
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
