using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Carries the identifiers needed to describe one media item for XML output.
    /// </summary>
    internal interface IDAGetMediaItemOperationInXMLInfo
    {
        /// <summary>
        /// MediaUnit Asset ID
        /// </summary>
        Guid AssetItemGuid
        {
            get;
            set;
        }

        /// <summary>
        /// MediaUnit Program ID
        /// </summary>
        Guid AssetGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Alpha Id
        /// </summary>
        string VarID
        {
            get;
            set;
        }

        /// <summary>
        /// Unique Media ID
        /// </summary>
        string UmID
        {
            get;
            set;
        }

        /// <summary>
        /// Is Master Type of AssetItem 
        /// </summary>
        CIPRemoteConstants.AssetItemMaster IsMaster
        {
            // Typed enum rather than a bool.
            get;
            set;
        }

    }
}
