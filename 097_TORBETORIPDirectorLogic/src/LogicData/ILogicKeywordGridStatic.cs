namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region ILogicKeywordGridStatic
    /// <summary>   Interface for logic keyword grid static. </summary>
    internal interface ILogicKeywordGridStatic
    {
        /// <summary>
        /// Maximum length of a grid name, exposed as an instance member so that the limit comes
        /// from the implementation.
        /// </summary>
        int KW_GRID_NAME_MAX_LENGTH { get; }

        /// <summary>
        /// Maximum length of a grid description.
        /// </summary>
        int KW_GRID_DESCR_MAX_LENGTH { get; }
    }
    #endregion
}
