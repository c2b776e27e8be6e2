namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Tag macro: carries a playlist tag from the timeline.
    /// </summary>
    interface ILogicMacroCommandeTag : ILogicMacroCommand
    {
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
        /// Gets or sets the time line tag.
        /// </summary>
        /// <value>
        /// The time line tag.
        /// </value>
        ILogicIpdBasedPlaylistTag XTTag
        {
            // The tag held by this macro.
            get;
            set;
        }
    }
}
