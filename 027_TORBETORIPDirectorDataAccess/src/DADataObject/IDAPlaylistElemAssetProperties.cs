/*
 * Declares the asset and clip properties read for a playlist element. Most of them are settable
 * plain values or TimeCode limits.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Asset properties of a playlist element.
    /// </summary>
    internal interface IDAPlaylistElemAssetProperties
    {
        string ClipName { get; set; }
        /// <summary>
        /// ProtectIn and ProtectOut, like BorneIn and BorneOut further down, are get-only
        /// DataPrimitif&lt;UInt32&gt; holders and, unlike the settable fields around them, can't be
        /// reassigned.
        /// </summary>
        DataPrimitif<UInt32> ProtectIn { get; }
        DataPrimitif<UInt32> ProtectOut { get; }
        UInt32 LsmSerialNum { get; set; }
        string AssetItemDisplayLsmKey { get; set; }
        string AssetItemCamera { get; set; }
        byte VideoFormat { get; set; }
        int AssetID { get; set; }
        byte FillKeyType { get; set; }
        byte PrimaryType { get; set; }
        bool AssetItemIsTrain { get; set; }
        /// <summary>
        /// The limits come in three pairs, LTC, USR and Primary, each with an in and an out
        /// TimeCode.
        /// </summary>
        TimeCode LimitInLTC { get; set; }
        TimeCode LimitOutLTC { get; set; }
        TimeCode LimitInUSR { get; set; }
        TimeCode LimitOutUsr { get; set; }
        TimeCode LimitInPrimary { get; set; }
        TimeCode LimitOutPrimary { get; set; }
        int AssetItemLsmID { get; set; }
        byte AssetItemMode { get; set; }
        string AssetItemCameraName { get; set; }
        byte AssetItemOnlineStatus { get; set; }
        string UmID { get; set; }
        DataPrimitif<UInt32> BorneIn { get; }
        DataPrimitif<UInt32> BorneOut { get; }
        /// <summary>
        /// TCIn and TCOut are plain TimeCodes, apart from the three pairs of limits above.
        /// </summary>
        TimeCode TCIn { get; set; }
        TimeCode TCOut { get; set; }
        Guid AssetGuid { get; set; }
        string AssetItemVarID { get; set; }
        byte Type { get; set; }
    }
}
