/*
 * Settable pair of an asset ID and a thumbnail path string, the same data as IDAAsset's
 * ThumbnailTCRefPath.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetIDThumbnailTCRefPath
    {
        Int32 ID { get; set;}
        string ThumbnailTCRefPath { get; set; }
    }
}
