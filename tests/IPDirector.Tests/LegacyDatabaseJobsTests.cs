using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// The legacy data jobs through their entry classes against the SQL Server stand-in, each in a program's
    /// AppDomain (049 reads the entry assembly) whose first CIpRemoteDb opens the programs' database, as 047 does.
    /// Each test makes its rows with unique names and removes them.
    /// </summary>
    public class LegacyDatabaseJobsTests
    {
        private const string Server = "localhost", Database = "IPDirector", User = "sa", Password = "", Version = "IpRemoteDB 05.16.40";

        // 011 CIpDbParamManager: Init loads the Parameter table into the typed holder (a key it knows, here
        // MaxClipHistory, takes the table's value over its default) and the storage priorities.
        [Fact]
        public void ParameterCacheLoadsTheParameterTable()
        {
            ProgramRunner.RunInProgramDomain(ParameterCacheJob);
        }

        private static void ParameterCacheJob()
        {
            object before = Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "MaxClipHistory");
            Sql("DELETE FROM Parameter WHERE ParameterKey = @1; INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES (@1, '77')", "MaxClipHistory");
            try
            {
                OpenDatabase();
                CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
                WaitFor(() => CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded);
                Assert.True(CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded);
                Assert.Equal(77, CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MaxClipHistory);
            }
            finally
            {
                Sql("DELETE FROM Parameter WHERE ParameterKey = @1", "MaxClipHistory");
                if (before != null)
                    Sql("INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('MaxClipHistory', @1)", before);
            }
        }

        // 039 RessourceManager: the strings of RessourcesStrings come in the user's language, else English; a
        // key the table lacks comes back as the key itself, as the program shows it.
        [Fact]
        public void LocalisedStringsComeFromTheDatabaseAndMissingKeysStay()
        {
            ProgramRunner.RunInProgramDomain(LocalisedStringsJob);
        }

        private static void LocalisedStringsJob()
        {
            string key = Unique("J78_");
            Sql("INSERT INTO RessourcesStrings([Key], English, French) VALUES (@1, 'Bins', 'Chutiers')", key);
            try
            {
                OpenDatabase();
                RessourceManager.RessourceManager manager = new RessourceManager.RessourceManager();
                manager.Initialize();
                WaitFor(() => manager.GetString(key) != key);
                Assert.Equal("Bins", manager.GetString(key));
                manager.SetLanguage("French");
                Assert.Equal("Chutiers", manager.GetString(key));
                Assert.Equal(key + "_MISSING", manager.GetString(key + "_MISSING"));
            }
            finally
            {
                Sql("DELETE FROM RessourcesStrings WHERE [Key] = @1", key);
            }
        }

        // 077 DataObjectBase: a row object is inserted (its identity read back), changed, loaded again by its ID
        // and deleted, through the statements built from its [TableDBName]/[FieldDBName] attributes.
        [Fact]
        public void RowObjectInsertedUpdatedLoadedAndDeleted()
        {
            ProgramRunner.RunInProgramDomain(RowObjectJob);
        }

        private static void RowObjectJob()
        {
            CIpRemoteDb.CIpRemoteDb db = OpenDatabase();
            string name = Unique("J74 ");
            Category category = new Category();
            category.Name.Value = name;
            try
            {
                Assert.True(category.InsertInDB(db));
                Assert.True(category.ID.Value > 0);
                category.Name.Value = name + " renamed";
                Assert.True(category.UpdateInDB(db));

                Category loaded = new Category();
                loaded.ID.Value = category.ID.Value;
                Assert.True(loaded.LoadFromDB(db));
                Assert.Equal(name + " renamed", loaded.Name.Value);
                int rows;
                loaded = new Category();
                loaded.ID.Value = category.ID.Value;
                Assert.True(loaded.DeleteFromDB(db, out rows));
                Assert.Equal(1, rows);
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Category WHERE Name LIKE @1", name + "%")));
            }
            finally
            {
                Sql("DELETE FROM Category WHERE Name LIKE @1", name + "%");
            }
        }

        // 107 UserMacroCommandes: a user's macro command is saved as the XML of its class and read back by a
        // new instance for that user.
        [Fact]
        public void MacroCommandSavedAndReadBackForItsUser()
        {
            ProgramRunner.RunInProgramDomain(MacroCommandJob);
        }

        private static void MacroCommandJob()
        {
            const int user = 1380;
            try
            {
                OpenDatabase();
                MacroCommandes.UserMacroCommandes macros = new MacroCommandes.UserMacroCommandes(user);
                Assert.Empty(macros.CommandesDico);
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode start = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                start.SetUnits(250);
                macros.CommandesDico.Add(3, new MacroCommandes.IpdStartMode { Comment = "cut in", StartModeTC = start });
                Assert.True(macros.SaveDicoInDB());

                MacroCommandes.UserMacroCommandes again = new MacroCommandes.UserMacroCommandes(user);
                MacroCommandes.IpdStartMode loaded = Assert.IsType<MacroCommandes.IpdStartMode>(again.CommandesDico[3]);
                Assert.Equal("cut in", loaded.Comment);
                Assert.Equal(start.Units, loaded.StartModeTC.Units);
            }
            finally
            {
                Sql("DELETE FROM MacroCommande WHERE UserID = @1", user);
            }
        }

        // 107 UserMacroCommandes: a playlist tag command keeps its parameter's text in memory when it is saved, so
        // saving the user's commands again stores the same text and it reads back.
        [Fact]
        public void MacroTagSavedTwiceReadBackWithItsParameter()
        {
            ProgramRunner.RunInProgramDomain(MacroTagSavedTwiceJob);
        }

        private static void MacroTagSavedTwiceJob()
        {
            const int user = 1382;
            try
            {
                OpenDatabase();
                MacroCommandes.UserMacroCommandes macros = new MacroCommandes.UserMacroCommandes(user);
                PlaylistTag tag = new PlaylistTag();
                tag.Param.Value = "GPI 2";
                macros.CommandesDico.Add(1, new MacroCommandes.IpdTag { XTTag = tag, MacroType = MacroCommandes.UserMacroCommandes.MacroType.Playlist });
                Assert.True(macros.SaveDicoInDB());
                Assert.True(macros.SaveDicoInDB());

                MacroCommandes.UserMacroCommandes again = new MacroCommandes.UserMacroCommandes(user);
                Assert.Equal("GPI 2", Assert.IsType<MacroCommandes.IpdTag>(again.CommandesDico[1]).XTTag.Param.Value);
            }
            finally
            {
                Sql("DELETE FROM MacroCommande WHERE UserID = @1", user);
            }
        }

        // 007 BinManager in 075's tree: a bin made under the root bin directory (inside it in the nested-set tree of
        // the database), renamed (as the bin tree's New and Rename do once their dialogs are answered) and deleted shows
        // in the Database Explorer's bin tree, under its new name, then no more: the bin notifications come back to the
        // main window through the routing service.
        [Fact]
        public void BinMadeRenamedAndDeletedInTheExplorersTree()
        {
            ProgramRunner.RunInProgramDomain(BinJob);
        }

        private static void BinJob()
        {
            string name = Unique("J33 ");
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                TreeView tree = explorer.Controls.OfType<SplitContainer>().Single().Panel1.Controls.OfType<TreeView>().Single();
                BinManager.BinManager bins = BinManager.BinManager.Instance;
                int root = Convert.ToInt32(Sql("SELECT ID FROM Bin WHERE Type = @1 AND NParentID = 0", (byte)RenlaNix.CIPRemoteConstants.BinType.BIN_DIRECTORY));
                int id;
                // the main window's AVSP client joins the routing service 15 s after its start (012 InitIpdComm)
                Stopwatch watch = Stopwatch.StartNew();
                while (!ErrorManager.CErrorManager.AVSP.IsConnected && watch.ElapsedMilliseconds < 40000)
                    Application.DoEvents();
                Assert.True(bins.NewBin(root, name, out id, true) == TorvoLinReturnCode.General.Default.OK, "new bin");
                Func<string, bool> shown = text => Nodes(tree.Nodes).Any(n => n.Text.Trim() == text);
                watch.Restart();
                while (!shown(name) && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(shown(name), "new bin in the tree");
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Bin b, Bin r WHERE b.ID = @1 AND r.ID = b.NParentID AND b.[Left] > r.[Left] AND b.[Right] < r.[Right]", id)));

                Assert.True(bins.RenameBin(id, name + " r") == TorvoLinReturnCode.General.Default.OK, "rename");
                Assert.Equal(name + " r", Sql("SELECT Name FROM Bin WHERE ID = @1", id));
                watch.Restart();
                while (!shown(name + " r") && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(shown(name + " r"), "renamed bin in the tree");

                Assert.True(bins.DeleteBin(id) == TorvoLinReturnCode.General.Default.OK, "delete");
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Bin WHERE ID = @1", id)));
                watch.Restart();
                while (shown(name + " r") && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.False(shown(name + " r"), "deleted bin in the tree");
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name LIKE @1); DELETE FROM Bin WHERE Name LIKE @1; SELECT 0", name + "%");
            }
        }

        // 007 BinManager: an asset put in a bin goes into the history of its media file (an essence item on a local-file
        // storage) as added to the bin.
        [Fact]
        public void AssetPutInABinIsAddedToItsMediaHistory()
        {
            ProgramRunner.RunInProgramDomain(BinInsertHistoryJob);
        }

        private static void BinInsertHistoryJob()
        {
            string name = Unique("J97 ");
            try
            {
                OpenDatabase();
                Sql("INSERT INTO Storage (Name, UncPath, ManagingMode) VALUES (@1, 'x', 8); INSERT INTO MediaItem (Name, StorageID, FileName) SELECT @1, ID, 'a.mxf' FROM Storage WHERE Name = @1; "
                    + "INSERT INTO Asset (Name) VALUES (@1); INSERT INTO AssetItem (Name, AssetID, MediaItemID, Type) SELECT @1, a.ID, m.ID, 1 FROM Asset a, MediaItem m WHERE a.Name = @1 AND m.Name = @1; SELECT 0", name);
                int root = Convert.ToInt32(Sql("SELECT ID FROM Bin WHERE Type = @1 AND NParentID = 0", (byte)RenlaNix.CIPRemoteConstants.BinType.BIN_DIRECTORY));
                int bin;
                Assert.True(BinManager.BinManager.Instance.NewBin(root, name, "", out bin, (byte)RenlaNix.CIPRemoteConstants.BinType.BIN, true, Guid.Empty, true) == TorvoLinReturnCode.General.Default.OK, "new bin");
                Assert.True(BinManager.BinManager.Instance.InsertElemInBin(bin, Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name)), RenlaNix.CIPRemoteConstants.BinElemType.TYPE_BINELEM_ASSET, true) == TorvoLinReturnCode.General.Default.OK, "insert");
                Assert.Equal((byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AddAssetToBin, Convert.ToByte(Sql("SELECT Operation FROM MediaItemHistory WHERE MediaItemID IN (SELECT ID FROM MediaItem WHERE Name = @1)", name)));
            }
            finally
            {
                Sql("DELETE FROM MediaItemHistory WHERE MediaItemID IN (SELECT ID FROM MediaItem WHERE Name = @1); DELETE FROM BinElem WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); "
                    + "DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; "
                    + "DELETE FROM MediaItem WHERE Name = @1; DELETE FROM Storage WHERE Name = @1; SELECT 0", name);
            }
        }

        // 045 BinTreeView: the Database Explorer's bin tree menu, as a right click on a node opens it (075's tree
        // controller fills it for the node; Mono does not deliver the tree's right-button click, so the test raises it):
        // New bin asks for the name (OK stays off while it is empty) and makes the bin under the clicked directory;
        // Delete, once confirmed, removes it.
        [Fact]
        public void BinMadeAndDeletedFromTheTreesMenu()
        {
            ProgramRunner.RunInProgramDomain(BinMenuJob);
        }

        private static void BinMenuJob()
        {
            string name = Unique("J31 ");
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                IpdClientDB.IpdGridTreeView tree = explorer.Controls.OfType<SplitContainer>().Single().Panel1.Controls.OfType<IpdClientDB.IpdGridTreeView>().Single();
                int root = Convert.ToInt32(Sql("SELECT ID FROM Bin WHERE Type = @1 AND NParentID = 0", (byte)RenlaNix.CIPRemoteConstants.BinType.BIN_DIRECTORY));
                string rootName = Convert.ToString(Sql("SELECT Name FROM Bin WHERE ID = @1", root));
                Stopwatch watch = Stopwatch.StartNew();
                while (!ErrorManager.CErrorManager.AVSP.IsConnected && watch.ElapsedMilliseconds < 40000)
                    Application.DoEvents();
                Func<string, TreeNode> node = text => Nodes(tree.Nodes).FirstOrDefault(n => n.Text.Trim() == text);
                Action<TreeNode, string> menu = (clicked, item) =>
                {
                    // its branch opened, and the point where the node is drawn
                    if (!clicked.IsVisible)
                    {
                        clicked.Parent.Expand();
                        Application.DoEvents();
                        clicked = node(clicked.Text.Trim());
                    }
                    System.Drawing.Point at = Enumerable.Range(0, tree.ClientSize.Height / 2).Select(y => new System.Drawing.Point(clicked.Bounds.X + 5, 2 * y))
                        .First(p => tree.GetNodeAt(p) == clicked);
                    typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
                    Application.DoEvents();
                    Assert.True(tree.McBin.Visible, "the bin menu opens");
                    tree.McBin.Items.Find(item, true).Single().PerformClick();
                };

                bool emptyRefused = false;
                new Thread(() =>
                {
                    RenlaNix.frmInputData ask = ProgramRunner.WaitForForm<RenlaNix.frmInputData>();
                    ask.Invoke(new MethodInvoker(delegate
                    {
                        TextBox text = ask.Controls.OfType<TextBox>().First();
                        text.Text = "";
                        emptyRefused = !((Button)ask.AcceptButton).Enabled;
                        text.Text = name;
                        ((Button)ask.AcceptButton).PerformClick();
                    }));
                }) { IsBackground = true }.Start();
                menu(node(rootName), "tsmiNewBin");
                Assert.True(emptyRefused, "an empty name");
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Bin WHERE Name = @1 AND NParentID = " + root, name)));
                watch.Restart();
                while (node(name) == null && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.NotNull(node(name));

                new Thread(() =>
                {
                    TORVOLINMessageBox.ZensaRo confirm = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                    confirm.BeginInvoke(new MethodInvoker(delegate { confirm.DialogResult = DialogResult.Yes; }));
                }) { IsBackground = true }.Start();
                menu(node(name), "tsmiDelete");
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Bin WHERE Name = @1", name)));
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; SELECT 0", name);
            }
        }

        // 033 CDragDropManager: a clip of an explorer's grid dropped on a bin (another explorer's grid showing the bin selected in
        // the tree) is put in the bin, and that grid lists it until the Delete key takes it out, then again once the clip is
        // copied in the other explorer's grid and pasted into the bin through their menus (045). The drag starts as the grid
        // starts it (054 DragDropAsked hands its clips to the manager's DoDragDrop); its sender is a control without a window,
        // on which Mono starts no pointer drag, and the test plays what the pointer drag does: the grid's drag over and drop
        // with the manager's marker.
        [Fact]
        public void ClipDroppedOnABinFromTheExplorersGrid()
        {
            ProgramRunner.RunInProgramDomain(ClipDroppedOnABinJob);
        }

        private static void ClipDroppedOnABinJob()
        {
            string name = Unique("J37 ");
            IpDirector.FrmIpDirector main = null;
            try
            {
                // an offline asset item of no asset first, so that the clip's asset and asset item numbers differ
                Sql("INSERT INTO AssetItem(Name, Online) VALUES (@1, 2); INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
                int asset = Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name));
                Sql("INSERT INTO AssetItem(AssetID, Name, Online, Type, Status, IsTrain) SELECT ID, Name, 1, 1, 0, 'false' FROM Asset WHERE Name = @1", name);
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                SplitContainer split = explorer.Controls.OfType<SplitContainer>().Single();
                TreeView tree = split.Panel1.Controls.OfType<TreeView>().Single();
                IpdDataGridControl.IpdGridView view = split.Panel2.Controls.OfType<IpdDataGridControl.IpdGridView>().Single();
                NewBinShownInTheGrid(tree, view, name);
                Stopwatch watch = Stopwatch.StartNew();

                // the clip dragged from the grid of a second explorer: the grid takes no drop from its own window
                main.DoOpenClientDB(new LayOutForm());
                Form source = main.MdiChildren.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<IpdClientDB.ClientDB>().Single(c => c != explorer).ParentForm;
                RenlaNix.CExchangeObjects clips = new RenlaNix.CExchangeObjects(source);
                clips.Add(new RenlaNix.CExchangeObject { Type = RenlaNix.ExchangeObjectType.Asset, PrimaryKey = asset });
                DragDropManager.CDragDropManager.Instance.DoDragDrop(new Control(), RenlaNix.DragDropComponent.CLIPDB_ASSET, view.Modele, RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.Root, clips, DragDropEffects.All);
                System.Drawing.Point at = view.IpdGrid.PointToScreen(new System.Drawing.Point(20, view.IpdGrid.Height - 5));
                DataObject data = new DataObject(DataFormats.StringFormat, "<" + EdlManager.EdlManager.XML_TORBETOR_EDL + "/>");
                DragEventArgs over = new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
                Func<string, System.Reflection.MethodInfo> handler = method => typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                handler("OnDragOver").Invoke(view.IpdGrid, new object[] { over });
                Assert.Equal(DragDropEffects.All, over.Effect);
                handler("OnDragDrop").Invoke(view.IpdGrid, new object[] { new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, over.Effect) });
                // the grid that shows the bin lists the clip
                Func<bool> listed = () => view.Modele.PrincipalIndex.ToArray().Any(row => row != null && row.ID == asset);
                watch.Restart();
                while (!listed() && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(listed(), "the bin's grid lists the clip");
                // the clip selected in the bin's grid (the Down key) and the Delete key take it out of the bin once the question is
                // answered (045 removes clips from its archive bin, the bin of clips that the bin tree menu makes), and the grid no
                // longer lists it
                watch.Restart();
                while (view.IpdGrid.RowCount == 0 && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                handler("OnKeyDown").Invoke(view.IpdGrid, new object[] { new KeyEventArgs(Keys.Down) });
                handler("OnKeyUp").Invoke(view.IpdGrid, new object[] { new KeyEventArgs(Keys.Down) });
                Assert.Contains(asset, view.SelectedIds);
                new Thread(() =>
                {
                    TORVOLINMessageBox.ZensaRo confirm = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                    confirm.BeginInvoke(new MethodInvoker(delegate
                    {
                        handler("OnKeyUp").Invoke(view.IpdGrid, new object[] { new KeyEventArgs(Keys.Delete) });
                        confirm.DialogResult = DialogResult.Yes;
                    }));
                }) { IsBackground = true }.Start();
                handler("OnKeyDown").Invoke(view.IpdGrid, new object[] { new KeyEventArgs(Keys.Delete) });
                watch.Restart();
                while (listed() && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.False(listed(), "the clip left the bin");
                // the clip copied in the second explorer's grid through 045's menu (set as 054 sets it for a clip right-clicked
                // there) and pasted through the menu of the bin's grid (opened as by a right click on its empty space): the copy
                // passes through Mono's clipboard, which serializes it, Paste is offered and the bin's grid lists the clip again
                Func<IpdDataGridControl.IpdGridView, IpdContextMenu.AssetGridView> menu = grid => (IpdContextMenu.AssetGridView)typeof(IpdDataGridControl.IpdGridView)
                    .GetField("m_ContextMenuAssets", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(grid);
                IpdDataGridControl.IpdGridView sourceView = Controls(source).OfType<IpdDataGridControl.IpdGridView>().Single();
                IpdContextMenu.AssetGridView copy = menu(sourceView);
                copy.IDGroup = sourceView.Modele.IDGroup;
                copy.IsBin = false;
                copy.ListID = new List<int> { asset };
                copy.ElementType = RenlaNix.CIPRemoteConstants.GridElementType.Asset;
                copy.Show(sourceView.IpdGrid, 20, 20);
                copy.Items.Find("tsmiCopy", true).Single().PerformClick();
                view.Modele.GetType().GetMethod("VacuumClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(view.Modele, new object[] { view.IpdGrid, new MouseEventArgs(MouseButtons.Right, 1, 20, view.IpdGrid.Height - 5, 0) });
                ToolStripItem paste = menu(view).Items.Find("tsmiPaste", true).Single();
                Assert.True(paste.Enabled, "Paste is offered in the bin");
                paste.PerformClick();
                watch.Restart();
                while (!listed() && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(listed(), "the bin's grid lists the pasted clip");
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM BinElem WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; "
                    + "DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        // 045 BinTreeView.CreateNewPlaylist: the bin menu's new playlist on a bin opens 116's New Playlist dialog, whose
        // name and OK make an offline playlist in that bin: the explorer's grid showing the bin lists it under its Playlists button.
        [Fact]
        public void NewPlaylistOfTheBinMenuIsListedInTheBin()
        {
            ProgramRunner.RunInProgramDomain(NewPlaylistInBinJob);
        }

        private static void NewPlaylistInBinJob()
        {
            string name = Unique("J33 ");
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                IpdClientDB.IpdGridTreeView tree = explorer.Controls.OfType<SplitContainer>().Single().Panel1.Controls.OfType<IpdClientDB.IpdGridTreeView>().Single();
                IpdDataGridControl.IpdGridView view = explorer.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<IpdDataGridControl.IpdGridView>().Single();
                int bin = NewBinShownInTheGrid(tree, view, name);

                new Thread(() =>
                {
                    PlaylistControler.NewPlaylist dialog = ProgramRunner.WaitForForm<PlaylistControler.NewPlaylist>();
                    dialog.BeginInvoke(new MethodInvoker(delegate
                    {
                        Controls(dialog).OfType<TextBox>().Single().Text = name;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                }) { IsBackground = true }.Start();
                Assert.True(tree.McBin.ICanCreateNewPlaylist(bin), "the bin menu offers a new playlist");
                tree.McBin.CreateNewPlaylist(bin);
                Stopwatch watch = Stopwatch.StartNew();
                object playlist = null;
                while ((playlist = Sql("SELECT ID FROM PlaylistItem WHERE Name = @1", name)) == null && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.NotNull(playlist);

                // the Playlists button of the bin's grid
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(Controls(view).Single(c => c.Name == "btnBinPlaylist"), new object[] { EventArgs.Empty });
                Func<bool> listed = () => view.Modele.IsBin && view.Modele.IDGroup == bin
                    && view.Modele.PrincipalIndex.ToArray().Any(row => row != null && row.ID == Convert.ToInt32(playlist));
                watch.Restart();
                while (!listed() && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(listed(), "the bin's grid lists the new playlist");
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM BinElem WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; "
                    + "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
            }
        }

        /// <summary>
        /// In a job: a new bin in the bins' root directory, once the AVSP connection is up, selected in the explorer's tree as a
        /// click selects it (Mono's SelectedNode fails in the node's EnsureVisible here) until the explorer's grid shows it.
        /// </summary>
        private static int NewBinShownInTheGrid(TreeView _Tree, IpdDataGridControl.IpdGridView _View, string _Name)
        {
            int root = Convert.ToInt32(Sql("SELECT ID FROM Bin WHERE Type = @1 AND NParentID = 0", (byte)RenlaNix.CIPRemoteConstants.BinType.BIN_DIRECTORY));
            Stopwatch watch = Stopwatch.StartNew();
            while (!ErrorManager.CErrorManager.AVSP.IsConnected && watch.ElapsedMilliseconds < 40000)
                Application.DoEvents();
            int bin;
            Assert.True(BinManager.BinManager.Instance.NewBin(root, _Name, out bin, true) == TorvoLinReturnCode.General.Default.OK, "new bin");
            Func<TreeNode> node = () => Nodes(_Tree.Nodes).FirstOrDefault(n => n.Text.Trim() == _Name);
            watch.Restart();
            while (node() == null && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            Assert.NotNull(node());
            typeof(TreeView).GetMethod("OnAfterSelect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(_Tree, new object[] { new TreeViewEventArgs(node(), TreeViewAction.ByMouse) });
            watch.Restart();
            while (!(_View.Modele != null && _View.Modele.IsBin && _View.Modele.IDGroup == bin) && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            Assert.True(_View.Modele.IsBin && _View.Modele.IDGroup == bin, "the grid shows the bin");
            return bin;
        }

        private static IEnumerable<Control> Controls(Control _Parent)
        {
            return _Parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection _Nodes)
        {
            return _Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        // 075 ClientDB with 054's browse grid: the main window's Database Explorer opens on its Clips node, whose
        // grid lists the clips of the database (two made here, an asset with its item each) sorted by name, in the columns
        // that 080's catalogue builds for the grid's names; its quick search keeps the clip whose name holds the words typed.
        [Fact]
        public void DatabaseExplorerListsTheClipsByName()
        {
            ProgramRunner.RunInProgramDomain(DatabaseExplorerJob);
        }

        private static void DatabaseExplorerJob()
        {
            string name = Unique("J30 ");
            foreach (string clip in new[] { name + " Save", name + " Goal" })
            {
                Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", clip);
                Sql("INSERT INTO AssetItem(AssetID, Name, Online, Type, Status) SELECT ID, Name, 1, 1, 0 FROM Asset WHERE Name = @1", clip);
            }
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                IpdDataGridControl.IpdGridView view = explorer.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<IpdDataGridControl.IpdGridView>().Single();
                IpdDataGridControl.IpdDataGridView grid = view.IpdGrid;
                string header = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_NAME");
                Func<List<string>> names = () => Enumerable.Range(0, Math.Max(0, grid.RowCount)).Select(i => Convert.ToString(grid.QTP_getRowDataByColumnName(i, header)).Trim()).ToList();
                Stopwatch watch = Stopwatch.StartNew();
                while (!names().Contains(name + " Save") && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                List<string> shown = names();
                Assert.Contains(name + " Goal", shown);
                Assert.True(shown.IndexOf(name + " Goal") < shown.IndexOf(name + " Save"), string.Join(", ", shown));

                // the quick search: its words typed in the box above the grid and Return (ComboBox_KeyPress) keep the clips
                // whose name holds them all
                Controls(view).OfType<ComboBox>().Single(c => c.Name == "cbQuickTextSearch").Text = name.Substring(4) + " Goal";
                view.QuickSearch.ValidateQuickTextSearch(false);
                watch.Restart();
                while (!names().SequenceEqual(new[] { name + " Goal" }) && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.Equal(new[] { name + " Goal" }, names());
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM AssetItem WHERE Name LIKE @1; DELETE FROM Asset WHERE Name LIKE @1; SELECT 0", name + "%");
            }
        }

        // 075 ClientDB with 054's grid: the Logs node lists the logs of the database (a logsheet's two, made here at two
        // time codes) by time code in the columns of 080's catalogue; the Clips node then lists its clip again.
        [Fact]
        public void DatabaseExplorerListsTheLogsThenTheClipsAgain()
        {
            ProgramRunner.RunInProgramDomain(LogsThenClipsJob);
        }

        private static void LogsThenClipsJob()
        {
            string name = Unique("J30 ");
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
            Sql("INSERT INTO AssetItem(AssetID, Name, Online, Type, Status) SELECT ID, Name, 1, 1, 0 FROM Asset WHERE Name = @1", name);
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                Sql("INSERT INTO Logsheet(Name, Type) VALUES (@1, " + (byte)RenlaNix.CIPRemoteConstants.EventType.LOGSHEET + ")", name);
                foreach (string time in new[] { "10:00:20:00", "10:00:10:00" })
                {
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode code = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                    code.FromString(time);
                    Sql("INSERT INTO Log(InterestLevel, TimeCodePrimary) VALUES (0, @1)", (long)code.ToDB());
                }
                Sql("UPDATE Log SET LogsheetID = (SELECT ID FROM Logsheet WHERE Name = @1), Description = @1 WHERE LogsheetID IS NULL", name);
                SplitContainer split = explorer.Controls.OfType<SplitContainer>().Single();
                TreeView tree = split.Panel1.Controls.OfType<TreeView>().Single();
                IpdDataGridControl.IpdDataGridView grid = split.Panel2.Controls.OfType<IpdDataGridControl.IpdGridView>().Single().IpdGrid;
                Func<string, List<string>> column = header => Enumerable.Range(0, Math.Max(0, grid.RowCount))
                    .Select(i => Convert.ToString(grid.QTP_getRowDataByColumnName(i, JallaDex.JallaDex.RsxMgr.GetString(header))).Trim()).ToList();
                foreach (string node in new[] { "DBCLIENT_MENU_LOGS", "DBCLIENT_MENU_CLIPS" })
                {
                    Func<TreeNode> root = () => tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.Trim() == JallaDex.JallaDex.RsxMgr.GetString(node).Trim());
                    string header = node == "DBCLIENT_MENU_LOGS" ? "GRIDCTRL_COLUMN_DESC" : "GRIDCTRL_COLUMN_NAME";
                    Stopwatch watch = Stopwatch.StartNew();
                    while (root() == null && watch.ElapsedMilliseconds < 15000)
                        Application.DoEvents();
                    typeof(TreeView).GetMethod("OnAfterSelect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(tree, new object[] { new TreeViewEventArgs(root(), TreeViewAction.ByMouse) });
                    watch.Restart();
                    while (!column(header).Contains(name) && watch.ElapsedMilliseconds < 15000)
                        Application.DoEvents();
                    Assert.Contains(name, column(header));
                    if (node == "DBCLIENT_MENU_LOGS")
                    {
                        List<string> logs = column(header), times = column("GRIDCTRL_COLUMN_TCIN");
                        Assert.Equal(new[] { "10:00:10:00", "10:00:20:00" }, times.Where((time, i) => logs[i] == name));
                    }
                }
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM Log WHERE Description = @1; DELETE FROM Logsheet WHERE Name = @1; DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        // 054 IpdGridView.SetDataWhere: a row selected in the explorer's grid is no longer selected once the tree
        // hands the grid a new filter (another node of the same view).
        [Fact]
        public void ExplorerGridDropsItsSelectionOnANewFilter()
        {
            ProgramRunner.RunInProgramDomain(SelectionDroppedJob);
        }

        private static void SelectionDroppedJob()
        {
            string name = Unique("J30 ");
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
            Sql("INSERT INTO AssetItem(AssetID, Name, Online, Type, Status) SELECT ID, Name, 1, 1, 0 FROM Asset WHERE Name = @1", name);
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                IpdDataGridControl.IpdGridView view = explorer.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<IpdDataGridControl.IpdGridView>().Single();
                Stopwatch watch = Stopwatch.StartNew();
                string header = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_NAME");
                Func<bool> shown = () => Enumerable.Range(0, Math.Max(0, view.IpdGrid.RowCount)).Any(i => Convert.ToString(view.IpdGrid.QTP_getRowDataByColumnName(i, header)).Trim() == name);
                while (!shown() && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Func<string, System.Reflection.MethodInfo> handler = method => typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                handler("OnKeyDown").Invoke(view.IpdGrid, new object[] { new KeyEventArgs(Keys.Down) });
                handler("OnKeyUp").Invoke(view.IpdGrid, new object[] { new KeyEventArgs(Keys.Down) });
                Assert.NotEmpty(view.SelectedIds);

                view.SetDataWhere(new Hashtable { { "VisibleAssetItem", "OK" } }, RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.Root);
                Assert.Empty(view.SelectedIds);
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
                Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        // 120 CQueryPrint from 054's grid: the Database Explorer's print asks for its parameters (120's dialog, its
        // Preview button), loads all the rows and opens the preview, which draws the grid's pages on the default printer
        // (the CUPS queue that .ci/run sets up; Mono draws no page without one).
        [Fact]
        public void ExplorersGridPrintPreviewDrawsItsPages()
        {
            ProgramRunner.RunInProgramDomain(PrintPreviewJob);
        }

        private static void PrintPreviewJob()
        {
            IpDirector.FrmIpDirector main = null;
            try
            {
                IpdClientDB.ClientDB explorer = OpenExplorer(out main);
                IpdDataGridControl.IpdGridView view = explorer.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<IpdDataGridControl.IpdGridView>().Single();
                Stopwatch watch = Stopwatch.StartNew();
                while (view.IpdGrid.RowCount == 0 && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                int pages = -1;
                Thread user = new Thread(() =>
                {
                    QueryPrint.frmPrintClientDBParameters parameters = ProgramRunner.WaitForForm<QueryPrint.frmPrintClientDBParameters>();
                    parameters.Invoke(new MethodInvoker(() => typeof(QueryPrint.frmPrintClientDBParameters).GetMethod("btnPreview_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(parameters, new object[] { null, EventArgs.Empty })));
                    PrintPreviewDialog preview = ProgramRunner.WaitForForm<PrintPreviewDialog>();
                    // the pages that its preview control made (Mono keeps them in page_infos)
                    System.Reflection.FieldInfo made = typeof(PrintPreviewControl).GetField("page_infos", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    for (int i = 0; i < 300 && pages <= 0; i++, Thread.Sleep(100))
                        preview.Invoke(new MethodInvoker(() =>
                        {
                            Array infos = (Array)made.GetValue(Controls(preview).OfType<PrintPreviewControl>().Single());
                            pages = infos == null ? 0 : infos.Length;
                        }));
                    preview.BeginInvoke(new MethodInvoker(preview.Close));
                }) { IsBackground = true };
                user.Start();
                view.PrintGrid();
                watch.Restart();
                while (user.IsAlive && watch.ElapsedMilliseconds < 60000)
                    Application.DoEvents();
                Assert.True(pages > 0, "pages drawn: " + pages);
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
            }
        }

        // 121 QuickFilterManager: a quick filter of the database (its parameter and its asset-grid query) is loaded
        // by its guid; it applies to the asset grid alone, and its FROM clause takes the playlists in place of the
        // parameter; a guid the database lacks loads nothing.
        [Fact]
        public void QuickFilterLoadedAndItsClauseBuilt()
        {
            ProgramRunner.RunInProgramDomain(QuickFilterJob);
        }

        private static void QuickFilterJob()
        {
            Guid guid = Guid.NewGuid();
            int asset = (int)RenlaNix.CIPRemoteConstants.PluginGridType.Asset;
            Sql("INSERT INTO QuickFilter(Guid, Name, Display) VALUES (@1, 'J136 not in playlists', 1)", guid);
            int id = Convert.ToInt32(Sql("SELECT ID FROM QuickFilter WHERE Guid = @1", guid));
            try
            {
                Sql("INSERT INTO QuickFilterParam(QuickFilterID, Name, Display, Type) VALUES (@1, 'PLAYLISTS', 'Playlists', 0)", id);
                Sql("INSERT INTO QuickFilterQuery(QuickFilterID, Plugin, Request) VALUES (@1, " + asset + ", 'Asset LEFT JOIN PlaylistItem ON PlaylistItem.ID IN (@@PLAYLISTS)')", id);
                OpenDatabase();
                QuickFilterManager.QuickFilterManager filters = new QuickFilterManager.QuickFilterManager();
                Assert.False(filters.LoadQuickFilter(Guid.NewGuid()));
                Assert.True(filters.LoadQuickFilter(guid));
                Assert.Equal("J136 not in playlists", filters.GetButtonText());
                bool changed = false;
                Assert.True(filters.IsQuickFilterValidForPlugin(RenlaNix.CIPRemoteConstants.PluginGridType.Asset, ref changed));
                Assert.False(filters.IsQuickFilterValidForPlugin(RenlaNix.CIPRemoteConstants.PluginGridType.PlayList, ref changed));
                Assert.Equal("Asset LEFT JOIN PlaylistItem ON PlaylistItem.ID IN (3,4)",
                    filters.GetQuickFilterFromClause(RenlaNix.CIPRemoteConstants.PluginGridType.Asset, new List<int> { 3, 4 }));
            }
            finally
            {
                Sql("DELETE FROM QuickFilterParam WHERE QuickFilterID = @1; DELETE FROM QuickFilterQuery WHERE QuickFilterID = @1; DELETE FROM QuickFilter WHERE ID = @1; SELECT 0", id);
            }
        }

        // The saved filter's menu entry Update, confirmed, stores the quick search typed above the grid in the filter.
        [Fact]
        public void SavedFilterUpdateStoresTheQuickSearch()
        {
            ProgramRunner.RunInProgramDomain(UpdateFilterJob);
        }

        private static void UpdateFilterJob()
        {
            string name = Unique("J30 ");
            OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            try
            {
                using (IpdClientDB.SaveFilters filters = new IpdClientDB.SaveFilters())
                using (IpdDataGridControl.IpdGridView grid = new IpdDataGridControl.IpdGridView())
                {
                    filters.GridView = grid;
                    int id = Convert.ToInt32(Sql("INSERT INTO SearchFilter(Name, Type, Owner, QuickTextSearch) VALUES (@1, " + (int)grid.CurrentRealPlugin + ", "
                        + UserManager.CUserManager.UserManager.UserID + ", 'old'); SELECT MAX(ID) FROM SearchFilter WHERE Name = @1", name));
                    grid.QuickSearch.CurrentFilterText = "goal";

                    System.Reflection.BindingFlags member = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    IpdContextMenu.SearchFilters menu = (IpdContextMenu.SearchFilters)typeof(IpdClientDB.SaveFilters).GetField("m_SearchFilterContextMenu", member).GetValue(filters);
                    menu.ListID = new List<int> { id };
                    new Thread(() =>
                    {
                        TORVOLINMessageBox.ZensaRo confirm = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                        confirm.BeginInvoke(new MethodInvoker(delegate { confirm.DialogResult = DialogResult.Yes; }));
                    }) { IsBackground = true }.Start();
                    typeof(IpdClientDB.SaveFilters).GetMethod("SearchFilterContextMenu_MenuClick", member).Invoke(filters,
                        new object[] { menu, new IpdContextMenu.ContextMenuEventArgs<IpdContextMenu.SearchFilters.MenuItem>(IpdContextMenu.SearchFilters.MenuItem.MODIFIER) });

                    Assert.Equal("goal", Convert.ToString(Sql("SELECT QuickTextSearch FROM SearchFilter WHERE ID = @1", id)));
                }
            }
            finally
            {
                Sql("DELETE FROM SearchFilter WHERE Name = @1; SELECT 0", name);
            }
        }

        // Publishing the saved filters "N" and "N_1" to a group whose user already has "N" gives that user two
        // copies under two free names (N_1 and another), not two filters named N_1.
        [Fact]
        public void PublishedSavedFiltersGetDistinctFreeNames()
        {
            ProgramRunner.RunInProgramDomain(PublishFiltersJob);
        }

        private static void PublishFiltersJob()
        {
            string name = Unique("J30 ");
            int group = new Random().Next(1000000, 2000000000);
            CIpRemoteDb.CIpRemoteDb db = OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            try
            {
                using (IpdClientDB.SaveFilters filters = new IpdClientDB.SaveFilters())
                using (IpdDataGridControl.IpdGridView grid = new IpdDataGridControl.IpdGridView())
                {
                    filters.GridView = grid;
                    int type = (int)grid.CurrentRealPlugin;
                    int user = Convert.ToInt32(Sql("INSERT INTO Users (Type, Name, Login, Status, IsAdmin, Guid, UserRightChanged) VALUES (1, @1, @1, 0, 0, NEWID(), 0); SELECT MAX(ID) FROM Users WHERE Login = @1", name));
                    Sql("INSERT INTO UserTree(ParentID, ChildID) VALUES (" + group + ", @1)", user);
                    Sql("INSERT INTO SearchFilter(Name, Type, Owner) VALUES (@1, " + type + ", " + user + ")", name);
                    List<int> ids = new List<int>();
                    foreach (string filter in new[] { name, name + "_1" })
                    {
                        Sql("INSERT INTO SearchFilter(Name, Type, Owner) VALUES (@1, " + type + ", " + UserManager.CUserManager.UserManager.UserID + ")", filter);
                        ids.Add(Convert.ToInt32(Sql("SELECT ID FROM SearchFilter WHERE Name = @1 AND Owner = " + UserManager.CUserManager.UserManager.UserID, filter)));
                    }

                    // as the Publish entry of the filters' menu leaves them for the queued Publish: the selected filters and
                    // the groups chosen
                    System.Reflection.BindingFlags field = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    ((IpdContextMenu.SearchFilters)typeof(IpdClientDB.SaveFilters).GetField("m_SearchFilterContextMenu", field).GetValue(filters)).ListID = ids;
                    typeof(IpdClientDB.SaveFilters).GetField("groupIDs", field).SetValue(filters, new[] { group });
                    typeof(IpdClientDB.SaveFilters).GetMethod("Publish", field).Invoke(filters, null);

                    System.Data.DataTable table = new System.Data.DataTable();
                    Assert.True(db.Fill(ref table, "SELECT Name FROM SearchFilter WHERE Owner = @1", user) == TorvoLinReturnCode.General.Default.OK);
                    List<string> names = table.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).OrderBy(n => n).ToList();
                    Assert.Equal(3, names.Count);
                    Assert.Equal(3, names.Distinct().Count());
                    Assert.Contains(name + "_1", names);
                }
            }
            finally
            {
                Sql("DELETE FROM SearchFilter WHERE Name LIKE @1; DELETE FROM UserTree WHERE ParentID = " + group + "; DELETE FROM Users WHERE Login LIKE @1; SELECT 0", name + "%");
            }
        }

        // 080 ColumnFactory: the joins from an asset to its category and from a directory to its media items name
        // the joined table, so a query over them runs.
        [Fact]
        public void JoinsToCategoryAndFromDirectoryRun()
        {
            List<string> categoryJoin = new List<string>();
            Assert.True(LanlaVo.ColumnFactory.GetJointureColumnField("Asset", "Category", categoryJoin));
            LegacyProtocolsTests.Sql("SELECT COUNT(Category.ID) FROM Asset " + string.Join(" ", categoryJoin));

            List<string> directoryJoin = new List<string>();
            Assert.True(LanlaVo.ColumnFactory.GetJointureColumnField("Directory", "MediaItem", directoryJoin));
            LegacyProtocolsTests.Sql("SELECT COUNT(MediaItem.ID) FROM Directory " + string.Join(" ", directoryJoin));
        }

        // 082 CAutoname: a consolidated playlist is named by the rule of the logged-in user's playlist name setting
        // (AUTONAME_FILE_PLAYLISTNAME), with the name of the XT its source is on (Storage of serial number 1010),
        // the playlist's name and its number.
        [Fact]
        public void PlaylistNamedByTheUsersRule()
        {
            ProgramRunner.RunInProgramDomain(AutonameJob);
        }

        private static void AutonameJob()
        {
            int playlistAutoName = (int)Settings.CSettingInfo.SettingsID.AUTONAME_FILE_PLAYLISTNAME;
            object before = null;
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUserWithID(1));
                before = Sql("SELECT Value FROM UserSettings WHERE UserID = 1 AND SettingID = @1", playlistAutoName);
                Sql("DELETE FROM UserSettings WHERE UserID = 1 AND SettingID = @1; INSERT INTO UserSettings(UserID, SettingID, Value) VALUES (1, @1, '%XTNAME-%PLSTNAME-%PNB')", playlistAutoName);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUserWithID(1));

                Playlist playlist = new Playlist();
                playlist.Name.Value = "Match ";
                PlaylistItem item = new PlaylistItem();
                item.LsmPlaylistNum.Value = 7;
                SourceCtrlSourceItem source = new SourceCtrlSourceItem();
                source.LsmSerialNum.Value = 1010;
                // the XT's name as the database holds it (132's SDTI server renames the row after the XT it asks)
                Assert.Equal(Sql("SELECT Name FROM Storage WHERE SerialNumber = @1", 1010).ToString().Trim() + "-Match-7", IpdUtilities.CAutoname.Instance().PlaylistAutoname(item, playlist, source));
            }
            finally
            {
                Sql("DELETE FROM UserSettings WHERE UserID = 1 AND SettingID = @1; SELECT 0", playlistAutoName);
                if (before != null)
                    Sql("INSERT INTO UserSettings(UserID, SettingID, Value) VALUES (1, " + playlistAutoName + ", @1)", before);
            }
        }

        // 118 PriorityManager: the storage priorities of an action (StoragePriority, loaded with the database
        // parameters by 011) order the media of a list: a stream on a storage the IPD drive detected (priority 1) goes
        // before a file (priority 2), whatever their order in the list.
        [Fact]
        public void MediaOrderedByStoragePriority()
        {
            ProgramRunner.RunInProgramDomain(StoragePriorityJob);
        }

        private static void StoragePriorityJob()
        {
            byte editing = (byte)RenlaNix.CIPRemoteConstants.EdlActionType.EDITING;
            string name = Unique("J135 ");
            Sql("INSERT INTO Storage(Name, DetectedByIpdDrive) VALUES (@1, 1)", name);
            Sql("INSERT INTO StoragePriority(ActionType, StorageType, Mode, Priority) VALUES (@1, " + (byte)RenlaNix.CIPRemoteConstants.StorageTypeForEDL.StreamIp + ", 0, 1), (@1, "
                + (byte)RenlaNix.CIPRemoteConstants.StorageTypeForEDL.Filesys + ", 0, 2)", editing);
            try
            {
                OpenDatabase();
                CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
                WaitFor(() => CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded);
                int storage = Convert.ToInt32(Sql("SELECT ID FROM Storage WHERE Name = @1", name));
                AssetItem file = new AssetItem(), stream = new AssetItem();
                file.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.FILE;
                stream.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.STREAM;
                file.StorageID.Value = stream.StorageID.Value = storage;
                file.Mode.Value = stream.Mode.Value = 0;

                List<AssetItem> ordered = PriorityManager.PriorityManager.OrderList(RenlaNix.CIPRemoteConstants.EdlActionType.EDITING, new List<AssetItem> { file, stream });
                Assert.Equal(new[] { stream, file }, ordered);
            }
            finally
            {
                Sql("DELETE FROM StoragePriority WHERE ActionType = @1; SELECT 0", editing);
                Sql("DELETE FROM Storage WHERE Name = @1; SELECT 0", name);
            }
        }

        // 050 CKeywordOperations: a keyword is added to the database (an empty one is refused, the same one again
        // names the existing keyword), typed as a participant, read back with that type and deleted.
        [Fact]
        public void KeywordAddedTypedAndDeleted()
        {
            ProgramRunner.RunInProgramDomain(KeywordJob);
        }

        private static void KeywordJob()
        {
            string value = Unique("J28 "); // 12 characters, the longest keyword the database parameters allow by default
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUserWithID(1));
                KeywordOperations.CKeywordOperations keywords = KeywordOperations.CKeywordOperations.GetKeywordOperationsObject();
                byte normal = (byte)RenlaNix.CIPRemoteConstants.KeywordType.Normal, participant = (byte)RenlaNix.CIPRemoteConstants.KeywordType.Participant;
                int id, existing;
                Assert.True(keywords.AddKeyword("", normal, out id, out existing) == TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1, "empty keyword");
                Assert.True(keywords.AddKeyword(value, normal, out id, out existing) == TorvoLinReturnCode.General.Default.OK, "add");
                Assert.Equal(id, Convert.ToInt32(Sql("SELECT ID FROM Keyword WHERE Value = @1", value)));
                int again;
                Assert.True(keywords.AddKeyword(value, normal, out again, out existing) == TorvoLinReturnCode.General.Default.OK, "add again");
                Assert.Equal(id, existing);
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Keyword WHERE Value = @1", value)));

                Assert.True(keywords.SetKeywordType(id, participant) == TorvoLinReturnCode.General.Default.OK, "type");
                byte type;
                Assert.True(keywords.GetKeywordType(value, out type) == TorvoLinReturnCode.General.Default.OK, "read type");
                Assert.Equal(participant, type);
                Assert.True(keywords.DeleteKeyword(id) == TorvoLinReturnCode.General.Default.OK, "delete");
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Keyword WHERE Value = @1", value)));
            }
            finally
            {
                Sql("DELETE FROM Keyword WHERE Value = @1; SELECT 0", value);
            }
        }

        // 050 CKeywordOperations: a dictionary is made (a name longer than the 24 characters allowed is refused),
        // locked by the logged-in user, whom IsLocked names, unlocked and deleted; a keyword grid of two pages is made and
        // opened again from the database with its pages, then deleted.
        [Fact]
        public void DictionaryLockedAndKeywordGridOpenedFromTheDatabase()
        {
            ProgramRunner.RunInProgramDomain(DictionaryJob);
        }

        private static void DictionaryJob()
        {
            string name = Unique("J28 ");
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                KeywordOperations.CKeywordOperations keywords = KeywordOperations.CKeywordOperations.GetKeywordOperationsObject();
                int dictionary, user = UserManager.CUserManager.UserManager.UserID;
                Assert.False(keywords.CreateDictionary(name + " too long for a name", "", out dictionary) == TorvoLinReturnCode.General.Default.OK, "long name");
                Assert.True(keywords.CreateDictionary(name, "football", out dictionary) == TorvoLinReturnCode.General.Default.OK, "dictionary");
                Assert.Equal(dictionary, Convert.ToInt32(Sql("SELECT ID FROM KeywordTree WHERE Name = @1", name)));

                Assert.True(keywords.LockDictionary(dictionary, user) == TorvoLinReturnCode.General.Default.OK, "lock");
                bool locked;
                int by;
                string login;
                Assert.True(keywords.IsLocked(KeywordOperations.CKeywordOperations.WHICHTABLE.DICO_ONLY, dictionary, out locked, out by, out login) == TorvoLinReturnCode.General.Default.OK);
                Assert.Equal(new object[] { true, user, "admin" }, new object[] { locked, by, login });
                Assert.True(keywords.UnlockDictionary(dictionary) == TorvoLinReturnCode.General.Default.OK, "unlock");
                keywords.IsLocked(KeywordOperations.CKeywordOperations.WHICHTABLE.DICO_ONLY, dictionary, out locked, out by, out login);
                Assert.False(locked);
                Assert.True(keywords.DeleteDictionary(dictionary) == TorvoLinReturnCode.General.Default.OK, "delete dictionary");
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM KeywordTree WHERE Name = @1", name)));

                KeywordOperations.CKeywordGrid grid = new KeywordOperations.CKeywordGrid { Name = name, Description = "", ColCount = 4, RowCount = 5, TabCount = 2, ThirdPartyID = "" };
                Assert.True(keywords.CreateKeywordGrid(ref grid) == TorvoLinReturnCode.General.Default.OK, "grid");
                KeywordOperations.CKeywordGrid opened = new KeywordOperations.CKeywordGrid();
                Assert.True(keywords.LoadKeywordGrid(grid.ID, ref opened) == TorvoLinReturnCode.General.Default.OK, "open grid");
                Assert.Equal(new object[] { name, (byte)4, (byte)5, (byte)2 }, new object[] { opened.Name.Trim(), opened.ColCount, opened.RowCount, opened.TabCount });
                Assert.True(keywords.DeleteGrid(grid.ID) == TorvoLinReturnCode.General.Default.OK, "delete grid");
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM KeywordGrid WHERE Name = @1", name)));
            }
            finally
            {
                Sql("DELETE FROM KeywordTreeAccess WHERE KeywordTreeID IN (SELECT ID FROM KeywordTree WHERE Name = @1); DELETE FROM KeywordTree WHERE Name = @1; SELECT 0", name);
                Sql("DELETE FROM KeywordGridTab WHERE KWGridID IN (SELECT ID FROM KeywordGrid WHERE Name = @1); DELETE FROM KeywordGridAccess WHERE KeywordGridID IN (SELECT ID FROM KeywordGrid WHERE Name = @1); "
                    + "DELETE FROM KeywordGrid WHERE Name = @1; SELECT 0", name);
            }
        }

        // 050 CKeywordOperations: a dictionary ID that the database does not hold is not loaded.
        [Fact]
        public void MissingDictionaryIsNotLoaded()
        {
            ProgramRunner.RunInProgramDomain(MissingDictionaryJob);
        }

        private static void MissingDictionaryJob()
        {
            OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            int missing = Convert.ToInt32(Sql("SELECT COALESCE(MAX(ID), 0) + 1000 FROM KeywordTree WHERE ID > @1", 0));
            Assert.False(KeywordOperations.CKeywordOperations.GetKeywordOperationsObject().LoadDictionary(missing, new KeywordOperations.CDictionary()) == TorvoLinReturnCode.General.Default.OK);
        }

        // 050 CKeywordOperations: a keyword moved onto a page's slot that another keyword holds stays where it was,
        // in the database and in the grid, and the move is refused.
        [Fact]
        public void KeywordMovedOntoATakenSlotStays()
        {
            ProgramRunner.RunInProgramDomain(TakenSlotJob);
        }

        private static void TakenSlotJob()
        {
            string name = Unique("J28 "), first = "M" + name.Substring(4).ToUpper(), second = "N" + name.Substring(4).ToUpper();
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                KeywordOperations.CKeywordOperations keywords = KeywordOperations.CKeywordOperations.GetKeywordOperationsObject();
                byte normal = (byte)RenlaNix.CIPRemoteConstants.KeywordType.Normal, type;
                int one, two, existing;
                string value;
                Assert.True(keywords.AddKeyword(first, normal, out one, out existing) == TorvoLinReturnCode.General.Default.OK);
                Assert.True(keywords.AddKeyword(second, normal, out two, out existing) == TorvoLinReturnCode.General.Default.OK);
                KeywordOperations.CKeywordGrid grid = new KeywordOperations.CKeywordGrid { Name = name, Description = "", ColCount = 4, RowCount = 5, TabCount = 2, ThirdPartyID = "" };
                Assert.True(keywords.CreateKeywordGrid(ref grid) == TorvoLinReturnCode.General.Default.OK, "grid");
                Assert.True(keywords.InsertExistingKWinGrid(ref grid, one, 3, 1, out value, out type, Color.White, Color.Black) == TorvoLinReturnCode.General.Default.OK);
                Assert.True(keywords.InsertExistingKWinGrid(ref grid, two, 5, 2, out value, out type, Color.White, Color.Black) == TorvoLinReturnCode.General.Default.OK);

                Assert.False(keywords.ModifyExistingKWinGrid(ref grid, one, 1, 5, 2, out value, out type, Color.White, Color.Black) == TorvoLinReturnCode.General.Default.OK, "move");
                Assert.Contains(grid.Tabs[0].KeywordGridItem, item => item.KeywordData.PK == one && item.KeywordData.Num == 3);
            }
            finally
            {
                Sql("DELETE FROM KeywordGridElem WHERE TabID IN (SELECT t.ID FROM KeywordGridTab t JOIN KeywordGrid g ON t.KWGridID = g.ID WHERE g.Name = @1); "
                    + "DELETE FROM KeywordGridTab WHERE KWGridID IN (SELECT ID FROM KeywordGrid WHERE Name = @1); DELETE FROM KeywordGridAccess WHERE KeywordGridID IN (SELECT ID FROM KeywordGrid WHERE Name = @1); "
                    + "DELETE FROM KeywordGrid WHERE Name = @1; SELECT 0", name);
                foreach (string keyword in new[] { first, second })
                    Sql("DELETE FROM Keyword WHERE Value = @1; SELECT 0", keyword);
            }
        }

        // 088 frmChooseDBTree: a search typed with two spaces between its words lists the dictionaries that hold one
        // of the words, not every dictionary.
        [Fact]
        public void DictionarySearchWithTwoSpacesListsOnlyTheMatches()
        {
            ProgramRunner.RunInProgramDomain(DictionarySearchJob);
        }

        private static void DictionarySearchJob()
        {
            string name = Unique("J28 ");
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                Sql("INSERT INTO KeywordTree(Name, Description) VALUES (@1, 'football'); SELECT 0", name + "Goal");
                Sql("INSERT INTO KeywordTree(Name, Description) VALUES (@1, 'football'); SELECT 0", name + "Save");
                using (KeywordManager.frmChooseDBTree form = new KeywordManager.frmChooseDBTree(-1))
                {
                    form.Controls.Find("txtSearch", true).OfType<TextBox>().Single().Text = name.Substring(4) + "Goal  " + name.Substring(4) + "Cup";
                    List<string> shown = form.Controls.Find("listBox1", true).OfType<ListBox>().Single().Items.Cast<KeywordManager.DictionaryItem>().Select(d => d.Name.Trim()).ToList();
                    Assert.Contains(name + "Goal", shown);
                    Assert.DoesNotContain(name + "Save", shown);
                }
            }
            finally
            {
                Sql("DELETE FROM KeywordTree WHERE Name LIKE @1; SELECT 0", name + "%");
            }
        }

        // 088 ucKeywordList: when a keyword is deleted between the count and the load, the chain of batches stops
        // once a batch comes back empty, instead of queueing the same empty query again and again.
        [Fact]
        public void KeywordListLoadStopsAfterAnEmptyBatch()
        {
            ProgramRunner.RunInProgramDomain(KeywordListLoadJob);
        }

        private static void KeywordListLoadJob()
        {
            string name = Unique("J28 ");
            IpDirector.FrmIpDirector main = null;
            try
            {
                Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 0); SELECT 0", name + "a");
                Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 0); SELECT 0", name + "b");
                OpenExplorer(out main);
                KeywordManager.ucKeywordList list = new KeywordManager.ucKeywordList();
                int counted = list.GetNumberOfKeywords();
                Sql("DELETE FROM Keyword WHERE Value = @1; SELECT 0", name + "b");
                list.DoRefreshKeywordList();
                Thread.Sleep(2000);

                int queued = 0;
                CommandQueuing.CommandQueue.GlobalInstance.CommandAdded += (q, c) => { if (c.Name == "DoRefreshKeywordListSuite") Interlocked.Increment(ref queued); };
                // the next batch of the chain, with the total counted before the delete
                list.DoRefreshKeywordListSuite(counted);
                Thread.Sleep(3000);
                Assert.Equal(0, queued);
            }
            finally
            {
                Sql("DELETE FROM Keyword WHERE Value LIKE @1; SELECT 0", name + "%");
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
            }
        }

        // 077 Keyword.GetByValue: a keyword asked for with its type is the keyword of that type; the same text
        // as a participant is not taken for it, and the keyword is made.
        [Fact]
        public void KeywordLookedUpWithItsTypeIsOfThatType()
        {
            ProgramRunner.RunInProgramDomain(KeywordTypeJob);
        }

        private static void KeywordTypeJob()
        {
            string name = Unique("J28 ");
            try
            {
                Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 1); SELECT 0", name);
                OpenDatabase();

                Keyword keyword = Keyword.GetByValue(name, RenlaNix.CIPRemoteConstants.KeywordType.Keyword);

                Assert.NotNull(keyword);
                Assert.Equal(RenlaNix.CIPRemoteConstants.KeywordType.Keyword, keyword.Type.Value);
                Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Keyword WHERE Value = @1", name)));
            }
            finally
            {
                Sql("DELETE FROM Keyword WHERE Value = @1; SELECT 0", name);
            }
        }

        // 050 CKeywordOperations: a dictionary file made here (two keywords, one under the other) imported through
        // the open dialog, then exported through the save dialog to another file that names the same keywords; a file
        // that is no dictionary is refused.
        [Fact]
        public void DictionaryImportedAndExported()
        {
            ProgramRunner.RunInProgramDomain(DictionaryFileJob);
        }

        private static void DictionaryFileJob()
        {
            string name = Unique("J28 "), goal = "G" + name.Substring(4).ToUpper(), penalty = "P" + name.Substring(4).ToUpper();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name.Replace(" ", ""));
            System.IO.Directory.CreateDirectory(folder);
            string made = System.IO.Path.Combine(folder, "made.xml"), bad = System.IO.Path.Combine(folder, "bad.xml"), exported = System.IO.Path.Combine(folder, "exported.xml");
            System.IO.File.WriteAllText(made, "<?xml version=\"1.0\" encoding=\"utf-8\"?><dictionary><header><name>" + name + "</name><description>football</description><date>2026-12-15</date></header>"
                + "<keywords><keyword><value>" + goal + "</value><type>0</type><keywords><keyword><value>" + penalty + "</value><type>0</type></keyword></keywords></keyword></keywords></dictionary>");
            System.IO.File.WriteAllText(bad, "<?xml version=\"1.0\"?><grid><name>" + name + " bad</name></grid>");
            Form owner = new Form { Text = "J28" };
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                KeywordOperations.CKeywordOperations keywords = KeywordOperations.CKeywordOperations.GetKeywordOperationsObject();
                owner.Show();

                AnswerFileDialog(bad);
                keywords.ImportDictionary(owner);
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM KeywordTree WHERE Name LIKE @1", name + "%")));

                AnswerFileDialog(made);
                keywords.ImportDictionary(owner);
                int dictionary = Convert.ToInt32(Sql("SELECT ID FROM KeywordTree WHERE Name = @1", name));
                KeywordOperations.CDictionary loaded = new KeywordOperations.CDictionary();
                Assert.True(keywords.LoadDictionary(dictionary, loaded) == TorvoLinReturnCode.General.Default.OK, "load");
                Assert.Equal(goal, loaded.Items.Single().KeywordData.Value.Trim());
                Assert.Equal(penalty, loaded.Items.Single().Items.Single().KeywordData.Value.Trim());

                AnswerFileDialog(exported);
                keywords.ExportDictionary(owner, dictionary);
                System.Xml.XmlDocument file = new System.Xml.XmlDocument();
                file.Load(exported);
                Assert.Equal(name, file.SelectSingleNode("/dictionary/header/name").InnerText);
                Assert.Equal(new[] { goal, penalty }, file.SelectNodes("//keyword/value").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());
            }
            finally
            {
                owner.Dispose();
                Sql("DELETE FROM KeywordTreeAccess WHERE KeywordTreeID IN (SELECT ID FROM KeywordTree WHERE Name LIKE @1); DELETE FROM KeywordTreeElem WHERE KeywordTreeID IN (SELECT ID FROM KeywordTree WHERE Name LIKE @1); "
                    + "DELETE FROM KeywordTree WHERE Name LIKE @1; SELECT 0", name + "%");
                foreach (string keyword in new[] { goal, penalty })
                    Sql("DELETE FROM Keyword WHERE Value = @1; SELECT 0", keyword);
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>In a job, before it opens a file dialog: a user's answer to it, the file's path typed in its name box
        /// and its OK button pressed; the message boxes that follow are answered OK.</summary>
        private static void AnswerFileDialog(string _Path)
        {
            new Thread(() =>
            {
                Form dialog = null;
                for (int i = 0; i < 300 && dialog == null; i++, Thread.Sleep(100))
                    dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && f.GetType().Assembly == typeof(Form).Assembly && Controls(f).OfType<ComboBox>().Any());
                dialog.Invoke(new MethodInvoker(delegate
                {
                    Controls(dialog).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = _Path;
                    Controls(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }));
                ProgramRunner.WaitForForm<RenlaNix.frmInputData>();
            }) { IsBackground = true }.Start();
        }

        // 080 Token2SQL: the filter of a number column (the XT serial number of the asset items), as its filter
        // control leaves it in tokens, becomes the condition run on the database: above a number and not another keeps
        // the one item between; From, which a number column does not take, reads as equal.
        [Fact]
        public void NumberFilterRunOnTheDatabase()
        {
            string name = Unique("J79 ");
            foreach (int serial in new[] { 2001, 2003, 2005 })
                Sql("INSERT INTO AssetItem(Name, LsmSerialNum, Type, Status) VALUES (@1, " + serial + ", 1, 1)", name + " " + serial);
            try
            {
                Func<Tuple<LanlaVo.TokenOperator, int>[], string[]> filtered = filter =>
                {
                    LanlaVo.Column column = LanlaVo.ColumnFactory.GetColumn(LanlaVo.ColumnName.AssetItem_LsmSerialNumber, 0, RenlaNix.CIPRemoteConstants.GridElementType.Asset, true);
                    LanlaVo.Token root = new LanlaVo.Token();
                    foreach (Tuple<LanlaVo.TokenOperator, int> part in filter)
                    {
                        root.Sons.Add(new LanlaVo.Token(LanlaVo.DetectFormatType.Operator, part.Item1.ToString(), part.Item1, root));
                        if (part.Item2 != 0)
                            root.Sons.Add(new LanlaVo.Token(LanlaVo.DetectFormatType.Number, part.Item2.ToString(), part.Item2, root));
                    }
                    column.FilterData = new LanlaVo.FilterData(root);
                    LanlaVo.Token2SQL.GenerateRequestFromColumn(column);
                    List<string> names = new List<string>();
                    using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand("SELECT AssetItem.Name FROM AssetItem WHERE " + column.FilterData.SQLRequest + " AND AssetItem.Name LIKE @1 ORDER BY AssetItem.Name", connection);
                        command.Parameters.AddWithValue("@1", name + "%");
                        using (SqlDataReader reader = command.ExecuteReader())
                            while (reader.Read())
                                names.Add(reader.GetString(0));
                    }
                    return names.ToArray();
                };
                Assert.Equal(new[] { name + " 2003" }, filtered(new[] { Tuple.Create(LanlaVo.TokenOperator.Largest, 2002), Tuple.Create(LanlaVo.TokenOperator.And, 0), Tuple.Create(LanlaVo.TokenOperator.Not, 2005) }));
                Assert.Equal(new[] { name + " 2001" }, filtered(new[] { Tuple.Create(LanlaVo.TokenOperator.From, 2001) }));
            }
            finally
            {
                Sql("DELETE FROM AssetItem WHERE Name LIKE @1; SELECT 0", name + "%");
            }
        }

        // 109 MetadataManager and MetadataController: a text user field made as the profile editor's New field does (its
        // definition saved, then its column added to the user-field tables, as the name of a field the database holds is
        // refused), joined to a new profile, and a value set on a clip through that profile is read back by another
        // controller.
        [Fact]
        public void UserFieldAddedToAProfileAndItsValueSetOnAClip()
        {
            ProgramRunner.RunInProgramDomain(MetadataJob);
        }

        private static void MetadataJob()
        {
            string name = Unique("J27 ");
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
            int asset = Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name));
            UFProfileDefinition field = new UFProfileDefinition();
            Profile profile = new Profile();
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUserWithID(1));
                Assert.Equal(0, MetadataII.MetadataManager.CheckIfFieldExist(name));
                field.FieldName.Value = name;
                field.FieldType.Value = RenlaNix.CIPRemoteConstants.UFType.TEXT;
                field.Description.Value = "";
                field.ColumnName.Value = field.AssetTableName.Value = field.LogsheetTableName.Value = field.LogTableName.Value = field.PlaylistTableName.Value = "";
                field.TimeLineTableName.Value = field.EditTableName.Value = field.DC_ProductionTableName.Value = "";
                field.CreationDate.Value = DateTime.Now;
                Assert.True(field.SaveIntoDB(false), "definition");
                Assert.True(MetadataII.MetadataManager.AddColumn(field), "column");
                Assert.Equal(1, MetadataII.MetadataManager.CheckIfFieldExist(name));

                profile.Name.Value = name;
                profile.Type.Value = (byte)RenlaNix.CIPRemoteConstants.ProfileType.Asset;
                profile.CreationDate.Value = DateTime.Now;
                Assert.True(profile.SaveIntoDB(false), "profile");
                ProfileUFs entry = new ProfileUFs();
                entry.ProfileID.Value = profile.ID.Value;
                entry.UFProfileDefinitionID.Value = field.ID.Value;
                entry.DisplayOrder.Value = 0;
                Assert.True(entry.SaveIntoDB(false), "profile's field");

                MetadataII.MetadataController clip = new MetadataII.MetadataController();
                Assert.True(clip.LoadProfile(profile.ID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Asset), "load profile");
                clip.ListUFs.Single().Value.Value = "left foot";
                Assert.True(clip.SaveValues(asset), "save values");

                MetadataII.MetadataController again = new MetadataII.MetadataController();
                Assert.True(again.LoadProfile(profile.ID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Asset));
                Assert.True(again.LoadValues(asset), "load values");
                Assert.Equal("left foot", again.ListUFs.Single().Value.Value);
            }
            finally
            {
                Sql("DELETE FROM ProfileUFs WHERE ProfileID IN (SELECT ID FROM Profile WHERE Name = @1); DELETE FROM Profile WHERE Name = @1; SELECT 0", name);
                if (field.AssetTableName.Value != "")
                {
                    Sql("DELETE FROM " + field.AssetTableName.Value + " WHERE AssetID = @1; SELECT 0", asset);
                    foreach (string table in new[] { field.AssetTableName.Value, field.LogsheetTableName.Value, field.LogTableName.Value, field.PlaylistTableName.Value,
                        field.TimeLineTableName.Value, field.EditTableName.Value, field.DC_ProductionTableName.Value })
                        Sql("ALTER TABLE " + table + " DROP COLUMN IF EXISTS " + field.GetDefaultColumnName() + "; SELECT @1", 0);
                }
                Sql("DELETE FROM UFProfileDefinition WHERE FieldName = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        // 074 CIPClipManager: a clip recorded on the XT (an asset with its item at the XT's serial number, recorded
        // from a source) is protected, copied to another ID of the XT and the copy deleted, each through the SynchroDB
        // that manages the XT, which writes the AssetItem rows; a copy to an ID out of range is refused. Making a clip
        // is licence-gated (ClipCreationRefusedWithoutLicence).
        [Fact]
        public void ClipProtectedCopiedAndDeleted()
        {
            ProgramRunner.RunInProgramDomain(ClipLifecycleJob);
        }

        private static void ClipLifecycleJob()
        {
            OnAnXtClip((manager, clip, xt, id) =>
            {
                Assert.True(manager.SetClipProtectedStatus(clip, 1) == TorvoLinReturnCode.General.Default.OK, "protect");
                // the SynchroDB saves the change, then the clip is live again
                WaitFor(() => Convert.ToString(Sql("SELECT ProtectedStatus FROM AssetItem WHERE ID = @1 AND Status = 1", clip)) == "1");
                Assert.Equal("1", Convert.ToString(Sql("SELECT ProtectedStatus FROM AssetItem WHERE ID = @1 AND Status = 1", clip)));

                uint request;
                Assert.True(manager.copyClip(clip, At(xt, 5, 'B'), 1, out request) == TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.BAD_CLIP_ID, "copy out of range");
                Assert.True(manager.copyClip(clip, At(xt, (short)(id + 1), 'B'), 1, out request) == TorvoLinReturnCode.General.Default.OK, "copy");
                Func<short, object> copyAt = lsmID => Sql("SELECT ID FROM AssetItem WHERE LsmSerialNum = " + xt + " AND Camera = 'B' AND Status = 1 AND LsmID = @1", lsmID);
                WaitFor(() => copyAt((short)(id + 1)) != null);
                int copy = Convert.ToInt32(copyAt((short)(id + 1)));

                Assert.True(manager.deleteAssetItem(copy, 0) == TorvoLinReturnCode.General.Default.OK, "delete");
                WaitFor(() => Convert.ToInt32(Sql("SELECT Status FROM AssetItem WHERE ID = @1", copy)) != 1);
                Assert.Equal((int)RenlaNix.CIPRemoteConstants.SQLStatus.kSQLToDelete, Convert.ToInt32(Sql("SELECT Status FROM AssetItem WHERE ID = @1", copy)));
                // offline, so that the explorer's clip lists (Online = 1) no longer list it
                Assert.Equal((int)RenlaNix.CIPRemoteConstants.OnlineStatus.OFFLINE, Convert.ToInt32(Sql("SELECT Online FROM AssetItem WHERE ID = @1", copy)));
            });
        }

        // 074 CIPClipManager: a clip of the XT moved to another ID of its XT through the SynchroDB that manages it
        // (074 addresses the SynchroDB by OperationClipLsmType.CREATECLIPLSM); an ID out of range is refused.
        [Fact]
        public void ClipMovedOnItsXt()
        {
            ProgramRunner.RunInProgramDomain(() => OnAnXtClip((manager, clip, xt, id) =>
            {
                Assert.True(manager.moveClip(clip, At(xt, 5, 'A'), 0) == TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.BAD_CLIP_ID, "move out of range");
                Assert.True(manager.moveClip(clip, At(xt, (short)(id + 1), 'A'), 0) == TorvoLinReturnCode.General.Default.OK, "move");
                WaitFor(() => Convert.ToInt32(Sql("SELECT LsmID FROM AssetItem WHERE ID = @1", clip)) == id + 1);
                Assert.Equal(id + 1, Convert.ToInt32(Sql("SELECT LsmID FROM AssetItem WHERE ID = @1", clip)));
            }));
        }

        // 074 CIPClipManager: a clip of the XT whose primary time code is the time of day, trimmed as the Control
        // Panel's update does (its IN and OUT), through the SynchroDB, which saves the new time codes of its asset item.
        [Fact]
        public void ClipTrimmedOnItsXt()
        {
            ProgramRunner.RunInProgramDomain(() => OnAnXtClip((manager, clip, xt, id) =>
            {
                Func<uint, ulong> tc = field => { TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode t = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(1); t.SetIRQ(field); return t.ToDB(); };
                Sql("UPDATE Asset SET PrimaryType = " + (byte)RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD + " WHERE ID = (SELECT AssetID FROM AssetItem WHERE ID = @1); UPDATE AssetItem SET AssetItemTodLimitIn = "
                    + tc(250) + ", AssetItemTodTCIn = " + tc(250) + ", AssetItemTodTCOut = " + tc(750) + ", AssetItemTodLimitOut = " + tc(750) + ", ProtectIn = 0, ProtectOut = 500 WHERE ID = @1; SELECT 0", clip);
                Clip trimmed = new Clip();
                trimmed.IPClipID.Value = clip;
                Assert.True(trimmed.LoadFromDBEx(false), "load");
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)trimmed.TCIn.Value.Clone(), tcOut = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)trimmed.TCOut.Value.Clone();
                tcIn.SetIRQ(300);
                tcOut.SetIRQ(700);
                trimmed.TCIn.Value = tcIn;
                trimmed.TCOut.Value = tcOut;
                trimmed.TCDuration.Value = 400;
                Assert.True(manager.updateAssetItem(trimmed) == TorvoLinReturnCode.General.Default.OK, "trim");
                Func<object[]> saved = () => new object[] { Sql("SELECT AssetItemTodTCIn FROM AssetItem WHERE ID = @1", clip), Sql("SELECT AssetItemTodTCOut FROM AssetItem WHERE ID = @1", clip) };
                WaitFor(() => Convert.ToUInt64(saved()[0]) == tc(300));
                Assert.Equal(new object[] { tc(300), tc(700) }, saved().Select(v => (object)Convert.ToUInt64(v)).ToArray());
            }));
        }

        // 074 ModifyTCIn (140's Modify date): a clip of the XT given a new time code of day at its IN is restamped on
        // the XT through the SynchroDB that manages it, which saves its time codes of day moved with it.
        [Fact]
        public void ClipRestampedOnItsXt()
        {
            ProgramRunner.RunInProgramDomain(() => OnAnXtClip((manager, clip, xt, id) =>
            {
                Func<uint, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> at = field => { TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode t = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(1); t.SetIRQ(field); return t; };
                Sql("UPDATE Asset SET PrimaryType = " + (byte)RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD + " WHERE ID = (SELECT AssetID FROM AssetItem WHERE ID = @1); UPDATE AssetItem SET AssetItemTodLimitIn = "
                    + at(250).ToDB() + ", AssetItemTodTCIn = " + at(300).ToDB() + ", AssetItemTodTCOut = " + at(700).ToDB() + ", AssetItemTodLimitOut = " + at(750).ToDB() + ", AssetItemUserLimitIn = "
                    + at(250).ToDB() + ", AssetItemUserTCIn = " + at(300).ToDB() + ", AssetItemUserTCOut = " + at(700).ToDB() + ", AssetItemUserLimitOut = " + at(750).ToDB() + " WHERE ID = @1; SELECT 0", clip);
                Assert.True(manager.ModifyTCIn(clip, at(1300), RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD) == TorvoLinReturnCode.General.Default.OK, "restamp");
                Func<object[]> tod = () => new[] { "AssetItemTodLimitIn", "AssetItemTodTCIn", "AssetItemTodTCOut", "AssetItemTodLimitOut" }
                    .Select(column => (object)Convert.ToUInt64(Sql("SELECT " + column + " FROM AssetItem WHERE ID = @1", clip))).ToArray();
                WaitFor(() => (ulong)tod()[1] == at(1300).ToDB());
                Assert.Equal(new object[] { at(1250).ToDB(), at(1300).ToDB(), at(1700).ToDB(), at(1750).ToDB() }, tod());
            }));
        }

        // 143 ApplyPublish as 074's publish tree and 115's update hand a clip's groups on: a clip of the XT published
        // to a group is readable by that group (an AssetItemAccess row of its asset item); published again to no group,
        // it is no more.
        [Fact]
        public void ClipPublishedToAGroup()
        {
            ProgramRunner.RunInProgramDomain(() => OnAnXtClip((manager, clip, xt, id) =>
            {
                string group = Unique("J32 group ");
                Sql("INSERT INTO Users(Type, Name, Login, Status) VALUES (" + (byte)UserManager.CDefinitionUser.UserType.Group + ", @1, @1, 0)", group);
                int groupID = Convert.ToInt32(Sql("SELECT ID FROM Users WHERE Name = @1", group));
                try
                {
                    Func<int> access = () => Convert.ToInt32(Sql("SELECT COUNT(*) FROM AssetItemAccess WHERE AssetItemID = @1 AND UserID = " + groupID + " AND IsProprio = false", clip));
                    UserManager.CUserManager.UserManager.ApplyPublish(UserManager.Elements.Asset_Item, new[] { groupID }, null, clip);
                    WaitFor(() => access() == 1);
                    Assert.Equal(1, access());
                    UserManager.CUserManager.UserManager.ApplyPublish(UserManager.Elements.Asset_Item, new int[0], null, clip);
                    WaitFor(() => access() == 0);
                    Assert.Equal(0, access());
                }
                finally
                {
                    Sql("DELETE FROM AssetItemAccess WHERE UserID = @1; DELETE FROM Users WHERE ID = @1; SELECT 0", groupID);
                }
            }));
        }

        // 074 CIPClipManager: an asset without items is not reported as loaded with synchronized assets, although the
        // shared group list already holds the group of another asset.
        [Fact]
        public void AssetWithoutItemsIsNotReportedSynchronized()
        {
            ProgramRunner.RunInProgramDomain(AssetWithoutItemsJob);
        }

        private static void AssetWithoutItemsJob()
        {
            string name = Unique("J32 ");
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
            Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, BorneIn, BorneOut, IsTrain, MediaItemID) SELECT ID, Name, "
                + (byte)RenlaNix.CIPRemoteConstants.AssetItemType.CLIP + ", 0, 0, 1, 'A', 1, 1, 0, 500, 0, 0 FROM Asset WHERE Name = @1", name);
            int loaded = Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name));
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name + " empty");
            int empty = Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name + " empty"));
            IPClipManager.CIPClipManager manager = null;
            try
            {
                OpenDatabase();
                manager = new IPClipManager.CIPClipManager(null, "tests", "");
                int first;
                bool synchro;
                manager.LoadAssetItemsFromOneAsset(loaded, false, out first, out synchro);
                Assert.True(first >= 0, "the loaded asset's group");
                Assert.False(synchro);

                manager.LoadAssetItemsFromOneAsset(empty, false, out first, out synchro);
                Assert.Equal(-1, first);
                Assert.False(synchro);
            }
            finally
            {
                if (manager != null)
                    manager.Dispose();
                Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
                Sql("DELETE FROM Asset WHERE Name = @1; SELECT 0", name + " empty");
            }
        }

        // 077 Asset: a search on two keyword slots finds the asset that holds both keywords at those positions.
        [Fact]
        public void AssetSearchOnTwoKeywordSlotsFindsTheAsset()
        {
            ProgramRunner.RunInProgramDomain(AssetSearchJob);
        }

        private static void AssetSearchJob()
        {
            string name = Unique("J74 ");
            try
            {
                int asset = Convert.ToInt32(Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0); SELECT ID FROM Asset WHERE Name = @1", name));
                int first = Convert.ToInt32(Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 0); SELECT ID FROM Keyword WHERE Value = @1", name + " goal"));
                int second = Convert.ToInt32(Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 0); SELECT ID FROM Keyword WHERE Value = @1", name + " save"));
                Sql("INSERT INTO AssetKeyword(AssetID, KeywordID, Position) VALUES (@1, " + first + ", 1); SELECT 0", asset);
                Sql("INSERT INTO AssetKeyword(AssetID, KeywordID, Position) VALUES (@1, " + second + ", 2); SELECT 0", asset);
                CIpRemoteDb.CIpRemoteDb db = OpenDatabase();

                Asset filter = new Asset();
                filter.KWID1.Value = first;
                filter.KWID2.Value = second;
                List<Asset> found = filter.SelectFromDB<Asset>(db, false);

                Assert.Contains(found, a => a.ID.Value == asset);
            }
            finally
            {
                Sql("DELETE FROM AssetKeyword WHERE AssetID IN (SELECT ID FROM Asset WHERE Name = @1); DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
                Sql("DELETE FROM Keyword WHERE Value LIKE @1; SELECT 0", name + " %");
            }
        }

        // 077 Asset.sGetVirtualLsmID: the virtual XT clip of an asset is read from its row (074 asks for it by
        // asset ID).
        [Fact]
        public void VirtualClipOfAnAssetIsReadByItsID()
        {
            ProgramRunner.RunInProgramDomain(VirtualClipJob);
        }

        private static void VirtualClipJob()
        {
            string name = Unique("J74 ");
            try
            {
                Sql("INSERT INTO Asset(Name, InterestLevel, VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey) VALUES (@1, 0, 4321, 12, 'B', '012B/00'); SELECT 0", name);
                int asset = Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name));
                OpenDatabase();

                string key;
                short lsmID;
                char camera;
                int serial;
                Assert.True(Asset.sGetVirtualLsmID(asset, out key, out lsmID, out camera, out serial));
                Assert.Equal(12, lsmID);
                Assert.Equal('B', camera);
                Assert.Equal(4321, serial);
                Assert.Equal("012B/00", key.Trim());
            }
            finally
            {
                Sql("DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        private static IDLSMEx At(int _Xt, short _LsmID, char _Camera)
        {
            IDLSMEx place = new IDLSMEx();
            place.LsmSerialNum.Value = _Xt;
            place.LsmID.Value = _LsmID;
            place.Camera.Value = _Camera;
            return place;
        }

        /// <summary>In a job: a clip recorded on the XT (an asset with its item at the XT's serial number, recorded from
        /// a source, with two free IDs) handed to the clip manager of the logged-in administrator, once the SynchroDB
        /// that manages the XT has joined; the rows are removed after.</summary>
        private static void OnAnXtClip(Action<IPClipManager.CIPClipManager, int, int, short> _Job)
        {
            LegacyCommunicationTests.AvspHosts.Start();
            int xt = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            string name = Unique("J32 ");
            short id = (short)(100 + new Random().Next(800));
            while (Convert.ToInt32(Sql("SELECT COUNT(*) FROM AssetItem WHERE LsmID BETWEEN @1 AND @1 + 1", id)) > 0)
                id = (short)(100 + new Random().Next(800));
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
            Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, BorneIn, BorneOut, IsTrain, MediaItemID, SourceLouthID, SourceName) SELECT ID, Name, "
                + (byte)RenlaNix.CIPRemoteConstants.AssetItemType.CLIP + ", (SELECT Mode FROM Storage WHERE SerialNumber = " + xt + "), " + xt + ", " + id + ", 'A', 1, 1, 0, 500, 0, 0, 'SRC0001', 'REC1' FROM Asset WHERE Name = @1", name);
            int clip = Convert.ToInt32(Sql("SELECT ID FROM AssetItem WHERE Name = @1", name));
            IPClipManager.CIPClipManager manager = null;
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                manager = new IPClipManager.CIPClipManager(null, "tests", "");
                // the SynchroDB that manages the XT, once the AVSP client has joined the routing service
                uint synchroDB = 0;
                WaitFor(() => JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(xt, out synchroDB));
                Assert.True(JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(xt, out synchroDB), "the XT's SynchroDB");
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)CIpRemoteCom.SocketStaticType.ClientIP);
                Stopwatch watch = Stopwatch.StartNew();
                while (avsp.GetApplicationListId(synchroDB, (byte)CIpRemoteCom.SocketStaticType.SynchroDB) < 0 && watch.ElapsedMilliseconds < 30000)
                    Thread.Sleep(100);
                _Job(manager, clip, xt, id);
            }
            finally
            {
                if (manager != null)
                    manager.Dispose();
                Sql("DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1 OR AssetID IN (SELECT ID FROM Asset WHERE Name = @1)); "
                    + "DELETE FROM MediaItem WHERE ID IN (SELECT MediaItemID FROM AssetItem WHERE Name = @1); DELETE FROM TargetHistoryJob WHERE ElementName = @1; DELETE FROM AssetItem WHERE Name = @1 OR AssetID IN (SELECT ID FROM Asset WHERE Name = @1); DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        /// <summary>
        /// As IP Director's Program.Main: its database, the localised strings, the main window and the login; then the
        /// main window's Database Explorer, maximized.
        /// </summary>
        private static IpdClientDB.ClientDB OpenExplorer(out IpDirector.FrmIpDirector _Main)
        {
            OpenDatabase();
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection("LegacyDatabaseJobsTests", (int)Log.CLog.APPLICATIONS.CIpDirector,
                (int)CIpRemoteCom.SocketStaticType.ClientIP, (int)CIpRemoteCom.SocketStaticType.Multicam, (int)CIpRemoteCom.SocketStaticType.SynchroDB, (int)CIpRemoteCom.SocketStaticType.RemoteCtrl);
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            _Main = new IpDirector.FrmIpDirector(connection);
            new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
            _Main.Show();

            _Main.DoOpenClientDB(new LayOutForm());
            IpdClientDB.ClientDB explorer = _Main.MdiChildren.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<IpdClientDB.ClientDB>().Single();
            explorer.ParentForm.WindowState = FormWindowState.Maximized;
            return explorer;
        }

        /// <summary>In a job: opens the programs' database as 047 IpdConnection does, for the job's later CIpRemoteDb.</summary>
        internal static CIpRemoteDb.CIpRemoteDb OpenDatabase()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyDatabaseJobsTests", Server, Database, User, Password, 5, Version, 2, 0);
            WaitFor(() => db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED);
            Assert.Equal((int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED, db.Status);
            return db;
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 150 && !condition(); i++) Thread.Sleep(100);
        }

        /// <summary>Runs a statement on the database outside the program (test data), with @1 as _Value.</summary>
        internal static object Sql(string _Sql, object _Value)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(_Sql, connection);
                command.Parameters.AddWithValue("@1", _Value);
                return command.ExecuteScalar();
            }
        }

        private static string Unique(string _Prefix)
        {
            return _Prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // 110 MetadataMgr.LoadMetadatasWithValues, as the control panel's clip menu loads a clip's metadata: the two
        // user fields of an asset profile are stored in two UF tables, and the asset's values of both are read back.
        [Fact]
        public void OlderMetadataLoadsTheValuesOfFieldsInTwoTables()
        {
            ProgramRunner.RunInProgramDomain(OlderMetadataJob);
        }

        private static void OlderMetadataJob()
        {
            string name = Unique("J27 ");
            Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0); INSERT INTO Profile(Name, Type) VALUES (@1, 1); "
                + "INSERT INTO UFProfileDefinition(AssetTableName, FieldName, ColumnName, FieldType) VALUES ('UFAsset_0', @1, 'UF1522', 10); "
                + "INSERT INTO UFProfileDefinition(AssetTableName, FieldName, ColumnName, FieldType) VALUES ('UFAsset_1', @1, 'UF1588', 10); "
                + "INSERT INTO ProfileUFs(ProfileID, UFProfileDefinitionID, DisplayOrder) SELECT Profile.ID, UFProfileDefinition.ID, 1 "
                + "FROM Profile, UFProfileDefinition WHERE Profile.Name = @1 AND UFProfileDefinition.FieldName = @1 AND ColumnName = 'UF1522'; "
                + "INSERT INTO ProfileUFs(ProfileID, UFProfileDefinitionID, DisplayOrder) SELECT Profile.ID, UFProfileDefinition.ID, 2 "
                + "FROM Profile, UFProfileDefinition WHERE Profile.Name = @1 AND UFProfileDefinition.FieldName = @1 AND ColumnName = 'UF1588'; SELECT 0", name);
            int asset = Convert.ToInt32(Sql("SELECT ID FROM Asset WHERE Name = @1", name));
            try
            {
                Sql("INSERT INTO UFAsset_0(AssetID, UF1522) VALUES (@1, 'first'); INSERT INTO UFAsset_1(AssetID, UF1588) VALUES (@1, 'second'); SELECT 0", asset);
                OpenDatabase();
                int profileId = Convert.ToInt32(Sql("SELECT ID FROM Profile WHERE Name = @1", name));

                Profile profile;
                MetadataManager.MetadataMgr.Manager.LoadMetadatasWithValues(asset, 0, profileId, MetadataManager.PROFILETYPE.METADATA, out profile);

                Assert.Equal(new[] { "first", "second" }, profile.ProfileUFs.Select(f => f.UFProfileDefinition.CurrentValue.Value).ToArray());
            }
            finally
            {
                Sql("DELETE FROM UFAsset_0 WHERE AssetID = @1; DELETE FROM UFAsset_1 WHERE AssetID = @1; SELECT 0", asset);
                Sql("DELETE FROM ProfileUFs WHERE ProfileID IN (SELECT ID FROM Profile WHERE Name = @1); DELETE FROM Profile WHERE Name = @1; "
                    + "DELETE FROM UFProfileDefinition WHERE FieldName = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
            }
        }

        // The profile a metadata controller has loaded is asked for again (as the current-profile loader does) and
        // loads.
        [Fact]
        public void ProfileAlreadyLoadedLoadsAgain()
        {
            ProgramRunner.RunInProgramDomain(ProfileLoadedAgainJob);
        }

        private static void ProfileLoadedAgainJob()
        {
            string name = Unique("J27 ");
            UFProfileDefinition field = NewField(name, RenlaNix.CIPRemoteConstants.UFType.TEXT);
            Profile profile = new Profile();
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUserWithID(1));
                Assert.True(field.SaveIntoDB(false), "definition");
                profile.Name.Value = name;
                profile.Type.Value = (byte)RenlaNix.CIPRemoteConstants.ProfileType.Asset;
                profile.CreationDate.Value = DateTime.Now;
                Assert.True(profile.SaveIntoDB(false), "profile");
                ProfileUFs entry = new ProfileUFs();
                entry.ProfileID.Value = profile.ID.Value;
                entry.UFProfileDefinitionID.Value = field.ID.Value;
                entry.DisplayOrder.Value = 0;
                Assert.True(entry.SaveIntoDB(false), "profile's field");

                MetadataII.MetadataController clip = new MetadataII.MetadataController();
                Assert.True(clip.LoadProfile(profile.ID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Asset), "load profile");
                Assert.True(clip.LoadProfile(profile.ID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Asset), "load it again");
            }
            finally
            {
                Sql("DELETE FROM ProfileUFs WHERE ProfileID IN (SELECT ID FROM Profile WHERE Name = @1); DELETE FROM Profile WHERE Name = @1; " +
                    "DELETE FROM UFProfileDefinition WHERE FieldName = @1; SELECT 0", name);
            }
        }

        // A second value added to a combo field's shared list is ordered after the first.
        [Fact]
        public void ComboValueAddedAfterTheLastOne()
        {
            ProgramRunner.RunInProgramDomain(ComboValueOrderJob);
        }

        private static void ComboValueOrderJob()
        {
            string name = Unique("J27 ");
            UFProfileDefinition field = NewField(name, RenlaNix.CIPRemoteConstants.UFType.COMBO);
            try
            {
                OpenDatabase();
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUserWithID(1));
                Assert.True(field.SaveIntoDB(false), "definition");
                ProfileUFs entry = new ProfileUFs();
                entry.UFProfileDefinitionID.Value = field.ID.Value;
                entry.UseSpecificFieldValues.Value = false;
                // the program's AVSP client, which tells the other clients of the new value
                new CAVSP.CAVSP(new IpdDataObject.Version(1, 0, 0), false, (byte)CIpRemoteCom.SocketStaticType.ClientIP);

                UFComboFieldValue first = MetadataII.MetadataManager.AddComboFieldValue(entry, "left foot");
                UFComboFieldValue second = MetadataII.MetadataManager.AddComboFieldValue(entry, "right foot");
                Assert.NotNull(first);
                Assert.NotNull(second);
                Assert.Equal(first.Order.Value + 1, second.Order.Value);
            }
            finally
            {
                Sql("DELETE FROM UFComboFieldValue WHERE UFID IN (SELECT ID FROM UFProfileDefinition WHERE FieldName = @1); " +
                    "DELETE FROM UFProfileDefinition WHERE FieldName = @1; SELECT 0", name);
            }
        }

        // 077 JobHistory.CopyToDirectory, as the scheduler's IDF job archives the file it made: the job's history
        // records the path of the archived copy.
        [Fact]
        public void ArchivedFileRecordedInTheJobHistory()
        {
            ProgramRunner.RunInProgramDomain(ArchivedFileJob);
        }

        private static void ArchivedFileJob()
        {
            string name = Unique("J77_");
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            string file = System.IO.Path.Combine(folder, "KG_" + name + ".xml");
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(file, "<Job/>");
            object before = Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "SaveHistory");
            Sql("DELETE FROM Parameter WHERE ParameterKey = @1; INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES (@1, 'True')", "SaveHistory");
            try
            {
                OpenDatabase();
                CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
                WaitFor(() => CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded);
                int job = Convert.ToInt32(Sql("INSERT INTO TargetHistoryJob(ElementName) VALUES (@1); SELECT CAST(SCOPE_IDENTITY() AS int)", name));
                Assert.True(JobHistory.CopyToDirectory(file, folder + System.IO.Path.DirectorySeparatorChar, file, RenlaNix.CIPRemoteConstants.operationType.Transformation_of_a_xml_file,
                    RenlaNix.CIPRemoteConstants.JobHistoryStatus.OK, "", job));
                string recorded = Convert.ToString(Sql("SELECT XMLFileReceived FROM TargetHistoryJob WHERE ID = @1", job));
                Assert.True(System.IO.File.Exists(recorded), recorded);
            }
            finally
            {
                Sql("DELETE FROM TargetHistoryJob WHERE ElementName = @1", name);
                Sql("DELETE FROM Parameter WHERE ParameterKey = @1", "SaveHistory");
                if (before != null)
                    Sql("INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('SaveHistory', @1)", before);
                System.IO.Directory.Delete(folder, true);
            }
        }

        private static UFProfileDefinition NewField(string _Name, RenlaNix.CIPRemoteConstants.UFType _Type)
        {
            UFProfileDefinition field = new UFProfileDefinition();
            field.FieldName.Value = _Name;
            field.FieldType.Value = _Type;
            field.Description.Value = "";
            field.ColumnName.Value = field.AssetTableName.Value = field.LogsheetTableName.Value = field.LogTableName.Value = field.PlaylistTableName.Value = "";
            field.TimeLineTableName.Value = field.EditTableName.Value = field.DC_ProductionTableName.Value = "";
            field.CreationDate.Value = DateTime.Now;
            return field;
        }
    }
}
