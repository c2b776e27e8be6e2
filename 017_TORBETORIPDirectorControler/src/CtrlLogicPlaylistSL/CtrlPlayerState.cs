/*
 * Lists four player states for the playlist logic. No explicit values are given, so None is 0 and
 * an unset field or default(CtrlPlayerState) reads as None, while Playing, Pause and Cued follow
 * as 1, 2 and 3.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;

using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;

using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using static RenlaNix.CIPRemoteConstants;
using System.Windows.Markup;
namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL
{
    public enum CtrlPlayerState
    {
        None,
        Playing,
        Pause,
        Cued,
    }
}
