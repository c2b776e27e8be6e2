/*
 * Ties a track and a sub-track number to a source item reference; unlike the interfaces around it,
 * this one is public.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlTleTrackInstance
    {
        int track { get; set; }
        int subTrack { get; set; }
        ICtrlSourceCtrlSourceItem sourceItemReference { get; set; }
    }
}
