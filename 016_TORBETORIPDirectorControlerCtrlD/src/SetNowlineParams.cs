/*
 * Carries the parameters of a nowline request, a timecode and a refresh flag, as plain settable
 * properties with no checks.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class SetNowlineParams : ICtrlSetNowlineParams
    {
        public TimeCode TC { get; set; }

        public bool Refresh { get; set; }

        protected string m_LogType = "CtrlData";

        public SetNowlineParams()
        {
        }
    }
}
