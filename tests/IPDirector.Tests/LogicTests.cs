using System.Threading;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicInitializer;
using TORBETOR.IPDirector.Logic.LogicLicenceManagement;
using Xunit;

namespace IPDirector.Tests
{
    // 099, 101 and 093: the layered Logic start (Initializer), its licence check and a bin action.
    public class LogicTests
    {
        // 002 App: the small setup configurator subscribes, then starts the infrastructure; with no asynchronous
        // section (database, network) the Initializer reports it initialized at once.
        [Fact]
        public void InitializerReportsTheSmallSetupConfiguratorInitialized()
        {
            bool? initialized = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            IPEvent<ILogicInitializer, bool>.IPEventEventHandler handler = (_sender, _data) => { initialized = _data; raised.Set(); };
            LogicStatic.Instance.Initializer.eInfrastructureInitialized += handler;
            try
            {
                LogicStatic.Instance.Initializer.InitializeInfrastructure(LogicApplicationList.e_AppSmallSetupConfigurator);

                Assert.True(raised.WaitOne(10000));
                Assert.True(initialized);
            }
            finally
            {
                LogicStatic.Instance.Initializer.eInfrastructureInitialized -= handler;
            }
        }

        // 099 LicenceConfig and 101: an application that checks licences locally is refused a module whose licence
        // the licence key (absent here) refuses; one that checks none (DBActiveX) gets every module.
        [Fact]
        public void LicenceManagerRefusesAModuleItsLicenceRefuses()
        {
            ILogicLicenceConfig config = LogicFactory.Instance.CreateInstance<ILogicLicenceConfig>("LogicTests");
            ILogicLicenceManagement licences = LogicStatic.Instance.LicenceManagement;
            bool local = licences.UseLocalLicences, floating = licences.UseFloatingLicences;
            try
            {
                config.Load(LogicApplicationList.DBActiveX);
                config.Initialize();
                Assert.True(LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));

                config.Load(LogicApplicationList.IPDirector);
                config.Initialize();
                Assert.False(LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));
            }
            finally
            {
                licences.UseLocalLicences = local;
                licences.UseFloatingLicences = floating;
            }
        }

        // 093 BinManager: deleting a plain bin builds its params, then a check that asks the user to confirm; Execute
        // follows the answer. A bin type that cannot be deleted is refused at the check.
        [Fact]
        public void DeleteBinActionAsksForConfirmationAndHonoursTheAnswer()
        {
            ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;
            ILogicBin bin = LogicFactory.Instance.CreateILogicBin("LogicTests");
            bin.Name.Value = "News";
            bin.Type.Value = CIPRemoteConstants.BinType.Single;

            ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> check = manager.CreateDeleteBinAction(bin);
            Assert.True(check.ReturnCode == ReturnCode.OK);
            Assert.Same(bin, check.ReturnValue.Params.Bin);
            ILogicQuery query = Assert.Single(check.ReturnValue.QueryList);
            Assert.Equal(LogicActionGuid.Query.LogicBin_DeleteBin, query.Guid);
            ILogicQueryItem question = Assert.Single(query.QueryList);

            // No: nothing to delete, and nothing fails. Yes: the bin, never saved, has no ID to delete.
            question.UserAnswer = query.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_NO);
            Assert.True(manager.Execute(check.ReturnValue).ReturnCode == ReturnCode.OK);
            question.UserAnswer = query.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_YES);
            Assert.True(manager.Execute(check.ReturnValue).ReturnCode == ReturnCode.NOT_OK);

            bin.Type.Value = CIPRemoteConstants.BinType.MultiBin_Unique;
            Assert.True(manager.CreateDeleteBinAction(bin).ReturnCode == ReturnCode.NOT_ALLOWED);
        }
    }
}
