using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One rights row linking a user to an edit.
    /// </summary>
    internal interface IDAEditAccess : IDADataObjectBase<IDAEditAccess>
    {
        #region Members

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        /// <value>The user ID.</value>
        DataPrimitif<int> UserID
        {
            get;
        }

        /// <summary>
        /// Gets the edit ID.
        /// </summary>
        /// <value>The edit ID.</value>
        DataPrimitif<int> EditID
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is proprio. 0 is proprio 1 is groups
        /// </summary>
        /// <value><c>true</c> if this instance is proprio; otherwise, <c>false</c>.</value>
        DataPrimitif<bool> IsProprio
        {
            // By the summary, false (0) means owner and true (1) means a group grant.
            get;
        }
       
        #endregion Members
    }

}
