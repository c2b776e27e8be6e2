/*
 * Plain data holder for one asset item of a DC bloc: IDs, serial number, status values, type,
 * mode, error flag and in/out limit time codes. DCSourceByTakeBlocData reads its AssetID and Type
 * when counting or picking assets.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemBlocDCData : IDAAssetItemBlocDCData
    {
        public int ID { get; set; }
        public int AssetID { get; set; }
        public uint LsmSerialNum { get; set; }
        public CIPRemoteConstants.SQLStatus Status { get; set; }
        public CIPRemoteConstants.LsmClipStatus DiffStatus { get; set; }
        public CIPRemoteConstants.AssetItemType Type { get; set; }
        public CIPRemoteConstants.Mode Mode { get; set; }
        public CIPRemoteConstants.AssetItemError HasError { get; set; }
        public TimeCode LimitIn { get; set; }
        public TimeCode LimitOut { get; set; } 
            
    }
}
