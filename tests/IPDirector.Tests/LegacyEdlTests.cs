using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using XMLReturnCode = RenlaNix.XMLReturnCode;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// The EDL (V2) export of a playlist as the playlist menu's export runs it once the file is chosen: 116's
    /// PlaylistElemManager loads the playlist and its two items on its thread and 034's EdlManager writes the file;
    /// then its import, which makes a playlist of the file's.
    /// Needs the SQL Server stand-in (CI starts it).
    /// </summary>
    public class LegacyEdlTests
    {
        [Fact]
        public void PlaylistEdl_ExportWritesThePlaylistAndItsItemsWhichImportMakesAgain()
        {
            ProgramRunner.RunInProgramDomain(PlaylistEdlJob);
        }

        private static void PlaylistEdlJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            string name = "Edl " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = Path.Combine(Path.GetTempPath(), name + ".xml");
            int pk = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("INSERT INTO Playlist(Name) VALUES (@1); " +
                "INSERT INTO PlaylistItem(Name, LsmSerialNum, PlaylistID, Guid) VALUES (@1, 0, (SELECT ID FROM Playlist WHERE Name = @1), NEWID()); SELECT @@IDENTITY", name));
            try
            {
                LegacyDatabaseJobsTests.Sql("INSERT INTO PlaylistElem(PlaylistItemID, ElemType, IpdPosition, Comment, ElemGuid, SQLStatus) " +
                    "VALUES (@1, 9, 0, 'first item', NEWID(), 1), (@1, 9, 1, 'second item', NEWID(), 1); SELECT 0", pk);
                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.ExportPlaylistToEdlV2(pk, file, TimeCode.Empty, CIPRemoteConstants.EdlExportMode.EdlExportMode_Classical);
                Stopwatch watch = Stopwatch.StartNew();
                // the thread saves the file: it is read once it is whole
                while (!File.Exists(file) || new FileInfo(file).Length == 0 || !File.ReadAllText(file).TrimEnd().EndsWith("</edl>"))
                {
                    Assert.True(watch.ElapsedMilliseconds < 15000, "the export writes its file");
                    Thread.Sleep(100);
                }
                XmlDocument written = new XmlDocument();
                written.Load(file);
                Assert.Contains(name, written.OuterXml);
                Assert.Equal(new[] { "first item", "second item" }, written.GetElementsByTagName("content").Cast<XmlNode>().Select(n => n.InnerText));

                // the file imported back, as the playlist menu's import runs it once the file is chosen: a new playlist
                // of that name whose comments are written in their order
                int imported;
                Assert.True(PlaylistControler.PlaylistElemManager.PlaylistElemMgr.ImportPlaylistFromXML(file, new PlaylistControler.ImportContext(), null, -1, false, out imported, null));
                Assert.NotEqual(pk, imported);
                IpdDataObject.PlaylistItem copy = new IpdDataObject.PlaylistItem();
                copy.ID.Value = imported;
                Assert.True(copy.LoadFromDBEx());
                Assert.Equal(name, copy.Name.Value);
                Assert.Equal(new[] { "first item", "second item" }, copy.PlaylistElems.Select(e => e.Value.Comment.Value));
            }
            finally
            {
                File.Delete(file);
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); DELETE FROM PlaylistItem WHERE Name = @1; DELETE FROM Playlist WHERE Name = @1; SELECT 0", name);
            }
        }

        // An EDL (V2) file that holds no playlist, as the playlist menu's import is given it: no playlist is made,
        // and the import says it failed.
        [Fact]
        public void PlaylistEdl_ImportOfAFileWithoutPlaylistFails()
        {
            ProgramRunner.RunInProgramDomain(EmptyEdlJob);
        }

        private static void EmptyEdlJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            string file = Path.Combine(Path.GetTempPath(), "Edl " + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<edl />\r\n");
            try
            {
                int imported;
                Assert.False(PlaylistControler.PlaylistElemManager.PlaylistElemMgr.ImportPlaylistFromXML(file, new PlaylistControler.ImportContext(), null, -1, false, out imported, null));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // 034 CEdlMarker: a marker's id and interest level written by ToXML are read back by TryParse.
        [Fact]
        public void EdlMarker_IdAndInterestCrossTheXml()
        {
            EdlManager.EdlManager.CEdlMarker marker = new EdlManager.EdlManager.CEdlMarker();
            marker.Name = "goal";
            marker.Id = 12;
            marker.Insertion = 250;
            marker.Interest = 3;

            EdlManager.EdlManager.CEdlMarker copy;
            List<XMLReturnCode> errors;
            Assert.True(EdlManager.EdlManager.CEdlMarker.TryParse(EdlManager.EdlManager.CEdlMarker.ToXML(new XmlDocument(), marker), out copy, out errors));

            Assert.Empty(errors);
            Assert.Equal(12, copy.Id);
            Assert.Equal(3, copy.Interest);
        }

        // 034 CEdlLoop: a loop whose guid is not a Guid's text is not read: TryParse says so and gives the error.
        [Fact]
        public void EdlLoop_WithABadGuidIsReportedAsNotRead()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<loop iteration=\"2\"><guid>loop-1</guid></loop>");

            EdlManager.EdlManager.CEdlLoop loop;
            List<XMLReturnCode> errors;
            Assert.False(EdlManager.EdlManager.CEdlLoop.TryParse(doc.DocumentElement, out loop, out errors));
            Assert.NotEmpty(errors);
        }
    }
}
