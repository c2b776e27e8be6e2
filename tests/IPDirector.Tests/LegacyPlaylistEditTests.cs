/*
 * Drives the playlist panel's controllers, views and dialogs against a live database and checks
 * two things: the rows written, and what the controllers and grids hold afterwards. Each case
 * hands a static job to ProgramRunner.RunInProgramDomain. Most jobs log in as admin, show a main
 * window and a form holding one or two PlaylistView panels, and create a playlist named with a
 * fresh Guid prefix. They then make an edit and wait, through Pump or WaitFor, until the database
 * and the panel agree. Modal dialogs are answered by a Windows Forms timer that finds them among
 * the open forms and clicks their buttons. Private handlers and fields are reached by reflection.
 * Each finally deletes, by the playlist's name, the rows the job made.
 */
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
    /// undo and redo the edits.
    /// </summary>
    public class LegacyPlaylistEditTests
    {
        // The playlist panel (117) creates a playlist as its New Playlist dialog does, a second panel loads it
        // by the name the user types, and the comments the first appends show in the second; undo takes the last off
        // the database, redo writes it again.
        [Fact]
        public void PlaylistPanelCreatesAPlaylistAnotherLoadsItAndShowsItsInserts()
        {
            // The job is a static method with no state of this class, so the delegate carries
            // nothing across into the program's domain.
            ProgramRunner.RunInProgramDomain(CreateAndLoadJob);
        }

        /// <summary>
        /// Two controllers over two views share one database playlist. The creator makes and edits
        /// it, and the loader only loads it by name. The loader's list is expected to follow each
        /// edit, so every assert on it waits through Pump, which runs the main window's messages
        /// where the controllers post their playlist events.
        /// </summary>
        private static void CreateAndLoadJob()
        {
            // The database is opened first, before the user manager is set up and the admin login,
            // which the controller's rights checks on each edit depend on.
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            // A fresh name per run, "J14 " plus the first 8 hex digits of a new Guid, for example
            // "J14 3f2a9c01". The cleanup in the finally deletes by this name, so it must not
            // match rows of other runs.
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // the main window, whose message loop the controllers post their playlist events to
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            // Showing the window creates its handle, so messages can be posted to it; they are
            // only run when Pump calls DoEvents on this thread.
            main.Show();
            // Two views, one per controller, both placed on one form so that their grids get
            // handles and can be selected and read.
            PlaylistPanel.PlaylistView creatorView = new PlaylistPanel.PlaylistView(), loaderView = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(creatorView);
            panels.Controls.Add(loaderView);
            panels.Show();
            // Each controller is built on its own view; they share nothing but the database and
            // the main window's message loop.
            CPlaylistControler creator = new CPlaylistControler(creatorView);
            CPlaylistControler loader = new CPlaylistControler(loaderView);
            try
            {
                int id;
                // LinkToNewPlaylist is called with a normal fill-key name type, no fill and key,
                // and every other setting left at -1, zero, null, false or an empty array or
                // string. The out id is the new PlaylistItem's ID, which all later row queries
                // use.
                Assert.True(creator.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                // The creator's PlaylistItem only carries the new ID once its link has been
                // handled on the message loop, so the check is retried through Pump rather than
                // read at once.
                Assert.True(Pump(() => creator.PlaylistItem.ID.Value == id), "linked");

                // The loader finds the playlist by the same name a user would type; it returns
                // true once the load is started, and the next line waits for the ID to show.
                Assert.True(loader.LoadPlaylistBasedOnName(name), "loaded");
                Assert.True(Pump(() => loader.PlaylistItem.ID.Value == id), "shown");

                // two comments appended to the offline playlist are written and shown, in order, in the other panel
                string rows = "SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1";
                // A comment with black text on white is inserted with the After mode at position
                // -1. As the asserts below check, the two comments end up in the order they were
                // sent, "first" then "second".
                Assert.True(creator.InsertComment("first", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "first");
                // The second insert is sent only after the first shows in the creator, so the two
                // inserts are handled one after the other before the loader's list is compared.
                Assert.True(Pump(() => creator.PlaylistItem.PlaylistElems.Count == 1), "first shown");
                Assert.True(creator.InsertComment("second", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "second");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 2), "inserted");
                // The loader's elements are compared by their Comment values in list order, so a
                // swapped or duplicated row fails here even when the count is right.
                Assert.Equal(new[] { "first", "second" }, loader.PlaylistItem.PlaylistElems.Select(e => e.Value.Comment.Value).ToArray());
                // The Sql helper returns the scalar as an object; Convert.ToInt32 turns the count
                // into an int whatever numeric type the driver gives back.
                Assert.Equal(2, Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)));

                // the panels' grids hold both rows: the second shows in the loader's, the first, selected in the
                // creator's, is removed as the panel's Remove Element does
                Assert.True(Pump(() => Selects(loaderView, id, 1)), "second row shown");
                // The creator's selection is left on row 0, "first". DeleteElem acts on that
                // selection, which is why "second" is the one that remains.
                Assert.True(Pump(() => Selects(creatorView, id, 0)), "first row shown");
                creator.DeleteElem(false);
                // The database count is awaited before the loader's list, since the loader only
                // shows the delete once the row change has come back to it as an event.
                Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 1), "deleted");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 1), "delete shown");
                // After the delete the loader's single element must be "second", which proves the
                // selected row, not the last one, was removed.
                Assert.Equal("second", loader.PlaylistItem.PlaylistElems[0].Value.Comment.Value);

                // Undo writes the deleted comment again, before the second; redo removes it again
                creator.Undo();
                // The undo re-inserts the removed comment, so the count goes back from 1 to 2.
                Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 2), "undone");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 2), "undo shown");
                // The restored "first" must come back before "second", in its old position, not
                // appended after it.
                Assert.Equal(new[] { "first", "second" }, loader.PlaylistItem.PlaylistElems.Select(e => e.Value.Comment.Value).ToArray());
                // (the controller refuses a redo while the undo's thread waits out its ticket, as the user finds it)
                Assert.True(Pump(() => { creator.Redo(); return Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 1; }), "redone");
            }
            finally
            {
                // The controllers are destroyed before the forms that hold their views are
                // disposed, and the main window goes last, in the reverse of the order they were
                // built.
                creator.Destroy();
                loader.Destroy();
                panels.Dispose();
                main.Dispose();
                // The cleanup deletes elements first, because their subquery finds the playlist's
                // IDs through PlaylistItem rows that the later statements remove. The trailing
                // "SELECT 0" gives the scalar helper a value to return.
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        // A clip of the XT dragged from the explorer's grid (its asset, as 054 DragDropAsked hands it to 033's
        // DoDragDrop) is taken by the playlist panel's grid (116 AllowDragOver) and dropped there appended to the playlist,
        // its element written. The drag's sender is a control without a window, on which Mono starts no pointer drag; the
        // test plays the pointer drag's drag over and drop on the panel's grid with the manager's marker.
        [Fact]
        public void ClipDraggedFromTheExplorersGridDroppedOnAPlaylist()
        {
            // Same runner as above; the drop job needs the AVSP hosts and a saved clip in addition
            // to the panel.
            ProgramRunner.RunInProgramDomain(DropJob);
        }

        /// <summary>
        /// A clip saved on the XT is dropped onto the panel's grid of a new playlist, and the job
        /// checks that the playlist's only element row points at that clip's asset item. The panel
        /// loads the playlist through its name box, as a user would, before the drop.
        /// </summary>
        private static void DropJob()
        {
            // The database object is kept for the asset cleanup in the finally, which deletes
            // through it rather than through the Sql helper.
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            // The hosts are started before the XT's serial number is read from them; that serial
            // keys the Storage row whose NumUser the clip is saved under.
            LegacyCommunicationTests.AvspHosts.Start();
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            int numUser = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT NumUser FROM Storage WHERE SerialNumber = @1", serial));
            int item, asset;
            // SaveClip writes an asset and its asset item for the XT and returns both IDs. The
            // item ID is what the dropped element must reference, and the asset ID is what the
            // cleanup deletes.
            LegacyPlayerControlTests.SaveClip(db, serial, numUser, 520, out item, out asset);
            // Same naming as the other jobs, with another prefix so that its rows can be told
            // apart in the database.
            string name = "J37 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                // the panel loads it as its name typed and Return load it
                System.Windows.Forms.TextBox typed = Descendants(view).OfType<System.Windows.Forms.TextBox>().Single(t => t.Name == "tbPlaylistName");
                // Setting Text alone loads nothing; the key press below triggers the load.
                typed.Text = name;
                // Looks up a non-public instance method of Control by name (OnKeyPress,
                // OnDragOver, OnDragDrop), so the job can raise the same events the form would
                // raise on real input.
                Func<string, System.Reflection.MethodInfo> handler = method => typeof(System.Windows.Forms.Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // '\r' is the character a Return key press delivers, which the box handles as
                // "load this name".
                handler("OnKeyPress").Invoke(typed, new object[] { new System.Windows.Forms.KeyPressEventArgs('\r') });
                // The view reports itself linked only after the load's messages have run, so this
                // waits through Pump.
                Assert.True(Pump(() => view.IsLinkedToPlaylist), "loaded");

                // The payload of the drag is one exchange object of type Asset, whose primary key
                // is the saved asset's ID.
                RenlaNix.CExchangeObjects clips = new RenlaNix.CExchangeObjects(main);
                clips.Add(new RenlaNix.CExchangeObject { Type = RenlaNix.ExchangeObjectType.Asset, PrimaryKey = asset });
                // The manager is handed the drag as the explorer's grid would hand it: from
                // CLIPDB_ASSET, at the Root node type, with any effect allowed and the asset list
                // as its objects. The sender is a new control that has no window.
                DragDropManager.CDragDropManager.Instance.DoDragDrop(new System.Windows.Forms.Control(), RenlaNix.DragDropComponent.CLIPDB_ASSET, null,
                    RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.Root, clips, System.Windows.Forms.DragDropEffects.All);
                System.Windows.Forms.DataGridView grid = view.ClipListDataGrid;
                // The drop point is 20 px in from the grid's left edge and 5 px above its bottom,
                // converted to screen coordinates as DragEventArgs expects. For a grid 300 px
                // high, that is client point (20, 295).
                Point at = grid.PointToScreen(new Point(20, grid.Height - 5));
                // The data object carries only a string, the EDL XML marker wrapped as an empty
                // element. The clips themselves come from the manager's current drag, not from
                // this object.
                System.Windows.Forms.DataObject data = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.StringFormat, "<" + EdlManager.EdlManager.XML_TORBETOR_EDL + "/>");
                // The event starts with Effect None. The grid's OnDragOver is expected to set it
                // if it takes the drag, which the next assert checks.
                System.Windows.Forms.DragEventArgs over = new System.Windows.Forms.DragEventArgs(data, 0, at.X, at.Y, System.Windows.Forms.DragDropEffects.All, System.Windows.Forms.DragDropEffects.None);
                handler("OnDragOver").Invoke(grid, new object[] { over });
                Assert.NotEqual(System.Windows.Forms.DragDropEffects.None, over.Effect);
                // The drop is raised with the effect the drag-over chose, as the framework would
                // pass it on.
                handler("OnDragDrop").Invoke(grid, new object[] { new System.Windows.Forms.DragEventArgs(data, 0, at.X, at.Y, System.Windows.Forms.DragDropEffects.All, over.Effect) });
                // Aggregates the playlist's AssetItemID values into one comma-separated string, so
                // a single element shows as just its item's ID, for example "4711".
                Func<string> rows = () => Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT string_agg(CAST(AssetItemID AS varchar), ',') FROM PlaylistElem WHERE PlaylistItemID = @1", id));
                // Exactly one element, for the dragged clip's asset item, must be written. The
                // failure message shows what the rows held instead.
                Assert.True(Pump(() => rows() == item.ToString()), "dropped: " + rows());
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                int deleted;
                // The asset item is deleted before its asset, which it references.
                db.Delete(out deleted, "DELETE FROM AssetItem WHERE AssetID = @1", asset);
                db.Delete(out deleted, "DELETE FROM Asset WHERE ID = @1", asset);
            }
        }

        // In a playlist of three comments, the panel's controller moves the last to the top (as the playlist
        // service's move does), and the panel's Group command groups the two rows the user selects under the name typed
        // in its dialog, which refuses an empty name first.
        [Fact]
        public void PlaylistPanelMovesAndGroupsElements()
        {
            // Runs the move and group job in the program's domain.
            ProgramRunner.RunInProgramDomain(MoveAndGroupJob);
        }

        /// <summary>
        /// Three comments are inserted, the last is moved to the top, and the two rows that then
        /// follow the top are grouped. The group's row and its members are read back in playlist
        /// order.
        /// </summary>
        private static void MoveAndGroupJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                // The comments are inserted one at a time, each awaited, so that their positions
                // are "a", "b", "c" in that order.
                foreach (string comment in new[] { "a", "b", "c" })
                {
                    // The count is captured before the insert, so the Pump condition compares
                    // against a fixed target, for example 0 before "a" and 1 after.
                    int count = panel.PlaylistItem.PlaylistElems.Count;
                    Assert.True(panel.InsertComment(comment, Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), comment);
                    Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == count + 1), comment + " shown");
                }
                // the rows in the database: comment:group ID, in playlist order
                Func<string> rows = () => Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT string_agg(Comment || ':' || coalesce(IsInGroupID, 0), ',' " +
                    "ORDER BY IpdPosition) FROM PlaylistElem WHERE PlaylistItemID = @1", id));

                // The element at index 2, "c", is moved to position 0 by its element ID. The two
                // false flags are passed as the move leaves them.
                Assert.True(panel.MoveElemForAPI(panel.PlaylistItem.PlaylistElems[2].Value.ID.Value, 0, false, false), "moved");
                // The database is checked before the panel's list, since the panel shows the move
                // only once it has been written.
                Assert.True(Pump(() => rows() == "c:0,a:0,b:0"), "move written: " + rows());
                Assert.True(Pump(() => string.Join(",", panel.PlaylistItem.PlaylistElems.Select(e => e.Value.Comment.Value)) == "c,a,b"), "move shown");

                // the Group dialog: OK with no name is refused, then the name is typed
                int shown = 0;
                // Group shows its dialog modally and blocks until it closes. This timer's Tick
                // still runs on this thread inside the dialog's modal message loop, which is how
                // the dialog gets answered.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (o, e) =>
                {
                    foreach (InsertComment dialog in System.Windows.Forms.Application.OpenForms.OfType<InsertComment>().ToList())
                    {
                        // On the first pass the name box is left empty and OK is clicked, which
                        // the dialog refuses, so it stays open. On the next tick "grp" is typed
                        // and OK is clicked again, so shown ends at 2.
                        dialog.Controls.Find("tbComment", true)[0].Text = shown++ == 0 ? "" : "grp";
                        ((System.Windows.Forms.IButtonControl)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                };
                user.Start();
                // (the controller refuses an edit while the move's operation is still pending, as the user finds it)
                for (int i = 0; i < 100 && shown == 0; i++)
                {
                    // Rows 1 and 2 are "a" and "b" after the move.
                    Select(view, 1, 2);
                    panel.Group();
                    Pump(() => true);
                    System.Threading.Thread.Sleep(100);
                }
                user.Stop();
                // Exactly two passes: the refused empty name and the accepted "grp".
                Assert.Equal(2, shown);
                // The group's row is the element whose Comment is "grp". Its ID is what the
                // grouped members carry as IsInGroupID.
                object group = LegacyDatabaseJobsTests.Sql("SELECT ID FROM PlaylistElem WHERE PlaylistItemID = @1 AND Comment = 'grp'", id);
                // The group's row is expected just before its members, which point at it. With a
                // group ID of 4711 the string reads "c:0,grp:0,a:4711,b:4711".
                Assert.True(Pump(() => rows() == "c:0,grp:0,a:" + group + ",b:" + group), "group written: " + rows());
                // The group's own row counts as an element, so the panel holds four.
                Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == 4), "group shown");
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        // In a playlist of two comments, the panel's Loop command loops the two rows the user selects, once its
        // dialog is taken.
        [Fact]
        public void PlaylistPanelLoopsTheSelectedElements()
        {
            // Runs the loop job in the program's domain.
            ProgramRunner.RunInProgramDomain(LoopJob);
        }

        /// <summary>
        /// Two comments are looped through the panel's Loop command and its dialog, and the job
        /// checks that both rows then carry a loop ID.
        /// </summary>
        private static void LoopJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                foreach (string comment in new[] { "a", "b" })
                {
                    int count = panel.PlaylistItem.PlaylistElems.Count;
                    Assert.True(panel.InsertComment(comment, Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), comment);
                    Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == count + 1), comment + " shown");
                }
                // Each element is shown as "Comment:IDLoop", with 0 when it is in no loop, ordered
                // by IpdPosition.
                Func<string> rows = () => Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT string_agg(Comment || ':' || coalesce(IDLoop, 0), ',' " +
                    "ORDER BY IpdPosition) FROM PlaylistElem WHERE PlaylistItemID = @1", id));

                // the Loop dialog, taken with its default (an infinite loop)
                int shown = 0;
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (o, e) =>
                {
                    // Every open FrmAddLoop is accepted with its defaults. The list is copied
                    // first with ToList, since clicking OK closes the form and changes OpenForms
                    // while it is being walked.
                    foreach (FrmAddLoop dialog in System.Windows.Forms.Application.OpenForms.OfType<FrmAddLoop>().ToList())
                    {
                        shown++;
                        ((System.Windows.Forms.IButtonControl)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                };
                user.Start();
                // Select indexes the grid's rows directly, so it waits until the grid actually
                // holds both.
                Assert.True(Pump(() => view.ClipListDataGrid.Rows.Count == 2), "rows shown");
                Select(view, 0, 1);
                // AddLoop blocks in its modal dialog until the timer clicks OK.
                panel.AddLoop();
                user.Stop();
                Assert.Equal(1, shown);
                // A loop ID never begins with the digit 0, so ":0" only matches the coalesced "no
                // loop" value; "a:12,b:12" passes, and "a:12,b:0" does not.
                Assert.True(Pump(() => !rows().Contains(":0")), "loop written: " + rows());
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        // In a playlist of three looped black clips, loaded in a second panel, a black clip that this panel inserts
        // at the second row, between two rows of the loop, joins the loop, so the loop stays whole.
        [Fact]
        public void BlackClipInsertedInsideALoopJoinsTheLoop()
        {
            // Runs the black clip job in the program's domain.
            ProgramRunner.RunInProgramDomain(BlackClipInLoopJob);
        }

        /// <summary>
        /// Three black clips are looped in one panel. A second panel loads the playlist and inserts
        /// a fourth black clip at row 1, inside the loop, and the job checks that the new row
        /// carries a loop ID as well.
        /// </summary>
        private static void BlackClipInLoopJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            string name = "J16 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView(), loaderView = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Controls.Add(loaderView);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            CPlaylistControler loader = new CPlaylistControler(loaderView);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                for (int clip = 0; clip < 3; clip++)
                {
                    int count = panel.PlaylistItem.PlaylistElems.Count;
                    // Each black clip is appended at -1 in black with the other arguments shown;
                    // the empty strings leave its texts blank.
                    Assert.True(panel.InsertBlackClip(-1, Color.Black, 250, 0, false, "", "", "", "", "", "", ""), "black clip " + clip);
                    Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == count + 1), "black clip " + clip + " shown");
                }
                // Black clips have an empty Comment, so nullif turns it into null and coalesce
                // labels the row "black". Three looped clips read like
                // "black:12,black:12,black:12".
                Func<string> rows = () => Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT string_agg(coalesce(nullif(Comment, ''), 'black') || ':' || coalesce(IDLoop, 0), ',' " +
                    "ORDER BY IpdPosition) FROM PlaylistElem WHERE PlaylistItemID = @1", id));

                // the three rows looped through the Loop dialog, taken with its default
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (o, e) =>
                {
                    foreach (FrmAddLoop dialog in System.Windows.Forms.Application.OpenForms.OfType<FrmAddLoop>().ToList())
                        ((System.Windows.Forms.IButtonControl)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                };
                user.Start();
                Assert.True(Pump(() => view.ClipListDataGrid.Rows.Count == 3), "rows shown");
                // All three rows, 0 to 2, are selected, so the loop covers the whole playlist.
                Select(view, 0, 2);
                panel.AddLoop();
                user.Stop();
                // The loop must be written before the second panel loads, so that the loader sees
                // the looped rows.
                Assert.True(Pump(() => !rows().Contains(":0")), "loop written: " + rows());

                Assert.True(loader.LoadPlaylistBasedOnName(name), "loaded");
                // The load is awaited both by ID and by element count, so the insert below works
                // on the full, looped list.
                Assert.True(Pump(() => loader.PlaylistItem.ID.Value == id && loader.PlaylistItem.PlaylistElems.Count == 3), "shown");
                // Position 1 falls between the loop's first and second rows.
                Assert.True(loader.InsertBlackClip(1, Color.Black, 250, 0, false, "", "", "", "", "", "", ""), "black clip inserted");
                // Four rows in the aggregate show the insert has been written.
                Assert.True(Pump(() => rows().Split(',').Length == 4), "black clip written: " + rows());
                // No row may read ":0"; a new row outside the loop would show as "black:0".
                Assert.False(rows().Contains(":0"), "black clip in the loop: " + rows());
            }
            finally
            {
                loader.Destroy();
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        // Two clips of the XT sent to a database playlist (045's Send to, 074's append after a make: 116's
        // AppenClipToPlaylist) are written as its elements and shown in the panel that shows the playlist; an asset item
        // that the database does not hold is not appended.
        [Fact]
        public void ClipsAppendedToAPlaylistAreWrittenAndShown()
        {
            // Runs the append job in the program's domain.
            ProgramRunner.RunInProgramDomain(AppendJob);
        }

        /// <summary>
        /// Two saved clips and an ID that no asset item has are appended to a playlist through the
        /// element manager, not the panel. The panel showing that playlist must then hold just the
        /// two real clips, in order.
        /// </summary>
        private static void AppendJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            LegacyCommunicationTests.AvspHosts.Start();
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            int numUser = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT NumUser FROM Storage WHERE SerialNumber = @1", serial));
            int[] items = new int[2], assets = new int[2];
            // SaveClip returns the LSM ID it saved the first clip under. The second clip is saved
            // at the next one, so the two clips do not share an ID.
            short lsmID = LegacyPlayerControlTests.SaveClip(db, serial, numUser, 500, out items[0], out assets[0]);
            LegacyPlayerControlTests.SaveClip(db, serial, numUser, (short)(lsmID + 1), out items[1], out assets[1]);
            string name = "J15 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                // The playlist's AssetItemID values in IpdPosition order, comma-separated, so the
                // expected string also checks the order of the appends.
                Func<string> rows = () => Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT string_agg(CAST(AssetItemID AS varchar), ',' " +
                    "ORDER BY IpdPosition) FROM PlaylistElem WHERE PlaylistItemID = @1", id));

                // -7 is an ID that no asset item in the database has; it must be skipped without
                // stopping the two real clips from being appended.
                PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, new List<int> { items[0], items[1], -7 });
                // For items 11 and 12 the expected string is "11,12"; a written -7 would add a
                // third value.
                Assert.True(Pump(() => rows() == items[0] + "," + items[1]), "appended: " + rows());
                // The panel also shows only two elements, so the skipped ID reached neither the
                // database nor the view.
                Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == 2), "shown");
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                int deleted;
                // Each saved clip's asset item is deleted before its asset.
                foreach (int asset in assets)
                {
                    db.Delete(out deleted, "DELETE FROM AssetItem WHERE AssetID = @1", asset);
                    db.Delete(out deleted, "DELETE FROM Asset WHERE ID = @1", asset);
                }
            }
        }

        // The Tag dialog (116 Tag) of a clip of a playlist, its first row checked as a hide tag, writes the tag (its
        // Param: the tag's bytes, NULs included, as SQL Server's nvarchar keeps them), and a panel that loads the playlist
        // reads it back.
        [Fact]
        public void PlaylistPanelTagsAClipAndAnotherPanelReadsTheTagBack()
        {
            // Runs the tag job in the program's domain.
            ProgramRunner.RunInProgramDomain(TagJob);
        }

        /// <summary>
        /// A clip is appended to a playlist and tagged through the panel's Tag dialog. A second
        /// panel then loads the playlist, and the tag's Param value it reads must match the
        /// expected 19-character value exactly.
        /// </summary>
        private static void TagJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            LegacyCommunicationTests.AvspHosts.Start();
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            int numUser = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT NumUser FROM Storage WHERE SerialNumber = @1", serial));
            int item, asset;
            LegacyPlayerControlTests.SaveClip(db, serial, numUser, 600, out item, out asset);
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView(), loaderView = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Controls.Add(loaderView);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view), loader = new CPlaylistControler(loaderView);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                // The clip is appended by the element manager; the panel picks the element up and
                // shows it in its grid.
                PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, new List<int> { item });
                Assert.True(Pump(() => view.ClipListDataGrid.Rows.Count == 1), "clip shown");

                // the user checks the dialog's first row as a hide tag and takes the dialog
                int shown = 0;
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (o, e) =>
                {
                    // Only visible Tag dialogs are answered, so a dialog that exists but is not
                    // yet shown is left alone until a later tick.
                    foreach (Tag dialog in System.Windows.Forms.Application.OpenForms.OfType<Tag>().Where(d => d.Visible).ToList())
                    {
                        shown++;
                        // The dialog's rows are its private list of UCEditTag controls; the first
                        // row is the one the user would edit.
                        UCEditTag row = ((List<UCEditTag>)typeof(Tag).GetField("m_ucEditTags", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog))[0];
                        ((System.Windows.Forms.ComboBox)typeof(UCEditTag).GetField("cbTag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(row)).SelectedIndex = 1;
                        // The OK handler is invoked directly with a null sender and empty
                        // arguments, as the button's click would invoke it.
                        typeof(Tag).GetMethod("OK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                };
                user.Start();
                // Row 0, the only clip, is selected, so InsertTag applies to it.
                Select(view, 0, 0);
                // InsertTag blocks in its modal dialog until the timer has answered it.
                panel.InsertTag();
                user.Stop();
                Assert.Equal(1, shown);
                // The expected Param is 19 characters: one character of code 1 followed by 18
                // NULs. The comparison is exact, so trimmed NULs would fail it.
                string hide = "\u0001" + new string('\0', 18);
                // Counts the tag rows of any element of this playlist; one tag is expected.
                Func<int> written = () => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT count(*) FROM PlaylistTag WHERE PlaylistElemID IN " +
                    "(SELECT ID FROM PlaylistElem WHERE PlaylistItemID = @1)", id));
                Assert.True(Pump(() => written() == 1), "tag written");

                Assert.True(loader.LoadPlaylistBasedOnName(name), "loaded");
                // Returns "none" until the controller shows this playlist with its one element. It
                // then returns the element's tag Params, comma-joined.
                Func<CPlaylistControler, string> tags = c => c.PlaylistItem.ID.Value != id || c.PlaylistItem.PlaylistElems.Count != 1 ? "none" :
                    string.Join(",", c.PlaylistItem.PlaylistElems[0].Value.tags.Select(t => t.Value.Param.Value));
                // The failure message swaps NULs for '0' so that both the loader's and the
                // creator's values can be read in the output.
                Assert.True(Pump(() => tags(loader) == hide), "read back: " + tags(loader).Replace("\0", "0") + " / " + tags(panel).Replace("\0", "0"));
            }
            finally
            {
                panel.Destroy();
                loader.Destroy();
                panels.Dispose();
                main.Dispose();
                // Tags are deleted first, then elements, then the playlist, each step finding its
                // rows through the playlist's name before the rows it depends on are removed.
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistTag WHERE PlaylistElemID IN (SELECT ID FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1)); " +
                    "DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                int deleted;
                db.Delete(out deleted, "DELETE FROM AssetItem WHERE AssetID = @1", asset);
                db.Delete(out deleted, "DELETE FROM Asset WHERE ID = @1", asset);
            }
        }

        // The tag list that pops up over a clip's row (116 TagList, which the panel updates as the mouse moves) shows
        // the tags of the clip it is updated with, and only them: the tags it showed for the clip before are taken off.
        [Fact]
        public void TagListShowsOnlyTheTagsOfTheClipItIsUpdatedWith()
        {
            // Runs the tag list job in the program's domain.
            ProgramRunner.RunInProgramDomain(TagListJob);
        }

        /// <summary>
        /// A TagList control is updated first for one element with two tags and then for another
        /// element with one tag. It must end up holding a single UCTag, so none of the first
        /// element's tags remain.
        /// </summary>
        private static void TagListJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            TagList list = new TagList();
            try
            {
                // Builds _Count tags with IDs 1 to _Count, each wrapped in a DataObject; tags(2)
                // gives IDs 1 and 2.
                Func<int, List<DataObject<PlaylistTag>>> tags = _Count => Enumerable.Range(1, _Count).Select(i =>
                {
                    PlaylistTag tag = new PlaylistTag();
                    tag.ID.Value = i;
                    return new DataObject<PlaylistTag> { Value = tag };
                }).ToList();
                // The two elements differ only by ID, 1 and 2, so the list has to treat the second
                // update as a different clip.
                PlaylistCtrlPlaylistElem clip = new PlaylistCtrlPlaylistElem(), other = new PlaylistCtrlPlaylistElem();
                clip.ID.Value = 1;
                other.ID.Value = 2;
                // The trailing null and false are passed as they stand; the call must report
                // success for each update.
                Assert.True(list.UpdateTagList(clip, tags(2), null, false), "first clip");
                Assert.True(list.UpdateTagList(other, tags(1), null, false), "second clip");
                // Single fails on zero or on more than one, so a leftover tag from the first
                // element fails here.
                Assert.Single(list.Controls.OfType<UCTag>());
            }
            finally
            {
                list.Dispose();
            }
        }

        // Two columns of the playlist export's column chooser (116 frmChooseColumns), dragged together and dropped
        // before another column of its list, keep their order there.
        [Fact]
        public void ColumnChooserKeepsTheOrderOfColumnsDroppedBeforeAColumn()
        {
            // Runs the column order job in the program's domain.
            ProgramRunner.RunInProgramDomain(ColumnOrderJob);
        }

        /// <summary>
        /// The chooser's drop handler is called directly, with the tree's highlight tracker preset
        /// to "before Name". The two dragged columns must land before Name, in the order they were
        /// dragged.
        /// </summary>
        private static void ColumnOrderJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            frmChooseColumns dialog = new frmChooseColumns(null, db);
            try
            {
                // The list of taken columns is found by its control name within the dialog.
                LorviDor.IpdTreeView taken = (LorviDor.IpdTreeView)dialog.Controls.Find("tvTakenFields", true)[0];
                LorviDor.IpdTreeNode target = new LorviDor.IpdTreeNode("Name"), first = new LorviDor.IpdTreeNode("TC In"), second = new LorviDor.IpdTreeNode("TC Out");
                // The list is cleared and filled with a known order, Name, TC In, TC Out, so the
                // result does not depend on what the dialog loaded.
                taken.Nodes.Clear();
                taken.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { target, first, second });
                // the drag over the list's target column, in its upper part, then the drop
                System.Reflection.BindingFlags field = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // The tracker's private fields are set as a drag-over of the upper part of Name
                // would leave them: the node dropped on, and the Before position.
                typeof(LorviDor.IpdTreeViewHightLightTracker).GetField("m_DragDropOnNode", field).SetValue(taken.HighLightTracker, target);
                typeof(LorviDor.IpdTreeViewHightLightTracker).GetField("m_DragDropPosition", field).SetValue(taken.HighLightTracker, LorviDor.DragDropPosition.Before);
                // The dragged nodes travel as an IpdTreeNode array in a data object, with Move
                // allowed and chosen.
                System.Windows.Forms.DragEventArgs drop = new System.Windows.Forms.DragEventArgs(new System.Windows.Forms.DataObject(new LorviDor.IpdTreeNode[] { first, second }),
                    0, 0, 0, System.Windows.Forms.DragDropEffects.Move, System.Windows.Forms.DragDropEffects.Move);
                // The handler is called with the tree as sender, as the tree's DragDrop event
                // would call it.
                typeof(frmChooseColumns).GetMethod("tvTakenFields_DragDrop", field).Invoke(dialog, new object[] { taken, drop });
                // Node texts are trimmed before they are compared. The two moved columns must keep
                // their relative order ahead of Name.
                Assert.Equal("TC In,TC Out,Name", string.Join(",", taken.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text.Trim())));
            }
            finally
            {
                dialog.Dispose();
            }
        }

        // A playlist of a clip of the XT, preloaded on the player of the Control Panel linked to the XT (054's grid and
        // 144's drop: PreloadPlaylistOnThisPlayer), is made online on that XT through the SynchroDB, and the XT's player
        // holds it.
        [Fact]
        public void PlaylistPreloadedOnALinkedPlayerGoesOnlineOnTheXT()
        {
            // Runs the preload job in the program's domain.
            ProgramRunner.RunInProgramDomain(PreloadJob);
        }

        /// <summary>
        /// OnLinkedPanel supplies a Control Panel whose player is linked to the XT, with its
        /// window, player, serial, clip and AVSP connection. The job preloads an offline playlist
        /// on that player and checks that an online copy appears for the XT and that the XT's
        /// player reports a playlist.
        /// </summary>
        private static void PreloadJob()
        {
            LegacyPlayerControlTests.OnLinkedPanel(p =>
            {
                string name = "J15 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                try
                {
                    // The element manager creates the offline playlist directly, without a panel,
                    // and returns its ID.
                    int id = PlaylistElemManager.PlaylistElemMgr.CreateNewOfflinePlaylist(name);
                    Assert.True(id > 0, "created");
                    PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, p.AssetItemID);
                    Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1", id)) == 1), "appended");

                    // The preload is run on the Control Panel's window thread through Invoke, the
                    // thread that owns the player.
                    p.Window.Invoke(new Action(() => PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(p.Player, id)));
                    // While no online copy exists, max gives null and coalesce gives 0. The job
                    // waits until a PlaylistItem of this name carries the XT's serial.
                    Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT coalesce(max(LsmSerialNum), 0) FROM PlaylistItem WHERE Name = @1", name)) == p.Serial), "online");
                    InfoPlayer onXT = null;
                    // The XT's player is polled for up to 20 s until it exists and reports a
                    // nonzero playlist number.
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => (onXT = LegacyPlayerControlTests.XtPlayer(p.Avsp, p.Machine)) != null && onXT.NumPLst.Value != 0, 20000), "preloaded on the XT");
                }
                finally
                {
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                }
            });
        }

        // The as-will-run log of the XT's first player (116's AsWillRunLogChannel, as the absent service that reads
        // the channels checked in 124's configuration editor would run it): a playlist of two clips, online on the XT and
        // preloaded on that player, the channel on air (the Control Panel's On Air button) and the player's AsWillRunLog
        // flag set; the start (called again until the XT's state polled shows the playlist on air) starts the writer,
        // which writes the playlist's elements to the file, and the stop ends it and empties the file.
        [Fact]
        public void AsWillRunLogWritesTheElementsOfThePlaylistOnAir()
        {
            // Runs the as-will-run log job in the program's domain.
            ProgramRunner.RunInProgramDomain(AsWillRunLogJob);
        }

        /// <summary>
        /// A two-clip playlist is preloaded and put on air, and the first player's AsWillRunLog
        /// flag is set. The log channel is then started, and the job waits for two formatted lines
        /// in the file. Stopping must end the writer thread and leave the file empty.
        /// </summary>
        private static void AsWillRunLogJob()
        {
            LegacyPlayerControlTests.OnLinkedPanel(p =>
            {
                string name = "J15 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                // The log file is placed in the temp folder under the run's unique name, so runs
                // do not share a file.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".csv");
                object flag = null;
                int rows;
                // The player's current AsWillRunLog value is read first, so that the finally can
                // put it back, including a null.
                p.Db.Scalar(ref flag, "SELECT AsWillRunLog FROM PlayerItem WHERE LsmSerialNum = @1 AND Num = 1", p.Serial);
                // The channel is built for player 1 of the XT, writing to the temp file. The two
                // numbers are passed as they stand.
                AsWillRunLogChannel log = new AsWillRunLogChannel(p.Serial, 1, file, 100, 1000);
                try
                {
                    int id = PlaylistElemManager.PlaylistElemMgr.CreateNewOfflinePlaylist(name);
                    // The clips are appended one at a time, waiting for the count to reach 1 and
                    // then 2, so that both are written before the preload.
                    foreach (int count in new[] { 1, 2 })
                    {
                        PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, p.AssetItemID);
                        Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1", id)) == count, 30000), "appended");
                    }
                    p.Window.Invoke(new Action(() => PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(p.Player, id)));
                    InfoPlayer preloaded = null;
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => (preloaded = LegacyPlayerControlTests.XtPlayer(p.Avsp, p.Machine)) != null && preloaded.NumPLst.Value != 0, 30000), "preloaded on the XT");
                    // The On Air button's handler is called on the window thread, as a click would
                    // call it.
                    p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.btnOnAir_Click(null, null)));
                    // The flag is set after the playlist is on air; the start below reads it.
                    p.Db.Update(out rows, "UPDATE PlayerItem SET AsWillRunLog = @1 WHERE LsmSerialNum = @2 AND Num = 1", true, p.Serial);

                    // The start is called again on each poll until the writer thread runs, since a
                    // start made before the XT shows the playlist on air does not start it.
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => { log.StartRunningAsWillRunLog(); return log.ThreadRunning; }, 30000), "started");
                    string[] lines = null;
                    // (each pass of the writer empties the file before it writes it again)
                    Assert.True(LegacyPlayerControlTests.WaitFor(() =>
                    {
                        // A read may fail while the writer holds or rewrites the file; an
                        // IOException just leaves this poll without lines.
                        try { lines = System.IO.File.ReadAllLines(file); } catch (System.IO.IOException) { }
                        // Both lines must start with the quoted field "C" and contain the quoted
                        // field "Control Panel test " plus the clip's LSM ID, with semicolons as
                        // separators.
                        return lines != null && lines.Length == 2 && lines.All(l => l.StartsWith("\"C\";") && l.Contains(";\"Control Panel test " + p.LsmID + "\";"));
                    }, 30000), "written: " + (lines == null ? "none" : string.Join(" | ", lines)));
                    // After the stop, the thread must no longer run and the file must be zero
                    // bytes long.
                    log.StopRunningAsWillRunLog();
                    Assert.False(log.ThreadRunning, "stopped");
                    Assert.Equal(0, new System.IO.FileInfo(file).Length);
                }
                finally
                {
                    // Stopped again here, so the writer ends even when an assert above failed
                    // before the first stop.
                    log.StopRunningAsWillRunLog();
                    System.IO.File.Delete(file);
                    // The saved flag is written back, with DBNull when it was null, since a null
                    // parameter would not bind as SQL NULL.
                    p.Db.Update(out rows, "UPDATE PlayerItem SET AsWillRunLog = @1 WHERE LsmSerialNum = @2 AND Num = 1", flag ?? DBNull.Value, p.Serial);
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                }
            });
        }

        // The playlist, online on the XT, loaded in the playlist panel's controller: the clip inserted there is
        // sent to the SynchroDB that manages the XT under a ticket, which inserts it, ACKs it and notifies the element on
        // that ticket and the playlist's update; the panel then shows it after the first. (The panel runs on the Control
        // Panel's window thread: Mono's X11 driver fails when two threads run windows.)
        [Fact]
        public void ClipInsertedInAnOnlinePlaylistIsInsertedByTheSynchroDBAndShown()
        {
            // Runs the online insert job in the program's domain.
            ProgramRunner.RunInProgramDomain(OnlineInsertJob);
        }

        /// <summary>
        /// A playlist is put online on the XT, and a panel built on the Control Panel's window
        /// thread links to its online copy. A clip inserted there must reach the online playlist's
        /// rows and show in the panel as its second element.
        /// </summary>
        private static void OnlineInsertJob()
        {
            LegacyPlayerControlTests.OnLinkedPanel(p =>
            {
                string name = "J16 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                IpDirector.FrmIpDirector main = null;
                CPlaylistControler panel = null;
                // Runs a bool function on the Control Panel's window thread and returns its
                // result. Invoke returns an object, hence the cast.
                Func<Func<bool>, bool> onPanel = _Action => (bool)p.Window.Invoke(_Action);
                try
                {
                    int id = PlaylistElemManager.PlaylistElemMgr.CreateNewOfflinePlaylist(name);
                    PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, p.AssetItemID);
                    string rows = "SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1";
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 1, 30000), "appended");
                    p.Window.Invoke(new Action(() => PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(p.Player, id)));
                    // The online copy is the PlaylistItem of this name with a positive
                    // LsmSerialNum. max picks its ID, and coalesce gives 0 while there is none.
                    string onlineID = "SELECT coalesce(max(ID), 0) FROM PlaylistItem WHERE Name = @1 AND LsmSerialNum > 0";
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(onlineID, name)) > 0, 30000), "online");
                    int online = Convert.ToInt32(LegacyDatabaseJobsTests.Sql(onlineID, name));

                    // The main window, the view and the controller are all created on the window
                    // thread, so no second thread runs windows.
                    p.Window.Invoke(new Action(() =>
                    {
                        main = new IpDirector.FrmIpDirector(null);
                        main.Show();
                        PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
                        p.Window.Controls.Add(view);
                        panel = new CPlaylistControler(view);
                    }));
                    // The panel links to the online copy's ID, not the offline one.
                    Assert.True(onPanel(() => panel.LinkToPlaylist(online)), "linked");
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 1), 30000), "shown");
                    // The insert maps the online playlist's ID to an empty Guid and carries a new
                    // Guid of its own, with DontRestore; the other arguments are zero or false. It
                    // returns true once the insert has been sent.
                    Assert.True(onPanel(() => panel.InsertAssetItem(p.AssetItemID, new Dictionary<int, Guid> { { online, Guid.Empty } }, 0, false, 0, Guid.NewGuid(),
                        RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.DontRestore)), "sent");
                    // The online playlist's row count goes from 1 to 2 once the insert is written.
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, online)) == 2, 30000), "inserted");
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 2), 30000), "insert shown");
                    // The new element sits at index 1, after the first, and references the same
                    // clip.
                    Assert.True(onPanel(() => panel.PlaylistItem.PlaylistElems[1].Value.AssetItemID.Value == p.AssetItemID), "the clip");
                }
                finally
                {
                    // The teardown runs on the window thread. The null checks cover a failure
                    // before the panel or main window was built.
                    p.Window.Invoke(new Action(() =>
                    {
                        if (panel != null)
                            panel.Destroy();
                        if (main != null)
                            main.Dispose();
                    }));
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                }
            });
        }

        // In the playlist online on the XT, the clip that the panel's controller inserted through the
        // SynchroDB is then removed behind its back (its row gone, as another station's edit leaves it before its notice
        // comes); the controller's undo of the insert asks the SynchroDB to remove that element, which it refuses with a
        // NACK on the undo's ticket: the controller drops its undo history, which is out of step with the server, and
        // takes edits again.
        [Fact]
        public void UndoRefusedByTheSynchroDBDropsTheUndoHistory()
        {
            // Runs the NACK job in the program's domain.
            ProgramRunner.RunInProgramDomain(NackJob);
        }

        /// <summary>
        /// After an insert into the online playlist, the new row is deleted directly in the
        /// database while the panel still shows it. The controller's undo of the insert is then
        /// refused, and the job expects the undo history to be emptied, nothing left pending, and
        /// one row left online.
        /// </summary>
        private static void NackJob()
        {
            LegacyPlayerControlTests.OnLinkedPanel(p =>
            {
                string name = "J16 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                IpDirector.FrmIpDirector main = null;
                CPlaylistControler panel = null;
                Func<Func<bool>, bool> onPanel = _Action => (bool)p.Window.Invoke(_Action);
                try
                {
                    int id = PlaylistElemManager.PlaylistElemMgr.CreateNewOfflinePlaylist(name);
                    PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, p.AssetItemID);
                    string rows = "SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1";
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)) == 1, 30000), "appended");
                    p.Window.Invoke(new Action(() => PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(p.Player, id)));
                    string onlineID = "SELECT coalesce(max(ID), 0) FROM PlaylistItem WHERE Name = @1 AND LsmSerialNum > 0";
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(onlineID, name)) > 0, 30000), "online");
                    int online = Convert.ToInt32(LegacyDatabaseJobsTests.Sql(onlineID, name));

                    p.Window.Invoke(new Action(() =>
                    {
                        main = new IpDirector.FrmIpDirector(null);
                        main.Show();
                        PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
                        p.Window.Controls.Add(view);
                        panel = new CPlaylistControler(view);
                    }));
                    Assert.True(onPanel(() => panel.LinkToPlaylist(online)), "linked");
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 1), 30000), "shown");
                    Assert.True(onPanel(() => panel.InsertAssetItem(p.AssetItemID, new Dictionary<int, Guid> { { online, Guid.Empty } }, 0, false, 0, Guid.NewGuid(),
                        RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.DontRestore)), "sent");
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 2), 30000), "insert shown");
                    // The controller's private m_PlaylistsXT is read by reflection; its
                    // MainPlaylist holds the undo manager, the pending flag and the reload state
                    // the job waits on.
                    PlaylistXT playlist = ((PlaylistsXT)typeof(CPlaylistControler).GetField("m_PlaylistsXT", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel)).MainPlaylist;
                    // the row is removed once the panel's reloads after the insert are over (none asked for and the last
                    // one 2 s ago), so that the element stays in the panel
                    System.Reflection.BindingFlags field = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    // The playlist's private reset event; WaitOne(0) tests it without blocking,
                    // returning true while it is set.
                    System.Threading.ManualResetEvent reload = (System.Threading.ManualResetEvent)typeof(PlaylistXT).GetField("m_ManualResetEventPlaylistUpdate", field).GetValue(playlist);
                    // The job waits until three things hold: the event is not set, no operation is
                    // pending, and the last events arrived more than 2 s ago. Only then is the row
                    // deleted.
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => !reload.WaitOne(0) && !playlist.OperationPendingInProgress
                        && (DateTime.Now - (DateTime)typeof(PlaylistXT).GetField("m_LastEventsReceived", field).GetValue(playlist)).TotalSeconds > 2, 30000), "reloaded");
                    // The ID of the element at index 1 is read from the playlist while the panel
                    // still holds two elements. When it does not, 0 is used, which deletes no row.
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE ID = @1; SELECT 0", onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 2) ? playlist.PlaylistItem.PlaylistElems[1].Value.ID.Value : 0);

                    // The one entry in the history is the insert; the undo below is aimed at it.
                    List<UndoManager.Command> undo = playlist.m_undoManager.GetCommandList();
                    Assert.True(undo.Count == 1, "the insert kept for undo");
                    // (the controller refuses an undo while an operation is pending, as the user finds it)
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() =>
                    {
                        // Undo is asked for only while the entry is still there and not yet
                        // undone, so polling does not send a second undo once one has been
                        // accepted.
                        if (undo.Count == 1 && !undo[0].Undone)
                            panel.Undo();
                        // Passes once the history is empty and nothing is pending, which the
                        // refused undo is expected to bring about.
                        return playlist.m_undoManager.GetCommandList().Count == 0 && !playlist.OperationPendingInProgress;
                    }), 30000), "undo history dropped");
                    // The online playlist keeps its first element only; the refused undo removed
                    // nothing.
                    Assert.Equal(1, Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, online)));
                }
                finally
                {
                    // The window-thread teardown, as in the online insert job.
                    p.Window.Invoke(new Action(() =>
                    {
                        if (panel != null)
                            panel.Destroy();
                        if (main != null)
                            main.Dispose();
                    }));
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                }
            });
        }

        // 044 CUndoManager: three edits, the last two undone, and the last one dropped from the history (as a
        // SynchroDB NACK on its ticket drops it): the next undo takes the first edit.
        [Fact]
        public void UndoAfterAnUndoneEntryIsRemovedTakesTheNextEdit()
        {
            // The undo manager is built on its own, with no database or panel.
            UndoManager.CUndoManager undo = new UndoManager.CUndoManager();
            Edit first = new Edit(), second = new Edit(), third = new Edit();
            undo.AddCommand(first);
            undo.AddCommand(second);
            undo.AddCommand(third);
            // Both undos take the latest edits first: third, then second.
            undo.Undo();
            undo.Undo();
            // With [first, second (undone), third (undone)], removing third leaves [first, second
            // (undone)], so the next undo must take first.
            undo.RemoveCommand(third);
            undo.Undo();
            Assert.True(first.Undone, "the first edit undone");
        }

        /// <summary>
        /// A minimal command: Undo and Redo return the command itself and XTCommand does nothing.
        /// Undone is read from the base class after the manager's undo.
        /// </summary>
        private class Edit : UndoManager.Command
        {
            public override UndoManager.Command Undo() { return this; }
            public override UndoManager.Command Redo() { return this; }
            public override string ToString() { return "edit"; }
            public override void XTCommand(global::CAVSP.CAVSP _cAVSP, int _userID, uint _rout) { }
        }

        // A playlist of two clips, online on the XT and preloaded on its player, loaded in the playlist
        // panel whose player is linked to that channel of the XT: recued by the panel at its second element, the XT's
        // player stands on that element, which the panel's player then tracks and loads as the element on air, and the
        // panel marks its row as on air.
        [Fact]
        public void PlaylistPanelTracksTheElementOnAir()
        {
            // Runs the on-air job in the program's domain.
            ProgramRunner.RunInProgramDomain(OnAirJob);
        }

        /// <summary>
        /// A two-clip playlist is preloaded on the XT, and a panel on the window thread links both
        /// to its online copy and to the XT's first channel. The panel recues to the second element
        /// until the player reports that element on air. The panel must then mark only that row.
        /// </summary>
        private static void OnAirJob()
        {
            LegacyPlayerControlTests.OnLinkedPanel(p =>
            {
                string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                IpDirector.FrmIpDirector main = null;
                CPlaylistControler panel = null;
                Func<Func<bool>, bool> onPanel = _Action => (bool)p.Window.Invoke(_Action);
                try
                {
                    int id = PlaylistElemManager.PlaylistElemMgr.CreateNewOfflinePlaylist(name);
                    // Both clips are appended and awaited one by one, so the online copy holds two
                    // elements.
                    foreach (int count in new[] { 1, 2 })
                    {
                        PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, p.AssetItemID);
                        Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT count(*) FROM PlaylistElem WHERE PlaylistItemID = @1", id)) == count, 30000), "appended");
                    }
                    p.Window.Invoke(new Action(() => PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(p.Player, id)));
                    string onlineID = "SELECT coalesce(max(ID), 0) FROM PlaylistItem WHERE Name = @1 AND LsmSerialNum > 0";
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql(onlineID, name)) > 0, 30000), "online");
                    int online = Convert.ToInt32(LegacyDatabaseJobsTests.Sql(onlineID, name));
                    InfoPlayer preloaded = null;
                    // The XT's player must report a playlist before the panel links, so the link
                    // finds the playlist already preloaded.
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => (preloaded = LegacyPlayerControlTests.XtPlayer(p.Avsp, p.Machine)) != null && preloaded.NumPLst.Value != 0, 20000), "preloaded on the XT");

                    p.Window.Invoke(new Action(() =>
                    {
                        main = new IpDirector.FrmIpDirector(null);
                        main.Show();
                        PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
                        p.Window.Controls.Add(view);
                        panel = new CPlaylistControler(view);
                    }));
                    Assert.True(onPanel(() => panel.LinkToPlaylist(online)), "linked");
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 2), 30000), "shown");
                    // The XT's entry among the player channels, found by serial. Single also
                    // asserts that there is only one.
                    RenlaNix.CLsmInfo xt = PlayerControler.CPlayerControler.sgetPlayerChannels(true).Single(l => l.LsmSerialNum == p.Serial);
                    // The panel's player opens the XT's first channel, using that channel's type
                    // and number.
                    p.Window.Invoke(new Action(() => panel.PlayerControler.OpenChannel(xt.LsmSerialNum, xt.Channels[0].Type, xt.Channels[0].Num)));
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => panel.PlayerControler.IsPlayerReady, 30000), "linked to the XT");
                    // The second element's ID is read while the panel holds both elements, and 0
                    // otherwise. The on-air checks compare against it.
                    int second = onPanel(() => panel.PlaylistItem.PlaylistElems.Count == 2) ? panel.PlaylistItem.PlaylistElems[1].Value.ID.Value : 0;
                    // (the controller refuses a recue while an operation is pending, as the user finds it)
                    Assert.True(LegacyPlayerControlTests.WaitFor(() =>
                    {
                        // The recue is repeated only while the XT's player does not stand on
                        // position 1. Position 1, recue(1) and PlaylistElems[1] all refer to the
                        // second element here.
                        InfoPlayer onXT = LegacyPlayerControlTests.XtPlayer(p.Avsp, p.Machine);
                        if (onXT == null || onXT.PosElem.Value != 1)
                            p.Window.Invoke(new Action(() => panel.recue(1)));
                        return panel.PlayerControler.CurrentElemIDONAIR == second;
                    }, 30000), "on air: " + panel.PlayerControler.CurrentElemIDONAIR + " for " + second);
                    // the player loads that element, and the panel marks its row alone
                    Assert.True(LegacyPlayerControlTests.WaitFor(() => onPanel(() => panel.PlayerControler.CurrentPlaylistElem != null
                        && panel.PlayerControler.CurrentPlaylistElem.ID.Value == second && panel.PlaylistItem.PlaylistElems.Count == 2
                        && panel.PlaylistItem.PlaylistElems[1].Value.isCurrentElemOnAir.Value && !panel.PlaylistItem.PlaylistElems[0].Value.isCurrentElemOnAir.Value), 30000), "row marked");
                }
                finally
                {
                    p.Window.Invoke(new Action(() =>
                    {
                        // The window-thread teardown, as in the online jobs.
                        if (panel != null)
                            panel.Destroy();
                        if (main != null)
                            main.Dispose();
                    }));
                    // The online and offline copies share the name, so this cleanup removes both.
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                }
            });
        }

        // The main window's opener of the M-Playlist (IMatrix.DoOpenMPlaylist, which no menu string of 009 names) opens
        // the playlist panel for the roll group of the XT's two players: its roll controller links both to their channels
        // and the panel names them; a roll group that no player holds links none.
        [Fact]
        public void MPlaylistOpensOnTheRollGroupAndLinksItsPlayers()
        {
            // Runs the M-Playlist job in the program's domain.
            ProgramRunner.RunInProgramDomain(MPlaylistJob);
        }

        /// <summary>
        /// Both of the XT's player rows are put in roll group 7 in the database. The main window's
        /// M-Playlist opener is then called with group 8, which must link no players, and with
        /// group 7, which must link two players to the XT and name them on the channel button.
        /// </summary>
        private static void MPlaylistJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            LegacyCommunicationTests.AvspHosts.Start();
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            // Every PlayerItem row of the XT gets RollGroupID 7; the finally sets it back to NULL.
            LegacyDatabaseJobsTests.Sql("UPDATE PlayerItem SET RollGroupID = 7 WHERE LsmSerialNum = @1; SELECT 0", serial);
            try
            {
                // Opens the M-Playlist for a group and returns the last PlaylistView among the
                // main window's MDI children, the one just opened.
                Func<byte, PlaylistPanel.PlaylistView> open = _Group =>
                {
                    main.DoOpenMPlaylist(_Group);
                    return main.MdiChildren.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<PlaylistPanel.PlaylistView>().Last();
                };
                // Reads the view's private roll controller and, from it, its private list of
                // player controllers, both by reflection.
                Func<PlaylistPanel.PlaylistView, List<PlayerControler.CPlayerControler>> players = _View =>
                {
                    object roll = typeof(PlaylistPanel.PlaylistView).GetField("m_RollControler", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(_View);
                    return (List<PlayerControler.CPlayerControler>)roll.GetType().GetField("m_PlayerControlerList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(roll);
                };
                // No player row carries group 8, so the roll holds no player.
                PlaylistPanel.PlaylistView none = open(8);
                Assert.Empty(players(none));

                PlaylistPanel.PlaylistView view = open(7);
                Assert.Equal(2, players(view).Count);
                // Both players must be linked to PGM on the XT's serial; Pump gives the links time
                // to come up.
                Assert.True(Pump(() => players(view).All(c => c.IsLinkedToPGM && c.CurrentChannelInfo.LsmSerialNumber == serial)), "linked");
                System.Windows.Forms.Control channel = view.Controls.Find("btnChannelName", true)[0];
                // The button's text is read through its TextButton property by reflection. It must
                // contain " / " once the roll's channels are named.
                Assert.True(Pump(() => Convert.ToString(channel.GetType().GetProperty("TextButton").GetValue(channel, null)).Contains(" / ")), "named");
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("UPDATE PlayerItem SET RollGroupID = NULL WHERE LsmSerialNum = @1; SELECT 0", serial);
                main.Dispose();
            }
        }

        // The panel's controller changes a comment's text (its Edit Comment dialog's result), which the database and
        // the panel then hold, and deletes the playlist, which leaves no live row of it.
        [Fact]
        public void PlaylistPanelEditsACommentAndDeletesThePlaylist()
        {
            // Runs the edit and delete job in the program's domain.
            ProgramRunner.RunInProgramDomain(EditAndDeleteJob);
        }

        /// <summary>
        /// A comment is edited through the controller and read back from the database and the
        /// panel. The playlist is then deleted, and no PlaylistItem row with SQLStatus 1 may remain
        /// for its ID.
        /// </summary>
        private static void EditAndDeleteJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                Assert.True(panel.InsertComment("draft", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "inserted");
                Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == 1), "shown");
                // All Comment values of the playlist, comma-joined; with one element this is its
                // comment alone.
                string comment = "SELECT string_agg(Comment, ',') FROM PlaylistElem WHERE PlaylistItemID = @1";

                // UpdateComment is called again on each Pump check until it returns true, so a
                // refused first call is retried.
                Assert.True(Pump(() => panel.UpdateComment(panel.PlaylistItem.PlaylistElems[0].Value, "final", Color.Black, Color.White)), "edited");
                // The failure message runs the query once more to show what the database held.
                Assert.True(Pump(() => Convert.ToString(LegacyDatabaseJobsTests.Sql(comment, id)) == "final"), "edit written: " + LegacyDatabaseJobsTests.Sql(comment, id));
                Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems[0].Value.Comment.Value == "final"), "edit shown");

                // The delete is not awaited here; the next assert polls for its result.
                panel.DeletePlaylist(id);
                // Only rows with SQLStatus 1 count as live; rows of other statuses may remain, and
                // the finally removes them by name.
                Assert.True(Pump(() => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT count(*) FROM PlaylistItem WHERE ID = @1 AND SQLStatus = 1", id)) == 0), "deleted");
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        // The panel's menu publishes the playlist it shows to the group the user checks in the publish dialog, and
        // its Copy/Move dialog, with a name typed and the offline destination it offers first, copies the playlist
        // under that name with its comment.
        [Fact]
        public void PlaylistPanelPublishesAndCopiesThePlaylist()
        {
            // Runs the publish and copy job in the program's domain.
            ProgramRunner.RunInProgramDomain(PublishAndCopyJob);
        }

        /// <summary>
        /// A group named after the playlist is saved. The panel's menu then publishes the playlist
        /// to that group and copies it under "&lt;name&gt; copy". A timer answers each dialog as it
        /// opens, and the job checks both the published group and the copy's comment.
        /// </summary>
        private static void PublishAndCopyJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            string name = "J14 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // ID -1 marks the group as new. Its ID is read after Save, in the publish check and
            // the cleanup.
            UserManager.CUser group = new UserManager.CUser { ID = -1, Type = (byte)UserManager.TorvoLinUserType.Group, Name = name };
            group.Save("", db);
            // Init runs after the group is saved, and the publish dialog must then list the group
            // by name.
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            // The view's own controller is taken by reflection, since the view's menu acts on that
            // controller and not on one built here.
            CPlaylistControler panel = (CPlaylistControler)typeof(PlaylistPanel.PlaylistView).GetField("m_controller", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
            // The view's context menu is this ContextualMenu type; its publish and copy items are
            // used below.
            PlaylistControler.GUI.ContextualMenu menu = (PlaylistControler.GUI.ContextualMenu)view.ContextMenuStrip;
            // Starts at -1 so that the finally's access delete matches nothing if the playlist was
            // never created.
            int id = -1;
            try
            {
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                Assert.True(panel.InsertComment("cue", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "inserted");
                Assert.True(Pump(() => panel.PlaylistItem.PlaylistElems.Count == 1), "shown");

                // the user, in the dialogs as they open, checks the group and takes the publish dialog, types the copy's
                // name and copies
                int publishes = 0, copies = 0;
                // A dialog can stay open across several ticks. HashSet.Add returns false for one
                // already answered, so each dialog is counted and clicked only once.
                HashSet<System.Windows.Forms.Form> answered = new HashSet<System.Windows.Forms.Form>();
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (o, e) =>
                {
                    foreach (UserManager.frmPublish dialog in System.Windows.Forms.Application.OpenForms.OfType<UserManager.frmPublish>().Where(d => d.Visible && answered.Add(d)).ToList())
                    {
                        publishes++;
                        // The group list is the dialog's only CheckedListBox; the group is found
                        // in it by name.
                        System.Windows.Forms.CheckedListBox groups = Descendants(dialog).OfType<System.Windows.Forms.CheckedListBox>().Single();
                        groups.SetItemChecked(groups.Items.IndexOf(name), true);
                        // The publish dialog's AcceptButton is clicked, as Return would click it.
                        dialog.AcceptButton.PerformClick();
                    }
                    foreach (FrmCopyMove dialog in System.Windows.Forms.Application.OpenForms.OfType<FrmCopyMove>().Where(d => d.Visible && answered.Add(d)).ToList())
                    {
                        copies++;
                        // The copy's name is typed, and Copy is clicked with the destination the
                        // dialog offers first.
                        dialog.Controls.Find("tbPlName", true)[0].Text = name + " copy";
                        ((System.Windows.Forms.IButtonControl)dialog.Controls.Find("btnCopy", true)[0]).PerformClick();
                    }
                };
                user.Start();
                // the menu as it opens on the panel, then the item clicked
                Func<System.Windows.Forms.ToolStripMenuItem, bool> offered = _Item =>
                {
                    menu.Show(view, new Point(5, 5));
                    bool enabled = _Item.Enabled;
                    menu.Close();
                    return enabled;
                };
                Assert.True(Pump(() => offered(menu.tmiPublish)), "publish offered");
                // The click blocks in the publish dialog until the timer accepts it, so the count
                // can be read right after.
                menu.tmiPublish.PerformClick();
                Assert.Equal(1, publishes);
                // The user manager must list the group among those the playlist is published to.
                Assert.True(Pump(() => UserManager.CUserManager.UserManager.GetPublishedGroupIDs(UserManager.Elements.Playlist, id).Contains(group.ID)), "published");

                Assert.True(Pump(() => offered(menu.tmiCopyMove)), "copy offered");
                menu.tmiCopyMove.PerformClick();
                user.Stop();
                Assert.Equal(1, copies);
                // The copy is found by its name, and its elements' comments must be "cue" alone.
                Assert.True(Pump(() => Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT string_agg(e.Comment, ',') FROM PlaylistElem e JOIN PlaylistItem i ON i.ID = e.PlaylistItemID " +
                    "WHERE i.Name = @1", name + " copy")) == "cue"), "copied");
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                int rows;
                // The access row goes first. The group is then deleted from both [Group] and Users
                // by its ID, and both playlists are deleted by name.
                db.Delete(out rows, "DELETE FROM PlaylistAccess WHERE PlaylistItemID = @1", id);
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID = @1", group.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID = @1", group.ID);
                foreach (string playlist in new[] { name, name + " copy" })
                    LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                        "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", playlist);
            }
        }

        /// <summary>
        /// Walks every control under _Parent depth-first, yielding each child before its own
        /// children. For view → panel → box, the panel comes out before the box.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control _Parent)
        {
            foreach (System.Windows.Forms.Control child in _Parent.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        // The panel's playlist menu offers the administrator the rename and delete of the playlist it shows; a user
        // whom no group grants the playlist rights, logged in next, finds them and New Playlist refused, and the
        // controller's rights check refuses its edits.
        [Fact]
        public void PlaylistPanelRefusesTheEditsOfAUserWithoutThePlaylistRights()
        {
            // Runs the rights job in the program's domain.
            ProgramRunner.RunInProgramDomain(RightsJob);
        }

        /// <summary>
        /// The administrator creates a playlist and sees rename, delete and new playlist enabled,
        /// and the controller's rights check passes. A user with no group is then logged in, sees
        /// all three disabled, and the rights check fails.
        /// </summary>
        private static void RightsJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            // The login is the name without spaces, in lower case: "J13 3f2a9c01" gives
            // "j133f2a9c01".
            string name = "J13 " + Guid.NewGuid().ToString("N").Substring(0, 8), login = name.Replace(" ", "").ToLower();
            // A plain user with ID -1, saved new with the password "pw"; no group is given to it.
            UserManager.CUser user = new UserManager.CUser { ID = -1, Type = (byte)UserManager.TorvoLinUserType.User, Login = login, Name = login };
            user.Save("pw", db);
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            PlaylistControler.GUI.ContextualMenu menu = (PlaylistControler.GUI.ContextualMenu)view.ContextMenuStrip;
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                Assert.True(Pump(() => panel.PlaylistItem.ID.Value == id), "linked");
                // the menu as it opens on the panel: its rename, delete and new playlist items
                Func<string> offered = () =>
                {
                    menu.Show(view, new Point(5, 5));
                    // The three items' Enabled values, space-separated, read while the menu is
                    // open; for the administrator this is "True True True".
                    string items = menu.tmiRename.Enabled + " " + menu.tmiDeleteplaylist.Enabled + " " + menu.tmiNewPl.Enabled;
                    menu.Close();
                    return items;
                };
                Assert.True(Pump(() => offered() == "True True True"), "the administrator's menu: " + offered());
                // The false argument is passed as it stands; the administrator's check must pass.
                Assert.True(panel.VerifyLockAndRight(false), "the administrator's edit");

                // The login switches the current user within the same process. The panel and menu
                // stay the same, so the change comes from the user alone.
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser(login, "pw"), "the user's login");
                // Read once, not through Pump: the new user's menu must be disabled as soon as it
                // opens.
                Assert.Equal("False False False", offered());
                Assert.False(panel.VerifyLockAndRight(false), "the user's edit");
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                int rows;
                // The user's settings rows are deleted, then its [Group] and Users rows by ID. The
                // playlist has no elements to delete.
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID = @1", user.ID);
                LegacyDatabaseJobsTests.Sql("DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        // The panel's channel menu (045's ChannelSelection on its channel button) lists the XT's players; the one the
        // user clicks links the panel's player to that channel of the XT, which the button then names.
        [Fact]
        public void PlaylistPanelChannelMenuLinksItsPlayerToTheXT()
        {
            // Runs the channel job in the program's domain.
            ProgramRunner.RunInProgramDomain(ChannelJob);
        }

        /// <summary>
        /// The panel runs on its own STA thread with its own message loop, so the menu can be
        /// opened and clicked through Invoke. The job waits for the player to connect to the XT,
        /// clicks the XT's first channel in the channel menu, and checks the link and the button's
        /// text.
        /// </summary>
        private static void ChannelJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            System.Windows.Forms.Form panels = null;
            CPlaylistControler panel = null;
            // The UI thread builds the main window, the view and the form, then runs the form's
            // message loop until the form is closed.
            System.Threading.Thread ui = new System.Threading.Thread(() =>
            {
                // the main window, whose message loop the player posts the channel's events to
                new IpDirector.FrmIpDirector(null).Show();
                PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
                System.Windows.Forms.Form window = new System.Windows.Forms.Form();
                window.Controls.Add(view);
                // the panel's own controller, which its channel menu serves
                panel = (CPlaylistControler)typeof(PlaylistPanel.PlaylistView).GetField("m_controller", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                // The form is published to the job's thread before Run. The wait below also
                // requires its handle, so Invoke has a window to post to.
                panels = window;
                System.Windows.Forms.Application.Run(window);
            });
            // The apartment must be set before Start; Windows Forms needs an STA thread.
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            // A background thread does not keep the process alive if the loop is never closed.
            ui.IsBackground = true;
            ui.Start();
            Assert.True(LegacyPlayerControlTests.WaitFor(() => panels != null && panels.IsHandleCreated, 20000), "window");
            PlayerControler.CPlayerControler player = panel.PlayerControler;
            uint machine = LegacyCommunicationTests.AvspHosts.XtMachineID;
            // Polls the XT's Multicam socket status for up to 40 s until it equals 7, the value
            // this check waits for.
            Assert.True(LegacyPlayerControlTests.WaitFor(() => player.Avsp.GetStatus(machine, (byte)CIpRemoteCom.SocketStaticType.Multicam) == 7, 40000), "connected");
            RenlaNix.CLsmInfo xt = PlayerControler.CPlayerControler.sgetPlayerChannels(true).Single(l => l.LsmSerialNum == serial);
            try
            {
                string channel = null;
                // Opening and clicking the menu run on the UI thread, which owns the button.
                panels.Invoke(new Action(() =>
                {
                    System.Windows.Forms.Control button = panels.Controls.Find("btnChannelName", true)[0];
                    System.Windows.Forms.ContextMenuStrip menu = button.ContextMenuStrip;
                    menu.Show(button, new Point(2, 2));
                    // The item's Tag is the channel's summary; the one for the XT's serial and its
                    // first channel's number is picked.
                    System.Windows.Forms.ToolStripMenuItem item = menu.Items.OfType<System.Windows.Forms.ToolStripMenuItem>().First(i => i.Tag is RenlaNix.CChannelSummaryInfos
                        && ((RenlaNix.CChannelSummaryInfos)i.Tag).LsmSerialNum == serial && ((RenlaNix.CChannelSummaryInfos)i.Tag).Num == xt.Channels[0].Num);
                    // The item's text is kept so that the button's text can be compared with it
                    // afterwards.
                    channel = item.Text;
                    item.PerformClick();
                    menu.Close();
                }));
                // The player must be linked to PGM on the XT's serial and on that channel number.
                Assert.True(LegacyPlayerControlTests.WaitFor(() => player.IsLinkedToPGM && player.CurrentChannelInfo.LsmSerialNumber == serial
                    && player.CurrentChannelInfo.ChannelNum == xt.Channels[0].Num, 20000), "linked");
                // The channel button must then show the same text as the clicked item.
                Assert.True(LegacyPlayerControlTests.WaitFor(() => ((LorviDor.IpdButton)panels.Controls.Find("btnChannelName", true)[0]).TextButton == channel, 10000), "named");
            }
            finally
            {
                // Unlinks the player and closes the form on its own thread. Closing ends
                // Application.Run, so the UI thread returns.
                panels.Invoke(new Action(() => { player.UnLink(); panels.Close(); }));
            }
        }

        /// <summary>Selects the panel's rows _First to _Last as the user's click and shift-click do.</summary>
        private static void Select(PlaylistPanel.PlaylistView _View, int _First, int _Last)
        {
            // CurrentCell is set first, on the last row's first visible cell, because setting it
            // changes the selection. ClearSelection then drops that, and the loop selects the
            // range.
            _View.ClipListDataGrid.CurrentCell = _View.ClipListDataGrid.Rows[_Last].Cells.Cast<System.Windows.Forms.DataGridViewCell>().First(c => c.Visible);
            _View.ClipListDataGrid.ClearSelection();
            // Both bounds are included: Select(view, 1, 2) selects rows 1 and 2.
            for (int i = _First; i <= _Last; i++)
                _View.ClipListDataGrid.Rows[i].Selected = true;
        }

        /// <summary>Whether the panel, asked to select the element at _Position of playlist _ID, shows it selected.</summary>
        private static bool Selects(PlaylistPanel.PlaylistView _View, int _ID, int _Position)
        {
            // The view is asked to select the element at _Position of playlist _ID.
            _View.CheckPlaylistAtThisPosition(_ID, _Position);
            // Exactly one row, _Position, must be selected; any other selected row fails the
            // comparison.
            return _View.getClipListSelectedRows().SequenceEqual(new[] { _Position });
        }

        /// <summary>Runs the main window's messages until _Condition holds (false after 10 s).</summary>
        private static bool Pump(Func<bool> _Condition)
        {
            // Up to 200 passes of DoEvents and a 50 ms sleep, checking first, so about 10 s plus
            // message time. The condition is called once more for the result: true on the fourth
            // check means three passes and five calls. Conditions with side effects, such as a
            // redo or an edit, run that one extra time.
            for (int i = 0; i < 200 && !_Condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return _Condition();
        }

        // The list of the playlists that a restore concerns (116 frmPlaylistConcernedByRestore, which the controller's
        // restore of elements and 150's restore show) keeps within the screen's width and scrolls an entry wider than
        // that to its end: its scroll extent holds the whole entry.
        [Fact]
        public void PlaylistsConcernedByARestoreScrollToTheEndOfAnEntryWiderThanTheScreen()
        {
            // Runs the restore dialog job in the program's domain.
            ProgramRunner.RunInProgramDomain(ConcernedByRestoreJob);
        }

        /// <summary>
        /// A resource string for the dialog's entry is inserted and loaded, and the dialog is built
        /// for one entry far wider than the screen. Its list must be narrower than the entry,
        /// scroll horizontally, and have an extent that covers the whole entry.
        /// </summary>
        private static void ConcernedByRestoreJob()
        {
            string key = "PLAYLIST_PL_CONCERNED_BY_RESTORE_TEXT";
            // The English template has placeholders %1 to %4, which the entry's four values fill;
            // it is inserted before the strings are loaded.
            LegacyDatabaseJobsTests.Sql("INSERT INTO RessourcesStrings([Key], English) VALUES (@1, 'Clip %1 (%2) is in the playlist %3 (%4)')", key);
            try
            {
                LegacyDatabaseJobsTests.OpenDatabase();
                // A new resource manager is initialized and set as JallaDex.RessourceManager
                // before the dialog is built.
                RessourceManager.RessourceManager strings = new RessourceManager.RessourceManager();
                strings.Initialize();
                JallaDex.JallaDex.RessourceManager = strings;
                // GetString returns the key itself until the strings are loaded, so the wait is
                // for any other value.
                Assert.True(LegacyPlayerControlTests.WaitFor(() => strings.GetString(key) != key, 10000), "strings loaded");
                // The third value is "Interview of the minister" (25 characters) repeated 20 times
                // with spaces, 519 characters in all, wider than any screen in the list's font.
                List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore> concerned = new List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore>
                {
                    new VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore("Evening news", "12", string.Join(" ", Enumerable.Repeat("Interview of the minister", 20)), "101A/01")
                };
                // The dialog is built but not shown; its list's size and scroll settings are read
                // directly.
                using (frmPlaylistConcernedByRestore dialog = new frmPlaylistConcernedByRestore(concerned))
                {
                    // The dialog's private list box is read by reflection.
                    System.Windows.Forms.ListBox list = (System.Windows.Forms.ListBox)typeof(frmPlaylistConcernedByRestore).GetField("lboxPl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    int entry;
                    using (Graphics graphics = list.CreateGraphics())
                        entry = (int)graphics.MeasureString((string)list.Items[0], list.Font).Width;
                    // The list stays narrower than the entry and has its horizontal scroll bar
                    // turned on.
                    Assert.True(list.Width < entry && list.HorizontalScrollbar, "scrolled: " + list.Width + " " + entry);
                    // The scroll extent is at least the measured width, so scrolling reaches the
                    // entry's end.
                    Assert.True(list.HorizontalExtent >= entry, "extent " + list.HorizontalExtent + " of an entry " + entry + " wide");
                }
            }
            finally
            {
                // The inserted resource string is deleted by its key.
                LegacyDatabaseJobsTests.Sql("DELETE FROM RessourcesStrings WHERE [Key] = @1", key);
            }
        }

        // A name typed in the panel that no playlist has, whose creation the user declines in the panel's question,
        // loads nothing: the controller answers false, so the panel does not take the name as loaded.
        [Fact]
        public void PlaylistPanelRefusesANameOfNoPlaylistWhoseCreationIsDeclined()
        {
            // Runs the declined name job in the program's domain.
            ProgramRunner.RunInProgramDomain(DeclinedNameJob);
        }

        /// <summary>
        /// A name that no playlist has is typed into the panel, and the panel asks whether to
        /// create that playlist. A timer answers No, and the load must return false after exactly
        /// one question.
        /// </summary>
        private static void DeclinedNameJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(null);
            main.Show();
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            CPlaylistControler panel = new CPlaylistControler(view);
            int asked = 0;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += (o, e) =>
            {
                // Every visible ZensaRo box is answered with its No button; the list is copied
                // first, since the click closes the box.
                foreach (TORVOLINMessageBox.ZensaRo box in System.Windows.Forms.Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().Where(f => f.Visible).ToList())
                {
                    asked++;
                    ((LorviDor.IpdButton)box.Controls.Find("pYesNobNo", true)[0]).PerformClick();
                }
            };
            try
            {
                user.Start();
                // "J14 none " and a fresh Guid prefix give a name no playlist has.
                Assert.False(panel.LoadPlaylistBasedOnName("J14 none " + Guid.NewGuid().ToString("N").Substring(0, 8)), "nothing loaded");
                // One question only: a second one would mean the panel asked again after the No.
                Assert.Equal(1, asked);
            }
            finally
            {
                // Disposing the timer also stops it, so no tick fires during the teardown.
                user.Dispose();
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
            }
        }
    }
}
