namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Static informations
    /// </summary>
    interface ILogicKeywordTreeStatic
    {
        #region Properties

        /// <summary>
        /// Maximum length for dictionary name (truncate if more)
        /// </summary>
        int DICTIONARY_NAME_MAX_LENGTH { get; }

        /// <summary>
        /// Maximum length for dictionary description (truncate if more)
        /// </summary>
        int DICTIONARY_DESCR_MAX_LENGTH { get; }
        #endregion
    }
}
