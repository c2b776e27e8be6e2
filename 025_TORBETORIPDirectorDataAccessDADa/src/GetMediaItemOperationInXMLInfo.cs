/*
 * Carries an asset item GUID, an asset GUID, var ID and UMID strings, and an AssetItemMaster
 * value, all of which can be set publicly.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class GetMediaItemOperationInXMLInfo : IDAGetMediaItemOperationInXMLInfo
    {
        /// <summary>
        /// Neither GUID is nullable, so an unset GUID reads as Guid.Empty.
        /// </summary>
        public Guid AssetItemGuid
        {
            get;
            set;
        }

        public Guid AssetGuid
        {
            get;
            set;
        }

        public string VarID
        {
            get;
            set;
        }

        public string UmID
        {
            get;
            set;
        }

        public CIPRemoteConstants.AssetItemMaster IsMaster
        {
            get;
            set;
        }
    }
}
