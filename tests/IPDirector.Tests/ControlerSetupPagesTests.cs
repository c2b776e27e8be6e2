using System;
using System.Linq;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using Xunit;

namespace IPDirector.Tests
{
    // 022 and 016: each settings page of the Small Setup Configurator edits one controller-data object of the
    // configuration; the main controller's save hands SmallConfig.To() to the Logic (SaveDbInformation), and that
    // builds each Logic object with the item's own To(). The configuration's collections are not filled here: under
    // Mono their InsertItem/ClearItems need WPF's Application (InfraLibrary.ObservableCollection.InvokeIfRequired),
    // so each test loads its item with the item's own From, as the collection's From does.
    public class ControlerSetupPagesTests
    {
        // Port settings of a VTR port (PortSettingsCommand, Type "Vtr Engine"): the dispatcher hands the port's VtrConfig
        // to the page, the view edits WorkingConfig and closes with CloseCommand; the entry's Logic form carries the
        // new serial settings.
        [Fact]
        public void SerialVtrPageChangesReachTheLogicVtrEntry()
        {
            ILogicVtrEntryConfig loaded = LogicFactory.Instance.CreateILogicVtrEntryConfig("ControlerSetupPagesTests");
            loaded.ComPort = "COM1";
            loaded.BaudRate = "38400";
            loaded.Name = "VTR A";
            ICtrlVtrEntryConfigInternal entry = (ICtrlVtrEntryConfigInternal)CtrlFactory.Instance.CreateICtrlVtrEntryConfig("ControlerSetupPagesTests");
            entry.From(loaded);
            ICtrlRemoteClientPort port = CtrlFactory.Instance.CreateICtrlRemoteClientPort("GetPortSummary");
            port.VtrConfig = entry;

            ICtrlSerialComVTRSettings page = CtrlFactory.Instance.CreateICtrlSerialComVTRSettings("SerialComVTRSettings", Guid.NewGuid());
            page.Config = port.VtrConfig;
            page.WorkingConfig.BaudRate = "9600";
            page.WorkingConfig.Name = "VTR B";
            page.CloseCommand.Execute(null);

            Assert.Same(ReturnCode.OK, page.DialogResult);
            ILogicVtrEntryConfig saved = ((ICtrlVtrEntryConfigInternal)page.Config).To();
            Assert.Equal("COM1", saved.ComPort);
            Assert.Equal("9600", saved.BaudRate);
            Assert.Equal("VTR B", saved.Name);
        }

        // Port settings of a player port (PortSettingsCommand, Type "MPlay"): the page gets the port's RemoteConfig (an
        // entry of the IPDirector configuration's remote list); its edits reach the entry's Logic form.
        [Fact]
        public void SerialXPlayPageChangesReachTheLogicRemoteEntry()
        {
            ILogicRemoteConfig loaded = LogicFactory.Instance.CreateILogicRemoteConfig("ControlerSetupPagesTests");
            loaded.ComPort = "COM1";
            loaded.Type = "P";
            loaded.BaudRate = "38400";
            ICtrlRemoteConfigInternal remote = (ICtrlRemoteConfigInternal)CtrlFactory.Instance.CreateICtrlRemoteConfig("ControlerSetupPagesTests");
            remote.From(loaded);
            ICtrlRemoteClientPort port = CtrlFactory.Instance.CreateICtrlRemoteClientPort("GetPortSummary");
            port.RemoteConfig = remote;

            ICtrlSerialComXPlaySettings page = CtrlFactory.Instance.CreateICtrlSerialComXPlaySettings("SerialComXPlaySettings", Guid.NewGuid());
            page.Config = port.RemoteConfig;
            page.WorkingConfig.BaudRate = "19200";
            page.WorkingConfig.Parity = "E";
            page.CloseCommand.Execute(null);

            Assert.Same(ReturnCode.OK, page.DialogResult);
            ILogicRemoteConfig saved = ((ICtrlRemoteConfigInternal)page.Config).To();
            Assert.Equal("P", saved.Type);
            Assert.Equal("19200", saved.BaudRate);
            Assert.Equal("E", saved.Parity);
        }

        // Add user (AddUserCommand): what the command builds once the NewUser page returns OK with a login, password and
        // profile; its Logic form is an easy-setup user with that profile. NewUser itself is not constructed: it holds a
        // DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono), so the factory cannot load it.
        [Fact]
        public void AddedUserReachesTheLogicWithItsProfile()
        {
            ICtrlUser newUser = CtrlFactory.Instance.CreateICtrlUser("ExecuteAddUserCommand");
            newUser.Login = "operator";
            newUser.Password = "secret";
            newUser.Type = CIPRemoteConstants.UserType.USR_TYPE_EASY_SETUP;
            newUser.UserProfileIDs.Add(3);

            ILogicUser saved = ((ICtrlUserInternal)newUser).To();
            Assert.Equal("operator", saved.Login.Value);
            Assert.Equal("secret", saved.Password.Value);
            Assert.Equal(CIPRemoteConstants.UserType.USR_TYPE_EASY_SETUP, saved.Type.Value);
            Assert.Equal(new[] { 3 }, saved.UserProfileIDs.ToArray());
            Assert.False(saved.IsAdmin.Value);
        }

        // Target settings of an XT target (TargetSettingsCommand, CtrlType XTFile): the page copies the target into its
        // working copy (Target setter: Set), the view edits the XT server settings and OK copies them back (Set); the
        // target's Logic form carries them. XTTargetSettings itself is not constructed: it holds a
        // DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono).
        [Fact]
        public void XtTargetPageSettingsReachTheLogicTarget()
        {
            ILogicTarget loaded = LogicFactory.Instance.CreateILogicTarget("ControlerSetupPagesTests");
            loaded.Name.Value = "XT 1";
            ICtrlTargetInternal target = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("ControlerSetupPagesTests");
            target.From(loaded);
            target.CtrlType = CtrlTargetType.XTFile;

            ICtrlTargetInternal working = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("XTTargetSettings");
            working.Set(target);
            working.XTIPAddress1 = "127.0.0.1";
            working.XTPort1 = 2100;
            working.XTLogin = "xt";
            working.XTDestPage = 2;
            target.Set(working);

            ILogicTarget saved = target.To();
            Assert.Equal("XT 1", saved.Name.Value);
            Assert.Equal("127.0.0.1", saved.XTIPAddress1.Value);
            Assert.Equal(2100, saved.XTPort1.Value);
            Assert.Equal("xt", saved.XTLogin.Value);
            Assert.Equal((byte)2, saved.XTDestPage.Value);
        }

        // Target settings of a new target (AddTargetCommand makes a File target, TargetSettingsCommand opens the File
        // page): the page's working copy and OK (Set) change its directory and XML unit; its Logic form is a file
        // (XFILE) target with them. FileTargetSettings itself is not constructed: it holds a
        // DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono).
        [Fact]
        public void NewFileTargetReachesTheLogicAsAFileTargetWithThePageSettings()
        {
            ICtrlTargetInternal target = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("ExecuteAddTargetCommand");
            target.Name = "new target";
            target.WrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MXF;
            target.CtrlType = CtrlTargetType.File;

            ICtrlTargetInternal working = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("FileTargetSettings");
            working.Set(target);
            working.Directory = @"\\server\export";
            working.XMLUnitID = 4;
            target.Set(working);

            ILogicTarget saved = target.To();
            Assert.Equal(CIPRemoteConstants.XFileBackupType.XFILE, saved.Type.Value);
            Assert.Equal(@"\\server\export", saved.Directory.Value);
            Assert.Equal(4, saved.XMLUnitID.Value);
        }

        // Nearline settings (NearlineSettingsCommand) of a loaded nearline: working copy (Set), the view's UNC settings,
        // OK (Set); the nearline's Logic form carries them. NearlineSettings itself is not constructed: it holds a
        // DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono).
        [Fact]
        public void NearlinePageSettingsReachTheLogicNearline()
        {
            ILogicStorage loaded = LogicFactory.Instance.CreateILogicStorage("ControlerSetupPagesTests");
            loaded.Name.Value = "nearline 1";
            loaded.Type.Value = CIPRemoteConstants.StorageType.PHYSICAL_TAPE;
            ICtrlStorageInternal nearline = (ICtrlStorageInternal)CtrlFactory.Instance.CreateICtrlStorage("ControlerSetupPagesTests");
            nearline.From(loaded);

            ICtrlStorageInternal working = (ICtrlStorageInternal)CtrlFactory.Instance.CreateICtrlStorage("NearlineSettings");
            working.Set(nearline);
            working.UncPath = @"\\nas\nearline";
            working.UncUser = "storage";
            working.XMLUnitID = 7;
            nearline.Set(working);

            ILogicStorage saved = nearline.To();
            Assert.Equal("nearline 1", saved.Name.Value);
            Assert.Equal(CIPRemoteConstants.StorageType.PHYSICAL_TAPE, saved.Type.Value);
            Assert.Equal(@"\\nas\nearline", saved.UncPath.Value);
            Assert.Equal("storage", saved.UncUser.Value);
            Assert.Equal(7, saved.XMLUnitID.Value);
        }
    }
}
