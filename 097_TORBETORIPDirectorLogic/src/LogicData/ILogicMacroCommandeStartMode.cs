using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Start mode macro: still mode, start mode, transition timer and start time code.
    /// </summary>
    interface ILogicMacroCommandeStartMode : ILogicMacroCommand
    {
        /// <summary>
        /// Comment
        /// </summary>
        string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the still mode
        /// </summary>
        CIPRemoteConstants.ElemPlsStillMode StillMode
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the start mode
        /// </summary>
        CIPRemoteConstants.ElemPlsStartMode StartMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the transition timer.
        /// </summary>
        int TransitionTimer
        {
            // Timer as a plain int; its unit is not given.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the start mode TC.
        /// </summary>
        TimeCode StartModeTC
        {
            // Time code used by the start mode.
            get;
            set;
        }
    }
}
