namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents a Keyword Element (Used short grid)
    /// A value has a an ID/Value
    /// </summary>
    interface ILogicKeywordIdValue
    {
        #region Properties

        /// <summary>
        /// KW or UF ID
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// display value
        /// </summary>
        string Value { get; set; }
        #endregion
    }
}
