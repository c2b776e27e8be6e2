using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;

namespace IPDirector.Tests
{
    // 025: the data objects over DataObjectBase (change tracking, byte form, SQL text with parameters); no database needed.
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

        // 025 NetInfoMachine.ToByte: a name with a character above 0xFF raises the unicode bit, so the reader
        // decodes the name as it was written.
        [Fact]
        public void MachineNameWithAWideCharacterCrossesTheByteForm()
        {
            NetInfoMachine machine = new NetInfoMachine();
            machine.Name.Value = "Studio \u03A9";

            NetInfoMachine copy = new NetInfoMachine();
            copy.FromByte(machine.ToByte());

            // The 21 bytes hold ten wide characters and a lone byte, so the text ends in padding.
            Assert.StartsWith("Studio \u03A9\0", copy.Name.Value);
        }

        // 025 RecorderAudioOutputLevels: unit 2, channel 1 selected gives that one level, and it is read back there.
        [Fact]
        public void RecorderLevelOfTheSelectedUnitAndChannelCrossesTheByteForm()
        {
            RecorderAudioOutputLevels levels = new RecorderAudioOutputLevels();
            levels.FieldSelector = new byte[] { 0x04, 0x02 };
            levels.RecorderAudioOutputLevelList[2].Value.AudioOutputLevelList[1].Value = 77;

            byte[] bytes = levels.ToByte();
            Assert.Equal(new byte[] { 77 }, bytes);

            RecorderAudioOutputLevels copy = new RecorderAudioOutputLevels();
            copy.FieldSelector = new byte[] { 0x04, 0x02 };
            Assert.Equal(1, copy.FromByte(bytes));
            Assert.Equal(77, copy.RecorderAudioOutputLevelList[2].Value.AudioOutputLevelList[1].Value);
        }

        // 025 PlayerAudioOutputLevels.ToByte: unit 1, channel 0 selected gives that channel's level.
        [Fact]
        public void PlayerLevelOfTheSelectedUnitAndChannelIsWritten()
        {
            PlayerAudioOutputLevels levels = new PlayerAudioOutputLevels();
            levels.FieldSelector = new byte[] { 0x02, 0x01 };
            levels.PlayerAudioOutputLevelList[1].Value.AudioOutputLevelList[0].Value = 55;
            levels.PlayerAudioOutputLevelList[1].Value.AudioOutputLevelList[1].Value = 66;

            Assert.Equal(new byte[] { 55 }, levels.ToByte());
        }

        // 025 TimelineElem.ToByte writes the status that FromByte reads, so the tag size and freeze mode come back.
        [Fact]
        public void TimelineElementByteFormKeepsTagSizeAndFreezeMode()
        {
            TimelineElem elem = new TimelineElem();
            elem.Status.Value = 3;
            elem.TagSize.Value = 7;
            elem.FreezeMode.Value = 2;

            byte[] bytes = elem.ToByte();
            TimelineElem copy = new TimelineElem();
            Assert.Equal(bytes.Length, copy.FromByte(bytes));

            Assert.Equal(7, copy.TagSize.Value);
            Assert.Equal(2, copy.FreezeMode.Value);
        }

        // 025 TimelineReplaceArg: with the default (empty) offset list, the name at the width of the coding style and
        // two tags, the fields after the offsets, the name and each tag are read back where they were written.
        [Fact]
        public void ReplaceArgumentByteFormReadsBackTheNameAndEveryTag()
        {
            TimelineReplaceArg arg = new TimelineReplaceArg();
            arg.PreRoll.Value = 25;
            arg.GrowingClipName.Value = "Growing A";
            arg.GrowingNumClipLsm.Value = 12;
            arg.NbrTag.Value = 2;
            arg.Tags = new List<IDATimelineReplaceTagArg> { Tag(100), Tag(200) };

            byte[] bytes = arg.ToByte();
            TimelineReplaceArg copy = new TimelineReplaceArg();
            Assert.Equal(bytes.Length, copy.FromByte(bytes));

            Assert.Equal("Growing A", copy.GrowingClipName.Value.TrimEnd());
            Assert.Equal(12, copy.GrowingNumClipLsm.Value);
            Assert.Equal(new uint[] { 100, 200 }, copy.Tags.ConvertAll(_tag => _tag.IRQIn.Value).ToArray());
        }

        private static IDATimelineReplaceTagArg Tag(uint _irqIn)
        {
            TimelineReplaceTagArg tag = new TimelineReplaceTagArg();
            tag.TagTrack.Value = 1;
            tag.IRQIn.Value = _irqIn;
            return tag;
        }

        // 025 XTBasedPlaylist in the XT coding style (the decoder's default, 100 IpdpEncoder Decode): the writer leaves
        // out the UmID, so the reader skips it too and the VarID and clip count are read where they were written.
        [Fact]
        public void XtPlaylistByteFormReadsTheVarIdAfterTheName()
        {
            IDAXTBasedPlaylist playlist = DAFactory.Instance.CreateIDAXTBasedPlaylist("test");
            playlist.LsmPlaylistNum.Value = 12;
            playlist.Name.Value = "Highlights";
            playlist.VarID.Value = "HL01";
            playlist.ClipCount.Value = 5;

            byte[] bytes = playlist.ToByte();
            IDAXTBasedPlaylist decoded = DAFactory.Instance.CreateIDAXTBasedPlaylist("Decode");
            Assert.Equal(bytes.Length, decoded.FromByte(bytes));

            Assert.Equal("HL01", decoded.VarID.Value);
            Assert.Equal(5, decoded.ClipCount.Value);
        }

        // 025 XTBasedPlaylistElem: the unicode flag byte follows the field selector, so an element looped three times
        // with a Cyrillic clip id comes back with its loop count and its clip id.
        [Fact]
        public void XtPlaylistElementReadsTheUnicodeFlagBeforeTheLoopCount()
        {
            IDAXTBasedPlaylistElem elem = DAFactory.Instance.CreateIDAXTBasedPlaylistElem("test");
            elem.NbRunLoop.Value = 3;
            elem.ClipLouthID.Value = "КЛИП";

            byte[] bytes = elem.ToByte();
            IDAXTBasedPlaylistElem decoded = DAFactory.Instance.CreateIDAXTBasedPlaylistElem("Decode");
            Assert.Equal(bytes.Length, decoded.FromByte(bytes));

            Assert.Equal(3, decoded.NbRunLoop.Value);
            Assert.Equal("КЛИП", decoded.ClipLouthID.Value.TrimEnd('\0', ' '));
        }

        // 025 TargetJobProgressInfo.ToByte: a Cyrillic error text is written whole, two bytes a character, so the
        // reader gets all of it back.
        [Fact]
        public void ProgressRecordKeepsTheWholeUnicodeErrorText()
        {
            IDATargetJobProgressInfo info = DAFactory.Instance.CreateIDATargetJobProgressInfo("test");
            info.ID.Value = 11;
            info.ErrorMsg.Value = "Ошибка копирования";

            byte[] bytes = info.ToByte();
            IDATargetJobProgressInfo decoded = DAFactory.Instance.CreateIDATargetJobProgressInfo("Decode");
            Assert.Equal(bytes.Length, decoded.FromByte(bytes));

            Assert.Equal("Ошибка копирования", decoded.ErrorMsg.Value);
        }

        // 027 DACONFIGPARAM: each HD LTC group (time code, user bits) ends at its own marker, just after its sixth slot.
        [Fact]
        public void HdLtcGroupsEndAtTheirOwnMarkers()
        {
            Assert.Equal(DACONFIGPARAM.CFG_PARAM_HD_LTC_TC_PGM_6 + 1, DACONFIGPARAM.CFG_PARAM_HD_LTC_TC_PGM_MAX);
            Assert.Equal(DACONFIGPARAM.CFG_PARAM_HD_LTC_UB_PGM_6 + 1, DACONFIGPARAM.CFG_PARAM_HD_LTC_UB_PGM_MAX);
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
