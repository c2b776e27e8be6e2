/*
 * Parameters for applying an effect: the effect, the selected tracks, and flags for applying only
 * between In and Out and for overwriting existing effects.
 */
using NeoCSharp = System;
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicTimeline;

using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Logic.LogicTimeline;

using System.Collections.Generic;

using System;

using NeoCSharp = System;

    internal interface ILogicTleTransitionEffectParam : NeoCSharp.ICloneable {
        bool ApplyBetweenInOut { get; set; }
        ILogicTleEffect Effect { get; set; }
        bool OverwriteExisting { get; set; }
        List<int> SelectedTracks { get; set; }
    }
}
