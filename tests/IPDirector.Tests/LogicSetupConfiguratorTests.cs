using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator;
using Xunit;

namespace IPDirector.Tests
{
    // 097 LogicSmallSetupConfigurator: the checks that the controller's summary page (022 BuildWarnings) lists.
    public class LogicSetupConfiguratorTests
    {
        // A configuration whose database does not answer (127.0.0.2 port 1, where no SQL Server listens), with no backup device, two nearlines of one name and a
        // target without a name: each rule raises its warning once, the check reports them (false), and the
        // controller's conversion (016) gives them their CtrlSmallConfigWarningID and tab.
        [Fact]
        public void GetWarningsRaisesTheSetupChecks()
        {
            ILogicSmallSetupConfigurator logic = LogicFactory.Instance.CreateILogicSmallSetupConfigurator("EasySetupConfigurator");
            ILogicSmallConfig config = LogicFactory.Instance.CreateILogicSmallConfig("LogicSetupConfiguratorTests");
            config.DatabaseServerName = "IPDirector";
            config.DatabaseServerIPAddress = "127.0.0.2,1";
            config.XMLUnits = new List<ILogicXMLUnit>();
            config.Nearlines = new List<ILogicStorage> { Nearline("Archive"), Nearline("archive ") };
            ILogicTarget target = LogicFactory.Instance.CreateILogicTarget("LogicSetupConfiguratorTests");
            target.Name.Value = "";
            config.Targets = new List<ILogicTarget> { target };

            ReturnCodeGeneric<bool> result = logic.GetWarnings(config);

            Assert.Same(ReturnCode.OK, result.ReturnCode);
            Assert.False(result.ReturnValue);
            Assert.Equal<LogicSmallConfigWarningID>(new List<LogicSmallConfigWarningID> { LogicSmallConfigWarningID.DatabaseNotAvailable, LogicSmallConfigWarningID.NoBackupDevicesFound,
                LogicSmallConfigWarningID.NearlineNameDuplicate, LogicSmallConfigWarningID.TargetNameEmpty }, config.Warnings.Select(w => w.ID).ToList());
            ICtrlSmallConfigWarningEnumConversionInternalStatic conversion = CtrlStaticInternal.Instance.SmallConfigWarningEnumConversion;
            Assert.Equal(CtrlSmallConfigWarningID.NearlineNameDuplicate, conversion.ConvertLogicSmallConfigWarningID(config.Warnings[2].ID));
            Assert.Equal(CtrlSmallConfigTabID.Nearlines, conversion.ConvertLogicSmallConfigTabID(config.Warnings[2].GotoTab));
        }

        private static ILogicStorage Nearline(string _name)
        {
            ILogicStorage nearline = LogicFactory.Instance.CreateILogicStorage("LogicSetupConfiguratorTests");
            nearline.Name.Value = _name;
            return nearline;
        }
    }
}
