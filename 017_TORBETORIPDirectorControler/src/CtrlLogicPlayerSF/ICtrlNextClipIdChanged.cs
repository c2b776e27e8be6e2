/*
 * Declares a read-only contract exposing a next-clip object of type ICtrlIDLSMEx together with a
 * string key; implementers supply both values.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using static RenlaNix.CIPRemoteConstants;

using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF
{
    public interface ICtrlNextClipIdChanged
    {
        ICtrlIDLSMEx NextClip { get; }
        string DisplayLsmKey { get; }
    }
}
