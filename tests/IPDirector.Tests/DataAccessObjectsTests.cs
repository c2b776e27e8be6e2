using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;

namespace IPDirector.Tests
{
    // J92, 025: the data objects over DataObjectBase (change tracking, byte form, SQL text with parameters); no database needed.
    public class DataAccessObjectsTests
    {
        private static AVHTemplate Template(int? _id)
        {
            AVHTemplate template = new AVHTemplate();
            if (_id.HasValue)
                template.ID.Value = _id.Value;
            template.Name.Value = "Studio A";
            template.Left.Value = 3;
            template.Right.Value = 4;
            template.Gain.Value = -6;
            template.UserID.Value = 12;
            return template;
        }

        [Fact]
        public void ByteFormCarriesValuesNullsAndChangeFlags()
        {
            AVHTemplate source = Template(7);
            source.ResetAllWasChanged();
            source.Gain.Value = 9;

            AVHTemplate copy = new AVHTemplate();
            byte[] bytes = source.ToByte();
            Assert.Equal(bytes.Length, copy.FromByte(bytes));

            Assert.Equal(7, copy.ID.Value);
            Assert.Equal("Studio A", copy.Name.Value);
            Assert.Equal(9, copy.Gain.Value);
            Assert.True(copy.VisibleChannels.IsNull);
            Assert.True(copy.Gain.WasChanged);
            Assert.False(copy.Name.WasChanged);
            Assert.True(source.Equals(copy));

            // Read from an offset, the next index is returned for chained records.
            byte[] chained = new byte[bytes.Length + 2];
            bytes.CopyTo(chained, 2);
            Assert.Equal(chained.Length, new AVHTemplate().FromByte(2, chained));
        }

        // 025 DataObjectBase.GetHashCode: two rows with the same key, which Equals calls equal, are one entry of a hash set.
        [Fact]
        public void RowsEqualByKeyAreOneEntryOfAHashSet()
        {
            AVHTemplate row = Template(7);
            AVHTemplate edited = Template(7);
            edited.Name.Value = "Second studio";

            Assert.True(row.Equals(edited));
            Assert.Single(new HashSet<AVHTemplate> { row, edited });
        }

        // An old-style clip record with keyword 1 (selector bit 19) and the aspect ratio after it: both are read
        // at their own offsets.
        [Fact]
        public void OldStyleClipRecordReadsKeywordOneAndTheFieldsAfterIt()
        {
            List<byte> bytes = new List<byte> { 0, 0, 0, 0x08, 0x40, 0 };   // selector: bits 19 and 14
            bytes.AddRange(new byte[] { 0, 0 });                             // primary timecode types
            bytes.AddRange(System.Text.Encoding.ASCII.GetBytes("Goal Scorers"));
            bytes.Add(2);                                                    // aspect ratio

            Clip clip = new Clip();
            Assert.Equal(bytes.Count, clip.FromByte(bytes.ToArray()));

            Assert.Equal("Goal Scorers", clip.Keywords[0].Value.Trim());
            Assert.Equal(2, clip.AspectRatio.Value);
        }

        [Fact]
        public void UpdateSetsOnlyChangedFieldsKeyedByThePrimaryKey()
        {
            AVHTemplate template = Template(5);
            template.ResetAllWasChanged();
            template.Name.Value = "Studio B";

            List<object> parameters = new List<object> { "earlier" };
            ReturnCodeGeneric<string> update = template.GetRequestUpdate(parameters);

            Assert.True(update.ReturnCode == ReturnCode.OK);
            Assert.Equal("UPDATE AVHTemplate SET  [Name] = @3 WHERE [ID] = @2", update.ReturnValue);
            Assert.Equal(new object[] { "earlier", 5, "Studio B" }, parameters.ToArray());

            // Without its key the row cannot be addressed.
            Assert.False(Template(null).GetRequestUpdate(new List<object>()));
        }

        [Fact]
        public void UpdateRefusesANullValueInANonNullableColumn()
        {
            AVHTemplate template = Template(5);
            template.Gain.SetToNull();
            Assert.False(template.GetRequestUpdate(new List<object>()));

            template.VisibleChannels.Value = 2;
            template.VisibleChannels.SetToNull();
            template.Gain.Value = 1;
            List<object> parameters = new List<object>();
            Assert.True(template.GetRequestUpdate(parameters));
            Assert.Contains(null, parameters);
        }

        [Fact]
        public void InsertLeavesTheIdentityKeyToTheDatabase()
        {
            List<object> parameters = new List<object>();
            ReturnCodeGeneric<string> insert = Template(null).GetRequestInsert(parameters);

            Assert.True(insert.ReturnCode == ReturnCode.OK);
            Assert.Equal("INSERT INTO AVHTemplate ( [Name], [Left], [Right], [Gain], [UserID]) VALUES (@1, @2, @3, @4, @5)", insert.ReturnValue);
            Assert.Equal(new object[] { "Studio A", (byte)3, (byte)4, -6, 12 }, parameters.ToArray());
        }
    }
}
