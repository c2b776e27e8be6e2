using System;
using System.Collections.Generic;
using System.Xml;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace IPDirector.Tests
{
    // 077: the legacy data model. Row objects travel in the XT wire form (ToByte/FromByte) as the fields their
    // selector names; timecodes are the InfraLibrary TimeCode; logsheets are exported to XML and imported back.
    // No database server runs here: the rows are built in memory.
    public class IpdDataObjectTests
    {
        [Fact]
        public void RowTravelsAsTheFieldsItsSelectorNames()
        {
            InfoNet sent = new InfoNet();
            sent.FieldSelector = new byte[] { 0xFE };   // bits 7..1: every field
            sent.NetworkMode.Value = 1;
            sent.ServerMode.Value = 2;
            sent.ConnectionState.Value = 3;
            sent.NumMachineSDTI.Value = 4;
            sent.NetworkState.Value = 5;
            sent.aVersionSDTI[0].Value = 6;
            sent.aVersionSDTI[1].Value = 7;
            sent.aVersionSDTI[2].Value = 8;
            sent.SDTIConnectFatalErrorOnBadSerialNumber.Value = 1;
            sent.SDTIConnectFatalErrorOnBadVersion.Value = 1;

            byte[] bytes = sent.ToByte();
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 0xA0 }, bytes);   // the three error flags share one byte

            InfoNet received = new InfoNet();
            received.FieldSelector = new byte[] { 0xFE };
            Assert.Equal(bytes.Length, received.FromByte(bytes));
            Assert.Equal(3, received.ConnectionState.Value);
            Assert.Equal(8, received.aVersionSDTI[2].Value);
            Assert.Equal(1, received.SDTIConnectFatalErrorOnBadVersion.Value);
            Assert.Equal(0, received.SDTIConnectFatalErrorOnBadNumUser.Value);

            InfoNet one = new InfoNet();
            one.FieldSelector = new byte[] { 1 << InfoNet.FIELD_SELECTOR_POS_V1.ConnectionState };
            one.ConnectionState.Value = 9;
            one.NetworkMode.Value = 1;
            Assert.Equal(new byte[] { 9 }, one.ToByte());
        }

        // 077 PlaylistElem.FromByte: the unicode byte follows the selector, as ToByte writes it, so a unicode clip
        // id sent with a loop count comes back with both.
        [Fact]
        public void PlaylistElemWithAUnicodeClipIdAndALoopCountCrossesTheByteForm()
        {
            PlaylistElem sent = new PlaylistElem();
            sent.NbRunLoop.Value = 3;
            sent.ClipLouthID.Value = "\u03A9A1";

            PlaylistElem received = new PlaylistElem();
            byte[] bytes = sent.ToByte();
            Assert.Equal(bytes.Length, received.FromByte(bytes));

            Assert.Equal(3, received.NbRunLoop.Value);
            Assert.Equal("\u03A9A1", received.ClipLouthID.Value);
        }

        // 077 PlaylistTag.FromByte: the parameter is read from its whole 32-byte field, without the padding.
        [Fact]
        public void PlaylistTagParameterCrossesTheByteForm()
        {
            PlaylistTag sent = new PlaylistTag();
            sent.Param.Value = "Replay";
            PlaylistTag received = new PlaylistTag();
            received.FromByte(sent.ToByte());
            Assert.Equal("Replay", received.Param.Value);
        }

        // A removal of two element ranges of a playlist on the XT reads the second range from its own bytes.
        [Fact]
        public void TwoRemovedRangesOfAPlaylistAreReadBack()
        {
            RemoveElemsLsm sent = new RemoveElemsLsm();
            sent.RemoveElemsLsmList[0].Value.playlistID.Value = 3;
            sent.RemoveElemsLsmList[0].Value.elemPLIDFirst.Value = 10;
            sent.RemoveElemsLsmList[0].Value.elemPLIDLast.Value = 12;
            sent.RemoveElemsLsmList[1].Value.playlistID.Value = 3;
            sent.RemoveElemsLsmList[1].Value.elemPLIDFirst.Value = 20;
            sent.RemoveElemsLsmList[1].Value.elemPLIDLast.Value = 25;
            byte[] bytes = sent.ToByte();

            RemoveElemsLsm received = new RemoveElemsLsm();
            Assert.Equal(bytes.Length, received.FromByte(bytes));
            Assert.Equal(20u, received.RemoveElemsLsmList[1].Value.elemPLIDFirst.Value);
            Assert.Equal(25u, received.RemoveElemsLsmList[1].Value.elemPLIDLast.Value);
        }

        // A timeline element written with ToByte is read back with its status, tag size and freeze mode.
        [Fact]
        public void TimelineElementKeepsStatusTagSizeAndFreezeMode()
        {
            TimelineElem sent = new TimelineElem();
            sent.Status.Value = 3;
            sent.TagSize.Value = 5;
            sent.FreezeMode.Value = 1;
            byte[] bytes = sent.ToByte();

            TimelineElem received = new TimelineElem();
            Assert.Equal(bytes.Length, received.FromByte(bytes));
            Assert.Equal((UInt16)3, received.Status.Value);
            Assert.Equal((UInt16)5, received.TagSize.Value);
            Assert.Equal((byte)1, received.FreezeMode.Value);
        }

        // A recorder's conversion events follow each other in one frame; a tag-1 event (14 bytes) returns the offset
        // just past it, and an object that decoded a failure decodes the next success as a success.
        [Fact]
        public void RecorderEventsFollowEachOtherInOneBuffer()
        {
            RecEvent sent = new RecEvent();
            sent.Tc2fieldSuccess.Value = true;
            sent.IdLSM.Value = 7;
            sent.TC.Value = 1000;
            sent.TCExtended.Value = 1;
            sent.Field.Value = 2000;
            List<byte> buffer = new List<byte> { 2, 0, 9 };   // a tag-2 failure, error code 9
            buffer.AddRange(sent.ToByte());
            buffer.Add(0xEE);

            RecEvent received = new RecEvent();
            Assert.Equal(3, received.FromByte(0, buffer.ToArray()));
            Assert.Equal(17, received.FromByte(3, buffer.ToArray()));
            Assert.False(received.Tc2fieldFailed.Value);
            Assert.True(received.Tc2fieldSuccess.Value);
            Assert.Equal(7, received.IdLSM.Value);
            Assert.Equal(2000, received.Field.Value);
        }

        // The recorder's audio levels of all eight selectable channels travel; channels 8 to 11 have no selector bit.
        [Fact]
        public void RecorderLevelsOfEveryChannelTravel()
        {
            RecorderAudioOutputLevels levels = new RecorderAudioOutputLevels();
            levels.FieldSelector = new byte[] { 0xFF, 0x01 };
            for (int i = 0; i < 12; i++)
                levels.RecorderAudioOutputLevelList[i].Value.AudioOutputLevelList[0].Value = (byte)(10 + i);

            byte[] bytes = levels.ToByte();
            Assert.Equal(new byte[] { 10, 11, 12, 13, 14, 15, 16, 17 }, bytes);

            RecorderAudioOutputLevels copy = new RecorderAudioOutputLevels();
            copy.FieldSelector = new byte[] { 0xFF, 0x01 };
            Assert.Equal(8, copy.FromByte(bytes));
            Assert.Equal(17, copy.RecorderAudioOutputLevelList[7].Value.AudioOutputLevelList[0].Value);
        }

        // An XT setup with its index file name selected reads the logging mode after it from its own byte.
        [Fact]
        public void XtSetupKeepsTheFieldAfterTheIndexFileName()
        {
            SetupLSMBasicsPart2 sent = new SetupLSMBasicsPart2();
            sent.FieldSelector = new byte[] { 0, 0, 0x60, 0 };   // bits 14 (index file name) and 13 (logging mode)
            sent.IndexFileName.Value = "INDEX";
            sent.LoggingMode.Value = 3;
            List<byte> bytes = new List<byte> { 0, 0x60, 0, 0 };   // the selector, which the reader takes first
            bytes.AddRange(sent.ToByte());

            SetupLSMBasicsPart2 received = new SetupLSMBasicsPart2();
            Assert.Equal(bytes.Count, received.FromByte(bytes.ToArray()));
            Assert.Equal((byte)3, received.LoggingMode.Value);
        }

        // Channels sent together with the user number selected: the lock user changed on the first channel travels
        // with that channel only, so the second channel sends its user number alone.
        [Fact]
        public void ChannelsSentTogetherSendOnlyTheirOwnChangedFields()
        {
            IPDirectorZalneVels channels = new IPDirectorZalneVels();
            channels.FieldSelector = new byte[] { 0, 0x03, 0, 0, 0, 1 << IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.NumUser };   // channels 0 and 1
            channels.IPDirecorZalneVelList[0].Value.LockUserID.Value = 7;
            channels.IPDirecorZalneVelList[0].Value.NumUser.Value = 1;
            channels.IPDirecorZalneVelList[1].Value.NumUser.Value = 2;

            Assert.Equal(new byte[] { 7, 0, 0, 0, 1, 2 }, channels.ToByte());
        }

        // An XT resource setup with the tenth primary resource and the tenth GPI command selected carries both,
        // and a fresh setup reads them back from the frame.
        [Fact]
        public void TenthResourceSlotsCrossTheByteForm()
        {
            SetupLSMResources sent = new SetupLSMResources();
            sent.FieldSelector = new byte[] { 0, 0, 0, 0, 0x40, 0, 0, 0x01 };   // bits 30 (resDefPrim10) and 0 (gpiDefCmd10)
            sent.ResDef[SetupLSMResources.PRIMARY].Value.Resources[10].Value = 12;
            sent.GpiDef[SetupLSMResources.SECONDARY].Value.Resources[10].Value = 34;
            List<byte> bytes = new List<byte> { 0x01, 0, 0, 0x40, 0, 0, 0, 0 };   // the selector, which the reader takes first
            bytes.AddRange(sent.ToByte());
            Assert.Equal(12, bytes.Count);

            SetupLSMResources received = new SetupLSMResources();
            Assert.Equal(bytes.Count, received.FromByte(bytes.ToArray()));
            Assert.Equal((short)12, received.ResDef[SetupLSMResources.PRIMARY].Value.Resources[10].Value);
            Assert.Equal((short)34, received.GpiDef[SetupLSMResources.SECONDARY].Value.Resources[10].Value);
        }

        [Fact]
        public void TimeCodesOfAPlayerMoveTogetherAndShowThePrimaryOne()
        {
            TimeCode tod = new TimeCode();
            Assert.True(tod.FromString("10:00:00:00"));
            TimeCode usr = new TimeCode();
            Assert.True(usr.FromString("01:00:00:00"));
            IpdDataObject.TimeCodeGlobalInfo info = new IpdDataObject.TimeCodeGlobalInfo(tod, usr, CIPRemoteConstants.TC_PRIMARY.USR);

            info.AddFields(75);   // PAL: 37 frames and a field, the second field shown by '.'

            Assert.Equal("01:00:01:12. USR", info.ToString());
            Assert.Equal("01:00:01:12.", info.ToGCString());
            Assert.Equal(TimeCode.GetDuration(info.TOD.Value, tod).ToString(), TimeCode.GetDuration(info.USR.Value, usr).ToString());

            IpdDataObject.TimeCodeGlobalInfo copy = new IpdDataObject.TimeCodeGlobalInfo();
            byte[] bytes = info.ToByte();
            Assert.Equal(bytes.Length, copy.FromByte(bytes));
            Assert.Equal("01:00:01:12. USR", copy.ToString());
            Assert.Equal(0, copy.TOD.Value.CompareTo(info.TOD.Value));
        }

        // With a PAL primary timecode, one minute of fields moves an NTSC user timecode by one minute too.
        [Fact]
        public void TimeCodesOfTwoFormatsMoveByTheSameTime()
        {
            TimeCode tod = new TimeCode(CIPRemoteConstants.LSM_Video.PAL);
            Assert.True(tod.FromString("10:00:00:00"));
            TimeCode usr = new TimeCode(CIPRemoteConstants.LSM_Video.NTSC);
            Assert.True(usr.FromString("01:00:00:00"));
            IpdDataObject.TimeCodeGlobalInfo info = new IpdDataObject.TimeCodeGlobalInfo(tod, usr, CIPRemoteConstants.TC_PRIMARY.TOD);

            info.AddFields(3000);   // one minute of PAL fields

            Assert.StartsWith("10:01:00:00", info.TOD.Value.ToString());
            Assert.StartsWith("01:00:59:", info.USR.Value.ToString());
        }

        [Fact]
        public void LogsheetExportedToXmlIsImportedBack()
        {
            Logsheet sent = new Logsheet();
            sent.Name.Value = "Final";
            sent.Description.Value = "Second half";
            sent.Date.Value = new DateTime(2026, 5, 4);

            XmlDocument doc = new XmlDocument();
            XmlElement node = sent.ToXmlV2(doc, false);
            doc.AppendChild(node);
            Assert.Equal("2.0.1", node.GetAttribute("Version"));

            Logsheet received = new Logsheet();
            List<RenlaNix.XMLReturnCode> errors;
            bool isNewVersion;
            received.FromXmlV2(null, doc.DocumentElement, null, false, out errors, null, out isNewVersion, false);

            Assert.Equal("Final", received.Name.Value);
            Assert.Equal("Second half", received.Description.Value);
            Assert.Equal(new DateTime(2026, 5, 4), received.Date.Value.Date);
        }
    }
}
