using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Effect on the timeline, with a GPI on each side and a pulse for each.
    /// </summary>
    interface ILogicMacroCommandeTimelineEffect : ILogicMacroCommand
    {
        /// <summary>
        /// Gets or sets a value indicating whether [apply between marks].
        /// </summary>
        /// <value>
        /// <c>true</c> if [apply between marks]; otherwise, <c>false</c>.
        /// </value>
        bool ApplyBetweenMarks
        {
            // When true the effect applies between the marks.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the effect position.
        /// </summary>
        /// <value>
        /// The effect position.
        /// </value>
        LogicEffectPosition EffectPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GPI advance.
        /// </summary>
        /// <value>
        /// The GPI advance.
        /// </value>
        int GPIAdvance
        {
            // GPI advance as a plain int; its unit is not given.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GPI num left.
        /// </summary>
        /// <value>
        /// The GPI num left.
        /// </value>
        int GPINumLeft
        {
            // Left and right sides each carry their own GPI number, type and pulse length.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GPI num right.
        /// </summary>
        /// <value>
        /// The GPI num right.
        /// </value>
        int GPINumRight
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GPI type left.
        /// </summary>
        /// <value>
        /// The GPI type left.
        /// </value>
        LogicGPIType GPITypeLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GPI type right.
        /// </summary>
        /// <value>
        /// The GPI type right.
        /// </value>
        LogicGPIType GPITypeRight
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the macro.
        /// </summary>
        /// <value>
        /// The type of the macro.
        /// </value>
        LogicMacroType MacroType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogicMacroCommandeTimelineEffect"/> is overwrite.
        /// </summary>
        /// <value>
        ///   <c>true</c> if overwrite; otherwise, <c>false</c>.
        /// </value>
        bool Overwrite
        {
            // When true the effect overwrites instead of inserting.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the pulse left.
        /// </summary>
        /// <value>
        /// The duration of the pulse left.
        /// </value>
        int PulseDurationLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the pulse right.
        /// </summary>
        /// <value>
        /// The duration of the pulse right.
        /// </value>
        int PulseDurationRight
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the selected tracks.
        /// </summary>
        /// <value>
        /// The selected tracks.
        /// </value>
        List<int> SelectedTracks
        {
            // List reference; callers may change it in place, so copies must copy the list.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the video FX.
        /// </summary>
        /// <value>
        /// The video FX.
        /// </value>
        LogicVideoEffect VideoFX
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the video fx.
        /// </summary>
        /// <value>
        /// The duration of the video fx.
        /// </value>
        TimeCode VideoFxDuration
        {
            // Duration as a TimeCode, unlike the int durations of the effect macro.
            get;
            set;
        }
    }
}
