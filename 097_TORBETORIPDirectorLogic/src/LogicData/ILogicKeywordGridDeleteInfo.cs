namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region ILogicKeywordGridDeleteInfo
    /// <summary>
    /// ILogicKeywordGridDeleteInfo
    /// </summary>
    internal interface ILogicKeywordGridDeleteInfo
    {
        #region Properties
           

        /// <summary>
        /// the page number of the current keyword tab
        /// </summary>
        byte PageNumber { get; set; }

        /// <summary>
        /// the child item number of the current keyword
        /// </summary>
        int Num { get; set; }
        
       #endregion
    }
    #endregion
}
