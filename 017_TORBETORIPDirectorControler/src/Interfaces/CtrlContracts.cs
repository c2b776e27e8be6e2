// Contracts that the factories, views and data classes of the Controler name and that no file declared.
// Members are those their callers use; the screens named here (About, CheckDB, Popup, status bars,
// DisplayBitmap, SwapAudioGrid, IPBrowse configurator, DCTM context menu) have no controller class in this tree.
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlCSVColumn : ICtrlCSVTreeItem
    {
    }

    internal interface IAvailableItemInfo
    {
        bool IsAvailable { get; set; }
    }

    internal interface ICtrlTleEffectGPI : ICtrlTleGPI
    {
    }

    internal interface ICtrlTleReplaceGPI : ICtrlTleGPI
    {
    }

    internal interface ICtrlNetworkStorageExtend
    {
    }

    internal interface ICtrlIPBrowseConfigurator : IGfxWPFModuleController
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal interface ICtrlRemoteHandlerBase
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL
{
    internal interface ICtrlLogicConfigurationSL : ICtrlLogicActionSL
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL
{
    internal interface ICtrlFindFirstStartWithKeywordConverter
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlCheckDB
{
    internal interface ICtrlCheckDB : IGfxWPFModuleController
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlChannelExplorer
{
    internal interface ICtrlRecorderStatusBar : IGfxWPFModuleController
    {
    }

    internal interface ICtrlPlayerStatusBar : IGfxWPFModuleController
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlIPDirector
{
    internal interface ICtrlAbout : ICtrlLogicActionView, IGfxViewModelSL
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    internal interface ICtrlPopup : ICtrlLogicActionView, IGfxViewModelSL
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlClientDB
{
    internal interface ICtrlDisplayBitmap : ICtrlLogicActionView, IGfxViewModelSL
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlSwapAudioGrid : ICtrlLogicActionView, IGfxViewModelSL
    {
    }
}

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlDCTMContextMenu : ICtrlContextMenuBase
    {
    }
}
