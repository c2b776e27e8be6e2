/*
 * Execute contract for copying an asset. It is typed on its params and check types, returns
 * IEmpty, and adds a settable copy-clip request number.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicCopyAssetExecute : ILogicActionExecuteBase<ILogicCopyAssetParams, ILogicCopyAssetCheck, IEmpty>
	{
		uint NumRequestCopyClipAsked { get; set; }
	}
}
