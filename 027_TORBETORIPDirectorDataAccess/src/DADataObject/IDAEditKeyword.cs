using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Link row between an edit and a keyword, carrying the keyword's order.
    /// </summary>
    internal interface IDAEditKeyword : IDADataObjectBase<IDAEditKeyword>
    {
        #region Members

        /// <summary>
        /// Gets the edit ID.
        /// </summary>
        /// <value>The edit ID.</value>
        DataPrimitif<int> EditID
        {
            get;
        }

        /// <summary>
        /// Gets the key ID.
        /// </summary>
        /// <value>The key ID.</value>
        DataPrimitif<int> KeywordID
        {
            get;
        }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>The position.</value>
        DataPrimitif<byte> Position
        {
            // Byte, so one edit can number at most 256 keyword positions (0 to 255).
            get;
        }
       
        #endregion Members
    }

}
