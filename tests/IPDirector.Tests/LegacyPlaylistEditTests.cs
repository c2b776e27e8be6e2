using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using PlaylistControler;
using CSettingList = Settings.CSettingList;
using Xunit;
using ActionRestore = RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist;
using ElemPlsType = RenlaNix.CIPRemoteConstants.ElemPlsType;

namespace IPDirector.Tests
{
    /// <summary>
    /// 116: playlist editing. The panel's controllers create, load and fill a playlist against the database; the undo of
    /// a move and of a delete is checked where PlaylistXT builds it, with its playlist filled in memory (the move and
    /// the delete themselves stop there: the edit's command finds no such rows).
    /// </summary>
    public class LegacyPlaylistEditTests
    {
        // Moving B and C to the top is undone by moving them back before D, the element that
        // followed them. PlaylistXT.MoveElems keeps the move for undo once its rows are moved (the
        // stop here).
        [Fact]
        public void MoveElems_IsUndoneByMovingTheElementsBackBeforeTheirFormerNext()
        {
            PlaylistXT playlist = Playlist(0, ElemPlsType.VideoAudio, 4);
            Guid[] guids = Elems(playlist).Select(e => e.ElemGuid.Value).ToArray();
            try
            {
                MoveElemsCommand move = playlist.BuildMoveElemsCommand(guids[1], guids[2], guids[0], false, false, Guid.NewGuid(), 0);
                Assert.False(move.Execute());
                playlist.AddCommandToUndoManager(move);

                MoveElemsCommand back = Assert.IsType<MoveElemsCommand>(playlist.GetCommandUndoToDo().Single());
                Assert.Equal(new[] { guids[1], guids[2], guids[3] }, new[] { back.m_FirstElemGuid, back.m_LastElemGuid, Field<Guid>(back, "m_ElemGuidDest") });
            }
            finally
            {
                playlist.Destroy();
            }
        }

        // Deleting clip B and comment C of an online playlist, typed as the program creates them
        // (PlaylistXT.BuildNewElemPL, CPlaylistControler.InsertComment), is undone by inserting
        // them again, as new rows, before D. CPlaylistControler.DoDelete keeps the removal for undo
        // once it has run; here it stops where the SynchroDB of the server is looked up.
        [Fact]
        public void RemoveAssetItem_IsUndoneByInsertingTheElementsAgainBeforeTheirFormerNext()
        {
            PlaylistXT playlist = Playlist(3, ElemPlsType.ElemPlItemClip, 4);
            Elems(playlist)[2].ElemType.Value = ElemPlsType.Comment;
            Guid[] guids = Elems(playlist).Select(e => e.ElemGuid.Value).ToArray();
            try
            {
                RemoveAssetItemCommand remove = playlist.BuildRemoveAssetItemCommand(guids[1], guids[2], Guid.NewGuid());
                Assert.False(remove.Execute());
                playlist.AddCommandToUndoManager(remove);

                List<UndoManager.Command> undo = playlist.GetCommandUndoToDo();
                Assert.Equal(2, undo.Count);
                InsertAssetItemCommand clip = Assert.IsType<InsertAssetItemCommand>(undo[0]);
                InsertCommentCommand comment = Assert.IsType<InsertCommentCommand>(undo[1]);
                Assert.Equal(new[] { guids[1], guids[2] }, new[] { clip.PlaylistElem.ElemGuid.Value, comment.PlaylistElem.ElemGuid.Value });
                Assert.True(clip.PlaylistElem.ID.IsNull);
                Assert.Equal(guids[3], Field<Guid>(clip, "m_ElemGuidDest"));
                Assert.Equal(guids[3], comment.RelativeElemGuid);
            }
            finally
            {
                playlist.Destroy();
            }
        }

        // J14: the playlist panel (117) creates a playlist as its New Playlist dialog does, a second panel loads it by
        // the name the user types, and the comments the first appends show in the second.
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
            main.CreateControl();
            CPlaylistControler creator = new CPlaylistControler(new PlaylistPanel.PlaylistView());
            CPlaylistControler loader = new CPlaylistControler(new PlaylistPanel.PlaylistView());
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
                Assert.True(creator.InsertComment("second", Color.Black, Color.White, CSettingList.PlayListInsertMode.After, -1), "second");
                Assert.True(Pump(() => loader.PlaylistItem.PlaylistElems.Count == 2), "inserted");
                Assert.Equal(new[] { "first", "second" }, loader.PlaylistItem.PlaylistElems.Select(e => e.Value.Comment.Value).ToArray());
                Assert.Equal(2, Convert.ToInt32(LegacyDatabaseJobsTests.Sql(rows, id)));

            }
            finally
            {
                creator.Destroy();
                loader.Destroy();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        /// <summary>Playlist 7 on server _LsmSerialNum (0: offline) with _Count elements of IDs 11, 12... in order.</summary>
        private static PlaylistXT Playlist(int _LsmSerialNum, ElemPlsType _Type, int _Count)
        {
            PlaylistXT playlist = new PlaylistXT(false, false, false);
            playlist.PlaylistItem.ID.Value = 7;
            playlist.PlaylistItem.LsmSerialNum.Value = _LsmSerialNum;
            for (int i = 0; i < _Count; i++)
            {
                PlaylistCtrlPlaylistElem elem = new PlaylistCtrlPlaylistElem();
                elem.ID.Value = 11 + i;
                elem.IpdPosition.Value = (short)i;
                elem.ElemGuid.Value = Guid.NewGuid();
                elem.ElemType.Value = _Type;
                elem.PlaylistItemID.Value = 7;
                playlist.PlaylistItem.PlaylistElems.Add(new DataObject<PlaylistCtrlPlaylistElem> { Value = elem });
            }
            return playlist;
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

        private static PlaylistCtrlPlaylistElem[] Elems(PlaylistXT _Playlist)
        {
            return _Playlist.PlaylistItem.PlaylistElems.Select(e => e.Value).ToArray();
        }

        private static T Field<T>(object _Command, string _Name)
        {
            return (T)_Command.GetType().GetField(_Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_Command);
        }
    }
}
