/*
 * Carries a highlight flag and a Smallest timecode as settable values.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlE2ASetCommitColorParams
    {
        bool Highlighted { get; set; }
        TimeCode Smallest { get; set; }
    }
}
