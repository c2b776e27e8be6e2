namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Default transition macro; it adds only a comment.
    /// </summary>
    interface ILogicMacroCommandeDefaultTransition : ILogicMacroCommand
    {
        /// <summary>
        /// Comment of the press border
        /// </summary>
        string Comment
        {
            get;
            set;
        }
    }
}
