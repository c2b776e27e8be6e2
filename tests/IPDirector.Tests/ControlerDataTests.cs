using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using Xunit;

namespace IPDirector.Tests
{
    // 016 and 018: the controller data library maps the Logic values that the setup configurator pages show.
    public class ControlerDataTests
    {
        // Remote clients page (RemoteClient.From): the client mode held by the Logic layer reaches the page through the
        // remote enum conversion that CtrlStaticInternal finds by its interface, and goes back unchanged.
        [Fact]
        public void RemoteClientModesConvertByNameBothWays()
        {
            ICtrlRemoteEnumConversionInternalStatic conversion = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic;

            Assert.NotNull(conversion);
            Assert.Equal(CtrlClientModes.Storage, conversion.ConvertLogicClientModes(ClientModes.Storage));
            Assert.Equal(CtrlClientModes.APIProxy, conversion.ConvertLogicClientModes(ClientModes.APIProxy));
            Assert.Equal(CtrlClientModes.Ipdirector, conversion.ConvertLogicClientModes(ClientModes.Ipdirector));
            Assert.Equal(ClientModes.Storage, conversion.ConvertCtrlClientModes(CtrlClientModes.Storage));
            Assert.Equal(ClientModes.APIProxy, conversion.ConvertCtrlClientModes(CtrlClientModes.APIProxy));
        }

        // Channel lists (ChannelInfo.From): a channel that was never given a default name (NULL in the database) still
        // brings its playlist, asset and fill-key fields to the controller channel.
        [Fact]
        public void ChannelWithoutDefaultNameKeepsItsOtherFields()
        {
            ILogicChannelInfo logic = LogicFactory.Instance.CreateILogicChannelInfo("ControlerDataTests");
            logic.DefaultName = null;
            logic.MSListID = 7;
            logic.AssetID = 12;
            logic.FillKeyID = 3;
            ICtrlChannelInfoInternal channel = (ICtrlChannelInfoInternal)CtrlFactory.Instance.CreateICtrlChannelInfo("ControlerDataTests");

            channel.From(logic);

            Assert.Equal(7, channel.MSListID);
            Assert.Equal(12, channel.AssetID);
            Assert.Equal(3, channel.FillKeyID);
        }
    }
}
