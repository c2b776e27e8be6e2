/*
 * Internal bin rules that add read-only DataPrimitif values: the BinID, the recursive keyword
 * flag, and the post-process strings for asset, playlist and timeline.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInternalBinRules : ILogicBinRules, ICloneable 
	{
		DataPrimitif<Int32> BinID { get; }
		DataPrimitif<String> AssetPostProcess { get; }
		DataPrimitif<bool> KeywordRecursive { get; }
		DataPrimitif<String> PlaylistPostProcess { get; }
		DataPrimitif<String> TimelinePostProcess { get; }
    }
}
