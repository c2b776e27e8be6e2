using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface of the class who represent a MacroCommand Effect
    /// </summary>
    interface ILogicMacroCommandeEffect : ILogicMacroCommand
    {
        /// <summary>
        /// Comment of the press border
        /// </summary>
        string Comment
        {
            // Each macro command interface has its own Comment member, not one shared through the
            // base.
            get;
            set;
        }

        /// <summary>
        /// Video effect type
        /// </summary>
        CIPRemoteConstants.VideoFX VideoFX
        {
            get;
            set;
        }

        /// <summary>
        /// Audio transition type
        /// </summary>
        CIPRemoteConstants.AudioFX AudioFx
        {
            // Audio and video effects have separate types and durations and may differ.
            get;
            set;
        }

        /// <summary>
        /// Video Fx Duration
        /// </summary>
        int VideoFxDuration
        {
            // Durations are plain ints here; their unit is not given by this interface.
            get;
            set;
        }

        /// <summary>
        /// Audio Fx Duration
        /// </summary>
        int AudioFxDuration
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
            // Kind of macro, separate from ActionType.
            get;
            set;
        }
    }
}
