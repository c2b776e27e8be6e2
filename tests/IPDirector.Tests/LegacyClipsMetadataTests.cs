using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using IpdDataObject;
using LanlaVo;
using Xunit;
using Edl = EdlManager.EdlManager;

namespace IPDirector.Tests
{
    // Group D (clips, metadata, EDL, logging, user manager). No database server runs here: rows are built in memory.
    public class LegacyClipsMetadataTests
    {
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
                Assert.Equal(TorvoLinReturnCode.General.Default.LICENCE_EXPIRED, code);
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

        // 107: the macro memory of a user replaces a command kept under the same number and forgets a removed one.
        [Fact]
        public void MacroCommandReplacedAndRemoved()
        {
            MacroCommandes.UserMacroCommandes macros = new MacroCommandes.UserMacroCommandes(1);
            macros.AddCommandeToDictionnary(4, "first");
            macros.AddCommandeToDictionnary(4, "second");
            macros.AddCommandeToDictionnary(5, "other");
            Assert.Equal("second", macros.CommandesDico[4]);
            macros.RemoveCommande(5);
            Assert.False(macros.CommandesDico.ContainsKey(5));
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
    }
}
