/*
 * Read-only row joining an asset id to one keyword: its id, string value, KeywordType, KeywordNum
 * and byte interest level.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetIDKWIDKWValueKWTypeKWNumKWIL
    {
        Int32 AssetID { get;}
        Int32 KeywordID { get; }
        String KeywordValue { get; }
        CIPRemoteConstants.KeywordType KeywordType { get; }
        Int32 KeywordNum { get;}
        Byte KeywordInterestLevel { get; }
    }
}
