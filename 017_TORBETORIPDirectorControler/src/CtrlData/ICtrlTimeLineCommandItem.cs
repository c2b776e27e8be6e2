/*
 * Carries two ushort track values, AddTrack and Track, each from 0 to 65535.
 */
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimeLineCommandItem
    {
        ushort AddTrack { get; set;}
        ushort Track { get; set; }
    }
}
