/*
 * Read-only row that combines an asset, its fill-and-key link, asset item timecodes and bounds,
 * and clip name and Louth id. Every integer, enum and byte member here is nullable, so any of them
 * may be missing from a row.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut
    {
        Int32? AssetID { get; }
        String VarID { get; }
        Int32? FillAndKeyID { get; }
        CIPRemoteConstants.FillAndKeyType? FillAndKeyType { get; }
        Byte? FillAndKeyPos { get; }
        TimeCode AssetItemTodTCIn { get; }
        TimeCode AssetItemUserTCIn { get; }
        Int32? AssetItemProtectOut { get; }
        Int32? AssetItemBorneIn { get; }
        Int32? AssetItemBorneOut { get; }
        TimeCode AssetLimitIn { get; }
        String ClipName { get; }
        String ClipLouthID { get; }
    }
}
