#region uses

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Definition of a user-defined metadata column.
    /// </summary>
    interface IDAWSMetadataUserField
    {
        #region Properties
        /// <summary>
        /// Gets and sets the Title of the column to be displayed
        /// </summary>
        string Header { get; set; }
        /// <summary>
        /// Gets and sets the comments associated to the field
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets and sets the type of the userfield (Date, combo, etc.)
        /// </summary>
        CIPRemoteConstants.UFType Type { get; set; }
        /// <summary>
        /// Gets and sets the Creation date of the user field
        /// </summary>
        DateTime CreationDate { get; set; }
        /// <summary>
        /// Gets and sets the list values of the user field 
        /// </summary>
        List<string> ComboValues { get; set; }

        #endregion
    }
}
