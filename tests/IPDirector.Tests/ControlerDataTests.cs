using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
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
    }
}
