/*
 * Minimal make-clip parameters: a source asset item, primary TC in and out, a metadata profile and
 * bin, a nullable MakeClipIsWithForm flag, and a flag to make the clip for all asset items.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    internal interface ILogicMakeClipWithMinimalInformationParams : ILogicActionParamsBase
    {
        ILogicAssetItem SourceAssetItem { get; set; }

        TimeCode PrimaryTcIn { get; set; }

        TimeCode PrimaryTcOut { get; set; }

        ILogicMetaDataProfile MetadataProfile { get; set; }

        ILogicBin Bin { get; set; }

        bool? MakeClipIsWithForm { get; set; }

        bool MakeClipForAllAssetItems { get; set; }
    }
}
