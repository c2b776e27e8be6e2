using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using IpdDataObject;
using LanlaVo;
using Xunit;
using Edl = EdlManager.EdlManager;
using Directory = System.IO.Directory;

namespace IPDirector.Tests
{
    // Group D (clips, metadata, EDL, logging, user manager). No database server runs here: rows are built in memory.
    public class LegacyClipsMetadataTests
    {
        // The program's start sets the resource manager before any panel runs; the return codes
        // (IpRemoteCom.AVSP, IPClipManager.IP_CLIP_MANAGER) read their texts from it.
        public LegacyClipsMetadataTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        // 034: a timeline with a track and an element is written as an edl and read back.
        [Fact]
        public void TimelineEdlWrittenAndReadBack()
        {
            Timeline timeline = new Timeline();
            timeline.Name.Value = "Match";
            timeline.Guid.Value = Guid.NewGuid();
            TimelineTrack track = new TimelineTrack();
            track.TrackNumber.Value = 2;
            TimelineElem elem = new TimelineElem();
            elem.ClipID.Value = 42;
            elem.ElemLabel.Value = "goal";
            track.Elems = new List<TimelineElem> { elem };
            timeline.Tracks = new List<TimelineTrack> { track };

            XmlDocument doc = new XmlDocument();
            XmlElement edl = doc.CreateElement("edl");
            edl.AppendChild(Edl.CreateTimelineNode(timeline, doc, RenlaNix.CIPRemoteConstants.EdlExportMode.EdlExportMode_Classical));
            doc.AppendChild(edl);
            XmlDocument reread = new XmlDocument();
            reread.LoadXml(doc.OuterXml);

            List<Timeline> imported = Edl.ImportTimelines(reread);
            Assert.Single(imported);
            Assert.Equal("Match", imported[0].Name.Value);
            Assert.Equal(timeline.Guid.Value, imported[0].Guid.Value);
            Assert.Equal((ushort)2, imported[0].Tracks[0].TrackNumber.Value);
            Assert.Equal(42, imported[0].Tracks[0].Elems[0].ClipID.Value);
            Assert.Equal("goal", imported[0].Tracks[0].Elems[0].ElemLabel.Value);
        }

        // 034: a GPI event of an element keeps its number, type, pulse and offset through the edl.
        [Fact]
        public void GpiEventWrittenAndReadBack()
        {
            Edl.CEdlEvent sent = new Edl.CEdlEvent { Type = Edl.eventType.gpi, NumGPI = 3, TcOffset = 25, PulseDuration = 272, Description = "start", Param = "\u0003\u0001" };
            XmlDocument doc = new XmlDocument();
            XmlElement node = Edl.CEdlEvent.ToXML(doc, sent);

            Edl.CEdlEvent read;
            List<RenlaNix.XMLReturnCode> errors;
            Assert.True(Edl.CEdlEvent.TryParse(node, out read, out errors));
            Assert.Equal(3, read.NumGPI);
            Assert.Equal(25, read.TcOffset);
            Assert.Equal(272, read.PulseDuration);
            Assert.Equal("start", read.Description);
            Assert.Equal(sent.Param, read.Param);
        }

        // 035: the acknowledgement of a production request lands in the IP.OUT folder, named after the request's unique id.
        [Fact]
        public void EvnetroAcknowledgementWrittenToOutFolder()
        {
            string outDir = Path.Combine(Path.GetTempPath(), "ipout-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            try
            {
                string uniqueId = "14-03-05-10-20-30-45";
                Evnetro.Evnetro.Send_ACK(1, "123/1", uniqueId, (int)Evnetro.Evnetro.Status.ENREGISTREMENT.Demandé, uniqueId + "NEW_PROD.XML", outDir);

                string ackFile = Path.Combine(outDir, uniqueId + "ACK.XML");
                Assert.True(File.Exists(ackFile));
                Assert.Equal(uniqueId, Evnetro.XML_SERIAL.GetUniqueIDFromFileName(Path.GetFileName(ackFile)));
                object read = new global::ACK();
                Evnetro.XML_SERIAL.DeSerialize(ackFile, ref read);
                global::ACK ack = (global::ACK)read;
                Assert.Equal("123/1", ack.Numero_Production);
                Assert.Equal(uniqueId, ack.UniqueID);
                Assert.Equal(40, ack.Status);
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }

        // 136: a sidecar's lock file keeps a second importer out until the first one unlocks it.
        [Fact]
        public void SidecarLockedAgainstSecondImporter()
        {
            string sidecar = Path.Combine(Path.GetTempPath(), "clip-" + Guid.NewGuid().ToString("N") + ".xml");
            using (ThirdPartyMetadataManager.CLocker first = new ThirdPartyMetadataManager.CLocker(sidecar))
            using (ThirdPartyMetadataManager.CLocker second = new ThirdPartyMetadataManager.CLocker(sidecar, ThirdPartyMetadataManager.CLocker.MutexOwnershipPolicy.LeaveIndefinitely, 200))
            {
                Assert.Equal(ThirdPartyMetadataManager.CLocker.LockError.Success, first.Lock());
                Assert.Equal(ThirdPartyMetadataManager.CLocker.LockError.FailedToGetMutex, second.Lock());
                Assert.Equal(ThirdPartyMetadataManager.CLocker.LockError.Success, first.Unlock());
                Assert.Equal(ThirdPartyMetadataManager.CLocker.LockError.Success, second.Lock());
                Assert.Equal(ThirdPartyMetadataManager.CLocker.LockError.Success, second.Unlock());
            }
        }

        // Two media files of a nearline managed as local files (Master), in a folder of the test's own: the Files
        // grid's menu (045's FilesGridView, which 054's grid makes) asks 136 to generate their XML sidecars and to rescan
        // them, which queues one pending operation of each per file for the sidecar service (absent here, README).
        [Fact]
        public void FilesMenu_QueuesSidecarGenerationAndRescan()
        {
            ProgramRunner.RunInProgramDomain(SidecarJob);
        }

        private static void SidecarJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyClipsMetadataTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            string name = "J35 " + Guid.NewGuid().ToString("N").Substring(0, 8), folder = Path.Combine(Path.GetTempPath(), name.Replace(' ', '-'));
            Directory.CreateDirectory(folder);
            int rows;
            object storage = null;
            try
            {
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                db.Insert(out rows, "INSERT INTO Storage (Name, UncPath, ManagingMode) VALUES (@1, @2, @3)", name, folder, (byte)RenlaNix.CIPRemoteConstants.NearlineManagingMode.Master);
                db.Scalar(ref storage, "SELECT ID FROM Storage WHERE Name = @1", name);
                List<int> files = new List<int>();
                foreach (string file in new[] { "cam1.mxf", "cam2.mxf" })
                {
                    File.WriteAllText(Path.Combine(folder, file), "");
                    db.Insert(out rows, "INSERT INTO MediaItem (Name, StorageID, FullPath, FileName) VALUES (@1, @2, @3, @4)", name, Convert.ToInt32(storage), Path.Combine(folder, file), file);
                    object id = null;
                    db.Scalar(ref id, "SELECT ID FROM MediaItem WHERE FullPath = @1", Path.Combine(folder, file));
                    files.Add(Convert.ToInt32(id));
                }

                using (System.Windows.Forms.Form grid = new System.Windows.Forms.Form())
                {
                    IpdContextMenu.FilesGridView menu = new IpdContextMenu.FilesGridView(null, grid);
                    foreach (string item in new[] { "generateXmlMetadataToolStripMenuItem", "rescanXmlMetadataToolStripMenuItem" })
                    {
                        menu.ListID = files;
                        menu.Show(grid, new System.Drawing.Point(10, 10));
                        Assert.True(menu.Items[item].Visible && menu.Items[item].Enabled, item + " is offered");
                        menu.Items[item].PerformClick();
                        menu.Close();
                    }
                }
                foreach (RenlaNix.CIPRemoteConstants.XmlUpdateOperationType operation in new[] { RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.GenerateXML, RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.Rescan })
                {
                    object count = null;
                    db.Scalar(ref count, "SELECT COUNT(*) FROM MediaItemHistory WHERE MediaItemID IN (@1, @2) AND Operation = @3 AND Status = @4",
                        files[0], files[1], (byte)operation, (byte)RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Pending);
                    Assert.Equal(2, Convert.ToInt32(count));
                }
            }
            finally
            {
                db.Delete(out rows, "DELETE FROM MediaItemHistory WHERE MediaItemID IN (SELECT ID FROM MediaItem WHERE Name = @1)", name);
                db.Delete(out rows, "DELETE FROM MediaItem WHERE Name = @1", name);
                db.Delete(out rows, "DELETE FROM Storage WHERE Name = @1", name);
                Directory.Delete(folder, true);
            }
        }

        // 050: a keyword created in the keyword dialog (frmKeyword) with its Participant option and OK is stored as a
        // participant.
        [Fact]
        public void KeywordDialogStoresTheParticipantType()
        {
            ProgramRunner.RunInProgramDomain(KeywordDialogJob);
        }

        private static void KeywordDialogJob()
        {
            LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyClipsMetadataTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            string value = "K " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                UserManager.CUserManager.UserManager.Init(true);
                Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
                using (KeywordOperations.frmKeyword dialog = new KeywordOperations.frmKeyword())
                {
                    dialog.txtValue.Text = value;
                    ((System.Windows.Forms.RadioButton)dialog.Controls.Find("radioButton1", true)[0]).Checked = true;
                    ((LorviDor.IpdButton)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                }
                Assert.Equal((byte)RenlaNix.CIPRemoteConstants.KeywordType.Participant, Convert.ToByte(LegacyDatabaseJobsTests.Sql("SELECT Type FROM Keyword WHERE Value = @1", value)));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM Keyword WHERE Value = @1; SELECT 0", value);
            }
        }

        // 080: a saved filter keeps its operators as the numbers the layered search (DATokenOperator) reads.
        [Fact]
        public void FilterTokenOperatorSavedAndReadBack()
        {
            Token sent = new Token(DetectFormatType.Operator, " NOT ", TokenOperator.Not, null);
            XmlDocument doc = new XmlDocument();
            XmlElement saved = sent.Serialize(doc);
            Assert.Contains("16", saved.OuterXml);

            Token read = new Token();
            read.UnSerialize(saved);
            Assert.Equal(TokenOperator.Not, read.Value);
        }

        // 080: a quick-search line is split into typed tokens: "|" is an or, a space an and, "=" asks for an exact
        // text and a time of day is read as a time code.
        [Fact]
        public void QuickSearchExpressionParsed()
        {
            DetectFormat parser = new DetectFormat(DetectFormatMode.France);
            Assert.True(parser.VerifQuickTextSearchSyntaxe("goal | =save 12:30"));

            Token root = parser.Parse("goal | =save 12:30", DetectFormatType.All, TokenOperator.Default, true);
            Assert.Equal(5, root.Sons.Count);
            Assert.Equal("goal", root.Sons[0].Value);
            Assert.Equal(TokenOperator.Or, root.Sons[1].Value);
            Assert.Equal("save", root.Sons[2].Value);
            Assert.Equal(StringOption.Equals, root.Sons[2].Prefix);
            Assert.Equal(TokenOperator.And, root.Sons[3].Value);
            Assert.Equal(DetectFormatType.Timecode, root.Sons[4].Type);
            Assert.False(parser.VerifQuickTextSearchSyntaxe("\"unclosed"));
        }

        // 080 Token2SQL: a date filter on a single day runs up to the start of the next day (its last second kept),
        // and a range from one day to another keeps its whole last day. (The SQL Server stand-in does not run
        // CONVERT(DATETIME, '<text>', 121), so the request is read, as DataAccessFilterTests does for 029.)
        [Fact]
        public void DateFilterKeepsTheWholeDay()
        {
            string day = DateRequest(new DateTime(2010, 2, 1));
            Assert.Contains("AssetItem.MaterialCreationDate < CONVERT(DATETIME,'2010-02-02 00:00:00', 121)", day);

            string range = DateRequest(new DateTime(2010, 2, 2), new DateTime(2010, 2, 3));
            Assert.StartsWith("( (AssetItem.MaterialCreationDate BETWEEN CONVERT(DATETIME,'2010-02-02 00:00:00', 121) AND", range);
            Assert.Contains("AssetItem.MaterialCreationDate < CONVERT(DATETIME,'2010-02-04 00:00:00', 121)", range);
            Assert.DoesNotContain("'2010-02-03 00:00:00'", range);
        }

        /// <summary>The request of the material creation date column filtered on one day (or From _Day To _To), its
        /// spaces made single.</summary>
        private static string DateRequest(DateTime _Day, DateTime? _To = null)
        {
            Column column = ColumnFactory.GetColumn(ColumnName.AssetItem_MaterialCreationDate, 0, RenlaNix.CIPRemoteConstants.GridElementType.Asset, true);
            Token root = new Token();
            if (_To != null)
                root.Sons.Add(new Token(DetectFormatType.Operator, "From", TokenOperator.From, root));
            root.Sons.Add(new Token(DetectFormatType.Date, _Day.ToShortDateString(), _Day, root));
            if (_To != null)
            {
                root.Sons.Add(new Token(DetectFormatType.Operator, "To", TokenOperator.To, root));
                root.Sons.Add(new Token(DetectFormatType.Date, _To.Value.ToShortDateString(), _To.Value, root));
            }
            column.FilterData = new FilterData(root);
            Token2SQL.GenerateRequestFromColumn(column);
            return System.Text.RegularExpressions.Regex.Replace(column.FilterData.SQLRequest, @"\s+", " ");
        }

        // 080 Token2SQL: the request of a time code filter with a date, built again (the grid rebuilds it at each
        // search), is the same, and the filter keeps its time code.
        [Fact]
        public void TimeCodeFilterRequestBuiltTwiceIsTheSame()
        {
            Column column = ColumnFactory.GetColumn(ColumnName.Asset_LTCIn, 0, RenlaNix.CIPRemoteConstants.GridElementType.Asset, true);
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            tc.SetDateTime(2010, 2, 1, 10, 0, 0, 0, false);
            ulong stored = tc.ToDB();
            Token root = new Token();
            root.Sons.Add(new Token(DetectFormatType.Timecode, "01/02/2010 10:00:00", tc, root));
            column.FilterData = new FilterData(root);

            Token2SQL.GenerateRequestFromColumn(column);
            string first = column.FilterData.SQLRequest;
            Token2SQL.GenerateRequestFromColumn(column);

            Assert.Equal(first, column.FilterData.SQLRequest);
            Assert.Equal(stored, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)root.Sons[0].Value).ToDB());
        }

        // 080 Token: a value held twice in a filter (goal | goal | save) is removed with its operators wherever it
        // stands, so only the other value stays.
        [Fact]
        public void FilterValueTypedTwiceIsRemovedEverywhere()
        {
            Token root = new Token();
            root.AddSon(DetectFormatType.None, "goal", "goal");
            root.AddSon(DetectFormatType.Operator, "|", TokenOperator.Or);
            root.AddSon(DetectFormatType.None, "goal", "goal");
            root.AddSon(DetectFormatType.Operator, "|", TokenOperator.Or);
            root.AddSon(DetectFormatType.None, "save", "save");

            Assert.True(root.RemoveDirectSon("goal"));

            Assert.Single(root.Sons);
            Assert.Equal("save", root.Sons[0].Value);
        }

        // 007: pending bin treatments of one kind merge their IDs (no duplicates) while they wait; a treatment
        // with parameters stays on its own, and none runs before the bin rules delay.
        [Fact]
        public void BinTreatmentRequestsMerge()
        {
            BinManager.ListBinRules queue = new BinManager.ListBinRules();
            queue.Add(BinManager.BinTreatmentRequestType.PerformBinRulesAsset, new List<int> { 1, 2 }, null);
            queue.Add(BinManager.BinTreatmentRequestType.PerformBinRulesAsset, new List<int> { 2, 3 }, null);
            queue.Add(BinManager.BinTreatmentRequestType.ApplyBinRules, new List<int> { 4 }, new object[] { 1 });

            Assert.Equal(2, queue.Count);
            Assert.Equal(new List<int> { 1, 2, 3 }, queue.Get(0).ListIDs);
            Assert.False(queue.Get(0).IsEligible);
        }

        // 074: a clip creation with its form is refused while neither licence option (VDCP, ADI) is present.
        [Fact]
        public void ClipCreationRefusedWithoutLicence()
        {
            IPClipManager.CIPClipManager manager = new IPClipManager.CIPClipManager(null, "tests", "");
            try
            {
                var code = manager.makeClipWithForm(0, new LsmSerialNum(), 0, 0, 0, new Clip(), null, false);
                Assert.True(code == TorvoLinReturnCode.General.Default.LICENCE_EXPIRED); // TorvoLinCode.Equals holds for any two codes: == compares their numbers
            }
            finally
            {
                manager.Dispose();
            }
        }

        // 050: a keyword grid built in memory is exported to its XML file, keyword by keyword with its tab and position;
        // a keyword is then searched among the labels a clip carries (trailing spaces ignored).
        [Fact]
        public void KeywordGridExportedAndKeywordSearched()
        {
            KeywordOperations.CKeywordData goal = new KeywordOperations.CKeywordData("Goal", 7) { TabNum = 0, Num = 3 };
            KeywordOperations.CKeywordGridTab tab = new KeywordOperations.CKeywordGridTab { Name = "Match", Number = 0 };
            tab.KeywordGridItem.Add(new KeywordOperations.CKeywordGridItem { KeywordData = goal });
            KeywordOperations.CKeywordGrid grid = new KeywordOperations.CKeywordGrid { Name = "Football", ColCount = 4, RowCount = 5, TabCount = 1, Tabs = new[] { tab } };

            string file = Path.Combine(Path.GetTempPath(), "kwgrid" + Guid.NewGuid().ToString("N"));
            Assert.True(KeywordOperations.CKeywordOperations.GetKeywordOperationsObject().ExportKeywordGridToXml(grid, file));
            XmlDocument doc = new XmlDocument();
            doc.Load(file + ".xml");
            Assert.Equal("Football", doc.SelectSingleNode("/Keywordgrid/Name").InnerText);
            XmlElement kw = (XmlElement)doc.SelectSingleNode("//Keyword");
            Assert.Equal("3", kw.GetAttribute("Position"));
            Assert.Equal("Goal", kw.SelectSingleNode("Label").InnerText);

            Assert.True(goal.IsSelected(new object[] { "Save", "Goal  " }));
            Assert.False(goal.IsSelected(new object[] { "goal" }));
        }

        // 074: the date dialog moves the time-of-day codes of a clip to the chosen day, keeping the time of day
        // and the day between in and out (the save itself goes to the database, absent here).
        [Fact]
        public void ClipDateMovedKeepingTimeOfDay()
        {
            Clip clip = new Clip();
            clip.TCInTOD.Value = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(new DateTime(2024, 5, 10, 23, 50, 0), 0, false, (byte)1, RenlaNix.CIPRemoteConstants.TC_TYPE.NONE);
            clip.TCOutTOD.Value = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(new DateTime(2024, 5, 11, 0, 10, 0), 0, false, (byte)1, RenlaNix.CIPRemoteConstants.TC_TYPE.NONE);
            IPClipManager.CIPClipManager manager = new IPClipManager.CIPClipManager(null, "tests", "");
            try
            {
                using (IPClipManager.frmDate form = new IPClipManager.frmDate(null, manager, null, new IDLSMEx(), clip, 1))
                {
                    Assert.Equal(new DateTime(2024, 5, 10), form.Date);
                    form.Date = new DateTime(2024, 6, 1);
                    form.Apply();
                }
                Assert.Equal(new DateTime(2024, 6, 1, 23, 50, 0), clip.TCInTOD.Value.ToDateTime());
                Assert.Equal(new DateTime(2024, 6, 2, 0, 10, 0), clip.TCOutTOD.Value.ToDateTime());
            }
            finally
            {
                manager.Dispose();
            }
        }

        // 054: the grid index is filled from a list of clips with their elements; a clip inserted at a position goes
        // after the rows nested under the one before it, and rows are found by type, level and ID.
        [Fact]
        public void GridIndexFilledWithClipsAndElements()
        {
            var asset = RenlaNix.CIPRemoteConstants.GridElementType.Asset;
            var item = RenlaNix.CIPRemoteConstants.GridElementType.AssetItem;
            IpdDataGridControl.ManagedDataIndexGridList index = new IpdDataGridControl.ManagedDataIndexGridList();
            index.Insert(0, 0, new IpdDataGridControl.ManagedDataIndexGridElement(asset, 10, 0, 0, ""));
            index.Insert(1, 1, new IpdDataGridControl.ManagedDataIndexGridElement(item, 11, 1, 0, "x"));
            index.Insert(1, 0, new IpdDataGridControl.ManagedDataIndexGridElement(asset, 20, 0, 1, ""));

            Assert.Equal(2, index.Insert(1, 0, new IpdDataGridControl.ManagedDataIndexGridElement(asset, 15, 0, 1, "")));
            index.UpdateLevelPosition(2, 0);

            Assert.Equal(new[] { 10, 11, 15, 20 }, index.ConvertAll(e => e.ID).ToArray());
            Assert.Equal(1, index.Find(item, 1, 11));
            Assert.Equal(-1, index.Find(item, 0, 11));
            Assert.Equal(20, index.Get(2, 0).ID);
        }

        // 054 PluginTimeLine: a grid that shows timelines and then clips (as the explorer's Timelines and Clips buttons
        // switch it) no longer hands timeline notifications to the timeline view it closed.
        [Fact]
        public void ClosedTimelineViewNoLongerTakesTimelineNotifications()
        {
            ProgramRunner.RunInProgramDomain(ClosedTimelineViewJob);
        }

        private static void ClosedTimelineViewJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            System.Reflection.FieldInfo handlers = typeof(CAVSP.IpClientTimeLineNotify).GetField("eEvent_DataReceived", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            Func<int> timelineViews = () => ((Delegate)handlers.GetValue(null) ?? (Action)delegate { }).GetInvocationList().Count(d => d.Target is IpdDataGridControl.PluginTimeLine);
            using (IpdDataGridControl.IpdGridView grid = new IpdDataGridControl.IpdGridView())
            {
                grid.SelectPlugin(RenlaNix.CIPRemoteConstants.PluginGridType.TimeLine, new System.Collections.Hashtable(), RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.NONE);
                Assert.Equal(1, timelineViews());
                grid.SelectPlugin(RenlaNix.CIPRemoteConstants.PluginGridType.Clip, new System.Collections.Hashtable(), RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.NONE);
                Assert.Equal(0, timelineViews());
            }
        }

        // 045: a click on an entry of the saved-search menu reaches the panel that listens to it (075 SaveFilters)
        // as the entry it acts on.
        [Fact]
        public void SavedSearchMenuClickReachesPanel()
        {
            using (IpdContextMenu.SearchFilters menu = new IpdContextMenu.SearchFilters(new System.ComponentModel.Container(), null))
            {
                List<IpdContextMenu.SearchFilters.MenuItem> clicked = new List<IpdContextMenu.SearchFilters.MenuItem>();
                menu.MenuClick += (s, e) => clicked.Add(((IpdContextMenu.ContextMenuEventArgs<IpdContextMenu.SearchFilters.MenuItem>)e).MenuItem);
                menu.Items["tsmDelete"].PerformClick();
                menu.Items["tsmRename"].PerformClick();
                Assert.Equal(new[] { IpdContextMenu.SearchFilters.MenuItem.SUPPRIMER, IpdContextMenu.SearchFilters.MenuItem.RENOMMER }, clicked.ToArray());
            }
        }

        // 080: the send-to status filter of the Status column (its control made as FilterDisplayer makes it) keeps one
        // token per target, the statuses picked twice merged, and becomes the TargetHistoryJob condition of the search.
        [Fact]
        public void StatusFilterBecomesTargetHistoryCondition()
        {
            Column status = ColumnFactory.GetColumn(ColumnName.Asset_Status, 0, RenlaNix.CIPRemoteConstants.GridElementType.Asset, true);
            status.FilterData = new FilterData();
            IUserControlFilterBase control = (IUserControlFilterBase)status.UCFilterType.GetConstructor(new Type[0]).Invoke(new object[0]);
            control.FilterData = status.FilterData;
            UCFilterSendTo sendTo = (UCFilterSendTo)control;
            sendTo.AddStatus(new ChoiceValue(7, "XT 7"), eSendToStatus.Failled);
            sendTo.AddStatus(new ChoiceValue(7, "XT 7"), eSendToStatus.Succeed);
            sendTo.AddStatus(new ChoiceValue(9, "Archive 9"), eSendToStatus.None);
            sendTo.Dispose();

            Assert.Single(status.FilterData.FilterToken.Sons);
            Token2SQL.GenerateRequestFromColumn(status);
            string sql = status.FilterData.SQLRequest;
            Assert.StartsWith("(Asset.ID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (", sql);
            Assert.Contains("TargetHistoryJob.TargetID = 7 AND (TargetHistoryJob.Status = " + (int)StatusSending.BDD.CreationError, sql);
            Assert.Contains("TargetHistoryJob.Status = " + (int)StatusSending.BDD.Ok + " )", sql);
            Assert.DoesNotContain("TargetID = 9", sql);
        }

        // 109: the metadata of a clip (profile with user fields and their values) applied to another element through
        // its controller is an equal copy; a value changed there is a data change and the clip keeps its own.
        [Fact]
        public void MetadataProfileAppliedAndCompared()
        {
            Profile profile = new Profile();
            profile.ID.Value = 3;
            profile.ProfileUFs = new List<ProfileUFs>();
            for (int i = 1; i <= 2; i++)
            {
                ProfileUFs field = new ProfileUFs();
                field.UFProfileDefinitionID.Value = i;
                field.Value.Value = "v" + i;
                profile.ProfileUFs.Add(field);
            }
            MetadataII.MetadataController clip = new MetadataII.MetadataController { CurrentType = RenlaNix.CIPRemoteConstants.ProfileType.ASSET, CurrentProfile = profile };
            MetadataII.MetadataController copy = new MetadataII.MetadataController();

            Assert.True(copy.Init(clip));
            Assert.Equal(MetadataII.MetadataController.Parts.None, MetadataII.MetadataController.CompareMetaData(clip, copy));
            copy.ListUFs[1].Value.Value = "changed";
            Assert.Equal(MetadataII.MetadataController.Parts.Data, MetadataII.MetadataController.CompareMetaData(clip, copy));
            Assert.Equal("v2", clip.ListUFs[1].Value.Value);
        }

        // 051: "User Manager.exe" starts under xvfb; with no database it stays on its refusal message.
        [Fact]
        public void UserManagerProgramStarts()
        {
            string bin = Path.Combine(ProgramRunner.RepoBin, "UserManager");
            using (Process p = ProgramRunner.Start(Path.Combine(bin, "User Manager.exe"), bin))
            {
                Thread.Sleep(8000);
                bool running = !p.HasExited;
                if (running) p.Kill();
                Assert.True(running, "User Manager exited at start");
            }
        }

        // 136 TORVOLINMetadata: a sidecar whose first clip carries its UmID, VarID and TC system is read with success.
        [Fact]
        public void SidecarIdsAndTcSystemReadWithSuccess()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TORBETOR_Metadatas><Clips_Infos><Clip><XFile_Clip_Infos>" +
                        "<XT_UmID>UM-1</XT_UmID><XT_VarID>VAR-1</XT_VarID><XT_TC_System>3</XT_TC_System>" +
                        "</XFile_Clip_Infos></Clip></Clips_Infos></TORBETOR_Metadatas>");

            string varId, umId;
            Assert.True(ThirdPartyMetadataManager.TORVOLINMetadata.GetUmIdVarId(doc.DocumentElement, out varId, out umId));
            Assert.Equal("VAR-1", varId);
            Assert.Equal("UM-1", umId);

            byte tcSystem;
            Assert.True(ThirdPartyMetadataManager.TORVOLINMetadata.GetTcSystem(doc.DocumentElement, out tcSystem));
            Assert.Equal((byte)RenlaNix.CIPRemoteConstants.LSM_Video.HD595, tcSystem);
        }

        // 111 UFComboRow: the row of a pick-list field (made as the metadata panel makes it) whose stored value is one of
        // the field's choices shows that choice.
        [Fact]
        public void ComboFieldRowShowsItsStoredChoice()
        {
            ProfileUFs field = new ProfileUFs();
            field.UFProfileDefinition = new UFProfileDefinition();
            field.UFProfileDefinition.FieldName.Value = "Genre";
            field.UFProfileDefinition.FieldType.Value = RenlaNix.CIPRemoteConstants.UFType.eCombo;
            field.UFComboFieldValueList = new List<UFComboFieldValue>();
            foreach (string choice in new[] { "Drama", "Sport" })
            {
                UFComboFieldValue value = new UFComboFieldValue();
                value.Value.Value = choice;
                field.UFComboFieldValueList.Add(value);
            }
            field.Value.Value = "Sport";
            using (MetadataUI.UFComboRow row = (MetadataUI.UFComboRow)MetadataUI.UFUIFactory.NewUFUIRow(field))
            {
                Assert.Equal("Sport", row.cbValue.SelectedItem);
            }
        }
    }
}
