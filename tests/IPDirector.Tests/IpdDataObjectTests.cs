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
