using System;
using System.IO;
using LicenceMgr;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    // 048: the licence check reads every module from the key library XSAdd32 (stubs/XSAdd32, which always refuses).
    // 079: the product serial number goes to the serial-number server (stubs/SerialNumber), which keeps it.
    public class LegacyCoreLicenceTests
    {
        [Fact]
        public void LicenceCheckRefusesThroughTheKeyLibrary()
        {
            CLicenceMgr manager = new CLicenceMgr();
            CLicenceOption basePackage = manager.GetLicenceOption(CLicenceMgr.BASE_PACKAGE);
            // a status left from an earlier check: the re-check must ask the key library and take it back
            basePackage.Status = CIPRemoteConstants.LicenceStatus.OK;
            int events = 0;
            EventHandler handler = (sender, e) => events++;
            CLicenceMgr.Event_LicenceStatusChange += handler;
            try
            {
                CLicenceMgr.DoVerifyLicence();
            }
            finally
            {
                CLicenceMgr.Event_LicenceStatusChange -= handler;
            }

            Assert.False(manager.IsOptionValid(CLicenceMgr.BASE_PACKAGE));
            Assert.Equal(1, events);
            string changed = null;
            Assert.True(manager.GetInvalidListCode(CIPRemoteConstants.LicenceStatus.NoLicence, true, ref changed));
            Assert.Equal(CLicenceMgr.BASE_PACKAGE.ToString(), changed);
        }

        [Fact]
        public void SerialNumberIsKept()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "ipd-registry-" + Guid.NewGuid()));
            IpdTORBETORSerialNumber.TORBETORSerialNumber serialNumber = new IpdTORBETORSerialNumber.TORBETORSerialNumber();

            serialNumber.SetSerialNumber(4242);
            uint kept;
            string parameters = serialNumber.GetAllParametters(out kept);

            Assert.Equal(4242u, kept);
            Assert.Contains("4242", parameters);
        }
    }
}
