/*
 * Describes one playlist column as a comparable, cloneable action object holding its header text,
 * column kind, width and visibility.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL
{
    internal interface ICtrlPlaylistColumn : ICtrlLogicActionBase, IEquatable<ICtrlPlaylistColumn>, ICloneable
    {
        String Header { get; set; }
        PlaylistColumnType Type { get; set; }
        double Width { get; set; }
        bool IsVisible { get; set; }
    }
}
