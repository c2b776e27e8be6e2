/*
 * Extends the public playlist element with what the controller keeps internally: a link to and
 * equality check against the logic element, a read-only identifier and global status, WPF brushes
 * for row and status display, and untyped XT and file slots.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Effects;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlIpdBasedPlaylistElemInternal : ICtrlIpdBasedPlaylistElem, ICtrlDataBaseInternal<ICtrlIpdBasedPlaylistElemInternal, ILogicIpdBasedPlaylistElem>, IEquatable<ILogicIpdBasedPlaylistElem>
    {
        int ID { get; }
        CtrlIpdBasedPlaylistElemGlobalStatus GlobalStatus { get; set; }
        SolidColorBrush RowBackground { get; set; }
        SolidColorBrush RowForeground { get; set; }
        SolidColorBrush StatusBackground { get; set; }
        SolidColorBrush StatusForeground{ get; set; }
        /// <summary>
        /// The XT, file and offline slots are typed object, so readers must cast; each comes as a
        /// HI and LO pair.
        /// </summary>
        object XTHI { get; set; }
        object XTLO { get; set; }
        object FileHI { get; set; }
        object FileLO { get; set; }
        object FileHIOffline { get; set; }
        object FileLOOffline { get; set; }
    }
}
