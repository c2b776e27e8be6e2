namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;

    #region ILogicKeywordGridElemsDragDropStatic
    /// <summary>
    /// ILogicKeywordGridElemsDragDropStatic
    /// </summary>
    internal interface ILogicKeywordGridElemsDragDropStatic
    {
        #region Methods MET
        /// <summary>
        /// Gets the name of the clipboard format.
        /// </summary>
        /// <returns>text format</returns>
        string GetClipboardFormatName();

        /// <summary>
        /// Gets the type of the clipboard format.
        /// </summary>
        /// <returns>type of the format</returns>
        Type GetClipboardFormatType();

        #endregion
    }
    #endregion
}
