using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using PlaylistControler;
using CSettingList = Settings.CSettingList;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// 116: playlist editing. The panel's controllers create, load, fill and edit a playlist against the database, and
    /// undo and redo the edits (J126).
    /// </summary>
    public class LegacyPlaylistEditTests
    {
        // J14/J126: the playlist panel (117) creates a playlist as its New Playlist dialog does, a second panel loads it
        // by the name the user types, and the comments the first appends show in the second; undo takes the last off
        // the database, redo writes it again.
        [Fact]
        public void PlaylistPanelCreatesAPlaylistAnotherLoadsItAndShowsItsInserts()
        {
            ProgramRunner.RunInProgramDomain(CreateAndLoadJob);
        }

        private static void CreateAndLoadJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // the main window, whose message loop the controllers post their playlist events to
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView creatorView = new PlaylistPanel.PlaylistView(), loaderView = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(creatorView);
            panels.Controls.Add(loaderView);
            panels.Show();
            CPlaylistControler creator = new CPlaylistControler(creatorView);
            CPlaylistControler loader = new CPlaylistControler(loaderView);
            try
            {
                int id;
                Assert.True(creator.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => creator.PlaylistItem.ID.Value == id), "linked");

                Assert.True(loader.LoadPlaylistBasedOnName(name), "loaded");
                Assert.True(Pump(() => loader.PlaylistItem.ID.Value == id), "shown");

                // two comments appended to the offline playlist are written and shown, in order, in the other panel
                string rows = "SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1";
                Assert.True(creator.InsertComment("first", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "first");
                Assert.True(Pump(() => creator.PlaylistItem.PlaylistElems.Count == 1), "first shown");
                Assert.True(creator.InsertComment("second", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "second");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 2), "inserted");
                Assert.Equal(new[] { "first", "second" }, loader.PlaylistItem.PlaylistElems.Select(e => e.Value.Comment.Value).ToArray());
                Assert.Equal(2, Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)));

                // the panels' grids hold both rows: the second shows in the loader's, the first, selected in the
                // creator's, is removed as the panel's Remove Element does
                Assert.True(Pump(() => Selects(loaderView, id, 1)), "second row shown");
                Assert.True(Pump(() => Selects(creatorView, id, 0)), "first row shown");
                creator.DeleteElem(false);
                Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 1), "deleted");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 1), "delete shown");
                Assert.Equal("second", loader.PlaylistItem.PlaylistElems[0].Value.Comment.Value);

                // J126: undo writes the deleted comment again, before the second; redo removes it again
                creator.Undo();
                Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 2), "undone");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 2), "undo shown");
                Assert.Equal(new[] { "first", "second" }, loader.PlaylistItem.PlaylistElems.Select(e => e.Value.Comment.Value).ToArray());
                // (the controller refuses a redo while the undo's thread waits out its ticket, as the user finds it)
                Assert.True(Pump(() => { creator.Redo(); return Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 1; }), "redone");
            }
            finally
            {
                creator.Destroy();
                loader.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        /// <summary>Whether the panel, asked to select the element at _Position of playlist _ID, shows it selected.</summary>
        private static bool Selects(PlaylistPanel.PlaylistView _View, int _ID, int _Position)
        {
            _View.CheckPlaylistAtThisPosition(_ID, _Position);
            return _View.getClipListSelectedRows().SequenceEqual(new[] { _Position });
        }

        /// <summary>Runs the main window's messages until _Condition holds (false after 10 s).</summary>
        private static bool Pump(Func<bool> _Condition)
        {
            for (int i = 0; i < 200 && !_Condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return _Condition();
        }
    }
}
