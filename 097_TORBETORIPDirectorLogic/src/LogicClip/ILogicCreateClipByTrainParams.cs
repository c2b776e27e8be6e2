/*
 * Parameters for creating a clip from a train asset item: a timecode, the target bin, a metadata
 * profile, and the ConserveSendTo flag.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicCreateClipByTrainParams : ILogicActionParamsBase
	{
		ILogicAssetItem AssetItemTrain { get; set; }
		TimeCode Tc { get; set; }
		ILogicBin Bin { get; set; }
		ILogicMetaDataProfile MetadataProfile { get; set; }
		bool ConserveSendTo { get; set; }
	}
}
