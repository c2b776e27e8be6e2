using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface of the class who represent a MacroCommand Freeze
    /// </summary>
    interface ILogicMacroCommandeFreeze : ILogicMacroCommand
    {
        /// <summary>
        /// Comment of the press border
        /// </summary>
        string Comment
        {
            // Freeze macro: mode, insert mode, duration and link target.
            get;
            set;
        }

        /// <summary>
        /// Get or set the FreezeType 
        /// </summary>
        CIPRemoteConstants.ElemFreezeMode FreezeType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the InsertMode 
        /// </summary>
        CIPRemoteConstants.InsertMode InsertMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value determinining event duration.
        /// </summary>
        uint Duration
        {
            // Unsigned, so durations below zero cannot be stored.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value determinining field duration.
        /// </summary>
        uint FieldIn
        {
            // A uint like Duration.
            get;
            set;
        }

        /// <summary>
        /// Macro command link type.
        /// </summary>
        CIPRemoteConstants.MacroCommandeLinkType LinkTo
        {
            // What the freeze is attached to.
            get;
            set;
        }
    }
}
