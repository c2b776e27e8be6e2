/*
 * Checks the RenlaNix helpers against fixed inputs: clip-id dates, bit fields in a byte selector,
 * date strings, an MD5 hash, XML merging and namespace clean-up, the main-window dispatch when
 * none is set, file sorting by write time, grid theme colours and string-array joining. Each test
 * builds its own data, and the folder test deletes its files afterwards.
 */
using System;
using System.Text;
using System.Xml;
using RenlaNix;
using Xunit;
using CUtil = RenlaNix.CUtilities.CUtil;

namespace IPDirector.Tests
{
    // 009: clip-id and bit-field conversions, XML helpers, and the
    // main-window holder when no main window is running.
    public class LegacyCoreRenlaNixTests
    {
        [Fact]
        public void ClipIdGivesItsCreationDate()
        {
            DateTime created;
            Assert.True(CConvert.Converter.ExtractCreationDateFromMaterialId(Encoding.ASCII.GetBytes("00000010"), out created));
            Assert.Equal(new DateTime(2002, 1, 1, 0, 0, 2), created);
            // An id of only four bytes gives false.
            Assert.False(CConvert.Converter.ExtractCreationDateFromMaterialId(Encoding.ASCII.GetBytes("0000"), out created));
        }

        [Fact]
        public void FieldSelectorBitsCountFromTheLastByte()
        {
            byte[] selector = new byte[2];
            // Bits count from the last byte: bits 0 to 7 sit in selector[1] and bit 8 in
            // selector[0] bit 0, so bit 9 sets selector[0] to 0x02.
            Assert.True(CManageBitmap.ManageBitmap.riseBit(9, selector));
            Assert.Equal(new byte[] { 0x02, 0x00 }, selector);
            Assert.True(CManageBitmap.ManageBitmap.isBitRised(9, selector));
            // Two bytes hold bits 0 to 15, so bit 16 is refused.
            Assert.False(CManageBitmap.ManageBitmap.riseBit(16, selector));
        }

        [Fact]
        public void DatesWrittenByTheExportsAreReadBack()
        {
            DateTime date = new DateTime(2013, 4, 25);
            DateTime read;
            Assert.True(CUtil.DateStringToDateTime(CUtil.DateTimeToDateString(date), out read));
            Assert.Equal(date, read);
            // A month-first string is accepted as well as the exported form, and text that is not
            // a date gives false.
            Assert.True(CUtil.DateStringToDateTime("04/25/2013", out read));
            Assert.Equal(date, read);
            Assert.False(CUtil.DateStringToDateTime("not a date", out read));
            Assert.Equal(new DateTime(2013, 4, 25, 13, 5, 9), CUtil.StringToDateTime(CUtil.DateTimeToDateAndTimeString(new DateTime(2013, 4, 25, 13, 5, 9))));
        }

        [Fact]
        public void PasswordHashIsUpperCaseMD5()
        {
            // The expected value is the standard MD5 of "abc", written in upper-case hex.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CUtil.StringToMD5("abc"));
        }

        [Fact]
        public void XmlExportMergesIntoExistingElements()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<t:Logsheet xmlns:t=\"urn:t\"><t:Log><t:Name>old</t:Name></t:Log></t:Logsheet>");
            // A path without a prefix still finds t:Log, so lookups here do not depend on the
            // prefix.
            XmlElement log = XmlTools.SelectNode(doc.DocumentElement, "Log");
            bool existing;
            // With the last argument false, the existing Name is reused and existing comes back
            // true; with true, a second Name is appended, which makes the count 2.
            XmlTools.SetElementValue(XmlTools.CreateOrUseExistingNode(doc, log, "t", "Name", "urn:t", false, out existing), "new");
            Assert.True(existing);
            XmlTools.CreateOrUseExistingNode(doc, log, "t", "Name", "urn:t", true);
            Assert.Equal(2, XmlTools.SelectNodes(doc, "Logsheet/Log/Name").Count);
            // SelectNode returns the first Name, the one that was rewritten.
            Assert.Equal("new", XmlTools.SelectNode(doc.DocumentElement, "Log/Name").InnerText);
            XmlTools.RemoveNode(log, "Name");
            // Both Name copies must be gone for this null, so RemoveNode takes every match.
            Assert.Null(XmlTools.SelectNode(log, "Name"));
        }

        [Fact]
        public void ElementsWithoutNamespaceJoinTheirParents()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Playlist xmlns=\"urn:p\"/>");
            // CreateElement without a namespace puts Elem and Clip in no namespace, so they would
            // be written with xmlns=""; after the call they are written inside urn:p.
            doc.DocumentElement.AppendChild(doc.CreateElement("Elem")).AppendChild(doc.CreateElement("Clip"));
            XmlTools.RemoveXmlEmptyNamespace(doc.DocumentElement);
            Assert.Equal("<Playlist xmlns=\"urn:p\"><Elem><Clip /></Elem></Playlist>", doc.OuterXml);
        }

        [Fact]
        public void WithoutMainWindowCallsRunOnTheCaller()
        {
            StaticMatrixFunction.FormMatrix = null;
            // With FormMatrix null, DoInvoke runs the delegate on the caller and returns its
            // value: 3 + 2 = 5.
            Assert.Equal(5, StaticMatrixFunction.DoInvoke(new Func<int, int>(x => x + 2), 3));
            int ran = 0;
            // DoBeginInvoke also runs at once, so ran is already 1 when it returns.
            StaticMatrixFunction.DoBeginInvoke(new Action(() => ran++));
            Assert.Equal(1, ran);
            Assert.Null(StaticMatrixFunction.Function.FindIMatrix(new System.Windows.Forms.Panel()));
        }

        [Fact]
        public void FilesAreSortedByTheirModificationDate()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "heap" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            try
            {
                // Mono gives the earlier of the write and change times as creation time: with write
                // times in the future, the files are created in the order written, f0 to f6.
                int[] minutes = { 3, 0, 5, 1, 6, 4, 2 };
                for (int i = 0; i < minutes.Length; i++)
                {
                    string file = System.IO.Path.Combine(folder, "f" + i + ".xml");
                    System.IO.File.WriteAllText(file, "x");
                    System.IO.File.SetLastWriteTimeUtc(file, new DateTime(2100, 1, 1, 0, minutes[i], 0, DateTimeKind.Utc));
                }
                int count;
                System.IO.FileInfo[] sorted = BinaryHeap.Sort(folder, "*.xml", false, BinaryHeap.SortBy.ModificationDate, DateTime.MaxValue, DateTime.MaxValue, out count);
                Assert.Equal(new string[] { "f1.xml", "f3.xml", "f6.xml", "f0.xml", "f5.xml", "f2.xml", "f4.xml" }, Array.ConvertAll(sorted, f => f.Name));
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void GridColumnHeadersTakeTheThemeColours()
        {
            using (System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel())
            {
                System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView();
                panel.Controls.Add(grid);
                // ControlsInit reaches the grid through the panel's controls, so nested grids get
                // the theme colours.
                new TorvoLinSystemColors().ControlsInit(panel.Controls, false);
                Assert.Equal(LorviDor.TORBETORColors.DataGridViewBackColor, grid.ColumnHeadersDefaultCellStyle.BackColor);
                Assert.Equal(LorviDor.TORBETORColors.DataGridViewForeColor, grid.ColumnHeadersDefaultCellStyle.ForeColor);
            }
        }

        [Fact]
        public void JoinedStringsAreSplitBackIntoTheSameEntries()
        {
            string joined = CConvert.Converter.StringArrayToString(new string[] { "clip", "XT\\|1", null });
            // A null entry comes back as an empty string, and the array keeps its three entries.
            Assert.Equal(new string[] { "clip", "XT1", "" }, CConvert.Converter.StringToStringArray(joined));
        }
    }
}
