/*
 * Execute contract for copying a clip. It is typed on its params and check types, returns IEmpty,
 * and adds a settable copy-clip request number.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicCopyClipExecute : ILogicActionExecuteBase<ILogicCopyClipParams, ILogicCopyClipCheck, IEmpty>
	{
		uint NumRequestCopyClipAsked { get; set; }
	}
}
