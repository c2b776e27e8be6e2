/*
 * Carries the settable fields that describe a clip to preload. These are its full path, two
 * parallel sets of in/out timecodes and in/out limits named Tod and User, a protect-in value,
 * source identifiers such as LsmSerialNum, LsmID and camera, and status values. Several fields are
 * Nullable, so an absent value can be told apart from zero.
 */
#region USING

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAPreloadClipInfo
    {
        string FullPath { get; set; }
        TimeCode TodTCIn { get; set; }
        TimeCode TodTCOut { get; set; }

        TimeCode TodLimitIn { get; set; }
        TimeCode TodLimitOut { get; set; }

        TimeCode UserTCIn { get; set; }
        TimeCode UserTCOut { get; set; }

        TimeCode UserLimitIn { get; set; }
        TimeCode UserLimitOut { get; set; }
        Nullable<int> ProtectIn { get; set; }

        Nullable<byte> Type { get; set; }
        Nullable<uint> LsmSerialNum { get; set; }
        Nullable<short> LsmID { get; set; }
        string Camera { get; set; }
        Nullable<byte> VideoFormat { get; set; }
        int ID { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }
        string SanNearlinePostfix { get; set; }
        Nullable<CIPRemoteConstants.LsmClipStatus> DiffStatus { get; set; }
        bool IsLight { get; set; }
        int SourceAssetItemID { get; set; }
    }
}
