using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Pair of the two identities of one row.
    /// </summary>
    internal interface IDAIDGuid
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        int ID
        {
            get;
        }

        /// <summary>
        /// Gets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid Guid
        {
            // Kept together with ID so callers can map one to the other without another query.
            get;
        }
    }
}
