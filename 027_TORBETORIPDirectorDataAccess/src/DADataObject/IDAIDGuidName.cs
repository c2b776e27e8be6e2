using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Light summary row: ID, Guid, Name and VarId.
    /// </summary>
    internal interface IDAIDGuidName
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
            get;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        {
            get;
        }
        
        
        /// <summary>
        /// Gets the var id.
        /// </summary>
        /// <value>The var id.</value>
        string VarId
        {
            // May be null or empty; nothing here requires a value.
            get;
        }
        
    }
}
