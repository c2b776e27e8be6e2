using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface of the class who represent a MacroCommand GPI
    /// </summary>
    interface ILogicMacroCommandeGPI : ILogicMacroCommand
    {
        /// <summary>
        /// Comment of the macro GPI
        /// </summary>
        string Comment
        {
            // GPI trigger macro: which GPI, its type and how long the pulse lasts.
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
        /// One track number, unlike the replace and timeline effect macros which take several.
        /// </summary>
        int SelectedTrack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the num gpi.
        /// </summary>
        /// <value>
        /// The num gpi.
        /// </value>
        int NumGPI
        {
            // GPI number to trigger.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type gpi.
        /// </summary>
        /// <value>
        /// The type gpi.
        /// </value>
        LogicGPIType TypeGpi
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the pulse.
        /// </summary>
        /// <value>
        /// The duration of the pulse.
        /// </value>
        int PulseDuration
        {
            // Pulse length as a plain int; its unit is not given here.
            get;
            set;
        }
    }
}
