using System;
using IpdDataObject;
using LicenceMgr;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    // 048: the licence check reads every module from the key library XSAdd32 (stubs/XSAdd32, which always refuses).
    public class LegacyCoreLicenceTests
    {
        [Fact]
        public void LicenceCheckRefusesThroughTheKeyLibrary()
        {
            CLicenceMgr manager = new CLicenceMgr();
            CLicenceOption basePackage = manager.GetLicenceOption(CLicenceMgr.BASE_PACKAGE);
            // a status left from an earlier check: the re-check must ask the key library and take it back
            basePackage.Status = CIPRemoteConstants.LicenceStatus.OK;
            int events = 0;
            EventHandler handler = (sender, e) => events++;
            CLicenceMgr.Event_LicenceStatusChange += handler;
            try
            {
                CLicenceMgr.DoVerifyLicence();
            }
            finally
            {
                CLicenceMgr.Event_LicenceStatusChange -= handler;
            }

            Assert.False(manager.IsOptionValid(CLicenceMgr.BASE_PACKAGE));
            Assert.Equal(1, events);
            string changed = null;
            Assert.True(manager.GetInvalidListCode(CIPRemoteConstants.LicenceStatus.NoLicence, true, ref changed));
            Assert.Equal(CLicenceMgr.BASE_PACKAGE.ToString(), changed);
        }

        // 049: connecting to the database checks the IP Engine licence (048's ValidateIPEngine call); a check that cannot
        // be had refuses the connection as an expired licence.
        [Fact]
        public void DatabaseConnectionRefusedWithoutTheEngineLicence()
        {
            Assert.True(CIpRemoteDb.CIpRemoteDb.TestLicence(null) == TorvoLinReturnCode.AdoDatabase.Database.ERROR_EXPIRED_LICENCE);
        }

        // 116: the playlist manager follows 048's Production Playlist module through the licence status event. A
        // check that the key library refuses closes it, and a later event in which only another module changed
        // (the playlist entry Notset) leaves it closed, so the playlist edits that it gates stay refused: here the
        // player's ShuttlePro in/out clear (115 CPlayerControler.ClearINFromShuttlePro hands it to UpdateElemPl)
        // leaves the element's bounds in the database as they were. Tried behind the gate, as the stand-in refuses.
        [Fact]
        public void PlaylistLicenceStaysClosedAfterTheLicenceStatusEvents()
        {
            ProgramRunner.RunInProgramDomain(PlaylistLicenceJob);
        }

        private static void PlaylistLicenceJob()
        {
            // the program's database is open before its licences are checked (the main window's start)
            LegacyDatabaseJobsTests.OpenDatabase();
            CLicenceMgr manager = new CLicenceMgr();
            PlaylistControler.PlaylistElemManager playlists = PlaylistControler.PlaylistElemManager.PlaylistElemMgr;
            // a refusal left from an earlier check that failed: the re-check reports the module anew
            manager.GetLicenceOption(CLicenceMgr.PRODUCTION_PLAYLIST).Status = CIPRemoteConstants.LicenceStatus.LicenceError;

            CLicenceMgr.DoVerifyLicence();
            Assert.False(playlists.LicencedPlaylistActivated);

            manager.GetLicenceOption(CLicenceMgr.BASE_PACKAGE).Status = CIPRemoteConstants.LicenceStatus.LicenceError;
            CLicenceMgr.DoVerifyLicence();
            Assert.False(playlists.LicencedPlaylistActivated);

            string name = "licence " + Guid.NewGuid();
            int elemID = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("INSERT INTO PlaylistItem(Name, LsmSerialNum) VALUES (@1, 0); " +
                "INSERT INTO PlaylistElem(PlaylistItemID, ElemType, IpdPosition, VideoBorneIn, VideoBorneOut, ElemGuid) VALUES ((SELECT ID FROM PlaylistItem WHERE Name = @1), 1, 0, 100, 500, NEWID()); SELECT @@IDENTITY", name));
            try
            {
                playlists.UpdateElemPl(elemID, 200, 400);

                PlaylistCtrlPlaylistElem saved = new PlaylistCtrlPlaylistElem();
                saved.ID.Value = elemID;
                Assert.True(saved.LoadFromDB());
                Assert.Equal(new uint[] { 100, 500 }, new[] { saved.VideoBorneIn.Value, saved.VideoBorneOut.Value });
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }
    }
}
