namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents A Dictionary language
    /// </summary>
    interface ILogicLanguage
    {
        #region Properties

        /// <summary>
        /// Language name -> What is display in the option menu
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Column name
        /// </summary>
        string ColumnName { get; set; }

        /// <summary>
        /// Culture
        /// </summary>
        string Culture { get; set; }
        #endregion
    }
}
