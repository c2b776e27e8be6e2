/*
 * Carries a request to apply a transition effect: the effect, the tracks it targets, and flags for
 * limiting it to the in-out range and for overwriting existing effects.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleTransitionEffectParam
    {
        List<int> SelectedTracks { get; set; }
        ICtrlTleEffect Effect { get; set; }
        bool ApplyBetweenInOut { get; set; }
        bool OverwriteExisting { get; set; }
    }
}
