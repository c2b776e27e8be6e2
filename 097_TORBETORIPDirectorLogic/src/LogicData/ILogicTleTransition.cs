/*
 * Describes a transition by its left, right and slip-slide blocks, each kept both as a reference
 * and as a separately settable int index, so nothing here keeps the two forms in step. The mode
 * can be set by property or by SetTrimMode.
 */
using NeoCSharp = System;

using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using TORBETOR.IPDirector.Logic.LogicTimeline;



    using NeoCSharp = System;

    internal interface ILogicTleTransition
    {
        ILogicTleBlock BLeft { get; set; }
        ILogicTleBlock BRight { get; set; }
        ILogicTleBlock BSlipSlide { get; set; }
        object Clone();
        TimeCode GetRelevantTransitionTimecode();
        int IndexLeft { get; set; }
        int IndexRight { get; set; }
        int IndexSlipSlide { get; set; }
        void SetTrimMode(LogicTleTransitionMode _mode);
        LogicTleTransitionMode TransitionMode { get; set; }
    }
}
