/*
 * Carries what is needed to make a thumbnail for one asset item, as plain settable properties.
 * These cover the item ID, type and timecode limits, the clip identifiers, the LSM ID and serial
 * number, and two address and port pairs with User and Pass credentials.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDACreateThumbnailInfo
    {
        int AssetitemID { get; set; }
        TimeCode AssetItemTodLimitIn { get; set; }
        TimeCode AssetItemTodLimitOut { get; set; }
        TimeCode AssetItemTodTCIn { get; set; }
        string Camera { get; set; }
        string ClipLouthID { get; set; }
        string ClipMaterialID { get; set; }
        byte DiffStatus { get; set; }
        string FullPath { get; set; }
        string IpAddress { get; set; }
        string IpAddress2 { get; set; }
        short LsmID { get; set; }
        /// <summary>
        /// Nullable, so an item can have no MS list.
        /// </summary>
        int? MSListID { get; set; }
        string Pass { get; set; }
        int Port { get; set; }
        int Port2 { get; set; }
        TimeCode ProtectOut { get; set; }
        int SerialNumber { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        string User { get; set; }
        byte VideoFormat { get; set; }
        byte XTNumUser { get; set; }
    }
}
